using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using GALNENIA.ViewModel;

namespace galnenia.view_model
{
    /// <summary>
    /// The layout area's work on the main window's document: the list of layouts (custom, the
    /// fixed layouts that fit the paper, the registered ones, the index and management
    /// operations), the layout in force that places opened images and arranges them again after a
    /// change of paper, the paper's orientation, the size and margins of the selected slots, and
    /// the layout settings printed on every page.
    /// </summary>
    public partial class LayoutSettingsAreaPresentationModel
    {
        /// <summary>The shortest side that the size and margin boxes leave a slot.</summary>
        public const int MinimumSlot_100mm = 1000;

        /// <summary>The margin alignments' ids: where a slot is kept when its size changes; the centre alignments' too: how the slots are centred together.</summary>
        private const int NotCentering = 0;
        private const int Centering = 1;
        private const int HorizontalCentering = 2;
        private const int VerticalCentering = 3;

        /// <summary>The image position types' ids: the panel of position and size, or of margins.</summary>
        private const int PositionAndSize = 0;

        private enum Field { MarginTop, MarginBottom, MarginLeft, MarginRight, RectLeft, RectTop, RectWidth, RectHeight }

        private readonly Dictionary<LayoutTypeInfoPresentationModel, PageLayout> layoutOf_ = new Dictionary<LayoutTypeInfoPresentationModel, PageLayout>();
        private LayoutDocument document_;
        private UnitLength unit_;

        /// <summary>The layout that places images and arranges them again; null for the custom layout.</summary>
        private PageLayout inForce_;

        /// <summary>The layout area (<see cref="LayoutArea"/>) that the slots were last arranged on and the list was made for.</summary>
        private Rectangle arrangedArea_;
        private Rectangle listArea_;

        /// <summary>Takes up the main window's document: its hooks, the lists, the orientation and the selected slot.</summary>
        public void Start(LayoutDocument document)
        {
            document_ = document;
            ShowUnit();
            ImagePositionTypes = new List<PositionTypePresentationModel>
            {
                PositionType(PositionAndSize, "IDS_MAIN_LAYOUT_IMAGE_SLOT_POSITION_SIZE"),
                PositionType(1, "IDS_MAIN_LAYOUT_IMAGE_SLOT_POSITION_MARGIN"),
            };
            MarginAlignments = new List<MarginAlignmentPresentationModel>
            {
                Alignment(NotCentering, "IDS_MAIN_LAYOUT_ALIGNMENT_NOT_CENTERING", true, true),
                Alignment(Centering, "IDS_MAIN_LAYOUT_ALIGNMENT_CENTER", false, false),
                Alignment(HorizontalCentering, "IDS_MAIN_LAYOUT_ALIGNMENT_HCENTER", false, true),
                Alignment(VerticalCentering, "IDS_MAIN_LAYOUT_ALIGNMENT_VCENTER", true, false),
            };
            CurrentMarginAlignment = MarginAlignments[0];
            CenterAlignments = new List<CenterAlignmentPresentationModel>
            {
                CenterAlignment(NotCentering, "IDS_MAIN_LAYOUT_ALIGNMENT_NOT_CENTERING"),
                CenterAlignment(Centering, "IDS_MAIN_LAYOUT_ALIGNMENT_CENTER"),
                CenterAlignment(HorizontalCentering, "IDS_MAIN_LAYOUT_ALIGNMENT_HCENTER"),
                CenterAlignment(VerticalCentering, "IDS_MAIN_LAYOUT_ALIGNMENT_VCENTER"),
            };
            CurrentCenterAlignment = CenterAlignments[0];
            CurrentImagePositionType = ImagePositionTypes[0];
            IsApplyingAllPages = true;
            IsMoveSlotEnabled = true;
            var visibilities = Visibilities;
            visibilities.ApplyingAllPagesVisibility = 0;
            visibilities.ApplyingAllImageSlotsVisibility = 0;
            visibilities.ImagePositionAndMarginVisibility = 0;
            visibilities.AspectRatioFixedVisibility = 0;
            visibilities.BlackBlankAreaVisibility = 0;
            visibilities.RegisterLayoutVisibility = 0;
            visibilities.RegistrationMarksVisibility = 0;
            visibilities.MoveImageSlotVisibility = 0;
            visibilities.CenterAlignmentsVisibility = 0;
            ShowPositionPanel();

            document.Extras.PrintSettingsText = PrintSettingsText;
            document.ImagePlacer = PlaceImages;
            document.Arranger = Arrange;
            document.Changed += ShowDocument;
            arrangedArea_ = LayoutArea();
            RefreshLayouts();
            ShowDocument();
        }

