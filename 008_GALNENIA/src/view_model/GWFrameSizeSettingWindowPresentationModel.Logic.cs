using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class GWFrameSizeSettingWindowPresentationModel
    {
        private bool canBeAspectRatioFixed_;
        private GWFrameSizeEditWindowPresentationModel frameSizeEditWindow_;
        private List<GWFrameSizeInfoPresentationModel> frameSizes_ = new List<GWFrameSizeInfoPresentationModel>();
        private bool hasEdited_;
        private int selectedIndex_;

        public bool CanBeAspectRatioFixed
        {
            get { return canBeAspectRatioFixed_; }
            set { Set(ref canBeAspectRatioFixed_, value, canBeAspectRatioFixedChangedCallback_); }
        }

        public GWFrameSizeEditWindowPresentationModel FrameSizeEditWindow
        {
            get { return frameSizeEditWindow_; }
            set { Set(ref frameSizeEditWindow_, value, frameSizeEditWindowChangedCallback_); }
        }

        public List<GWFrameSizeInfoPresentationModel> FrameSizes
        {
            get { return frameSizes_; }
            set { Set(ref frameSizes_, value, frameSizesChangedCallback_); }
        }

        public bool HasEdited
        {
            get { return hasEdited_; }
            set { Set(ref hasEdited_, value, hasEditedChangedCallback_); }
        }

        public int SelectedIndex
        {
            get { return selectedIndex_; }
            set { Set(ref selectedIndex_, value, selectedIndexChangedCallback_); }
        }

        public void Add()
        {
            // Adding a frame size belongs to the print settings work.
            throw new NotImplementedException();
        }

        public void Edit()
        {
            // Editing a frame size belongs to the print settings work.
            throw new NotImplementedException();
        }

        public void Remove()
        {
            // Removing a frame size belongs to the print settings work.
            throw new NotImplementedException();
        }

        public void Commit()
        {
            // Storing the frame sizes belongs to the print settings work.
            throw new NotImplementedException();
        }

        public void Cancel()
        {
            ((GWFrameSettingsAreaPresentationModel)Parent).CloseFrameSizeSettingWindow();
        }

        public void OpenFrameSizeEditWindow()
        {
            if (frameSizeEditWindow_ == null || frameSizeEditWindow_.IsClosed)
            {
                FrameSizeEditWindow = Construct(new GWFrameSizeEditWindowPresentationModel());
            }
        }

        /// <summary>
        /// Ends the window's model (its Destructing callback fires) and clears FrameSizeEditWindow, which closes
        /// the window.
        /// </summary>
        public void CloseFrameSizeEditWindow()
        {
            var window = frameSizeEditWindow_;
            if (window != null)
            {
                window.Destruct();
                FrameSizeEditWindow = null;
            }
        }
    }
}
