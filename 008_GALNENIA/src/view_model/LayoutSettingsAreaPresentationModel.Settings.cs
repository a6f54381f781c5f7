using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using GALNENIA.ViewModel;

namespace galnenia.view_model
{
    /// <summary>
    /// What the layout settings of the other settings window (<see cref="LayoutSettingsInfoPresentationModel"/>,
    /// read from the preferences) change in the layout area: the size, spacing and fit of the slots
    /// that the custom layout makes for the images placed, and where a registered layout is applied.
    /// </summary>
    public partial class LayoutSettingsAreaPresentationModel
    {
        /// <summary>
        /// The custom layout: slots of the slot size setting's paper (turned as the layout area
        /// lies), else of the last slot's size, else the whole area; as many a page as fit, the
        /// slot margin apart.
        /// </summary>
        private PageLayout CustomLayout()
        {
            var area = LayoutArea();
            var id = LayoutSettingsInfoPresentationModel.KeptSlotPaperSize;
            var size = id == null ? document_.Pages.SelectMany(p => p.Slots).Select(s => s.Rect_100mm.Size).LastOrDefault() : SizeOfPaper(id);
            if (size.Width <= 0 || size.Height <= 0)
            {
                size = area.Size;
            }
            if (id != null && (size.Width > size.Height) != (area.Width > area.Height))
            {
                size = new Size(size.Height, size.Width);
            }
            size = new Size(Math.Min(size.Width, area.Width), Math.Min(size.Height, area.Height));
            int margin = LayoutSettingsInfoPresentationModel.KeptSlotMargin_100mm;
            int columns = Math.Max(1, (area.Width + margin) / (size.Width + margin));
            int rows = Math.Max(1, (area.Height + margin) / (size.Height + margin));
            var slots = new List<RectangleF>();
            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < columns; column++)
                {
                    slots.Add(new RectangleF((float)column * (size.Width + margin) / area.Width, (float)row * (size.Height + margin) / area.Height,
                        (float)size.Width / area.Width, (float)size.Height / area.Height));
                }
            }
            return new PageLayout(WinLayoutType.CUSTOMIZING_LAYOUT, string.Empty, slots);
        }

        /// <summary>The size of the print settings' paper of this Id; empty when it is not listed.</summary>
        private Size SizeOfPaper(string id)
        {
            var print = PrintSettingsAreaPresentationModel.Of(this);
            var paper = print == null ? null : print.PaperSizeItems.Find(p => p.Id == id);
            return paper == null ? Size.Empty : PaperSizeTable.SizeOf(paper);
        }

        /// <summary>
        /// Images placed in the custom layout fit inside their slots (inscribed), or fill them cut
        /// to the slot's proportions about the centre (circumscribed), as the settings say.
        /// </summary>
        private void FitPlacedImages(IList<DocumentImage> images)
        {
            if (inForce_ != null)
            {
                return;
            }
            bool circumscribe = LayoutSettingsInfoPresentationModel.IsCircumscribeKept;
            foreach (var slot in document_.Pages.SelectMany(p => p.Slots).Where(s => images.Any(i => i.Id == s.ImageId)))
            {
                slot.Trim = slot.FitTrim(document_.ImageOf(slot), !circumscribe);
            }
        }

        /// <summary>
        /// A registered layout chosen while the settings apply it to added pages: a page of it is
        /// added after the last one and shown, the pages there stay. False for any other layout or setting.
        /// </summary>
        private bool AddPageOf(PageLayout layout)
        {
            if (layout.Type != WinLayoutType.USER_SETTING_LAYOUT || !LayoutSettingsInfoPresentationModel.IsRegisteredLayoutAddNewPagesKept)
            {
                return false;
            }
            document_.CurrentPageIndex = document_.Pages.Count;
            layout.Lay(document_, new List<DocumentImage>(), document_.Pages.Count, LayoutArea());
            return true;
        }
    }
}
