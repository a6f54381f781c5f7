using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace galnenia.view_model
{
    public partial class GWFrameSizeSettingWindowPresentationModel
    {
        private bool canBeAspectRatioFixed_;
        private GWFrameSizeEditWindowPresentationModel frameSizeEditWindow_;
        private List<GWFrameSizeInfoPresentationModel> frameSizes_ = new List<GWFrameSizeInfoPresentationModel>();
        private bool hasEdited_;
        private int selectedIndex_ = -1;
        private GWFrameSizeInfoPresentationModel editing_;

        /// <summary>The window lists the user's frame sizes kept in the preferences.</summary>
        public GWFrameSizeSettingWindowPresentationModel()
        {
            FrameSizes = GWFrameSettingsAreaPresentationModel.UserFrameSizes().Select(s =>
            {
                var size = Construct(new GWFrameSizeInfoPresentationModel());
                size.Name = s.Key;
                size.DisplayName = s.Key;
                size.Size_100mm = s.Value;
                size.IsUser = true;
                return size;
            }).ToList();
        }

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

        /// <summary>Opens the edit window for a new frame size.</summary>
        public void Add()
        {
            editing_ = null;
            OpenFrameSizeEditWindow();
        }

        /// <summary>Opens the edit window for the selected frame size.</summary>
        public void Edit()
        {
            if (SelectedIndex < 0 || SelectedIndex >= FrameSizes.Count)
            {
                return;
            }
            editing_ = FrameSizes[SelectedIndex];
            OpenFrameSizeEditWindow();
        }

        public void Remove()
        {
            int index = SelectedIndex;
            if (index < 0 || index >= FrameSizes.Count)
            {
                return;
            }
            var removed = FrameSizes[index];
            FrameSizes = FrameSizes.Where(s => s != removed).ToList();
            removed.Destruct();
            SelectedIndex = Math.Min(index, FrameSizes.Count - 1);
            HasEdited = true;
        }

        /// <summary>Keeps the frame sizes in the preferences; the frame settings offer them; the window closes.</summary>
        public void Commit()
        {
            GWFrameSettingsAreaPresentationModel.SaveUserFrameSizes(FrameSizes.Select(s => new KeyValuePair<string, Size>(s.Name, s.Size_100mm)));
            var area = (GWFrameSettingsAreaPresentationModel)Parent;
            area.ShowFrameSizes();
            area.CloseFrameSizeSettingWindow();
        }

        /// <summary>Puts a frame size that the edit window took in the list: in place of the one edited, or at its end.</summary>
        internal void Store(string name, Size size_100mm)
        {
            var size = editing_ ?? Construct(new GWFrameSizeInfoPresentationModel());
            size.IsUser = true;
            size.Name = name;
            size.DisplayName = name;
            size.Size_100mm = size_100mm;
            if (editing_ == null)
            {
                FrameSizes = FrameSizes.Concat(new[] { size }).ToList();
            }
            SelectedIndex = FrameSizes.IndexOf(size);
            HasEdited = true;
        }

        public void Cancel()
        {
            ((GWFrameSettingsAreaPresentationModel)Parent).CloseFrameSizeSettingWindow();
        }

        /// <summary>
        /// Makes the edit window's model and shows in it the frame size edited (an empty one for a new size)
        /// before FrameSizeEditWindow takes it: the view opens the window modally in FrameSizeEditWindowChanged.
        /// </summary>
        public void OpenFrameSizeEditWindow()
        {
            if (frameSizeEditWindow_ == null || frameSizeEditWindow_.IsClosed)
            {
                var window = Construct(new GWFrameSizeEditWindowPresentationModel());
                window.Show(editing_ == null ? string.Empty : editing_.Name, editing_ == null ? Size.Empty : editing_.Size_100mm);
                FrameSizeEditWindow = window;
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