        /// <summary>Takes the unit in force (at start and after a change of it in the other settings): the boxes' decimals, step and captions.</summary>
        private void ShowUnit()
        {
            unit_ = UnitLength.Of(this);
            NumberOfDecimals = unit_.Decimals;
            IncrementConstant = unit_.Increment;
            ImagePositionSettingText = string.Format("{0} ({1})", Services.GetString("IDS_MAIN_LAYOUT_POSITION"), unit_.Name);
            ImageSizeSettingText = string.Format("{0} ({1})", Services.GetString("IDS_MAIN_LAYOUT_IMAGESIZE"), unit_.Name);
        }

        private MarginAlignmentPresentationModel Alignment(int id, string key, bool left, bool top)
        {
            var alignment = Construct(new MarginAlignmentPresentationModel());
            alignment.Id = id;
            alignment.Name = Services.GetString(key);
            alignment.IsEnableChangeImageRectLeft = left;
            alignment.IsEnableChangeImageRectTop = top;
            return alignment;
        }

        private CenterAlignmentPresentationModel CenterAlignment(int id, string key)
        {
            var alignment = Construct(new CenterAlignmentPresentationModel());
            alignment.Id = id;
            alignment.Name = Services.GetString(key);
            return alignment;
        }

        private PositionTypePresentationModel PositionType(int id, string key)
        {
            var type = Construct(new PositionTypePresentationModel());
            type.Id = id;
            type.Name = Services.GetString(key);
            return type;
        }

        /// <summary>
        /// Makes the list of layouts again (after a change of paper or of the registered layouts):
        /// custom, the fixed layouts that fit, the registered ones and the two operations, with
        /// separators; the layout in force stays selected (custom when it is no longer listed).
        /// </summary>
        public void RefreshLayouts()
        {
            listArea_ = LayoutArea();
            var old = registeredLayoutTypeItems_;
            layoutOf_.Clear();
            var items = new List<LayoutTypeInfoPresentationModel> { Item(WinLayoutType.CUSTOMIZING_LAYOUT, "IDS_PRINTSETTING_LAYOUT_CUSTOM") };
            foreach (var group in new[] { PageLayout.FixedLayouts(listArea_), PageLayout.LoadRegistered() })
            {
                if (group.Count == 0)
                {
                    continue;
                }
                items.Add(Item(WinLayoutType.SEPARATOR, null));
                foreach (var layout in group)
                {
                    var item = Construct(new LayoutTypeInfoPresentationModel());
                    item.Type = (int)layout.Type;
                    item.Name = layout.Name;
                    layoutOf_[item] = layout;
                    items.Add(item);
                }
            }
            items.Add(Item(WinLayoutType.SEPARATOR, null));
            items.Add(Item(WinLayoutType.CREATE_INDEX_OPERATION, "IDS_MAIN_PRINTSETTINGS_INDEX_PATTERN_SETTINGS"));
            items.Add(Item(WinLayoutType.SET_LAYOUT_OPERATION, "IDS_MAIN_PRINTSETTINGS_LAYOUT_MANAGEMENT"));
            RegisteredLayoutTypeItems = items;
            // The layout in force becomes the listed one, so that selecting it again changes nothing.
            var listed = ItemInForce();
            PageLayout listedLayout;
            if (listed != null && layoutOf_.TryGetValue(listed, out listedLayout))
            {
                inForce_ = listedLayout;
            }
            else if (inForce_ != null && inForce_.Type != WinLayoutType.CUSTOMIZING_LAYOUT)
            {
                // No longer listed (a registered layout deleted): custom is in force; the index, never listed, stays.
                inForce_ = null;
            }
            CurrentLayoutTypeInfo = listed;
            foreach (var item in old)
            {
                item.Destruct();
            }
        }

