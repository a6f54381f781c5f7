using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.ConfirmWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ConfirmWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr checkboxTextChangedCallback_;
        internal static IntPtr checkboxVisibilityChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr firstButtonTitleChangedCallback_;
        internal static IntPtr firstRadioButtonTitleChangedCallback_;
        internal static IntPtr isCheckboxCheckedChangedCallback_;
        internal static IntPtr isEnableFirstRadioButtonChangedCallback_;
        internal static IntPtr isEnableSecondRadioButtonChangedCallback_;
        internal static IntPtr isFirstButtonDefaultChangedCallback_;
        internal static IntPtr isSecondButtonCancelChangedCallback_;
        internal static IntPtr isSecondButtonDefaultChangedCallback_;
        internal static IntPtr isSecondButtonVisibilityChangedCallback_;
        internal static IntPtr isSelectedFirstRadioButtonChangedCallback_;
        internal static IntPtr isSelectedSecondRadioButtonChangedCallback_;
        internal static IntPtr radioButtonGroupVisibilityChangedCallback_;
        internal static IntPtr secondButtonTitleChangedCallback_;
        internal static IntPtr secondRadioButtonTitleChangedCallback_;
        internal static IntPtr textChangedCallback_;
        internal static IntPtr titleChangedCallback_;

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
        internal static unsafe void hmq(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hmr(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hms(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.titleChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hmt(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.textChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hmu(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.firstButtonTitleChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hmv(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.secondButtonTitleChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hmw(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.checkboxTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hmx(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.checkboxVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hmy(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isFirstButtonDefaultChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hmz(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isSecondButtonDefaultChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hna(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isSecondButtonCancelChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hnb(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isCheckboxCheckedChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hnc(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isSecondButtonVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hnd(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.radioButtonGroupVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hne(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isSelectedFirstRadioButtonChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hnf(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isSelectedSecondRadioButtonChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hng(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isEnableFirstRadioButtonChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hnh(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isEnableSecondRadioButtonChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hni(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.firstRadioButtonTitleChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void hnj(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.secondRadioButtonTitleChangedCallback_ = (IntPtr)callback;
        }
    }
}
