namespace galnenia.view_model
{
    /// <summary>The tool bar's pages and its page and slot commands, which are the main window's.</summary>
    public partial class ToolBarAreaPresentationModel
    {
        /// <summary>Shows the main window's current page (from 1; 0 while there is none), the page count and the enable flags.</summary>
        internal void RefreshPages(MainWindowPresentationModel mainWindow)
        {
            var document = mainWindow.Document;
            CurrentPageNum = document.CurrentPage == null ? 0 : (uint)(document.CurrentPageIndex + 1);
            TotalPageCount = (uint)document.Pages.Count;
            IsGotoPreviousPageEnable = mainWindow.CanGotoPreviousPage;
            IsGotoNextPageEnable = mainWindow.CanGotoNextPage;
            IsPageAddEnable = mainWindow.CanPageAdd;
            IsPageDeleteEnable = mainWindow.CanPageDelete;
            IsAutoArrangeSlotEnable = mainWindow.CanAutoArrangeSlots;
        }
    }
}
