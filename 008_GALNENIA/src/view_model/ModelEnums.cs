namespace galnenia.view_model
{
    /// <summary>Where dragged data comes from (the numbers that 006's DragEventDataViewModel uses).</summary>
    public enum DragSourceType
    {
        OtherApplication = 0,
        ThumbnailArea = 1,
    }

    /// <summary>What a drop may do, with the values of WPF's DragDropEffects.</summary>
    [System.Flags]
    public enum DragDropEffects
    {
        None = 0,
        Copy = 1,
        Move = 2,
        Link = 4,
        Scroll = unchecked((int)0x80000000),
        All = Copy | Move | Scroll,
    }

    /// <summary>The message box that a model asks the view to show, with the values of WPF's.</summary>
    public static class MessageBox
    {
        public enum Button
        {
            OK = 0,
            OKCancel = 1,
            YesNoCancel = 3,
            YesNo = 4,
        }

        public enum Image
        {
            None = 0,
            Error = 16,
            Question = 32,
            Warning = 48,
            Information = 64,
        }

        public enum Result
        {
            None = 0,
            OK = 1,
            Cancel = 2,
            Yes = 6,
            No = 7,
        }
    }
}
