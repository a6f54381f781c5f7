/*
 * Holds the index layout window's Columns and Rows with their titles, each set through Set with
 * its static changed slot. Ok and Cancel both end by asking the parent layout area to close the
 * window.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class IndexLayoutSettingsWindowPresentationModel
    {
        private uint columns_;
        private string columnsTitle_;
        private uint rows_;
        private string rowsTitle_;

        public uint Columns
        {
            get { return columns_; }
            set { Set(ref columns_, value, columnsChangedCallback_); }
        }

        public string ColumnsTitle
        {
            get { return columnsTitle_; }
            set { Set(ref columnsTitle_, value, columnsTitleChangedCallback_); }
        }

        public uint Rows
        {
            get { return rows_; }
            set { Set(ref rows_, value, rowsChangedCallback_); }
        }

        public string RowsTitle
        {
            get { return rowsTitle_; }
            set { Set(ref rowsTitle_, value, rowsTitleChangedCallback_); }
        }

        /// <summary>
        /// LayIndex clamps each count to the range 1 to 10 before saving it and laying the index
        /// out, so a Columns of 0 lays 1 column and a Columns of 12 lays 10.
        /// </summary>
        public void Ok()
        {
            LayIndex();
        }

        /// <summary>
        /// Closes the window without storing the counts in the preferences.
        /// </summary>
        public void Cancel()
        {
            ((LayoutSettingsAreaPresentationModel)Parent).CloseIndexLayoutSettingsWindow();
        }
    }
}
