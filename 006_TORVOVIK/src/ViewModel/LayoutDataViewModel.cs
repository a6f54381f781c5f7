/*
 * Wraps a non-empty layout title as a read-only, sortable item whose ToString returns the title.
 */
using System;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// レイアウトタイトル専用のViewModel
    /// </summary>
    public class LayoutDataViewModel : ViewModelBase, IComparable
    {
        #region Private Members

        private bool _isDisposed = false;

        #endregion
        #region Public Properties

        /// <summary>
        /// レイアウトタイトル
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
        }
        private string _title = string.Empty;

        #endregion

        #region Public Constructors
        /// <summary>
        /// レイアウトViewModel    タイトルをそのまま返す
        /// </summary>
        /// <param name="title">タイトル名</param>
        public LayoutDataViewModel(string title)
        {
            // Both null and an empty string are rejected with ArgumentNullException.
            if (string.IsNullOrEmpty(title))
            {
                throw new ArgumentNullException("title");
            }

            _title = title;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// 文字列に変換
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            return _title;
        }

        protected override void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                // Holds no resources of its own; the flag is set once and base.Dispose runs on
                // every call.
                _isDisposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 比較ソート
        /// </summary>
        /// <param name="obj">比較オブジェクト</param>
        /// <returns>比較結果</returns>
        public int CompareTo(object obj)
        {
            // Any instance sorts after null; a positive result means this item is greater.
            if (obj == null)
            {
                return 1;
            }

            LayoutDataViewModel layoutData = obj as LayoutDataViewModel;
            // A non-null object of another type throws instead of being compared.
            if (layoutData == null)
            {
                throw new ArgumentException("Object is not a LayoutDataViewModel");
            }

            // Uses string.CompareTo, a culture-sensitive comparison; for example "A" against "B"
            // gives a negative value, so "A" sorts first.
            return _title.CompareTo(layoutData.Title);
        }
        #endregion
    }
}
