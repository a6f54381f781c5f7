using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ConfigurationInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ConfigurationInfoPresentationModel : ViewPresentationModel
    {
        internal static IntPtr boxNumbersChangedCallback_;
        internal static IntPtr canChangeShowAllConfirmDialogsChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentBoxNumberChangedCallback_;
        internal static IntPtr currentMarginBorderlessIndexChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isPrintAfterCompleteReceptionEnabledChangedCallback_;
        internal static IntPtr isPrintOneWayChangedCallback_;
        internal static IntPtr isPrintPageByPageChangedCallback_;
        internal static IntPtr isPrintTopQualityChangedCallback_;
        internal static IntPtr isPrintUnitsChangedCallback_;
        internal static IntPtr isPrintUnitsEnabledChangedCallback_;
        internal static IntPtr marginBorderlessLevelsChangedCallback_;
        internal static IntPtr maxLengthOfSaveDataNameChangedCallback_;
        internal static IntPtr outputMethodVisibilityChangedCallback_;
        internal static IntPtr printAfterCompleteReceptionChangedCallback_;
        internal static IntPtr printOneWayVisibilityChangedCallback_;
        internal static IntPtr progressWindowChangedCallback_;
        internal static IntPtr savedDataNameChangedCallback_;
        internal static IntPtr selectionRangeBoxNumberChangedCallback_;
        internal static IntPtr showAllConfirmDialogsChangedCallback_;
        internal static IntPtr useInchChangedCallback_;
        internal static IntPtr useMilimeterChangedCallback_;
        internal static IntPtr usePrintChangedCallback_;
        internal static IntPtr useSaveBoxChangedCallback_;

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
        internal static unsafe void fpb(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpc(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpd(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.isPrintPageByPageChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpe(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.isPrintUnitsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpf(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.isPrintUnitsEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpg(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.marginBorderlessLevelsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fph(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.currentMarginBorderlessIndexChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpi(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.isPrintTopQualityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpj(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.useMilimeterChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpk(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.useInchChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpl(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.outputMethodVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpm(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.usePrintChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpn(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.useSaveBoxChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpo(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.boxNumbersChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpp(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.currentBoxNumberChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpq(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.selectionRangeBoxNumberChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpr(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.savedDataNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fps(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.maxLengthOfSaveDataNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpt(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.printAfterCompleteReceptionChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpu(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.showAllConfirmDialogsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpv(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.canChangeShowAllConfirmDialogsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpw(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.progressWindowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpx(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.isPrintAfterCompleteReceptionEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpy(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.isPrintOneWayChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void fpz(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.printOneWayVisibilityChangedCallback_ = (IntPtr)callback;
        }
    }
}
