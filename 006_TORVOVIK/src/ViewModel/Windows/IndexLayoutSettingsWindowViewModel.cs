/*
 * Gives text boxes string versions of the base class's uint Rows and Columns. Text is pushed to a
 * count only when it parses as a uint. When a count changes from either side, the string is
 * rewritten and a notification is raised.
 */
using System;

using TORVOVIK.View.Interactions.Commands;

using GALNENIA.Utility;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;

namespace TORVOVIK.ViewModel.Windows
{
    public class IndexLayoutSettingsWindowViewModel : IndexLayoutSettingsWindowViewModelBase, IDisposable
    {
        #region Member Variables

        private bool isDisposed_;
        /// <summary>
        /// Last text accepted for Rows; after any Rows change this is the count's own ToString
        /// form.
        /// </summary>
        private string rowsStr_;
        private string columnsStr_;

        #endregion

        #region Methods


        #region Constructors

        public IndexLayoutSettingsWindowViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
            // The boxes start with the model's counts; later ones come through RowsChanged and
            // ColumnsChanged.
            this.rowsStr_ = this.Rows.ToString();
            this.columnsStr_ = this.Columns.ToString();
        }

        #endregion

        #region Implementation of IDisposable

        protected override void Dispose(bool disposing)
        {
            if (!this.isDisposed_)
            {
                this.isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Interface

        /// <summary>
        /// Same text as before returns early. Text that fails uint.TryParse, such as "", "-1",
        /// "abc" or "4294967296", leaves both the text and Rows unchanged. "3" stores "3" and sets
        /// Rows to 3. This setter raises no notification itself.
        /// </summary>
        public string RowsStr
        {
            get { return this.rowsStr_; }
            set
            {
                if (object.Equals(this.rowsStr_, value))
                {
                    return;
                }
                uint num;
                bool result = uint.TryParse(value, out num);
                if (result)
                {
                    this.rowsStr_ = value;
                    this.Rows = num;
                }
            }
        }


        public string ColumnsStr
        {
            get { return this.columnsStr_; }
            set
            {
                if (object.Equals(this.columnsStr_, value))
                {
                    return;
                }
                uint num;
                bool result = uint.TryParse(value, out num);
                if (result)
                {
                    this.columnsStr_ = value;
                    this.Columns = num;
                }
            }
        }


        /// <summary>
        /// Refreshes the text when Rows changes from either side, and tells the box.
        /// </summary>
        public override void RowsChanged(uint rows)
        {
            base.RowsChanged(rows);
            // Rewrites the text to the canonical form, so " 3" becomes "3". The setter above does
            // not notify, so the explicit raise is what updates the bound box.
            RowsStr = rows.ToString();
            RaisePropertyChanged("RowsStr");
        }


        /// <summary>
        /// Same as RowsChanged, for Columns and ColumnsStr.
        /// </summary>
        public override void ColumnsChanged(uint columns)
        {
            base.ColumnsChanged(columns);
            ColumnsStr = columns.ToString();
            RaisePropertyChanged("ColumnsStr");
        }

        #endregion


        #endregion
    }
}
