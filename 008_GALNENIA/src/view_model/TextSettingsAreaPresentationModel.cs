using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Areas.TextSettingsAreaPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class TextSettingsAreaPresentationModel : ViewPresentationModel
    {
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
