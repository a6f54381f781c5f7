using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ToneCurvePresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ToneCurvePresentationModel : ObjectPresentationModel
    {
        internal static IntPtr anchorsChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr cursorChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr displayAnchorsChangedCallback_;
        internal static IntPtr displayCurveChangedCallback_;
        internal static IntPtr eventHandledChangedCallback_;
        internal static IntPtr inputChangedCallback_;
        internal static IntPtr movableDisplayAreaChangedCallback_;
        internal static IntPtr outputChangedCallback_;
        internal static IntPtr selectedAnchorIndexChangedCallback_;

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
    partial class ToneCurvePresentationModelLink
    {
        private static unsafe void ToneCurvePresentationModelLink_InstallAnchorsChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.anchorsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallCursorChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.cursorChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallDisplayAnchorsChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.displayAnchorsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallDisplayCurveChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.displayCurveChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallEventHandledChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.eventHandledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallInputChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.inputChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallMovableDisplayAreaChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.movableDisplayAreaChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallOutputChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.outputChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallSelectedAnchorIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.selectedAnchorIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
