using System.Drawing;
using System.Globalization;

namespace galnenia.view_model
{
    /// <summary>
    /// The floating menu under the single selected slot: turns its image (the main window's
    /// rotation), fits the image inside the slot or fills the slot with it, gives the slot the size
    /// of a paper, and opens the trim window.
    /// </summary>
    public partial class PreviewFloatingMenuPresentationModel
    {
        /// <summary>The value of TurnDirection that turns to the left; any other turns to the right.</summary>
        public const int TurnLeft = 1;

        private static readonly RectangleF WholeImage = new RectangleF(0, 0, 1, 1);

        /// <summary>Shows the menu under a slot (the view places it by DstRect and the transform), or hides it for null.</summary>
        internal void Show(LayoutDocument document, DocumentSlot slot, double displayWidth, double displayHeight)
        {
            if (slot == null)
            {
                IsVisible = false;
                return;
            }
            bool hasImage = document.ImageOf(slot) != null;
            PreviewDrawing.SetRect(DstRect, slot.Rect_100mm);
            PreviewDrawing.SetRect(DisplayAreaRect, new RectangleF(0, 0, (float)displayWidth, (float)displayHeight));
            CanRotate = hasImage;
            CanTrim = hasImage;
            CanSwitchInscribe = hasImage;
            CanSetImageSlotSize = true;
            IsInscribe = slot.Trim == WholeImage;
            PaperSizeItems = MainWindowPresentationModel.Of(this).BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel.PaperSizeItems;
            IsVisible = true;
        }

        private LayoutDocument Document
        {
            get { return MainWindowPresentationModel.Of(this).Document; }
        }

        /// <summary>The single selected slot, or null.</summary>
        private static DocumentSlot SelectedSlot(LayoutDocument document)
        {
            var selected = document.SelectedSlots;
            return selected.Count == 1 ? selected[0] : null;
        }

        private void TurnImage()
        {
            var mainWindow = MainWindowPresentationModel.Of(this);
            if (TurnDirection == TurnLeft)
            {
                mainWindow.RotateSlotLeft();
            }
            else
            {
                mainWindow.RotateSlotRight();
            }
        }

        /// <summary>
        /// Inscribed, the whole image fits inside the slot; otherwise the image fills the slot, cut
        /// to the slot's proportions about its centre. One undo step.
        /// </summary>
        private void FitContent()
        {
            var document = Document;
            var slot = SelectedSlot(document);
            var image = document.ImageOf(slot);
            if (image == null)
            {
                return;
            }
            document.Modify(() => slot.Trim = slot.FitTrim(image, IsInscribe));
        }

        /// <summary>
        /// Gives the selected slot the size of the chosen paper (its lengths read as 1/100 mm),
        /// turned to the slot's orientation; its corner stays. One undo step.
        /// </summary>
        private void SizeSlotToPaper()
        {
            var document = Document;
            var slot = SelectedSlot(document);
            var paper = SelectedPaperSize;
            double width, height;
            if (slot == null || paper == null || paper.FixedFormPaperSize_100mm == null
                || !double.TryParse(paper.FixedFormPaperSize_100mm.Width.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out width)
                || !double.TryParse(paper.FixedFormPaperSize_100mm.Height.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out height)
                || width <= 0 || height <= 0)
            {
                return;
            }
            var size = new Size((int)width, (int)height);
            if ((size.Width > size.Height) != (slot.Rect_100mm.Width > slot.Rect_100mm.Height))
            {
                size = new Size(size.Height, size.Width);
            }
            document.Modify(() => slot.Rect_100mm = new Rectangle(slot.Rect_100mm.Location, size));
        }

        /// <summary>Opens the trim window on the selected slot's image.</summary>
        private void TrimImage()
        {
            var document = Document;
            var slot = SelectedSlot(document);
            if (document.ImageOf(slot) == null)
            {
                return;
            }
            // A wrapped canvas places its image in the GW image edit window.
            if (slot.GWFrame != null)
            {
                OpenGwImageEditWindow();
            }
            else
            {
                OpenTrimSettingWindow();
            }
        }
    }
}
