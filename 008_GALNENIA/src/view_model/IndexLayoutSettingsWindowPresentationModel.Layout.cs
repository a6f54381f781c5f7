using System;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>The index layout window: columns and rows a page, the last ones used kept in the preferences.</summary>
    public partial class IndexLayoutSettingsWindowPresentationModel
    {
        public const uint MaximumCount = 10;
        private const string ColumnsKey = "Layouts.IndexColumns";
        private const string RowsKey = "Layouts.IndexRows";

        public IndexLayoutSettingsWindowPresentationModel()
        {
            columnsTitle_ = Services.GetString("IDS_MAIN_LAYOUT_PAGEGRID_COLUMNS");
            rowsTitle_ = Services.GetString("IDS_MAIN_LAYOUT_PAGEGRID_ROWS");
        }

        /// <summary>Shows the counts last used (4 × 5 at first), after Construct: the view model makes its boxes' texts in ColumnsChanged and RowsChanged.</summary>
        internal void ShowCounts()
        {
            Columns = PreferencesUtils.GetStringValue(ColumnsKey) == null ? 4 : PreferencesUtils.GetUintValue(ColumnsKey);
            Rows = PreferencesUtils.GetStringValue(RowsKey) == null ? 5 : PreferencesUtils.GetUintValue(RowsKey);
        }

        /// <summary>Lays the opened images out as an index (each count from 1 to <see cref="MaximumCount"/>), keeps the counts and closes.</summary>
        private void LayIndex()
        {
            uint columns = Math.Min(Math.Max(columns_, 1), MaximumCount);
            uint rows = Math.Min(Math.Max(rows_, 1), MaximumCount);
            PreferencesUtils.SetValue(ColumnsKey, columns);
            PreferencesUtils.SetValue(RowsKey, rows);
            var area = (LayoutSettingsAreaPresentationModel)Parent;
            area.LayIndex((int)columns, (int)rows);
            area.CloseIndexLayoutSettingsWindow();
        }
    }
}
