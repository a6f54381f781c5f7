/*
 * Holds the state of the text settings area: expansion, visibilities, print flags with their
 * enabled flags, header and footer texts with their maximum lengths, the header-footer position
 * choices and the photo-info alignment flag. Every setter passes the new value to Set with its own
 * static change pointer. The eight setters that carry print settings also call ApplyTextSettings,
 * but only when Set returns true, so the document is rewritten once per accepted change. The
 * twenty-five pointers are written by the installer methods in
 * TextSettingsAreaPresentationModelLink, and every instance shares them.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Areas.TextSettingsAreaPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class TextSettingsAreaPresentationModel : ViewPresentationModel
    {
        /// <summary>
        /// Each slot is zero until installed. A later install replaces the pointer for every
        /// instance.
        /// </summary>
        internal static IntPtr alignPhotoInfoWithHFPositionSettingsVisibilityChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentHeaderFooterPositionIndexChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr footerSettingsVisibilityChangedCallback_;
        internal static IntPtr footerTextChangedCallback_;
        internal static IntPtr footerTextMaxLengthChangedCallback_;
        internal static IntPtr headerFooterPositionItemsChangedCallback_;
        internal static IntPtr headerFooterPositionSettingsVisibilityChangedCallback_;
        internal static IntPtr headerPrintSettingsVisibilityChangedCallback_;
        internal static IntPtr headerTextChangedCallback_;
        internal static IntPtr headerTextMaxLengthChangedCallback_;
        internal static IntPtr isAlignPhotoInfoWithHFPositionChangedCallback_;
        internal static IntPtr isEnabledAlignPhotoInfoWithHFPositionChangedCallback_;
        internal static IntPtr isEnabledHeaderFooterPositionSettingsChangedCallback_;
        internal static IntPtr isEnabledPrintFooterSettingsChangedCallback_;
        internal static IntPtr isEnabledPrintHeaderSettingsChangedCallback_;
        internal static IntPtr isEnabledPrintPhotoInfoChangedCallback_;
        internal static IntPtr isEnabledPrintPrintSettingsChangedCallback_;
        internal static IntPtr isExpandedChangedCallback_;
        internal static IntPtr isPrintFooterSettingsChangedCallback_;
        internal static IntPtr isPrintHeaderSettingsChangedCallback_;
        internal static IntPtr isPrintPhotoInfoChangedCallback_;
        internal static IntPtr isPrintPrintSettingsChangedCallback_;
        internal static IntPtr textSettingsAreaVisibilityChangedCallback_;

        /// <summary>
        /// ApplyTextSettings copies eight of these fields into the document: the three print flags
        /// besides the footer one, the footer flag, both texts, the position index and the
        /// alignment flag. The others reach only the view, through their callbacks.
        /// </summary>
        private bool isExpanded_;
        private int textSettingsAreaVisibility_;
        private bool isPrintPhotoInfo_;
        private bool isEnabledPrintPhotoInfo_;
        private bool isPrintPrintSettings_;
        private bool isEnabledPrintPrintSettings_;
        private bool isPrintHeaderSettings_;
        private bool isEnabledPrintHeaderSettings_;
        private int headerPrintSettingsVisibility_;
        private string headerText_;
        private uint headerTextMaxLength_;
        private bool isPrintFooterSettings_;
        private bool isEnabledPrintFooterSettings_;
        private int footerSettingsVisibility_;
        private string footerText_;
        private uint footerTextMaxLength_;
        private int headerFooterPositionSettingsVisibility_;
        private bool isEnabledHeaderFooterPositionSettings_;
        /// <summary>
        /// The constructor replaces this empty list with its two looked-up items, so the field is
        /// never null at the start.
        /// </summary>
        private List<string> headerFooterPositionItems_ = new List<string>();
        private int currentHeaderFooterPositionIndex_;
        private int alignPhotoInfoWithHFPositionSettingsVisibility_;
        private bool isAlignPhotoInfoWithHFPosition_;
        private bool isEnabledAlignPhotoInfoWithHFPosition_;

        public bool IsExpanded
        {
            get { return isExpanded_; }
            // Only the view hears of this change; the document is left untouched.
            set { Set(ref isExpanded_, value, isExpandedChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int TextSettingsAreaVisibility
        {
            get { return textSettingsAreaVisibility_; }
            // Stored as given: any int, including values outside the three listed, is passed to
            // Set.
            set { Set(ref textSettingsAreaVisibility_, value, textSettingsAreaVisibilityChangedCallback_); }
        }

        public bool IsPrintPhotoInfo
        {
            get { return isPrintPhotoInfo_; }
            // ApplyTextSettings runs only when Set returns true. It then writes all eight print
            // values, not just this one.
            set { if (Set(ref isPrintPhotoInfo_, value, isPrintPhotoInfoChangedCallback_)) { ApplyTextSettings(); } }
        }

        public bool IsEnabledPrintPhotoInfo
        {
            get { return isEnabledPrintPhotoInfo_; }
            // The enabled flag is only stored and announced. It does not stop IsPrintPhotoInfo
            // from being set or applied.
            set { Set(ref isEnabledPrintPhotoInfo_, value, isEnabledPrintPhotoInfoChangedCallback_); }
        }

        public bool IsPrintPrintSettings
        {
            get { return isPrintPrintSettings_; }
            // Works like IsPrintPhotoInfo: a change accepted by Set rewrites every print value in
            // the document.
            set { if (Set(ref isPrintPrintSettings_, value, isPrintPrintSettingsChangedCallback_)) { ApplyTextSettings(); } }
        }

        public bool IsEnabledPrintPrintSettings
        {
            get { return isEnabledPrintPrintSettings_; }
            set { Set(ref isEnabledPrintPrintSettings_, value, isEnabledPrintPrintSettingsChangedCallback_); }
        }

        public bool IsPrintHeaderSettings
        {
            get { return isPrintHeaderSettings_; }
            // Works like IsPrintPhotoInfo: a change accepted by Set rewrites every print value in
            // the document.
            set { if (Set(ref isPrintHeaderSettings_, value, isPrintHeaderSettingsChangedCallback_)) { ApplyTextSettings(); } }
        }

        public bool IsEnabledPrintHeaderSettings
        {
            get { return isEnabledPrintHeaderSettings_; }
            // Like the other enabled flags, this gates nothing in the model.
            set { Set(ref isEnabledPrintHeaderSettings_, value, isEnabledPrintHeaderSettingsChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int HeaderPrintSettingsVisibility
        {
            get { return headerPrintSettingsVisibility_; }
            set { Set(ref headerPrintSettingsVisibility_, value, headerPrintSettingsVisibilityChangedCallback_); }
        }

        public string HeaderText
        {
            get { return headerText_; }
            // Text of any length, or null, reaches Set and then the document. The setter does not
            // compare it with HeaderTextMaxLength.
            set { if (Set(ref headerText_, value, headerTextChangedCallback_)) { ApplyTextSettings(); } }
        }

        public uint HeaderTextMaxLength
        {
            get { return headerTextMaxLength_; }
            // Starts at TextMaxLength (100) and is only stored and announced to the view.
            set { Set(ref headerTextMaxLength_, value, headerTextMaxLengthChangedCallback_); }
        }

        public bool IsPrintFooterSettings
        {
            get { return isPrintFooterSettings_; }
            // Changing the footer flag rewrites every print value in the document, just as the
            // header flag does.
            set { if (Set(ref isPrintFooterSettings_, value, isPrintFooterSettingsChangedCallback_)) { ApplyTextSettings(); } }
        }

        public bool IsEnabledPrintFooterSettings
        {
            get { return isEnabledPrintFooterSettings_; }
            set { Set(ref isEnabledPrintFooterSettings_, value, isEnabledPrintFooterSettingsChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int FooterSettingsVisibility
        {
            get { return footerSettingsVisibility_; }
            set { Set(ref footerSettingsVisibility_, value, footerSettingsVisibilityChangedCallback_); }
        }

        public string FooterText
        {
            get { return footerText_; }
            // Follows the same rule as HeaderText: the text is not checked against
            // FooterTextMaxLength before the document is updated.
            set { if (Set(ref footerText_, value, footerTextChangedCallback_)) { ApplyTextSettings(); } }
        }

        public uint FooterTextMaxLength
        {
            get { return footerTextMaxLength_; }
            // Starts at TextMaxLength, like the header limit, and changes only through this
            // setter.
            set { Set(ref footerTextMaxLength_, value, footerTextMaxLengthChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int HeaderFooterPositionSettingsVisibility
        {
            get { return headerFooterPositionSettingsVisibility_; }
            set { Set(ref headerFooterPositionSettingsVisibility_, value, headerFooterPositionSettingsVisibilityChangedCallback_); }
        }

        public bool IsEnabledHeaderFooterPositionSettings
        {
            get { return isEnabledHeaderFooterPositionSettings_; }
            // Only stored and announced. CurrentHeaderFooterPositionIndex can still be set while
            // this is false.
            set { Set(ref isEnabledHeaderFooterPositionSettings_, value, isEnabledHeaderFooterPositionSettingsChangedCallback_); }
        }

        public List<string> HeaderFooterPositionItems
        {
            get { return headerFooterPositionItems_; }
            // Only replacing the whole list goes through Set and its callback. Adding to or
            // removing from the list returned by the getter fires nothing and leaves the document
            // alone.
            set { Set(ref headerFooterPositionItems_, value, headerFooterPositionItemsChangedCallback_); }
        }

        public int CurrentHeaderFooterPositionIndex
        {
            get { return currentHeaderFooterPositionIndex_; }
            // The index is not checked against HeaderFooterPositionItems. ApplyTextSettings
            // reduces any value to either the long edge or the short edge.
            set { if (Set(ref currentHeaderFooterPositionIndex_, value, currentHeaderFooterPositionIndexChangedCallback_)) { ApplyTextSettings(); } }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int AlignPhotoInfoWithHFPositionSettingsVisibility
        {
            get { return alignPhotoInfoWithHFPositionSettingsVisibility_; }
            set { Set(ref alignPhotoInfoWithHFPositionSettingsVisibility_, value, alignPhotoInfoWithHFPositionSettingsVisibilityChangedCallback_); }
        }

        public bool IsAlignPhotoInfoWithHFPosition
        {
            get { return isAlignPhotoInfoWithHFPosition_; }
            // Applied like the other print settings. IsEnabledAlignPhotoInfoWithHFPosition does
            // not gate it.
            set { if (Set(ref isAlignPhotoInfoWithHFPosition_, value, isAlignPhotoInfoWithHFPositionChangedCallback_)) { ApplyTextSettings(); } }
        }

        public bool IsEnabledAlignPhotoInfoWithHFPosition
        {
            get { return isEnabledAlignPhotoInfoWithHFPosition_; }
            set { Set(ref isEnabledAlignPhotoInfoWithHFPosition_, value, isEnabledAlignPhotoInfoWithHFPositionChangedCallback_); }
        }

        /// <summary>
        /// Read from the static slot when the base class asks, so every instance uses the pointer
        /// installed last.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel.Areas
{
    partial class TextSettingsAreaPresentationModelLink
    {
        /// <summary>
        /// Each installer stores its native pointer in the matching slot, and passing null stores
        /// IntPtr.Zero. A second install replaces the pointer for every instance.
        /// </summary>
        private static unsafe void TextSettingsAreaPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallAlignPhotoInfoWithHFPositionSettingsVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.alignPhotoInfoWithHFPositionSettingsVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallCurrentHeaderFooterPositionIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.currentHeaderFooterPositionIndexChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallFooterSettingsVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.footerSettingsVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallFooterTextChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.footerTextChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallFooterTextMaxLengthChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.footerTextMaxLengthChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallHeaderFooterPositionItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.headerFooterPositionItemsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallHeaderFooterPositionSettingsVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.headerFooterPositionSettingsVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallHeaderPrintSettingsVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.headerPrintSettingsVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallHeaderTextChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.headerTextChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallHeaderTextMaxLengthChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.headerTextMaxLengthChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallIsAlignPhotoInfoWithHFPositionChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.isAlignPhotoInfoWithHFPositionChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallIsEnabledAlignPhotoInfoWithHFPositionChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.isEnabledAlignPhotoInfoWithHFPositionChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallIsEnabledHeaderFooterPositionSettingsChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.isEnabledHeaderFooterPositionSettingsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallIsEnabledPrintFooterSettingsChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.isEnabledPrintFooterSettingsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallIsEnabledPrintHeaderSettingsChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.isEnabledPrintHeaderSettingsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallIsEnabledPrintPhotoInfoChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.isEnabledPrintPhotoInfoChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallIsEnabledPrintPrintSettingsChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.isEnabledPrintPrintSettingsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallIsExpandedChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.isExpandedChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallIsPrintFooterSettingsChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.isPrintFooterSettingsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallIsPrintHeaderSettingsChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.isPrintHeaderSettingsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallIsPrintPhotoInfoChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.isPrintPhotoInfoChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallIsPrintPrintSettingsChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.isPrintPrintSettingsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextSettingsAreaPresentationModelLink_InstallTextSettingsAreaVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.TextSettingsAreaPresentationModel.textSettingsAreaVisibilityChangedCallback_ = (IntPtr)callback;
        }
    }
}
