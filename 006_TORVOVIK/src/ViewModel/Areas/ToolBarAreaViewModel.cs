/*
 * Keeps a toolbar page-position string current for a view model built over a native
 * presentation-model pointer. The two page-change overrides each call the base handler first, then
 * rebuild DisplayPageString from the new value passed in and the other value read back from the
 * instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace TORVOVIK.ViewModel.Areas {

    /// <summary>
    /// ツールバーエリアのビューモデルクラス
    /// </summary>
    public class ToolBarAreaViewModel : ToolBarAreaViewModelBase, IDisposable {

        /// <summary>
        /// このインスタンスの解放処理が実行済みかどうか
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", Justification = "Unmanaged Objectの解放はNativeにお任せ")]
        private bool isDisposed_;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="presentationModel">プレゼンテーションモデルのポインタ</param>
        public ToolBarAreaViewModel(IntPtr presentationModel)
            : base(presentationModel) {
        }

        /// <summary>
        /// このインスタンスのリソースを解放する
        /// </summary>
        /// <param name="disposing">.Netオブジェクトの解放かどうか</param>
        protected override void Dispose(bool disposing) {

            // The flag is set only on the first call, but base.Dispose below runs on every call.
            if (!this.isDisposed_) {
                this.isDisposed_ = true;
            }
            // 基底クラス（ToolBarAreaViewModelBase）の解放処理を実行する
            base.Dispose(disposing);
        }

        /// <summary>
        /// 表示しているページが変更されたときに呼ばれる
        /// </summary>
        /// <param name="currentPageNum">表示中ページ番号</param>
        public override void CurrentPageNumChanged(uint currentPageNum) {

            // The string uses the argument for the current page and the TotalPageCount property
            // for the total.
            base.CurrentPageNumChanged(currentPageNum);
            // 「現在表示中のページ/全体のページ」の表記をつくり直す
            this.DisplayPageString = this.CreateDisplayPageString(currentPageNum, this.TotalPageCount);
        }

        /// <summary>
        /// ページの総数が変更されたときに呼ばれる
        /// </summary>
        /// <param name="totalPageCount">ページの総数</param>
        public override void TotalPageCountChanged(uint totalPageCount) {

            // Mirror of the page handler: the new total comes from the argument and the page
            // number from CurrentPageNum.
            base.TotalPageCountChanged(totalPageCount);
            // 「現在表示中のページ/全体のページ」の表記をつくり直す
            this.DisplayPageString = this.CreateDisplayPageString(this.CurrentPageNum, totalPageCount);
        }

        /// <summary>
        /// 「現在のページ/総ページ数」の形式で、表示しているページの位置を表す文字列を作成する
        /// </summary>
        /// <param name="current">現在表示中のページ番号</param>
        /// <param name="total">ページ数の総数</param>
        /// <returns>作成された文字列</returns>
        private string CreateDisplayPageString(uint current, uint total) {

            // The format is looked up by resource key; if it read "{0}/{1}", page 3 of 10 would
            // give "3/10".
            var format = Common.ResourceManager.GetString("IDS_PRINT_PAGE_COUNT");
            // string.Format throws if the looked-up format is null or has a placeholder index
            // above 1.
            return string.Format(format, current, total);
        }
    }
}
