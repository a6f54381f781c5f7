/*
 * Exposes a pattern print settings panel's three option lists, and the current choice in each, to
 * the view. Nothing is cached: every getter reads the panel link again and maps the result through
 * the item view model's static ViewModelsFrom or ViewModelFrom. Every setter writes the chosen
 * item's own link back into the panel link and then raises PropertyChanged. The base constructor
 * makes the link, so these members work from construction until Dispose clears Link.
 */
using System;
using System.Collections.ObjectModel;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.UserControls;

namespace TORVOVIK.ViewModel.UserControls {
    /// <summary>
    /// パターン印刷設定パネルのViewModel。PatternPrintSettingsPanelViewModelBaseを拡張するためのクラス。
    /// The choices (pattern size, step, colour balance type) are read through the link each time,
    /// and a choice is written to it.
    /// </summary>
    public class PatternPrintSettingsPanelViewModel
    : PatternPrintSettingsPanelViewModelBase, IDisposable {
        /// <summary>
        /// When the base constructor returns, Link holds the new panel link and its callback data
        /// points back to this instance.
        /// </summary>
        public PatternPrintSettingsPanelViewModel(IntPtr presentationModel)
        : base(presentationModel) {
        }

        /// <summary>
        /// The `as` cast gives null once Dispose has set Link to null, so every member below
        /// null-checks this or null-propagates it.
        /// </summary>
        private PatternPrintSettingsPanelPresentationModelLink PanelLink {
            get { return Link as PatternPrintSettingsPanelPresentationModelLink; }
        }

        public ObservableCollection<PatternPrintPatternSizeViewModel> PatternSizes {
            // Each read builds a new collection from the link's current list. When the link is
            // gone, null is passed on to ViewModelsFrom.
            get { return PatternPrintPatternSizeViewModel.ViewModelsFrom(PanelLink?.PatternSizes); }
        }

        public PatternPrintPatternSizeViewModel CurrentPatternSize {
            get { return PatternPrintPatternSizeViewModel.ViewModelFrom(PanelLink?.CurrentPatternSize); }
            set {
                // A null value stores null in the link. A view model whose Link is not the size
                // link type makes the cast throw. PropertyChanged is raised even when there was no
                // link to write to.
                if (PanelLink != null) PanelLink.CurrentPatternSize = (PatternPrintPatternSizePresentationModelLink)value?.Link;
                RaisePropertyChanged(nameof(CurrentPatternSize));
            }
        }

        public ObservableCollection<PatternPrintParameterSizeViewModel> ParameterSizes {
            get { return PatternPrintParameterSizeViewModel.ViewModelsFrom(PanelLink?.ParameterSizes); }
        }

        public PatternPrintParameterSizeViewModel CurrentParameterSize {
            get { return PatternPrintParameterSizeViewModel.ViewModelFrom(PanelLink?.CurrentParameterSize); }
            set {
                if (PanelLink != null) PanelLink.CurrentParameterSize = (PatternPrintParameterSizePresentationModelLink)value?.Link;
                RaisePropertyChanged(nameof(CurrentParameterSize));
            }
        }

        public ObservableCollection<PatternPrintColorBalanceTypeViewModel> ColorBalanceTypes {
            get { return PatternPrintColorBalanceTypeViewModel.ViewModelsFrom(PanelLink?.ColorBalanceTypes); }
        }

        public PatternPrintColorBalanceTypeViewModel CurrentColorBalanceType {
            get { return PatternPrintColorBalanceTypeViewModel.ViewModelFrom(PanelLink?.CurrentColorBalanceType); }
            set {
                if (PanelLink != null) PanelLink.CurrentColorBalanceType = (PatternPrintColorBalanceTypePresentationModelLink)value?.Link;
                RaisePropertyChanged(nameof(CurrentColorBalanceType));
            }
        }
    }
}
