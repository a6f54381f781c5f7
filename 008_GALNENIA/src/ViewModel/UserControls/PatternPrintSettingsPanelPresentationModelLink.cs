namespace GALNENIA.ViewModel.UserControls
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.InteropServices;
    using galnenia.view_model;

    /// <summary>
    /// Link for the settings panel of the pattern print window. The window's model makes the
    /// panel's model; every callback is static and shared by all panels. The panel's choices
    /// (pattern size, step, colour balance type) are read and chosen through it.
    /// </summary>
    public class PatternPrintSettingsPanelPresentationModelLink : ViewPresentationModelLink
    {
        /// <summary>
        /// The fields keep each delegate reachable so the function pointer handed to the model
        /// stays valid.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
        private static CallbackDelegate destructingDelegate_ = null;

        public PatternPrintSettingsPanelPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternPrintSettingsPanelPresentationModel.constructedCallback_ = ptr;
        }

        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternPrintSettingsPanelPresentationModel.destructingCallback_ = ptr;
        }

        private PatternPrintSettingsPanelPresentationModel PatternPrintSettingsPanelModel
        {
            get { return ModelAs<PatternPrintSettingsPanelPresentationModel>(); }
        }

        /// <summary>The choices stay for the panel's life; the view reads them and writes its choice of each.</summary>
        public ObservableCollection<PatternPrintPatternSizePresentationModelLink> PatternSizes
        {
            get { return new ObservableCollection<PatternPrintPatternSizePresentationModelLink>(PatternPrintSettingsPanelModel.PatternSizes.Select(LinkOf<PatternPrintPatternSizePresentationModelLink>)); }
        }

        public PatternPrintPatternSizePresentationModelLink CurrentPatternSize
        {
            get { return LinkOf<PatternPrintPatternSizePresentationModelLink>(PatternPrintSettingsPanelModel.CurrentPatternSize); }
            set { PatternPrintSettingsPanelModel.CurrentPatternSize = ModelOf<PatternPrintPatternSizePresentationModel>(value); }
        }

        public ObservableCollection<PatternPrintParameterSizePresentationModelLink> ParameterSizes
        {
            get { return new ObservableCollection<PatternPrintParameterSizePresentationModelLink>(PatternPrintSettingsPanelModel.ParameterSizes.Select(LinkOf<PatternPrintParameterSizePresentationModelLink>)); }
        }

        public PatternPrintParameterSizePresentationModelLink CurrentParameterSize
        {
            get { return LinkOf<PatternPrintParameterSizePresentationModelLink>(PatternPrintSettingsPanelModel.CurrentParameterSize); }
            set { PatternPrintSettingsPanelModel.CurrentParameterSize = ModelOf<PatternPrintParameterSizePresentationModel>(value); }
        }

        public ObservableCollection<PatternPrintColorBalanceTypePresentationModelLink> ColorBalanceTypes
        {
            get { return new ObservableCollection<PatternPrintColorBalanceTypePresentationModelLink>(PatternPrintSettingsPanelModel.ColorBalanceTypes.Select(LinkOf<PatternPrintColorBalanceTypePresentationModelLink>)); }
        }

        public PatternPrintColorBalanceTypePresentationModelLink CurrentColorBalanceType
        {
            get { return LinkOf<PatternPrintColorBalanceTypePresentationModelLink>(PatternPrintSettingsPanelModel.CurrentColorBalanceType); }
            set { PatternPrintSettingsPanelModel.CurrentColorBalanceType = ModelOf<PatternPrintColorBalanceTypePresentationModel>(value); }
        }
    }
}
