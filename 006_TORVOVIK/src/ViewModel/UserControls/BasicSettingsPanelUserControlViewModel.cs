/*
 * Extends the generated base view model of the basic settings panel with only a dispose flag of
 * its own. The constructor hands the native presentation-model pointer unchanged to the base
 * constructor, and every other member is inherited. Dispose records its own flag and then always
 * defers to the base class.
 */
using System;

namespace TORVOVIK.ViewModel.UserControls {
    //-----------------------------------------------------------------------
    //
    // BasicSettingsPanelUserControlViewModelクラスは、
    // TORVOVIK/ViewModel/UserControls/BasicSettingsPanelUserControlViewModelBaseクラスを
    // 継承したクラスで、ユーザが拡張を行うためのクラスである。
    // 本クラスと同名のBasicSettingsPanelUserControlViewModelBaseクラスは
    // TORVOVIK codegen.pyにより生成されるので、ユーザが変更することは禁止する。
    //
    // 注意：
    // ユーザが変更してはならないファイルは以下のとおり
    //     ・BasicSettingsPanelUserControlViewModelBase.cs
    //     ・BasicSettingsPanelUserControlViewModel.cs
    //     ・BasicSettingsPanelUserControlPresentationModelLink.cs
    //     ・BasicSettingsPanelUserControlPresentationModelLink.hxx
    //     ・BasicSettingsPanelUserControlPresentationModelLink.cxx
    // ユーザが変更を行う場合、シグネチャが異なるメソッドをBasicSettingsPanelUserControlViewModel.cs
    // で変更すること。
    //
    //-----------------------------------------------------------------------
    public class BasicSettingsPanelUserControlViewModel
    : BasicSettingsPanelUserControlViewModelBase, IDisposable {
        //-----------------------------------------------------------------------
        //
        // コンストラクタ/デストラクタ
        //
        //-----------------------------------------------------------------------
        public BasicSettingsPanelUserControlViewModel(IntPtr presentationModel)
        : base(presentationModel) {
        }
        /// <summary>
        /// Sets isDisposed_ only on the first call, but base.Dispose runs on every call with the
        /// same disposing argument, so repeated disposal is left to the base class. Clean-up
        /// specific to this class belongs inside the if block so that it runs only once.
        /// </summary>
        protected override void Dispose(Boolean disposing) {
            if (!this.isDisposed_) {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        //-----------------------------------------------------------------------
        //
        // メンバ変数
        //
        //-----------------------------------------------------------------------
        private Boolean isDisposed_ = false;
    }
}
