/*
 * A concrete right-click menu view model: its constructor passes the native pointer to
 * RightClickMenuViewModelBase, and its Dispose adds a once-only flag on top of the base cleanup.
 */
using System;

namespace TORVOVIK.ViewModel
{
    public class RightClickMenuViewModel: TORVOVIK.ViewModel.RightClickMenuViewModelBase, IDisposable
    {
        private bool isDisposed_;

        /// <summary>
        /// プレゼンテーションモデルへのポインタから、<see cref="RightClickMenuViewModel"/>型のインスタンスを生成します。
        /// </summary>
        public RightClickMenuViewModel(System.IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        #region IDisposable メンバ
        /// <summary>
        /// リソースの開放を行います。
        /// </summary>
        /// <param name="disposing">リソースの開放を行う場合はtrue、それ以外の場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            // base.Dispose is called every time, so the base class's own guard decides whether its
            // cleanup runs again.
            base.Dispose(disposing);
        }
        #endregion
    }
}
