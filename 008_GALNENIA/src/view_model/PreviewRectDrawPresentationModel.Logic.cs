/*
 * Holds one rectangle in the preview: its clip area, its place, its fill and stroke colours, its
 * stroke width, its stacking order and its information items. Each write goes through Set with
 * that property's change pointer. The constructor makes the clip area, the rectangle and both
 * colours. UpdateInformationDisplayItems hands the work to ShowInformation.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class PreviewRectDrawPresentationModel
    {
        private ClipAreaInfoPresentationModel clipArea_;
        private RectDoublePresentationModel dstRect_;
        private RgbaColorPresentationModel fill_;
        /// <summary>
        /// Starts as an empty list and not null, so until the first update the view shows no items
        /// for this rectangle.
        /// </summary>
        private List<ItemContentPresentationModel> informationDisplayItems_ = new List<ItemContentPresentationModel>();
        private RgbaColorPresentationModel stroke_;
        /// <summary>
        /// A uint, so the stroke width is a whole number of units and can never be negative.
        /// </summary>
        private uint strokeThickness_;
        private int zIndex_;

        public PreviewRectDrawPresentationModel()
        {
            // The four child models are made here, so the preview can fill the clip area,
            // rectangle and colours without first assigning them.
            ClipArea = Construct(new ClipAreaInfoPresentationModel());
            DstRect = Construct(new RectDoublePresentationModel());
            Fill = Construct(new RgbaColorPresentationModel());
            Stroke = Construct(new RgbaColorPresentationModel());
        }

        public ClipAreaInfoPresentationModel ClipArea
        {
            get { return clipArea_; }
            set { Set(ref clipArea_, value, clipAreaChangedCallback_); }
        }

        public RectDoublePresentationModel DstRect
        {
            get { return dstRect_; }
            set { Set(ref dstRect_, value, dstRectChangedCallback_); }
        }

        public RgbaColorPresentationModel Fill
        {
            get { return fill_; }
            set { Set(ref fill_, value, fillChangedCallback_); }
        }

        public List<ItemContentPresentationModel> InformationDisplayItems
        {
            get { return informationDisplayItems_; }
            // The setter reports a change only when a new list is assigned. Changing the contents
            // of the current list never passes through Set.
            set { Set(ref informationDisplayItems_, value, informationDisplayItemsChangedCallback_); }
        }

        public RgbaColorPresentationModel Stroke
        {
            get { return stroke_; }
            set { Set(ref stroke_, value, strokeChangedCallback_); }
        }

        public uint StrokeThickness
        {
            get { return strokeThickness_; }
            set { Set(ref strokeThickness_, value, strokeThicknessChangedCallback_); }
        }

        public int ZIndex
        {
            get { return zIndex_; }
            set { Set(ref zIndex_, value, zIndexChangedCallback_); }
        }

        /// <summary>Fills InformationDisplayItems with what is shown about the slot's image: its file name, size and resolution.</summary>
        public void UpdateInformationDisplayItems()
        {
            // All the work is done in ShowInformation. This public method is the entry point that
            // code outside the class calls.
            ShowInformation();
        }
    }
}
