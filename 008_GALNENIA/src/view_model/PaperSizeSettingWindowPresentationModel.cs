using System;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PaperSizeSettingWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr hasEditedChangedCallback_;
        internal static IntPtr paperSizeEditWindowChangedCallback_;
        internal static IntPtr paperSizesChangedCallback_;
        internal static IntPtr selectedIndexChangedCallback_;

        private System.Collections.Generic.List<PaperSizeDataPresentationModel> paperSizes_ = new System.Collections.Generic.List<PaperSizeDataPresentationModel>();
        private int selectedIndex_;
        private PaperSizeEditWindowPresentationModel paperSizeEditWindow_;
        private bool hasEdited_;

        public System.Collections.Generic.List<PaperSizeDataPresentationModel> PaperSizes
        {
            get { return paperSizes_; }
            set { Set(ref paperSizes_, value, paperSizesChangedCallback_); }
        }

        public int SelectedIndex
        {
            get { return selectedIndex_; }
            set { Set(ref selectedIndex_, value, selectedIndexChangedCallback_); }
        }

        public PaperSizeEditWindowPresentationModel PaperSizeEditWindow
        {
            get { return paperSizeEditWindow_; }
            set { Set(ref paperSizeEditWindow_, value, paperSizeEditWindowChangedCallback_); }
        }

        public bool HasEdited
        {
            get { return hasEdited_; }
            set { Set(ref hasEdited_, value, hasEditedChangedCallback_); }
        }

        /// <summary>Makes the paper size edit window's model; it is announced through its Constructed callback and PaperSizeEditWindowChanged.</summary>
        public void OpenPaperSizeEditWindow()
        {
            if (paperSizeEditWindow_ == null || paperSizeEditWindow_.IsClosed)
            {
                PaperSizeEditWindow = Construct(new PaperSizeEditWindowPresentationModel());
            }
        }

        /// <summary>Ends the paper size edit window's model (its Destructing callback fires) and clears PaperSizeEditWindow.</summary>
        public void ClosePaperSizeEditWindow()
        {
            var paperSizeEditWindow = paperSizeEditWindow_;
            if (paperSizeEditWindow != null)
            {
                paperSizeEditWindow.Destruct();
                PaperSizeEditWindow = null;
            }
        }

        /// <summary>Keeps the custom paper sizes as listed (in the preferences), lists them in the print settings and closes the window.</summary>
        public void Commit()
        {
            PaperSizeTable.SaveCustom(paperSizes_);
            var area = PrintSettingsAreaPresentationModel.Of(this);
            if (area != null)
            {
                area.RefreshPaperSizes();
            }
            Cancel();
        }

        /// <summary>Opens the paper size edit window for a new custom paper size.</summary>
        public void Add()
        {
            Editing = null;
            OpenPaperSizeEditWindow();
        }

        /// <summary>Opens the paper size edit window for the selected custom paper size.</summary>
        public void Edit()
        {
            var paper = Selected;
            if (paper != null && paper.IsCustom)
            {
                Editing = paper;
                OpenPaperSizeEditWindow();
            }
        }

        /// <summary>Removes the selected custom paper size from the list.</summary>
        public void Remove()
        {
            var paper = Selected;
            if (paper != null && paper.IsCustom)
            {
                PaperSizes = paperSizes_.Where(p => p != paper).ToList();
                paper.Destruct();
                SelectedIndex = -1;
                HasEdited = true;
            }
        }

        /// <summary>Closes the window through the print settings area or the preview's floating menu that opened it.</summary>
        public void Cancel()
        {
            var area = Parent as PrintSettingsAreaPresentationModel;
            if (area != null)
            {
                area.ClosePaperSizeSettingWindow();
                return;
            }
            var menu = Parent as PreviewFloatingMenuPresentationModel;
            if (menu != null)
            {
                menu.ClosePaperSizeSettingWindow();
            }
        }

        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel.Windows
{
    partial class PaperSizeSettingWindowPresentationModelLink
    {
        private static unsafe void InstallConstructedDelegateNative(void* callback)
        {
            galnenia.view_model.PaperSizeSettingWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallDestructingDelegateNative(void* callback)
        {
            galnenia.view_model.PaperSizeSettingWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallHasEditedChangedDelegateNative(void* callback)
        {
            galnenia.view_model.PaperSizeSettingWindowPresentationModel.hasEditedChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallPaperSizeEditWindowChangedDelegateNative(void* callback)
        {
            galnenia.view_model.PaperSizeSettingWindowPresentationModel.paperSizeEditWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallPaperSizesChangedDelegateNative(void* callback)
        {
            galnenia.view_model.PaperSizeSettingWindowPresentationModel.paperSizesChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallSelectedIndexChangedDelegateNative(void* callback)
        {
            galnenia.view_model.PaperSizeSettingWindowPresentationModel.selectedIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
