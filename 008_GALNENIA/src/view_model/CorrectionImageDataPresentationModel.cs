/*
 * Holds one image of the correction setting window's list: the image to show and whether HRP
 * applies to it. Each setter hands its field and static slot to Set; the four installers in
 * Module1 fill the slots, which every instance shares. CorrectionSettingWindowPresentationModel
 * keeps these in its CorrectionDataList.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.CorrectionImageDataPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class CorrectionImageDataPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr imageChangedCallback_;
        internal static IntPtr isHRPChangedCallback_;

        /// <summary>
        /// Typed object, so Set takes any value without a type check.
        /// </summary>
        private object image_;
        /// <summary>
        /// False until set; nothing here ties it to the window's own IsLRP.
        /// </summary>
        private bool isHRP_;

        /// <summary>The image the view shows (a BitmapSource); null while there is none.</summary>
        public object Image
        {
            get { return image_; }
            set { Set(ref image_, value, imageChangedCallback_); }
        }

        public bool IsHRP
        {
            get { return isHRP_; }
            set { Set(ref isHRP_, value, isHRPChangedCallback_); }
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
    internal static partial class Module1
    {
        /// <summary>
        /// Stores the pointer as an IntPtr; a later call replaces it for every image.
        /// </summary>
        internal static unsafe void CorrectionImageDataPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionImageDataPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void CorrectionImageDataPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.CorrectionImageDataPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the Image setter; the next installer feeds IsHRP.
        /// </summary>
        internal static unsafe void CorrectionImageDataPresentationModelLink_InstallImageChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionImageDataPresentationModel.imageChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void CorrectionImageDataPresentationModelLink_InstallIsHRPChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionImageDataPresentationModel.isHRPChangedCallback_ = (IntPtr)callback;
        }
    }
}