        private LayoutTypeInfoPresentationModel Item(WinLayoutType type, string key)
        {
            // The type after Construct: the item's view model makes its name in TypeChanged.
            var item = Construct(new LayoutTypeInfoPresentationModel());
            item.Type = (int)type;
            item.Name = key == null ? string.Empty : Services.GetString(key);
            item.IsSeparator = type == WinLayoutType.SEPARATOR;
            item.IsOperation = type == WinLayoutType.CREATE_INDEX_OPERATION || type == WinLayoutType.SET_LAYOUT_OPERATION;
            return item;
        }

        /// <summary>The item of the layout in force: the listed layout of its type and name, else custom.</summary>
        private LayoutTypeInfoPresentationModel ItemInForce()
        {
            var listed = inForce_ == null ? null : layoutOf_.FirstOrDefault(p => p.Value.Type == inForce_.Type && p.Value.Name == inForce_.Name).Key;
            return listed ?? registeredLayoutTypeItems_.FirstOrDefault();
        }

        /// <summary>
        /// Applies the chosen item: a layout arranges the document (all the opened images, the
        /// images of all pages, or those of the current page, as IsApplyingAllImages and
        /// IsApplyingAllPages say); an operation opens its window and the layout in force stays
        /// selected. The item in force (the combo's echo of a selection the model made) changes nothing.
        /// </summary>
        private void ApplySelectedLayout()
        {
            var item = currentLayoutTypeInfo_;
            if (item == null || document_ == null || item == ItemInForce())
            {
                return;
            }
            PageLayout layout;
            switch ((WinLayoutType)item.Type)
            {
                case WinLayoutType.CREATE_INDEX_OPERATION:
                    OpenIndexLayoutSettingsWindow();
                    break;
                case WinLayoutType.SET_LAYOUT_OPERATION:
                    OpenLayoutRegisterWindow();
                    break;
                case WinLayoutType.CUSTOMIZING_LAYOUT:
                    inForce_ = null;
                    break;
                default:
                    if (layoutOf_.TryGetValue(item, out layout) && layout != inForce_)
                    {
                        inForce_ = layout;
                        document_.Modify(() => LayOut(layout));
                    }
                    break;
            }
            CurrentLayoutTypeInfo = ItemInForce();
        }

        private void LayOut(PageLayout layout)
        {
            if (AddPageOf(layout))
            {
                return;
            }
            if (IsApplyingAllImages || IsApplyingAllPages)
            {
                var images = IsApplyingAllImages ? document_.Images : PlacedImages(document_.Pages);
                document_.Pages.Clear();
                layout.Lay(document_, images, 0, LayoutArea());
                document_.CurrentPageIndex = 0;
                return;
            }
            int index = Math.Max(0, document_.CurrentPageIndex);
            var page = document_.CurrentPage;
            if (page != null)
            {
                document_.Pages.RemoveAt(index);
            }
            layout.Lay(document_, page == null ? new List<DocumentImage>() : PlacedImages(new[] { page }), index, LayoutArea());
            document_.CurrentPageIndex = index;
        }

        /// <summary>The images in the pages' slots, in order.</summary>
        private List<DocumentImage> PlacedImages(IEnumerable<DocumentPage> pages)
        {
            return pages.SelectMany(p => p.Slots).Select(document_.ImageOf).Where(i => i != null).ToList();
        }

