/*
 * Concrete printer IP input view model that adds only its own disposal flag; everything else comes
 * from PrinterIPInputWindowViewModelBase, whose ConstructedCallback creates instances of this
 * type.
 */
using System;

namespace TORVOVIK.ViewModel.Windows
{
    // クラス名     :PrinterIPInputWindowViewModel
    // クラス概要	:プリンタIP入力ウィンドウのモデルクラス
    public class PrinterIPInputWindowViewModel : PrinterIPInputWindowViewModelBase
    {
        #region 各インスタンス変数定義

        private bool isDisposed_;                                   // 破棄フラグ

        #endregion 各インスタンス変数定義

        #region コンストラクタ/デストラクタ

        public PrinterIPInputWindowViewModel(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Sets its own flag once, then always passes the call to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.isDisposed_)
            {
                this.isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        #endregion コンストラクタ/デストラクタ
    }
}
