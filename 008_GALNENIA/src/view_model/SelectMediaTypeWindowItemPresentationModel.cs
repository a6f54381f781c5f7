/*
 * Describes one input bin entry of the select media window: the media type, bin and roll paper
 * names, whether the entry can be chosen, and whether and how the roll paper name is shown. Each
 * property has its own static change slot, filled by the GlobalMethods installers. The window
 * applies a selected entry only when IsEnabled is true, so a disabled entry can be shown but is
 * never sent to the print settings area.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.SelectMediaTypeWindowItemPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class SelectMediaTypeWindowItemPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Static and shared by every item, so installing once covers the whole list.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr inputBinNameChangedCallback_;
        internal static IntPtr isEnabledChangedCallback_;
        internal static IntPtr isEnabledRollPaperNameChangedCallback_;
        internal static IntPtr isVisibleRollPaperNameChangedCallback_;
        internal static IntPtr mediaTypeNameChangedCallback_;
        internal static IntPtr rollPaperNameChangedCallback_;

        private string mediaTypeName_;
        private string inputBinName_;
        private string rollPaperName_;
        /// <summary>
        /// False by default, so the window's Ok won't apply a new item until its maker sets this to
        /// true.
        /// </summary>
        private bool isEnabled_;
        /// <summary>
        /// Kept apart from IsVisibleRollPaperName, so the name can be visible yet disabled.
        /// </summary>
        private bool isEnabledRollPaperName_;
        /// <summary>
        /// Starts at 2, which the property's comment gives as Collapsed, so the roll paper name is
        /// not shown until it is set otherwise.
        /// </summary>
        private int isVisibleRollPaperName_ = 2;

        public string MediaTypeName
        {
            get { return mediaTypeName_; }
            set { Set(ref mediaTypeName_, value, mediaTypeNameChangedCallback_); }
        }

        public string InputBinName
        {
            get { return inputBinName_; }
            set { Set(ref inputBinName_, value, inputBinNameChangedCallback_); }
        }

        public string RollPaperName
        {
            get { return rollPaperName_; }
            set { Set(ref rollPaperName_, value, rollPaperNameChangedCallback_); }
        }

        public bool IsEnabled
        {
            get { return isEnabled_; }
            set { Set(ref isEnabled_, value, isEnabledChangedCallback_); }
        }

        public bool IsEnabledRollPaperName
        {
            get { return isEnabledRollPaperName_; }
            set { Set(ref isEnabledRollPaperName_, value, isEnabledRollPaperNameChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int IsVisibleRollPaperName
        {
            // Any int is stored; values outside 0 to 2 are not rejected here.
            get { return isVisibleRollPaperName_; }
            set { Set(ref isVisibleRollPaperName_, value, isVisibleRollPaperNameChangedCallback_); }
        }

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

namespace GALNENIA.ViewModel
{
    internal static partial class GlobalMethods
    {
        /// <summary>
        /// The numbered suffixes don't follow the field order: this one fills Constructed, _0
        /// Destructing, _1 the input bin name, _2 the media type name, _3 IsEnabled, _4 the roll
        /// paper name, _5 its visibility and _6 its enabled state.
        /// </summary>
        internal static unsafe void SelectMediaTypeWindowItemPresentationModelLink(void* callback)
        {
            galnenia.view_model.SelectMediaTypeWindowItemPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void SelectMediaTypeWindowItemPresentationModelLink_0(void* callback)
        {
            galnenia.view_model.SelectMediaTypeWindowItemPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void SelectMediaTypeWindowItemPresentationModelLink_1(void* callback)
        {
            galnenia.view_model.SelectMediaTypeWindowItemPresentationModel.inputBinNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void SelectMediaTypeWindowItemPresentationModelLink_2(void* callback)
        {
            galnenia.view_model.SelectMediaTypeWindowItemPresentationModel.mediaTypeNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void SelectMediaTypeWindowItemPresentationModelLink_3(void* callback)
        {
            galnenia.view_model.SelectMediaTypeWindowItemPresentationModel.isEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void SelectMediaTypeWindowItemPresentationModelLink_4(void* callback)
        {
            galnenia.view_model.SelectMediaTypeWindowItemPresentationModel.rollPaperNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void SelectMediaTypeWindowItemPresentationModelLink_5(void* callback)
        {
            galnenia.view_model.SelectMediaTypeWindowItemPresentationModel.isVisibleRollPaperNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void SelectMediaTypeWindowItemPresentationModelLink_6(void* callback)
        {
            // Each installer stores the pointer as given; a repeat call replaces it for every
            // item.
            galnenia.view_model.SelectMediaTypeWindowItemPresentationModel.isEnabledRollPaperNameChangedCallback_ = (IntPtr)callback;
        }
    }
}