        /// <summary>
        /// The index: all the opened images, <paramref name="columns"/> × <paramref name="rows"/> a
        /// page, with room for the file name under each when the photo information is printed.
        /// </summary>
        public void LayIndex(int columns, int rows)
        {
            if (document_ == null)
            {
                return;
            }
            inForce_ = PageLayout.Grid(WinLayoutType.CUSTOMIZING_LAYOUT, string.Empty, columns, rows, LayoutArea(),
                PageLayout.Spacing_100mm, document_.Extras.IsPrintPhotoInfo ? PageLayout.NameRoom_100mm : 0);
            document_.Modify(() =>
            {
                document_.Pages.Clear();
                inForce_.Lay(document_, document_.Images, 0, LayoutArea());
                document_.CurrentPageIndex = 0;
            });
            CurrentLayoutTypeInfo = ItemInForce();
        }

        /// <summary>The document's ImagePlacer: the empty slots first, then new pages of the layout in force (of the custom layout's slots, the images fitted to them, as the layout settings say).</summary>
        private void PlaceImages(IList<DocumentImage> images)
        {
            (inForce_ ?? CustomLayout()).Fill(document_, images, LayoutArea());
            FitPlacedImages(images);
            if (document_.CurrentPageIndex < 0 && document_.Pages.Count > 0)
            {
                document_.CurrentPageIndex = 0;
            }
        }

        /// <summary>
        /// The document's Arranger, after a change of paper (or of the room for the marks): the
        /// placed images are laid out again by the layout in force; the custom layout's slots are
        /// scaled to the new layout area.
        /// </summary>
        private void Arrange()
        {
            var area = LayoutArea();
            if (inForce_ == null)
            {
                foreach (var slot in document_.Pages.SelectMany(p => p.Slots))
                {
                    var r = slot.Rect_100mm;
                    double sx = (double)area.Width / Math.Max(1, arrangedArea_.Width), sy = (double)area.Height / Math.Max(1, arrangedArea_.Height);
                    slot.Rect_100mm = Rectangle.Round(new RectangleF((float)(area.X + (r.X - arrangedArea_.X) * sx), (float)(area.Y + (r.Y - arrangedArea_.Y) * sy),
                        (float)(r.Width * sx), (float)(r.Height * sy)));
                }
            }
            else if (document_.Pages.Count > 0)
            {
                if (inForce_.Type == WinLayoutType.FIXED_LAYOUT)
                {
                    // The fixed layout of the same name, its spacing made for the new paper.
                    inForce_ = PageLayout.FixedLayouts(area).FirstOrDefault(l => l.Name == inForce_.Name) ?? inForce_;
                }
                var images = PlacedImages(document_.Pages);
                document_.Pages.Clear();
                inForce_.Lay(document_, images, 0, area);
            }
            document_.CurrentPageIndex = document_.Pages.Count == 0 ? -1 : Math.Min(Math.Max(0, document_.CurrentPageIndex), document_.Pages.Count - 1);
            arrangedArea_ = area;
        }

        /// <summary>After each change of the document: the unit, the list for a new paper, the orientation and the selected slot.</summary>
        private void ShowDocument()
        {
            ShowUnit();
            arrangedArea_ = LayoutArea();
            if (arrangedArea_.Size != listArea_.Size)
            {
                RefreshLayouts();
            }
            var paper = document_.PaperSize_100mm;
            IsLandscape = paper.Width > paper.Height;
            IsPortrate = !IsLandscape;
            ShowSlot();
        }

        /// <summary>Turns the paper to the orientation chosen (the print settings' paper stays, turned).</summary>
        private void TurnPaper(bool landscape)
        {
            var paper = document_ == null ? Size.Empty : document_.PaperSize_100mm;
            if (document_ != null && paper.Width != paper.Height && (paper.Width > paper.Height) != landscape)
            {
                document_.SetPaper(new Size(paper.Height, paper.Width), document_.Margin_100mm);
            }
        }

        /// <summary>The printable area less the room for the registration marks: where the layouts place the slots.</summary>
        public Rectangle LayoutArea()
        {
            var area = document_.PrintableArea_100mm;
            int room = document_.Extras.MarksRoom_100mm;
            area.Inflate(-room, -room);
            return area;
        }

