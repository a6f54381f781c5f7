using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class TrimSettingWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr affineTransformChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr drawArea_gunitChangedCallback_;
        internal static IntPtr imageDraw_pxChangedCallback_;
        internal static IntPtr isEnableClearChangedCallback_;
        internal static IntPtr isEnableFixedAspectRatioChangedCallback_;
        internal static IntPtr isEnableGuideChangedCallback_;
        internal static IntPtr isFixedAspectRatioChangedCallback_;
        internal static IntPtr isGuideChangedCallback_;
        internal static IntPtr mouseCursorTypeChangedCallback_;
        internal static IntPtr trimRectDraws_gunitChangedCallback_;
        internal static IntPtr trimRectLines_gunitChangedCallback_;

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
        internal static unsafe void TrimSettingWindowPresentationModelLink(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_0(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_1(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.affineTransformChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_10(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.isEnableClearChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_11(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.mouseCursorTypeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_2(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.drawArea_gunitChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_3(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.imageDraw_pxChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_4(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.trimRectDraws_gunitChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_5(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.trimRectLines_gunitChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_6(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.isGuideChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_7(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.isFixedAspectRatioChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_8(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.isEnableGuideChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_9(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.isEnableFixedAspectRatioChangedCallback_ = (IntPtr)callback;
        }
    }
}
