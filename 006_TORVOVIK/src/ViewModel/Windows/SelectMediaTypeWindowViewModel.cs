/*
 * Concrete view model for the media type selection window; the generated base supplies its state,
 * commands and native callbacks, and this class only records its own disposal before passing
 * Dispose on to the base.
 */
using System;
using GALNENIA.Utility;

namespace TORVOVIK.ViewModel.Windows
{
    /// <summary>
    /// メディア一覧追加ウィンドウビューモデル
    /// </summary>
    public class SelectMediaTypeWindowViewModel : SelectMediaTypeWindowViewModelBase, IDisposable
    {
        /// <summary>
        /// Separate from the base class's private flag of the same name; set on the first Dispose
        /// call and never read here.
        /// </summary>
        private bool isDisposed_;

        #region Constructor-Destructor

        public SelectMediaTypeWindowViewModel(IntPtr presentationModel)
            : base(presentationModel)
        { }

        /// <summary>
        /// 追加破棄処理オーバーライド
        /// </summary>
        /// <param name="disposing">(true)アンマネージ、マネージリソース双方を破棄　(false)アンマネージリソースのみ破棄</param>
        protected override void Dispose(bool disposing)
        {
            // 未破棄の場合
            if (isDisposed_ == false) 
            {
                // フラグを立てる
                isDisposed_ = true;
            }

            // 基底クラスの破棄を呼び出し
            base.Dispose(disposing);
        }
        #endregion
    }
}