        /// <summary>The setting was changed: the pages print it from now on.</summary>
        private void ApplyExtras()
        {
            if (document_ != null)
            {
                document_.Extras.IsBlackBlankArea = isBlackBlankArea_;
                bool marks = document_.Extras.IsUsingRegistrationMarks != isUsingRegistrationMarks_;
                document_.Extras.IsUsingRegistrationMarks = isUsingRegistrationMarks_;
                if (marks)
                {
                    MarksChanged();
                    return;
                }
                document_.NotifyChanged();
            }
        }

        /// <summary>The marks were changed: the slots are arranged again to leave them room (not an undo step, as a change of paper).</summary>
        public void MarksChanged()
        {
            document_.Arrange();
            document_.NotifyChanged();
        }

        /// <summary>The paper and media in force, printed on the page when the text settings say so.</summary>
        private string PrintSettingsText()
        {
            var panel = Parent as BasicSettingsPanelUserControlPresentationModel;
            var settings = panel == null ? null : panel.PrintSettingsAreaViewModel;
            if (settings == null)
            {
                return string.Empty;
            }
            var parts = new List<string>();
            if (settings.CurrentPaperSize != null)
            {
                parts.Add(settings.CurrentPaperSize.DisplayName ?? settings.CurrentPaperSize.Name);
            }
            if (settings.CurrentMediaType != null)
            {
                parts.Add(settings.CurrentMediaType.Name);
            }
            return string.Join(" / ", parts.Where(p => !string.IsNullOrEmpty(p)));
        }

        private void ShowPositionPanel()
        {
            bool size = currentImagePositionType_ == null || currentImagePositionType_.Id == PositionAndSize;
            Visibilities.PositionAndSizePanelVisibility = size ? 0 : 2;
            Visibilities.MarginPanelVisibility = size ? 2 : 0;
        }

        /// <summary>The slots that a size or margin applies to: the selected ones, or all of the page (of every page) when applying to all images.</summary>
        private List<DocumentSlot> TargetSlots()
        {
            if (document_ == null)
            {
                return new List<DocumentSlot>();
            }
            if (IsApplyingAllImages)
            {
                var pages = IsApplyingAllPages ? document_.Pages : new[] { document_.CurrentPage }.Where(p => p != null).ToList();
                return pages.SelectMany(p => p.Slots).ToList();
            }
            return document_.SelectedSlots;
        }

        /// <summary>Shows the first selected slot's position, size, margins and their limits (empty with no slot).</summary>
        private void ShowSlot()
        {
            var slot = document_.SelectedSlots.FirstOrDefault() ?? (IsApplyingAllImages ? TargetSlots().FirstOrDefault() : null);
            var texts = new Dictionary<Field, string>();
            var limits = new Dictionary<Field, int[]>();
            foreach (Field field in Enum.GetValues(typeof(Field)))
            {
                if (slot != null)
                {
                    texts[field] = unit_.Format(ValueOf(field, slot.Rect_100mm));
                    limits[field] = Limits(field, slot.Rect_100mm);
                }
            }
            Func<Field, string> text = f => slot == null ? string.Empty : texts[f];
            Func<Field, string> range = f => slot == null ? string.Empty : unit_.FormatRange(limits[f][0], limits[f][1]);
            Func<Field, int, string> limit = (f, i) => slot == null ? string.Empty : unit_.Format(limits[f][i]);
            CurrentImageMarginTop_100mm = text(Field.MarginTop);
            CurrentImageMarginBottom_100mm = text(Field.MarginBottom);
            CurrentImageMarginLeft_100mm = text(Field.MarginLeft);
            CurrentImageMarginRight_100mm = text(Field.MarginRight);
            CurrentImageRectLeft_100mm = text(Field.RectLeft);
            CurrentImageRectTop_100mm = text(Field.RectTop);
            CurrentImageRectWidth_100mm = text(Field.RectWidth);
            CurrentImageRectHeight_100mm = text(Field.RectHeight);
            MarginLimitTopText = range(Field.MarginTop);
            MarginLimitBottomText = range(Field.MarginBottom);
            MarginLimitLeftText = range(Field.MarginLeft);
            MarginLimitRightText = range(Field.MarginRight);
            RectLimitLeftText = range(Field.RectLeft);
            RectLimitTopText = range(Field.RectTop);
            RectLimitWidthText = range(Field.RectWidth);
            RectLimitHeightText = range(Field.RectHeight);
            for (int i = 0; i < 2; i++)
            {
                var margin = i == 0 ? MinImageMargin_Length100mm : MaxImageMargin_Length100mm;
                margin.Top.Text = limit(Field.MarginTop, i);
                margin.Bottom.Text = limit(Field.MarginBottom, i);
                margin.Left.Text = limit(Field.MarginLeft, i);
                margin.Right.Text = limit(Field.MarginRight, i);
                var rect = i == 0 ? MinImageRect_Length100mm : MaxImageRect_Length100mm;
                rect.Left.Text = limit(Field.RectLeft, i);
                rect.Top.Text = limit(Field.RectTop, i);
                rect.Width.Text = limit(Field.RectWidth, i);
                rect.Height.Text = limit(Field.RectHeight, i);
            }
        }

