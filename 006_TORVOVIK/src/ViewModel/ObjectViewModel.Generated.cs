/*
 * The common base for the link-backed view models. It holds the link to the native object, the
 * callback handle that registers view model and link together, and a self-reference switched
 * through AcceptsGarbageCollection. Derived classes call AllocCallbackData during initialization
 * and FreeCallbackData on disposal. The static ViewModelFrom turns a handle back into the first
 * object registered with it.
 */
using GALNENIA.ViewModel;
using System;
using System.Runtime.CompilerServices;

namespace TORVOVIK.ViewModel
{
    public abstract class ObjectViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// リンク実体
        /// </summary>
        protected ObjectViewModel selfPointer_;
        #endregion

        #region Public properties
        /// <summary>
        /// リンク情報を取得説定します。
        /// </summary>
        public ObjectPresentationModelLink Link
        {
            get;
            protected set;
        }

        /// <summary>
        /// コールバック参照データを取得説定します。
        /// </summary>
        private System.IntPtr ReferencesData
        {
            get;
            set;
        }
        
        /// <summary>
        /// ユーザーデータ
        /// </summary>
        public System.IntPtr UserData
        {
            get;
            set;
        }
        #endregion

        #region Converter
        public static object ViewModelFrom(System.IntPtr data)
        {
            // Returns the first object given to Alloc, which derived classes pass as the view
            // model; callers cast the result.
            return GALNENIA.Common.ReferencesHandle.GetFirst(data);
        }

        /// <summary>
        /// リンク実体を生成する場合は本クラスインスタンスを、リンク実体を破棄する場合はnullをセットする。
        /// </summary>
        public bool AcceptsGarbageCollection
        {
            set
            {
                // True clears selfPointer_ and false points it at this instance; the callbacks set
                // false on construction and true just before Dispose.
                if (value)
                {
                    this.selfPointer_ = null;
                }
                else
                {
                    this.selfPointer_ = this;
                }
            }
        }

        protected System.IntPtr AllocCallbackData(object vm, object link)
        {
            // The handle is kept so that FreeCallbackData can release it later, and it is also
            // returned for storing in link.CallbackData.
            this.ReferencesData = GALNENIA.Common.ReferencesHandle.Alloc(vm, link);
            return this.ReferencesData;
        }
        
        protected void FreeCallbackData()
        {
            GALNENIA.Common.ReferencesHandle.Free(this.ReferencesData);
            // Reset after freeing, so the property no longer holds the released handle.
            this.ReferencesData = System.IntPtr.Zero;
        }
        #endregion

        /// <summary>
        /// ObjectViewModelクラスのコンストラクタです。
        /// </summary>
        protected ObjectViewModel()
        {
        }
    }
}
