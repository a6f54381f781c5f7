using System;

namespace TORVOVIK.ViewModel.UserControls {
    /// <summary>
    /// パターン印刷設定パネルのViewModel。PatternPrintSettingsPanelViewModelBaseを拡張するためのクラス。
    /// </summary>
    public class PatternPrintSettingsPanelViewModel
    : PatternPrintSettingsPanelViewModelBase, IDisposable {
        public PatternPrintSettingsPanelViewModel(IntPtr presentationModel)
        : base(presentationModel) {
        }
    }
}