        private int ValueOf(Field field, Rectangle r)
        {
            var paper = document_.PaperSize_100mm;
            switch (field)
            {
                case Field.MarginTop: return r.Top;
                case Field.MarginBottom: return paper.Height - r.Bottom;
                case Field.MarginLeft: return r.Left;
                case Field.MarginRight: return paper.Width - r.Right;
                case Field.RectLeft: return r.X;
                case Field.RectTop: return r.Y;
                case Field.RectWidth: return r.Width;
                default: return r.Height;
            }
        }

        /// <summary>
        /// The least and the most a field may be: the slot stays in the printable area and keeps
        /// <see cref="MinimumSlot_100mm"/> on each side; a margin moves one edge, the other stays.
        /// </summary>
        private int[] Limits(Field field, Rectangle r)
        {
            var paper = document_.PaperSize_100mm;
            var a = document_.PrintableArea_100mm;
            int m = MinimumSlot_100mm;
            int[] limits;
            switch (field)
            {
                case Field.MarginTop: limits = new[] { a.Top, r.Bottom - m }; break;
                case Field.MarginBottom: limits = new[] { paper.Height - a.Bottom, paper.Height - r.Top - m }; break;
                case Field.MarginLeft: limits = new[] { a.Left, r.Right - m }; break;
                case Field.MarginRight: limits = new[] { paper.Width - a.Right, paper.Width - r.Left - m }; break;
                case Field.RectLeft: limits = new[] { a.Left, a.Right - r.Width }; break;
                case Field.RectTop: limits = new[] { a.Top, a.Bottom - r.Height }; break;
                case Field.RectWidth: limits = new[] { m, a.Right - r.X }; break;
                default: limits = new[] { m, a.Bottom - r.Y }; break;
            }
            limits[1] = Math.Max(limits[0], limits[1]);
            return limits;
        }

        /// <summary>The slot's rectangle with the field set (the aspect ratio kept when it is fixed) and aligned as chosen.</summary>
        private Rectangle With(Field field, Rectangle r, int value)
        {
            var paper = document_.PaperSize_100mm;
            var a = document_.PrintableArea_100mm;
            switch (field)
            {
                case Field.MarginTop: return Rectangle.FromLTRB(r.Left, value, r.Right, r.Bottom);
                case Field.MarginBottom: return Rectangle.FromLTRB(r.Left, r.Top, r.Right, paper.Height - value);
                case Field.MarginLeft: return Rectangle.FromLTRB(value, r.Top, r.Right, r.Bottom);
                case Field.MarginRight: return Rectangle.FromLTRB(r.Left, r.Top, paper.Width - value, r.Bottom);
                case Field.RectLeft: r.X = value; break;
                case Field.RectTop: r.Y = value; break;
                case Field.RectWidth:
                case Field.RectHeight:
                    bool width = field == Field.RectWidth;
                    if (!currentIsAspectRatioFixed_ || r.Width == 0 || r.Height == 0)
                    {
                        r = width ? new Rectangle(r.X, r.Y, value, r.Height) : new Rectangle(r.X, r.Y, r.Width, value);
                        break;
                    }
                    double ratio = (double)r.Height / r.Width;
                    double w = width ? value : value / ratio;
                    double h = w * ratio;
                    double fit = Math.Min(1.0, Math.Min((a.Right - r.X) / w, (a.Bottom - r.Y) / h));
                    r = new Rectangle(r.X, r.Y, (int)Math.Round(w * fit), (int)Math.Round(h * fit));
                    break;
            }
            return Align(r);
        }

