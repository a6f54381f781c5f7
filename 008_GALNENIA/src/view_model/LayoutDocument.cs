using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The document that the main window lays out and prints: the opened images, the pages of
    /// slots, the current page, the selected slots, the clipboard and the undo and redo stacks.
    /// Lengths are in 1/100 mm on the paper. Each change goes through <see cref="Modify"/> (or a
    /// continuous change), which keeps a snapshot for undo and then fires <see cref="Changed"/>.
    /// </summary>
    public partial class LayoutDocument
    {
        /// <summary>The paper until a printer and a paper size are chosen: A4, portrait.</summary>
        public const int DefaultPaperWidth_100mm = 21000;
        public const int DefaultPaperHeight_100mm = 29700;

        /// <summary>The margin of a bordered print, 3 mm on each side.</summary>
        public const int DefaultMargin_100mm = 300;

        private readonly Stack<State> undo_ = new Stack<State>();
        private readonly Stack<State> redo_ = new Stack<State>();
        private int nextImageId_ = 1;
        private int continuous_;

        public LayoutDocument()
        {
            Images = new List<DocumentImage>();
            Pages = new List<DocumentPage>();
            Clipboard = new List<DocumentSlot>();
            PaperSize_100mm = new Size(DefaultPaperWidth_100mm, DefaultPaperHeight_100mm);
            Margin_100mm = DefaultMargin_100mm;
        }

        /// <summary>Fired after every change of the document, its selection or its current page.</summary>
        public event Action Changed;

        /// <summary>The opened images, in the thumbnail area's order.</summary>
        public List<DocumentImage> Images { get; private set; }

        public List<DocumentPage> Pages { get; private set; }

        /// <summary>The index of the page shown, -1 while there is none.</summary>
        public int CurrentPageIndex { get; set; }

        public DocumentPage CurrentPage
        {
            get { return CurrentPageIndex >= 0 && CurrentPageIndex < Pages.Count ? Pages[CurrentPageIndex] : null; }
        }

        /// <summary>The selected slots of the current page.</summary>
        public List<DocumentSlot> SelectedSlots
        {
            get { return CurrentPage == null ? new List<DocumentSlot>() : CurrentPage.Slots.Where(s => s.IsSelected).ToList(); }
        }

        /// <summary>Copies of the slots copied last.</summary>
        public List<DocumentSlot> Clipboard { get; private set; }

        /// <summary>The paper, width and height as it lies (the orientation applied).</summary>
        public Size PaperSize_100mm { get; private set; }

        /// <summary>The margin around the printable area; 0 for a borderless print.</summary>
        public int Margin_100mm { get; private set; }

        /// <summary>The part of the paper that is printed on.</summary>
        public Rectangle PrintableArea_100mm
        {
            get { return new Rectangle(Margin_100mm, Margin_100mm, PaperSize_100mm.Width - 2 * Margin_100mm, PaperSize_100mm.Height - 2 * Margin_100mm); }
        }

        /// <summary>
        /// Places images opened or added: the layout area sets it to the layout in force. Until
        /// then each image gets a page of its own with one slot over the printable area.
        /// </summary>
        public Action<IList<DocumentImage>> ImagePlacer { get; set; }

        /// <summary>
        /// Lays all the images out again (after a change of paper): the layout area sets it to the
        /// layout in force. Until then each image gets a page of its own.
        /// </summary>
        public Action Arranger { get; set; }

        public bool CanUndo
        {
            get { return undo_.Count > 0; }
        }

        public bool CanRedo
        {
            get { return redo_.Count > 0; }
        }

        public DocumentImage ImageOf(DocumentSlot slot)
        {
            return slot == null ? null : Images.Find(i => i.Id == slot.ImageId);
        }

        /// <summary>Decodes an image file and adds it; throws when the file can't be read as an image.</summary>
        public DocumentImage AddImage(string path)
        {
            var image = DocumentImage.Load(path, nextImageId_);
            nextImageId_++;
            image.OpenOrder = image.Id;
            Images.Add(image);
            return image;
        }

        /// <summary>Places images by the layout in force.</summary>
        public void PlaceImages(IList<DocumentImage> images)
        {
            (ImagePlacer ?? PlaceOneImageAPage)(images);
        }

        /// <summary>Lays all the images out again by the layout in force.</summary>
        public void Arrange()
        {
            if (Arranger != null)
            {
                Arranger();
                return;
            }
            Pages.Clear();
            PlaceOneImageAPage(Images);
            CurrentPageIndex = Pages.Count == 0 ? -1 : 0;
        }

        private void PlaceOneImageAPage(IList<DocumentImage> images)
        {
            foreach (var image in images)
            {
                var page = new DocumentPage();
                page.Slots.Add(new DocumentSlot { ImageId = image.Id, Rect_100mm = PrintableArea_100mm });
                Pages.Add(page);
            }
            if (CurrentPageIndex < 0 && Pages.Count > 0)
            {
                CurrentPageIndex = 0;
            }
        }

        /// <summary>Sets the paper; the images are laid out again on it. Not an undo step.</summary>
        public void SetPaper(Size paperSize_100mm, int margin_100mm)
        {
            if (paperSize_100mm == PaperSize_100mm && margin_100mm == Margin_100mm)
            {
                return;
            }
            PaperSize_100mm = paperSize_100mm;
            Margin_100mm = margin_100mm;
            Arrange();
            NotifyChanged();
        }

        /// <summary>One undo step: a snapshot is kept, the change is made and announced.</summary>
        public void Modify(Action change)
        {
            KeepUndo();
            change();
            NotifyChanged();
        }

        /// <summary>Starts a change made of many small ones (a drag, a slider): one undo step until its end.</summary>
        public void StartContinuous()
        {
            if (continuous_ == 0)
            {
                KeepUndo();
            }
            continuous_++;
        }

        public void EndContinuous()
        {
            if (continuous_ > 0)
            {
                continuous_--;
            }
        }

        /// <summary>Keeps a snapshot of the document before a change, unless a continuous change has one.</summary>
        private void KeepUndo()
        {
            if (continuous_ > 0)
            {
                return;
            }
            undo_.Push(Snapshot());
            redo_.Clear();
        }

        public void Undo()
        {
            if (undo_.Count == 0)
            {
                return;
            }
            redo_.Push(Snapshot());
            Restore(undo_.Pop());
            NotifyChanged();
        }

        public void Redo()
        {
            if (redo_.Count == 0)
            {
                return;
            }
            undo_.Push(Snapshot());
            Restore(redo_.Pop());
            NotifyChanged();
        }

        /// <summary>Announces a change that needs no undo step (selection, current page).</summary>
        public void NotifyChanged()
        {
            var changed = Changed;
            if (changed != null)
            {
                changed();
            }
        }

        /// <summary>A whole-document snapshot for undo and redo.</summary>
        private sealed class State
        {
            public List<DocumentImage> Images;
            public List<DocumentPage> Pages;
            public int CurrentPageIndex;
        }

        private State Snapshot()
        {
            return new State
            {
                Images = Images.Select(i => i.Clone()).ToList(),
                Pages = Pages.Select(p => p.Clone()).ToList(),
                CurrentPageIndex = CurrentPageIndex,
            };
        }

        private void Restore(State state)
        {
            Images = state.Images;
            Pages = state.Pages;
            CurrentPageIndex = state.CurrentPageIndex;
        }
    }

    /// <summary>An opened image: its file, its size in pixels and a thumbnail decoded from it.</summary>
    public partial class DocumentImage
    {
        /// <summary>The longer side of a thumbnail, in pixels.</summary>
        public const int ThumbnailSize = 160;

        public int Id { get; private set; }
        public string Path { get; private set; }
        public string FileName { get; private set; }
        public DateTime Date { get; private set; }
        public int PixelWidth { get; private set; }
        public int PixelHeight { get; private set; }

        /// <summary>The place in which the image was opened (the default sort).</summary>
        public int OpenOrder { get; set; }

        /// <summary>Scaled down from the image; shared by the copies that undo keeps.</summary>
        public Bitmap Thumbnail { get; private set; }

        public bool IsLandscape
        {
            get { return PixelWidth > PixelHeight; }
        }

        /// <summary>Decodes the file; throws when it can't be read as an image.</summary>
        public static DocumentImage Load(string path, int id)
        {
            using (var full = Decode(path))
            {
                return new DocumentImage
                {
                    Id = id,
                    Path = path,
                    FileName = System.IO.Path.GetFileName(path),
                    Date = File.GetLastWriteTime(path),
                    PixelWidth = full.Width,
                    PixelHeight = full.Height,
                    Thumbnail = Scale(full, ThumbnailSize),
                };
            }
        }

        /// <summary>The whole image, decoded again from its file.</summary>
        public Bitmap LoadFull()
        {
            return Decode(Path);
        }

        private static Bitmap Decode(string path)
        {
            // Read through memory so the file is not held open.
            using (var stream = new MemoryStream(File.ReadAllBytes(path)))
            using (var image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        /// <summary>A copy no longer than <paramref name="longerSide"/> pixels on its longer side.</summary>
        public static Bitmap Scale(Bitmap source, int longerSide)
        {
            double scale = Math.Min(1.0, (double)longerSide / Math.Max(source.Width, source.Height));
            var scaled = new Bitmap(Math.Max(1, (int)Math.Round(source.Width * scale)), Math.Max(1, (int)Math.Round(source.Height * scale)));
            using (var graphics = Graphics.FromImage(scaled))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(source, 0, 0, scaled.Width, scaled.Height);
            }
            return scaled;
        }

        public DocumentImage Clone()
        {
            var copy = (DocumentImage)MemberwiseClone();
            CloneParts(copy);
            return copy;
        }

        /// <summary>Copies what an area keeps in the image and changes in place (a partial file of its own).</summary>
        partial void CloneParts(DocumentImage copy);
    }

    /// <summary>A page: its slots, the last one drawn on top.</summary>
    public partial class DocumentPage
    {
        public DocumentPage()
        {
            Slots = new List<DocumentSlot>();
        }

        public List<DocumentSlot> Slots { get; private set; }

        public DocumentPage Clone()
        {
            var copy = (DocumentPage)MemberwiseClone();
            copy.Slots = Slots.Select(s => s.Clone()).ToList();
            CloneParts(copy);
            return copy;
        }

        partial void CloneParts(DocumentPage copy);
    }

    /// <summary>A place for an image on a page.</summary>
    public partial class DocumentSlot
    {
        public DocumentSlot()
        {
            ImageId = 0;
            Trim = new RectangleF(0, 0, 1, 1);
        }

        /// <summary>The image shown, 0 for an empty slot.</summary>
        public int ImageId { get; set; }

        public bool IsEmpty
        {
            get { return ImageId == 0; }
        }

        /// <summary>Where the slot lies on the paper.</summary>
        public Rectangle Rect_100mm { get; set; }

        /// <summary>Quarter turns to the right, 0 to 3.</summary>
        public int Rotation { get; set; }

        /// <summary>The part of the image shown, as fractions of its width and height (before rotation).</summary>
        public RectangleF Trim { get; set; }

        public bool IsSelected { get; set; }

        /// <summary>
        /// The trim that fits an image to the slot: inscribed, the whole image fits inside it;
        /// otherwise the image fills it, cut to the slot's proportions about its centre.
        /// </summary>
        public RectangleF FitTrim(DocumentImage image, bool inscribe)
        {
            if (inscribe || Rect_100mm.Width <= 0 || Rect_100mm.Height <= 0)
            {
                return new RectangleF(0, 0, 1, 1);
            }
            // The slot's proportions as they lie on the image, before its rotation.
            var slotSize = Rotation % 2 == 0 ? new SizeF(Rect_100mm.Width, Rect_100mm.Height) : new SizeF(Rect_100mm.Height, Rect_100mm.Width);
            var cut = PageRenderer.FitInside(slotSize, new RectangleF(0, 0, image.PixelWidth, image.PixelHeight));
            return new RectangleF(cut.X / image.PixelWidth, cut.Y / image.PixelHeight, cut.Width / image.PixelWidth, cut.Height / image.PixelHeight);
        }

        public DocumentSlot Clone()
        {
            var copy = (DocumentSlot)MemberwiseClone();
            CloneParts(copy);
            return copy;
        }

        partial void CloneParts(DocumentSlot copy);
    }
}
