/*
 * Concrete view model for the printer removal dialog. It adds its own disposal flag and
 * UpdateCheck, a public entry that calls the base's UpdateCanDeleteExecute with a null parameter.
 */
using System;

namespace TORVOVIK.ViewModel.Windows
{
    // クラス名     :PrinterRemoveWindowViewModel
    // クラス概要	:プリンタ登録削除ウィンドウのモデルクラス
    public class PrinterRemoveWindowViewModel : PrinterRemoveWindowViewModelBase, IDisposable
    {
        #region 各インスタンス変数定義

        private bool isDisposed_;               // 破棄フラグ

        #endregion 各インスタンス変数定義

        #region コンストラクタ/デストラクタ

        public PrinterRemoveWindowViewModel(IntPtr presentationModel)
             : base(presentationModel)
        {
        }

        /// <summary>
        /// Sets its own flag once and always passes the call on to the base class.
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

        #region カスタマイズ

        /// <summary>
        ///  削除可否を再確認する
        /// </summary>
        public void UpdateCheck()
        {
            // Runs UpdateCanDeleteExecute directly, without going through any command object.
            UpdateCanDeleteExecute(null);
        }

        #endregion カスタマイズ
    }
}
