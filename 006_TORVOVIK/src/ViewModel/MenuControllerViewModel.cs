/*
 * Concrete menu controller view model that the base class's ConstructedCallback creates; on top of
 * the base it adds only its own disposed flag.
 */
using System;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    public class MenuControllerViewModel : MenuControllerViewModelBase, IDisposable
    {
        /// <summary>
        /// C++側オブジェクトを指定して MenuControllerViewModel クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public MenuControllerViewModel(IntPtr presentationModel) : base(presentationModel)
        {
        }
        #region IDisposable メンバー

        private bool isDisposed_;

        /// <summary>
        /// このインスタンスが使用しているリソースを解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The flag is set once; all cleanup happens in the base Dispose, which runs on every
            // call.
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
