using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The paper size setting window lists the current printer's paper sizes and the user's
    /// custom sizes; the custom ones are added, edited and removed here and kept by Commit.
    /// </summary>
    public partial class PaperSizeSettingWindowPresentationModel
    {
        /// <summary>The custom paper size that the edit window changes; null while it adds one.</summary>
        public PaperSizeDataPresentationModel Editing { get; private set; }

        private PaperSizeDataPresentationModel Selected
        {
            get { return selectedIndex_ >= 0 && selectedIndex_ < paperSizes_.Count ? paperSizes_[selectedIndex_] : null; }
        }

        /// <summary>Lists the paper sizes once the window is loaded, the current one selected.</summary>
        public override void WindowLoaded()
        {
            base.WindowLoaded();
            var area = PrintSettingsAreaPresentationModel.Of(this);
            var printerSizes = area == null ? new List<PaperSizeDataPresentationModel>() : area.PaperSizeItems.Where(p => !p.IsCustom).Select(PaperSizeTable.Copy).ToList();
            var old = paperSizes_;
            PaperSizes = printerSizes.Concat(PaperSizeTable.LoadCustom()).Select(p => Construct(p)).ToList();
            old.ForEach(p => p.Destruct());
            SelectedIndex = area == null ? -1 : paperSizes_.FindIndex(p => p.Id == area.PaperSizeKey);
            HasEdited = false;
        }

        /// <summary>True when another paper size of the list has this name.</summary>
        internal bool IsNameTaken(string name)
        {
            return paperSizes_.Any(p => p != Editing && string.Equals(p.DisplayName, name, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>Puts the edit window's custom size in the list (in place of the one edited) and closes the edit window.</summary>
        internal void Register(string name, Size size_100mm)
        {
            var paper = Construct(PaperSizeTable.Custom(name, size_100mm));
            var sizes = new List<PaperSizeDataPresentationModel>(paperSizes_);
            var index = Editing == null ? -1 : sizes.IndexOf(Editing);
            if (index < 0)
            {
                index = sizes.Count;
                sizes.Add(paper);
            }
            else
            {
                sizes[index] = paper;
            }
            PaperSizes = sizes;
            if (Editing != null)
            {
                Editing.Destruct();
                Editing = null;
            }
            SelectedIndex = index;
            HasEdited = true;
            ClosePaperSizeEditWindow();
        }
    }
}