        /// <summary>Centres the rectangle in the printable area as the margin alignment says.</summary>
        private Rectangle Align(Rectangle r)
        {
            var a = document_.PrintableArea_100mm;
            int id = currentMarginAlignment_ == null ? NotCentering : currentMarginAlignment_.Id;
            if (id == Centering || id == HorizontalCentering)
            {
                r.X = a.X + (a.Width - r.Width) / 2;
            }
            if (id == Centering || id == VerticalCentering)
            {
                r.Y = a.Y + (a.Height - r.Height) / 2;
            }
            return r;
        }

        /// <summary>
        /// Reads the value entered in a box, clamps it to the field's limits and applies it to the
        /// target slots (one undo step); the boxes then show what the slot has.
        /// </summary>
        private void Correct(Field field, string text)
        {
            int value;
            var slots = TargetSlots();
            if (slots.Count == 0 || !unit_.TryParse(text, out value))
            {
                if (document_ != null)
                {
                    ShowSlot();
                }
                return;
            }
            document_.Modify(() =>
            {
                foreach (var slot in slots)
                {
                    var limits = Limits(field, slot.Rect_100mm);
                    slot.Rect_100mm = With(field, slot.Rect_100mm, Math.Min(Math.Max(value, limits[0]), limits[1]));
                }
            });
        }

        /// <summary>The margin alignment was chosen: the target slots are centred as it says (one undo step).</summary>
        private void AlignSlots()
        {
            var slots = TargetSlots();
            if (slots.Count > 0)
            {
                document_.Modify(() => slots.ForEach(s => s.Rect_100mm = Align(s.Rect_100mm)));
            }
        }

        /// <summary>
        /// The centre alignment was chosen: the target slots are moved together, as one block, so
        /// that the block is centred on the layout area as it says (one undo step); unlike the
        /// margin alignment, which centres each slot, they keep their places among themselves.
        /// </summary>
        private void CenterSlots()
        {
            var slots = TargetSlots();
            int id = currentCenterAlignment_ == null ? NotCentering : currentCenterAlignment_.Id;
            if (slots.Count == 0 || id == NotCentering || !isMoveSlotEnabled_)
            {
                return;
            }
            var a = LayoutArea();
            var block = slots.Select(s => s.Rect_100mm).Aggregate(Rectangle.Union);
            int dx = id == VerticalCentering ? 0 : a.X + (a.Width - block.Width) / 2 - block.X;
            int dy = id == HorizontalCentering ? 0 : a.Y + (a.Height - block.Height) / 2 - block.Y;
            document_.Modify(() => slots.ForEach(s => s.Rect_100mm = new Rectangle(s.Rect_100mm.X + dx, s.Rect_100mm.Y + dy, s.Rect_100mm.Width, s.Rect_100mm.Height)));
        }

        /// <summary>Move slot: a drag on the preview moves the selected slots, and the centre alignment, which moves them too, can be chosen, only while it is on.</summary>
        private void AllowMovingSlots()
        {
            if (document_ != null)
            {
                document_.IsMoveSlotEnabled = isMoveSlotEnabled_;
            }
            Visibilities.IsCenterAlignmentsEnabled = isMoveSlotEnabled_;
        }

        private void StartContinuous()
        {
            if (document_ != null)
            {
                document_.StartContinuous();
            }
        }

        private void EndContinuous()
        {
            if (document_ != null)
            {
                document_.EndContinuous();
            }
        }
    }
}
