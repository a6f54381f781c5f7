using System.Drawing;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The gallery-wrap frame in the document: while a frame is in force, the paper is the print of
    /// one canvas (borderless) and each image is placed on pages of its own, one a panel, in a slot
    /// over the whole paper that prints as the wrapped canvas.
    /// </summary>
    public partial class LayoutDocument
    {
        private Size plainPaperSize_100mm_;
        private int plainMargin_100mm_;

        /// <summary>The frame in force, null when the images are laid out on plain paper.</summary>
        public GWFrame Frame { get; private set; }

        /// <summary>
        /// Wraps the placing hooks in force (the layout area's), so that while a frame is in force
        /// the images are placed as canvases; without one the hooks do as before.
        /// </summary>
        public void StartFrame()
        {
            var placer = ImagePlacer;
            var arranger = Arranger;
            ImagePlacer = images =>
            {
                if (Frame == null && placer != null)
                {
                    placer(images);
                    return;
                }
                int first = Pages.Count;
                PlaceOneImageAPage(images);
                FramePages(first);
            };
            Arranger = () =>
            {
                // Pages made as canvases are laid out anew once the frame is gone: the layout's own
                // arranger may keep the slots it finds.
                if (Frame == null && arranger != null && !Pages.SelectMany(p => p.Slots).Any(s => s.GWFrame != null))
                {
                    arranger();
                    return;
                }
                Pages.Clear();
                CurrentPageIndex = -1;
                PlaceImages(Images);
            };
        }

        /// <summary>
        /// Puts a frame in force (null: none). The paper becomes the canvas's print, or the paper
        /// used before the frame, and the images are laid out again when the pages change; a change
        /// that keeps the pages (the sides, the fold line, the turn) keeps each slot's placing.
        /// Not an undo step by itself: call it within <see cref="Modify"/>.
        /// </summary>
        public void SetFrame(GWFrame frame)
        {
            var old = Frame;
            if (old == null && frame != null)
            {
                plainPaperSize_100mm_ = PaperSize_100mm;
                plainMargin_100mm_ = Margin_100mm;
            }
            Frame = frame;
            var paper = frame == null ? plainPaperSize_100mm_ : frame.PrintSize_100mm;
            int margin = frame == null ? plainMargin_100mm_ : 0;
            if (paper != PaperSize_100mm || margin != Margin_100mm)
            {
                SetPaper(paper, margin);
            }
            else if (old == null || frame == null || old.Panels != frame.Panels)
            {
                Arrange();
            }
            else
            {
                foreach (var slot in Pages.SelectMany(p => p.Slots).Where(s => s.GWFrame != null))
                {
                    slot.GWFrame = frame;
                    slot.Rotation = frame.IsImageRotate90 ? 1 : 0;
                }
            }
        }

        /// <summary>
        /// After an undo or a redo (whose snapshots hold the pages but not the paper): the frame in
        /// force and the paper follow the canvases of the pages. True when they changed.
        /// </summary>
        public bool FollowFrameOfPages()
        {
            if (Pages.Count == 0)
            {
                return false;
            }
            var frame = Pages.SelectMany(p => p.Slots).Select(s => s.GWFrame).FirstOrDefault(f => f != null);
            if (frame == Frame)
            {
                return false;
            }
            if (Frame == null)
            {
                plainPaperSize_100mm_ = PaperSize_100mm;
                plainMargin_100mm_ = Margin_100mm;
            }
            Frame = frame;
            PaperSize_100mm = frame == null ? plainPaperSize_100mm_ : frame.PrintSize_100mm;
            Margin_100mm = frame == null ? plainMargin_100mm_ : 0;
            return true;
        }

        /// <summary>Makes the pages placed from <paramref name="first"/> on canvases: a page for each panel.</summary>
        private void FramePages(int first)
        {
            if (Frame == null)
            {
                return;
            }
            var placed = Pages.GetRange(first, Pages.Count - first);
            Pages.RemoveRange(first, placed.Count);
            foreach (var page in placed)
            {
                for (int panel = 0; panel < Frame.Panels; panel++)
                {
                    var copy = panel == 0 ? page : page.Clone();
                    foreach (var slot in copy.Slots)
                    {
                        slot.GWFrame = Frame;
                        slot.GWPanel = panel;
                        slot.GWImageOffset = PointF.Empty;
                        slot.Rotation = Frame.IsImageRotate90 ? 1 : 0;
                    }
                    Pages.Add(copy);
                }
            }
        }
    }

    /// <summary>A slot that prints as a gallery-wrap canvas.</summary>
    public partial class DocumentSlot
    {
        /// <summary>The canvas the slot prints as, null for a plain slot.</summary>
        public GWFrame GWFrame { get; set; }

        /// <summary>Which of the frame's panels of the image the slot shows.</summary>
        public int GWPanel { get; set; }

        /// <summary>Where the image lies in the room it has to move on the canvas, -1 to 1 each way; 0 centred.</summary>
        public PointF GWImageOffset { get; set; }
    }
}
