/*
 * Holds what one image in the preview draws: where it goes, which part of the source it uses, and
 * its rotation, alpha, filter, stacking order, progress flag, request status and information
 * items. Every property write goes through Set together with that property's static change
 * pointer. The constructor makes the filter and both rectangles, so the preview has objects to
 * fill. UpdateInformationDisplayItems rebuilds the items from the Document and Slot that the
 * preview assigned to this draw.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class PreviewImageDrawPresentationModel
    {
        private int alpha_;
        private DrawFilterInfoPresentationModel drawFilter_;
        private RectDoublePresentationModel dstRect_;
        /// <summary>
        /// Typed as object. The destruction step disposes the value only when it is a Bitmap; other
        /// kinds of value are left alone.
        /// </summary>
        private object imageData_;
        /// <summary>
        /// Starts as an empty list and not null, so before the first update the view sees no items.
        /// </summary>
        private List<ItemContentPresentationModel> informationDisplayItems_ = new List<ItemContentPresentationModel>();
        private bool isInscribed_;
        private bool isProgressing_;
        private int requestStatus_;
        private int rotate_;
        private RectPresentationModel srcRect_;
        private int zIndex_;

        public PreviewImageDrawPresentationModel()
        {
            // The three child models are made here instead of being supplied by callers, so
            // DrawFilter, DstRect and SrcRect exist as soon as the draw is created.
            DrawFilter = Construct(new DrawFilterInfoPresentationModel());
            DstRect = Construct(new RectDoublePresentationModel());
            SrcRect = Construct(new RectPresentationModel());
        }

        public int Alpha
        {
            get { return alpha_; }
            set { Set(ref alpha_, value, alphaChangedCallback_); }
        }

        public DrawFilterInfoPresentationModel DrawFilter
        {
            get { return drawFilter_; }
            set { Set(ref drawFilter_, value, drawFilterChangedCallback_); }
        }

        public RectDoublePresentationModel DstRect
        {
            get { return dstRect_; }
            set { Set(ref dstRect_, value, dstRectChangedCallback_); }
        }

        public object ImageData
        {
            get { return imageData_; }
            set { Set(ref imageData_, value, imageDataChangedCallback_); }
        }

        /// <summary>
        /// The setter reports a change only when a whole new list is assigned. Adding to or
        /// removing from the current list never passes through Set.
        /// </summary>
        public List<ItemContentPresentationModel> InformationDisplayItems
        {
            get { return informationDisplayItems_; }
            set { Set(ref informationDisplayItems_, value, informationDisplayItemsChangedCallback_); }
        }

        public bool IsInscribed
        {
            get { return isInscribed_; }
            set { Set(ref isInscribed_, value, isInscribedChangedCallback_); }
        }

        public bool IsProgressing
        {
            get { return isProgressing_; }
            set { Set(ref isProgressing_, value, isProgressingChangedCallback_); }
        }

        public int RequestStatus
        {
            get { return requestStatus_; }
            set { Set(ref requestStatus_, value, requestStatusChangedCallback_); }
        }

        public int Rotate
        {
            get { return rotate_; }
            set { Set(ref rotate_, value, rotateChangedCallback_); }
        }

        public RectPresentationModel SrcRect
        {
            get { return srcRect_; }
            set { Set(ref srcRect_, value, srcRectChangedCallback_); }
        }

        public int ZIndex
        {
            get { return zIndex_; }
            set { Set(ref zIndex_, value, zIndexChangedCallback_); }
        }

        /// <summary>Fills InformationDisplayItems with what is shown about the slot's image: its file name, size and resolution.</summary>
        public void UpdateInformationDisplayItems()
        {
            // ShowInformation swaps in a newly built list first and only then destructs the items
            // of the old one, so the view is never left holding items that are already destructed.
            ShowInformation();
        }
    }
}
