/*
 * A ListBox of thumbnails that adds drag-and-drop reordering and rubber-band multi-selection on
 * top of normal ListBox selection. The constructor adds preview mouse handlers to every item
 * container, and on Loaded two insertion-line adorners and a selection rectangle are created.
 * During a drag, the public members are used in order: IsCanDrag checks that the pointer has moved
 * far enough from the point recorded on press, CreateImageGhost then ShowDragGhost put a copy of
 * the thumbnail in an ancestor's adorner layer, and OnQueryContinueDrag moves it with the cursor.
 * UpdateGhost and FindDropIndex both turn a cursor point into an insertion position by comparing
 * it with item midpoints along the panel's orientation, and RemoveDragGhost ends the drag. A press
 * on empty space starts the rubber band: the ListBox captures the mouse, and OnMouseMove resizes
 * the rectangle and selects every item it overlaps until capture ends.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using TORVOVIK.View.Adorner;
using TORVOVIK.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TORVOVIK.Utility;
using System.Windows.Controls.Primitives;
using System.Diagnostics;

namespace TORVOVIK.View.CustomControls
{
    /// <summary>
    /// 이미지의 리스트인 CustomListBox의 <br />
    /// 리스트에서 Item을 클릭 후, 움직이면 Drag가 진행되는데 Drag된 아이템의 Opacity 값을 줄여 Ghost처럼 만듦<br />
    /// 아이템간의 Insertion Adorner를 표시함 <br />
    /// 방향 전환 및 Sorting 가능 여부 등을 제공함
    /// </summary>
    public class ThumbnailListBox : ListBox
    {
        /// <summary>
        /// Vertical insertion line, used when items run horizontally. It is created once in
        /// AddLineAdorner and afterwards only shown or hidden through Opacity; it is never removed.
        /// </summary>
        protected LineAdorner verticalLineGhost_;
        /// <summary>
        /// Horizontal insertion line, used when items run vertically; it is handled the same way as
        /// the vertical one.
        /// </summary>
        private LineAdorner horizontalLineGhost_;
        /// <summary>
        /// Non-null only between CreateImageGhost and RemoveDragGhost. OnMouseMove tests it for
        /// null so that rubber-band selection never runs while an image drag is in progress.
        /// </summary>
        protected DraggedAdorner imageGhost_;
        /// <summary>
        /// ShowDragGhost stores the layer it added the ghost to here, and RemoveDragGhost removes
        /// the ghost from this same layer.
        /// </summary>
        private AdornerLayer windowAdornerLayer_;

        /// <summary>
        /// Set on every preview left press over an item. RemoveDragGhost clears it only when a
        /// ghost existed.
        /// </summary>
        protected ListBoxItem dragItem_;
        /// <summary>
        /// Press position relative to the pressed item, not to the ListBox; IsCanDrag measures
        /// movement from here.
        /// </summary>
        protected Point dragStartPosition_;
        /// <summary>
        /// Last pointer position relative to the item, written by IsCanDrag and reset to the origin
        /// on item button-up.
        /// </summary>
        private Point pointlistBoxItem_ = new Point(0, 0);
        /// <summary>
        /// Anchor corner of the rubber band, in ListBox coordinates; reset to the origin when the
        /// rubber band ends.
        /// </summary>
        private Point pointListBoxDragStart_ = new Point(0, 0);

        /// <summary>
        /// False when a plain press landed on an item already inside a multi-selection and was
        /// swallowed. Button-up then raises a synthetic press so that a click without a drag still
        /// selects just that item.
        /// </summary>
        private bool selectionAdded_ = false;
        private bool isImageMouseOver_ = false;

        /// <summary>
        /// This first instance is replaced in AddDragRectangle. It exists so that the Rect*
        /// properties and ClearRubberBandArea work even before Loaded.
        /// </summary>
        private Rectangle dragRectangle_ = new Rectangle();
        private bool isDragSelecting_ = false;
        /// <summary>
        /// Found on Loaded. Every later use except AddDragRectangle checks it for null.
        /// </summary>
        private Grid rubberBandGrid_;

        /// <summary>
        /// The last Ctrl or Shift key pressed while the ListBox got key events. It is reset to
        /// Key.None when any of those four keys is released.
        /// </summary>
        private Key currentSpecialKey_;

        /// <summary>
        /// Width of the band along each viewport edge in which a drag scrolls one line per event.
        /// For example, with a 500-wide viewport the band covers X &gt; 476 and X &lt; 24.
        /// </summary>
        protected const int DEFAULT_DRAGSCROLL = 24;

        /// <summary>
        /// Defaults to false, and while it stays false IsCanDrag never reports a drag.
        /// </summary>
        public static readonly DependencyProperty CanSortProperty = DependencyProperty.Register("CanSort",
            typeof(bool), typeof(ThumbnailListBox), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// INSERT places by cursor position, APPEND always targets the end, and DISABLE makes
        /// UpdateGhost draw nothing and FindDropIndex return -1.
        /// </summary>
        public static readonly DependencyProperty AddingModeProperty = DependencyProperty.Register("AddingMode",
            typeof(ThumbnailAddingMode), typeof(ThumbnailListBox), new FrameworkPropertyMetadata(ThumbnailAddingMode.INSERT));

        #region Field
        /// <summary>
        /// DragOver상태를 표시할 떄, 사용하는 Adorner
        /// </summary>
        public LineAdorner VerticalLineGhost
        {
            get { return verticalLineGhost_; }
            set { verticalLineGhost_ = value; }
        }

        /// <summary>
        /// DragOver상태를 표시할 떄, 사용하는 Adorner
        /// </summary>
        public LineAdorner HorizontalLineGhost
        {
            get { return horizontalLineGhost_; }
            set { horizontalLineGhost_ = value; }
        }

        /// <summary>
        /// Drag가 진행될 때 보여지는 Thumbnail 이미지의 참조
        /// </summary>
        public DraggedAdorner ImageGhost
        {
            get { return imageGhost_; }
            set { imageGhost_ = value; }
        }

        /// <summary>
        /// Adorner는 자신이속해 있는 그룹 밖으로 나갈 수 없기 때문에 <br />
        /// Window에 Attaching할 때마다 AdornerLayer를 추출함
        /// </summary>
        public AdornerLayer WindowAdornerLayer
        {
            get { return windowAdornerLayer_; }
            set { windowAdornerLayer_ = value; }
        }

        /// <summary>
        /// Drag를 시작한 리스트 item (End Item)
        /// </summary>
        public ListBoxItem DragItem
        {
            get { return dragItem_; }
            set { dragItem_ = value; }
        }

        /// <summary>
        /// Drag를 시작한 position
        /// </summary>
        public Point DragStartPosition
        {
            get { return dragStartPosition_; }
            set { dragStartPosition_ = value; }
        }

        /// <summary>
        /// listBoxItem 위치
        /// </summary>
        public Point PointlistBoxItem
        {
            get { return pointlistBoxItem_; }
            set { pointlistBoxItem_ = value; }
        }

        /// <summary>
        /// listBoxDragStart 선택 시작된 위치
        /// </summary>
        public Point PointListBoxDragStart
        {
            get { return pointListBoxDragStart_; }
            set { pointListBoxDragStart_ = value; }
        }

        /// <summary>
        /// Ctrl 여부
        /// </summary>
        public bool SelectionAdded
        {
            get { return selectionAdded_; }
            set { selectionAdded_ = value; }
        }

        /// <summary>
        /// 이미지 부분 Mouse Over 여부
        /// </summary>
        public bool IsImageMouseOver
        {
            get { return isImageMouseOver_; }
            set { isImageMouseOver_ = value; }
        }

        /// <summary>
        /// Dragselecting 여부
        /// </summary>
        public bool IsDragSelecting
        {
            get { return isDragSelecting_; }
            set { isDragSelecting_ = value; }
        }

        /// <summary>
        /// Sort 가능 여부
        /// </summary>
        public bool CanSort
        {
            get { return (bool)GetValue(CanSortProperty); }
            set { SetValue(CanSortProperty, value); }
        }

        /// <summary>
        /// 현재 Thumbnail의 추가 모드 (INSERT, APPEND)
        /// </summary>
        public ThumbnailAddingMode AddingMode
        {
            get { return (ThumbnailAddingMode)GetValue(AddingModeProperty); }
            set { SetValue(AddingModeProperty, value); }
        }
        #endregion Field

        /// <summary>
        /// 생성자 
        /// </summary>
        public ThumbnailListBox()
        {
            Style thumbnailItemStyle = null;

            // A new dictionary is loaded for each instance from the component resource path. If
            // the named style is missing, the code breaks into an attached debugger and then falls
            // back to a bare ListBoxItem style, so the event handlers below are still attached.
            var resourceDirectory = new ResourceDictionary() { Source = new Uri("/TORVOVIK;component/View/Styles/Thumbnail/ThumbnailListViewStyle.xaml", UriKind.RelativeOrAbsolute) };
            // Crush 나는 것을 방지함 다른 WPF Developer도 리소스 Construct 하는 코드라면 라이브 코딩 가능이어야 함
            if (resourceDirectory.Contains("ThumbnailListboxItemContainerStyle"))
            {
                thumbnailItemStyle = resourceDirectory["ThumbnailListboxItemContainerStyle"] as Style;
            }
            else
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
                thumbnailItemStyle = new Style(typeof(ListBoxItem));
            }

            // EventSetters in the item container style attach these handlers to every generated
            // ListBoxItem. Preview events run before the item's own selection handling, which lets
            // a handler swallow a press by setting Handled.
            thumbnailItemStyle.Setters.Add(new EventSetter() { Event = ListBoxItem.PreviewMouseLeftButtonDownEvent, Handler = new MouseButtonEventHandler(OnListBoxItemMouseLeftButtonDown), });
            thumbnailItemStyle.Setters.Add(new EventSetter() { Event = ListBoxItem.PreviewMouseLeftButtonUpEvent, Handler = new MouseButtonEventHandler(OnListBoxItemMouseLeftButtonUp), });
            thumbnailItemStyle.Setters.Add(new EventSetter() { Event = ListBoxItem.PreviewMouseRightButtonDownEvent, Handler = new MouseButtonEventHandler(OnListBoxItemMouseRightButtonDown), });

            // This is assigned in the constructor, so an ItemContainerStyle set later in markup
            // would replace it, and the three handlers would go with it.
            this.ItemContainerStyle = thumbnailItemStyle;

            // WPF raises QueryContinueDrag on the drag source while DoDragDrop runs, and here it
            // is used only to move the image ghost.
            this.QueryContinueDrag += OnQueryContinueDrag;
            this.Loaded += OnLoaded;
        }

        /// <summary>
        /// The adorner layer and the ScrollViewer's template parts can be found only once the
        /// control is in a visual tree, which is why both setups wait for Loaded.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            AddLineAdorner();
            AddDragRectangle();
        }

        /// <summary>
        /// 드래그 시 보여질 아이템 위치 OverLap Line
        /// </summary>
        protected void AddLineAdorner()
        {
            const string clrLineAdornerColor = "#F2F2F2";
            // The hex string is split into character pairs 1-2, 3-4 and 5-6, and each pair is
            // parsed in base 16. For example, "#A0B1C2" would give red 160, green 177 and blue
            // 194.
            var lineColor = Color.FromRgb(Convert.ToByte(clrLineAdornerColor.Substring(1, 2), 16), // red
                                        Convert.ToByte(clrLineAdornerColor.Substring(3, 2), 16),  // green
                                        Convert.ToByte(clrLineAdornerColor.Substring(5, 2), 16)); // blue

            verticalLineGhost_ = new LineAdorner(this, 0.0, 0.0, 0.0, 104.0, 1, 5, 1, new SolidColorBrush(lineColor), 2);
            horizontalLineGhost_ = new LineAdorner(this, 0.0, 0.0, 104.0, 0.0, 5, 1, 1, new SolidColorBrush(lineColor), 2);

            // Both lines start invisible. TryUpdateGhost raises the opacity to 1, and
            // SetLineAdornerOpacity or a leaving cursor sets it back to 0.
            verticalLineGhost_.Opacity = 0.0;
            horizontalLineGhost_.Opacity = 0.0;

            AdornerLayer windowAdornerLayer = AdornerLayer.GetAdornerLayer(this);
            // If no adorner layer is found, the adorners are still created and updated but never
            // appear.
            if (windowAdornerLayer != null)
            {
                windowAdornerLayer.Add(verticalLineGhost_);
                windowAdornerLayer.Add(horizontalLineGhost_);
            }
        }

        /// <summary>
        /// Thickness is a struct, so Margin has to be copied, changed and assigned back; setting
        /// Margin.Left directly would not compile. RectTop follows the same pattern.
        /// </summary>
        private double RectLeft
        {
            get { return dragRectangle_.Margin.Left; }
            set
            {
                var marginThickness = dragRectangle_.Margin;
                marginThickness.Left = value;
                dragRectangle_.Margin = marginThickness;
            }
        }

        private double RectTop
        {
            get { return dragRectangle_.Margin.Top; }
            set
            {
                var marginThickness = dragRectangle_.Margin;
                marginThickness.Top = value;
                dragRectangle_.Margin = marginThickness;
            }
        }

        private double RectWidth
        {
            get { return dragRectangle_.Width; }
            // Negative values are clamped to 0 because WPF rejects a negative Width.
            // UpdateDragRectangle relies on this while it clips. RectHeight does the same.
            set { dragRectangle_.Width = value < 0 ? 0 : value; }
        }

        private double RectHeight
        {
            get { return dragRectangle_.Height; }
            set { dragRectangle_.Height = value < 0 ? 0 : value; }
        }

        /// <summary>
        /// 해당 리스트 뷰의 최상단 그룹(MainGrid) 하에 있는 칼럼 하의 RubberBandArea에 사각형을 추가함
        /// </summary>
        private void AddDragRectangle()
        {
            // The rectangle is placed by its top-left margin inside the overlay grid, with Left
            // and Top alignment.
            dragRectangle_ = new Rectangle() { HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top, Stroke = new SolidColorBrush(Colors.White), StrokeThickness = 1 };

            // Zeroes the new rectangle's margin and size so that it starts invisible.
            ClearRubberBandArea();
            var scrollViewer = ViewUtility.SearchParentItem<ScrollViewer>(this);
            // Looks for a Grid named rubberBandArea under the ancestor ScrollViewer. The template
            // must supply it, because it is dereferenced right away.
            rubberBandGrid_ = ViewUtility.FindVisualChild<Grid>(scrollViewer, "rubberBandArea") as Grid;
            rubberBandGrid_.Background = new SolidColorBrush(Colors.Transparent);
            // The overlay is not hit-testable, so the rectangle never takes mouse input away from
            // the items beneath it.
            rubberBandGrid_.IsHitTestVisible = false;
            rubberBandGrid_.Children.Add(dragRectangle_);

            // Arranging and updating layout at once gives the overlay a size before the first
            // rubber band is drawn.
            rubberBandGrid_.Arrange(new Rect(new Size(ActualWidth, ActualHeight)));
            rubberBandGrid_.UpdateLayout();
        }

        /// <summary>
        /// InsertionGhost 표시하여 그룹핑할 수 있는 Ghost를 보여줌
        /// </summary>
        /// <param name="dropPosition">드랍 위치</param>
        public void UpdateGhost(Point dropPosition)
        {
            // Null until OnLoaded has run, so calls made before load do nothing.
            if (verticalLineGhost_ == null)
            {
                return;
            }

            if (AddingMode == ThumbnailAddingMode.DISABLE)
            {
                return;
            }

            var itemCollection = this.Items;
            var itemContainerGenerator = this.ItemContainerGenerator;
            if (itemCollection == null ||
                itemContainerGenerator == null)
            {
                return;
            }

            // In APPEND mode the line always goes after the last item, whatever the cursor position,
            // because the drop index is the item count.
            if (AddingMode == ThumbnailAddingMode.APPEND)
            {
                // The container of the last item is used in APPEND mode, so the line is always
                // drawn after it.
                var selectedIndex = itemCollection.Count - 1;
                var listBoxItem = itemContainerGenerator.ContainerFromIndex(selectedIndex) as ListBoxItem;
                if (listBoxItem == null)
                {
                    // may resolve very early null timing
                    return;
                }

                // Passing true as the last-item flag means TryUpdateGhost cannot return false
                // here.
                TryUpdateGhost(dropPosition, listBoxItem, true);
                return;
            }

            // In INSERT mode the line goes at the first item whose midpoint is at or past the
            // cursor, or at the last item. Example: items span X 0-100 and 100-200 and the cursor
            // is at 120. Item 0 has midpoint 50 < 120 and is skipped. Item 1 has midpoint 150 and
            // takes the line, which is drawn before it because 120 < 150.
            for (int i = 0; i < itemCollection.Count; ++i)
            {
                ListBoxItem listBoxItem = itemContainerGenerator.ContainerFromIndex(i) as ListBoxItem;
                if (listBoxItem == null)
                {
                    // An unrealized container ends the scan without drawing, so the line keeps its
                    // previous position.
                    return;
                }

                if (TryUpdateGhost(dropPosition, listBoxItem, (i == itemCollection.Count - 1)))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Returns false to tell UpdateGhost to try the next item, and true once the line has been
        /// placed.
        /// </summary>
        private bool TryUpdateGhost(Point dropPosition, ListBoxItem thumbnail, bool isLastThmbnail)
        {
            // ListBox에서의 item 상대 위치
            Point thumbnailPosInListBox = this.PointFromScreen(thumbnail.PointToScreen(new Point(0, 0)));

            // When items run horizontally they are separated by a vertical line, so only X is
            // compared.
            if (this.GetListBoxOrientation().Equals(Orientation.Horizontal))
            {
                // 수평 (VerticalLine 처리)
                double thumbnailStartX = thumbnailPosInListBox.X;
                double thumbnailEndX = thumbnailStartX + thumbnail.ActualWidth;
                double thumbnailMidX = (thumbnailStartX + thumbnailEndX) / 2;

                // 아이템의 중간부터 그룹을 더하도록 함
                if (thumbnailMidX < dropPosition.X && !isLastThmbnail)
                {
                    // The cursor is past this item's midpoint and a later item exists, so the
                    // decision is left to that item.
                    return false; //thumbnail의 다음 순위가 next dragover
                }
                else
                {
                    verticalLineGhost_.Opacity = 1.0;

                    // The line is pushed outward by half the item's right margin and pulled back
                    // by the line's thickness. Example: start 100, right margin 10 and thickness 2
                    // give Left = 100 - 5 - 2 = 93.
                    double marginRight = thumbnail.Margin.Right / 2;
                    Debug.Assert(marginRight >= 0, "margin must be non negative number");

                    // Only a cursor before the midpoint of a non-final item, or any cursor when
                    // the item is the last, decides which side; APPEND mode always draws after.
                    if (dropPosition.X < thumbnailMidX && AddingMode != ThumbnailAddingMode.APPEND)
                    {
                        verticalLineGhost_.Left = thumbnailStartX - marginRight - verticalLineGhost_.Thickness;
                    }
                    else
                    {
                        // Reached for the last item when the cursor is past its midpoint, and
                        // always in APPEND mode.
                        verticalLineGhost_.Left = thumbnailEndX + marginRight - verticalLineGhost_.Thickness;
                    }
                }
            }
            else
            {
                // 수직 (HorizontalLine 처리)
                double thumbnailStartY = thumbnailPosInListBox.Y;
                // Same as the horizontal branch, with Y, ActualHeight and the horizontal line.
                double thumbnailEndY = thumbnailStartY + thumbnail.ActualHeight;
                double thumbnailMidY = (thumbnailStartY + thumbnailEndY) / 2;

                // item의 중간부터 그룹을 추가하도록 함
                if (thumbnailMidY < dropPosition.Y && !isLastThmbnail)
                {
                    return false; //thumbnail의 다음 순위가 next dragover
                }
                else
                {
                    horizontalLineGhost_.Opacity = 1.0;

                    // Half the bottom margin sets the gap offset, as the right margin does in the
                    // horizontal branch.
                    double marginBottom = thumbnail.Margin.Bottom / 2;
                    Debug.Assert(marginBottom >= 0, "margin must be non negative number");

                    if (dropPosition.Y < thumbnailMidY && AddingMode != ThumbnailAddingMode.APPEND)
                    {
                        horizontalLineGhost_.Top = thumbnailStartY - marginBottom - horizontalLineGhost_.Thickness;
                    }
                    else
                    {
                        horizontalLineGhost_.Top = thumbnailEndY + marginBottom - horizontalLineGhost_.Thickness;
                    }
                }
            }

            // True means the line was positioned and UpdateGhost stops scanning.
            return true;
        }

        /// <summary>
        /// Set by a press on the number control. It blocks IsCanDrag until the next preview left
        /// release over the ListBox clears it.
        /// </summary>
        private bool isClickedNotDragItem_ = false;
        /// <summary>
        /// When true, item button-up skips its synthetic re-press. It is cleared at the end of that
        /// handler.
        /// </summary>
        private bool isSelectOutsideClickableArea_ = false;
        /// <summary>
        /// Raises a synthetic MouseLeftButtonDown on the pressed item. ListBoxItem selects itself
        /// in response, so a press on the number control still selects its item.
        /// </summary>
        private void NumericUpDownControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            isClickedNotDragItem_ = true;
            isSelectOutsideClickableArea_ = true;

            MouseButtonEventArgs mouseDownEvent = new MouseButtonEventArgs(e.MouseDevice, e.Timestamp, MouseButton.Left);
            mouseDownEvent.RoutedEvent = UIElement.MouseLeftButtonDownEvent;
            mouseDownEvent.Source = this;
            dragItem_.RaiseEvent(mouseDownEvent);
            // When the original source is a Grid, the preview press is marked handled, which stops
            // the normal press from reaching the elements beneath.
            if (e.OriginalSource is Grid)
            {
                e.Handled = true;
                return;
            }
        }

        private void OnListBoxItemMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            dragItem_ = sender as ListBoxItem;

            if (dragItem_ == null)
            {
                return;
            }

            // Recorded relative to the item, because IsCanDrag later compares it with a position
            // relative to the same item.
            dragStartPosition_ = e.GetPosition(dragItem_);

            // The item template must contain a ContentPresenter whose template defines
            // PART_NumberOfImage and ClickableArea, because both lookups are dereferenced without
            // a null check.
            ContentPresenter temp = ViewUtility.FindVisualChild<ContentPresenter>(dragItem_);     // temp는 Thumbnail View의 ContentPresenter임
            DataTemplate myDataTemplate = temp.ContentTemplate;
            ContentControl numericUpDownControl = myDataTemplate.FindName("PART_NumberOfImage", temp) as ContentControl;

            Grid clickableArea = myDataTemplate.FindName("ClickableArea", temp) as Grid;
            isImageMouseOver_ = clickableArea.IsMouseOver;

            if (isImageMouseOver_)
            {
                isDragSelecting_ = false;

                // A plain press on an item that is already part of a multi-selection is swallowed,
                // so the whole selection survives for dragging. selectionAdded_ is set to false so
                // that a button-up over the item reselects only it.
                if (SelectedItems.Count > 1 && SelectedItems.Contains(dragItem_.Content) && currentSpecialKey_ == Key.None)
                {
                    e.Handled = true;
                    selectionAdded_ = false;
                    return;
                }
                // A press with a modifier, or on an item outside the current selection, goes to
                // normal ListBox handling.
                selectionAdded_ = true;
            }
            else
            {
                // A press outside the image area but over the number control is forwarded and
                // returns, leaving isSelectOutsideClickableArea_ set by the forwarding method.
                if (numericUpDownControl.IsMouseOver)
                {
                    NumericUpDownControl_MouseLeftButtonDown(sender, e);
                    return;
                }
                // A press elsewhere on the item continues normally, but the flag stops button-up
                // from raising a second press.
                isSelectOutsideClickableArea_ = true;
            }
        }

        private void OnListBoxItemMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Every item release hides both insertion lines, whatever the orientation.
            SetLineAdornerOpacity(0);
            // Raises the synthetic press only for a swallowed press on a multi-selected item,
            // outside a rubber band and outside the clickable area, which narrows the selection to
            // this item.
            if (!selectionAdded_ && !isDragSelecting_ && !isSelectOutsideClickableArea_)
            {
                MouseButtonEventArgs mouseDownEvent = new MouseButtonEventArgs(e.MouseDevice, e.Timestamp, MouseButton.Left);
                mouseDownEvent.RoutedEvent = UIElement.MouseLeftButtonDownEvent;
                mouseDownEvent.Source = this;
                (sender as ListBoxItem)?.RaiseEvent(mouseDownEvent);
            }

            if (rubberBandGrid_ != null)
            {
                rubberBandGrid_.Visibility = Visibility.Hidden;
            }

            isImageMouseOver_ = false;
            // Resetting to the origin keeps IsCanDrag's stored pointer from carrying over to the
            // next press.
            pointlistBoxItem_ = new Point(0, 0);

            ClearRubberBandArea();
            isSelectOutsideClickableArea_ = false;

        }

        /// <summary>
        /// Acts only when the pointer is over the number control; every other right press passes
        /// through untouched.
        /// </summary>
        private void OnListBoxItemMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var listBoxItem = sender as ListBoxItem;
            if (listBoxItem == null)
            {
                return;
            }

            ContentPresenter temp = ViewUtility.FindVisualChild<ContentPresenter>(listBoxItem);     // temp는 Thumbnail View의 ContentPresenter임
            DataTemplate myDataTemplate = temp.ContentTemplate;
            // Cast with as, so a part of another type yields null, and the ?. check then treats it
            // as not under the mouse.
            var numericUpDownControl = myDataTemplate.FindName("PART_NumberOfImage", temp) as NumericUpDown;

            if (numericUpDownControl?.IsMouseOver != true)
            {
                return;
            }

            NumericUpDownControl_MouseRightButtonDown(sender, e);
        }

        private void NumericUpDownControl_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var destinationListBoxItem = sender as ListBoxItem;
            if (destinationListBoxItem == null)
            {
                return;
            }

            // Raises a synthetic right press sourced at this ListBox on the item, so the item
            // still runs its own right-press handling.
            MouseButtonEventArgs mouseDownEvent = new MouseButtonEventArgs(e.MouseDevice, e.Timestamp, MouseButton.Right);
            mouseDownEvent.RoutedEvent = UIElement.MouseRightButtonDownEvent;
            mouseDownEvent.Source = this;
            destinationListBoxItem.RaiseEvent(mouseDownEvent);
        }

        /// <summary>
        /// Drag 여부 판단
        /// </summary>
        /// <param name="listBoxItem">해당 리스트</param>
        /// <param name="e">마우스 이벤트</param>
        /// <returns>드래그 여부</returns>
        public bool IsCanDrag(ListBoxItem listBoxItem, MouseEventArgs e)
        {
            // Sorting must be enabled, and the press must not have started on the number control.
            if (!CanSort)
            {
                return false;
            }
            if (isClickedNotDragItem_)
            {
                return false;
            }

            // Stores the current position and reports a drag once either axis moves beyond the
            // system drag distance. For example, if the horizontal distance were 4 and the press
            // was at X 10, a move to X 15 returns true.
            Point point = e.GetPosition((IInputElement)listBoxItem);
            pointlistBoxItem_ = point;

            if (Math.Abs(point.X - dragStartPosition_.X) > SystemParameters.MinimumHorizontalDragDistance ||
                Math.Abs(point.Y - dragStartPosition_.Y) > SystemParameters.MinimumVerticalDragDistance)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 라인 Adorner의 불투명도 설정
        /// </summary>
        /// <param name="opacity">불투명 정도</param>
        public void SetLineAdornerOpacity(double opacity)
        {
            // Sets both lines whatever the orientation. Both exist only after OnLoaded.
            verticalLineGhost_.Opacity = opacity;
            horizontalLineGhost_.Opacity = opacity;
        }

        /// <summary>
        /// windowAdornerLayer에 등록된 imageGhost 제거
        /// </summary>
        public void RemoveDragGhost()
        {
            // The ghost is removed from the layer saved by ShowDragGhost, then the ghost and the
            // drag item are both cleared.
            if (imageGhost_ != null)
            {
                windowAdornerLayer_.Remove(imageGhost_);
                imageGhost_ = null;
                dragItem_ = null;
            }
        }

        /// <summary>
        /// windowAdornerLayer에 imageGhost 추가
        /// </summary>
        public void ShowDragGhost()
        {
            if (imageGhost_ != null)
            {
                // The layer is looked up again on each call from the ancestor Grid named MainGrid
                // and stored for RemoveDragGhost. Nothing is added when CreateImageGhost found no
                // image.
                var mainGrid = ViewUtility.SearchParentItem<Grid>(this, "MainGrid");
                windowAdornerLayer_ = AdornerLayer.GetAdornerLayer(mainGrid);
                windowAdornerLayer_.Add(imageGhost_);
            }
        }

        public void UpdateLineAdorner(double width, double height, double opacity)
        {
            if (GetListBoxOrientation().Equals(Orientation.Horizontal))
            {
                verticalLineGhost_.Opacity = opacity;
                verticalLineGhost_.Height = height - 8;
            }
            else
            {
                horizontalLineGhost_.Opacity = opacity;
                horizontalLineGhost_.Width = width - 8;
            }
        }

        public void CreateImageGhost(ListBoxItem listBoxItem)
        {
            // Cleared first so that a failed lookup below leaves no ghost from an earlier drag.
            imageGhost_ = null;
            var listItemDataRoot = ViewUtility.FindVisualChild<ContentPresenter>(listBoxItem);
            var dataTemplate = listItemDataRoot.ContentTemplate;

            // A direct cast, so a missing part gives null and returns below, while a part of
            // another type throws.
            var imageThumbNail = (Image)dataTemplate.FindName("ImageThumbnail", listItemDataRoot);
            if (imageThumbNail == null || imageThumbNail.Source == null)
            {
                return;
            }

            // A new Image takes the thumbnail's current rendered size and source, so the ghost
            // looks like the item without reparenting it.
            Image image = new Image
            {
                Width = imageThumbNail.ActualWidth,
                Height = imageThumbNail.ActualHeight,
                Source = imageThumbNail.Source
            };

            // Arranging the image gives it a size before the adorner renders it.
            image.Arrange(new Rect(new Size(image.Width, image.Height)));

            // Anchors the ghost at the image centre. For example, an 80x60 image gives (40, 30).
            var targetPoint = new Point(image.Width / 2, image.Height / 2);
            imageGhost_ = new DraggedAdorner(this, image, 0.75, targetPoint);
        }

        protected void OnQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Does nothing unless CreateImageGhost produced a ghost, and it never changes
            // e.Action.
            if (imageGhost_ == null)
            {
                return;
            }

            double offsetX = 0;
            double offsetY = 0;

            // Scroll offsets are added so that the ghost's coordinates follow the scrolled content
            // and not the viewport.
            ScrollViewer scrollViewer = ViewUtility.SearchParentItem<ScrollViewer>(this);
            if (scrollViewer != null)
            {
                offsetX = scrollViewer.ContentHorizontalOffset;
                offsetY = scrollViewer.ContentVerticalOffset;
            }

            // Scroll하면서 화면 밖 범위에서 drag할 시 리스트 변경 및 insertion point 계산 안하도록
            var cursorPointInListBox = ViewUtility.GetCursorPoint(scrollViewer);
            Window mainWindow = Application.Current.MainWindow;
            Point cursorPointInMainWindow = ViewUtility.GetCursorPoint(mainWindow);
            // The ghost is fully hidden whenever the cursor leaves the main window's bounds and
            // fully shown inside them.
            bool bOutsideOfWindow = cursorPointInMainWindow.X < 0 ||
                                    cursorPointInMainWindow.Y < 0 ||
                                    cursorPointInMainWindow.X > mainWindow.ActualWidth ||
                                    cursorPointInMainWindow.Y > mainWindow.ActualHeight;
            imageGhost_.Opacity = bOutsideOfWindow ? 0 : 1;

            var cursorPointWithOffset = new Point(cursorPointInListBox.X + offsetX, cursorPointInListBox.Y + offsetY);
            var cursorPoint = ViewUtility.GetCursorPoint(this);
            // Once the cursor leaves the ListBox, the line for the current orientation is hidden
            // so that no stale insertion mark remains.
            bool bOutsideOfListBox = cursorPoint.X < 0 ||
                                    cursorPoint.Y < 0 ||
                                    cursorPoint.X > this.ActualWidth ||
                                    cursorPoint.Y > this.ActualHeight;

            if (bOutsideOfListBox)
            {
                if (GetListBoxOrientation().Equals(Orientation.Horizontal))
                {
                    VerticalLineGhost.Opacity = 0;
                }
                else
                {
                    HorizontalLineGhost.Opacity = 0;
                }
            }
            imageGhost_.Left = cursorPointWithOffset.X;
            imageGhost_.Top = cursorPointWithOffset.Y;

            // Uses the viewport-relative point, without offsets, because the scroll bands are
            // measured against the viewport size.
            ScrollThumbnailOnDrag(cursorPointInListBox);
        }

        /// <summary>
        /// GhostPosition을 받아 List에서 리스트를 그룹핑할 올바른 인덱스를 리턴, 처리 불가인 경우 -1 리턴
        /// </summary>
        /// <param name="dropPosition">리스트 내부의 GhostPosition</param>
        public int FindDropIndex(Point dropPosition)
        {
            // Returns the insertion index for a point in ListBox coordinates, or -1 when no index
            // applies.
            var itemCollection = this.Items;
            if (itemCollection == null)
            {
                return -1;
            }

            // In APPEND mode the result is the count. For example, 5 items give 5.
            if (AddingMode == ThumbnailAddingMode.APPEND)
            {
                // APPEND always appends, so the index equals the count, one past the last item.
                return (int)itemCollection.Count;
            }

            if (AddingMode == ThumbnailAddingMode.DISABLE)
            {
                return -1;
            }

            // Declared outside the loops so that its final value is returned. If no midpoint lies
            // past the cursor, the loop runs to Count, meaning after the last item.
            int targetIndex;
            if (this.GetListBoxOrientation().Equals(Orientation.Horizontal))
            {
                for (targetIndex = 0; targetIndex < itemCollection.Count; ++targetIndex)
                {
                    ListBoxItem listBoxItem = this.ItemContainerGenerator.ContainerFromIndex(targetIndex) as ListBoxItem;
                    if (listBoxItem == null)
                    {
                        // An unrealized container is skipped, but the index still advances past
                        // it.
                        continue;
                    }

                    // ListBox에서의 item 상대 위치
                    Point thumbnailPosInListBox = this.PointFromScreen(listBoxItem.PointToScreen(new Point(0, listBoxItem.ActualWidth / 2)));
                    // The converted point's X is the item's left edge, so this tests whether the
                    // cursor is before the item's horizontal midpoint. For example, an item at X
                    // 200 with width 100 breaks for X < 250.
                    if (dropPosition.X < thumbnailPosInListBox.X + (listBoxItem.ActualWidth / 2))
                    {
                        break;
                    }
                }
            }
            else
            {
                for (targetIndex = 0; targetIndex < itemCollection.Count; ++targetIndex)
                {
                    ListBoxItem listBoxItem = this.ItemContainerGenerator.ContainerFromIndex(targetIndex) as ListBoxItem;
                    if (listBoxItem == null)
                    {
                        continue;
                    }

                    // ListBox에서의 item 상대 위치
                    Point thumbnailPosInListBox = this.PointFromScreen(listBoxItem.PointToScreen(new Point(listBoxItem.ActualHeight / 2, 0)));
                    // Here the converted point's Y is the item's top edge, so the test is against
                    // the vertical midpoint in the same way.
                    if (dropPosition.Y < thumbnailPosInListBox.Y + (listBoxItem.ActualHeight / 2))
                    {
                        break;
                    }
                }
            }

            return targetIndex;
        }

        #region Drag Selecting
        /// <summary>
        /// Reached for left presses the items have not already handled, such as on empty space, and
        /// it starts the rubber band.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            // In Single selection mode no rubber band starts, so a background press selects
            // nothing.
            if (SelectionMode == System.Windows.Controls.SelectionMode.Single)
            {
                // Single Selection : Background 항목이 선택되지 않도록 Return
                return;
            }

            if (rubberBandGrid_ != null)
            {
                isDragSelecting_ = true;
                UpdateRubberBandArea();
                rubberBandGrid_.Visibility = Visibility.Visible;
                pointListBoxDragStart_ = e.GetPosition(this);
                // Capturing the mouse makes moves and the release arrive here even when the
                // pointer leaves the ListBox.
                this.CaptureMouse();
            }
        }

        /// <summary>
        /// Tunnels through the ListBox for every left release inside it, including releases over
        /// items, so this is where the number-control drag block is cleared.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            if (rubberBandGrid_ != null)
            {
                rubberBandGrid_.Visibility = Visibility.Hidden;
            }
            isClickedNotDragItem_ = false;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            var itemContainerGenerator = this.ItemContainerGenerator;
            // Clears the capture taken in OnMouseLeftButtonDown and resets the rubber-band state.
            this.ReleaseMouseCapture();
            isDragSelecting_ = false;
            pointListBoxDragStart_ = new Point(0, 0);
            ClearRubberBandArea();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The rubber band is updated only while the button is held, no image ghost exists and
            // a background press started it.
            if (e.LeftButton == MouseButtonState.Pressed &&
                imageGhost_ == null && isDragSelecting_)
            {
                Point pointListBox = e.GetPosition(this);
                UpdateDragRectangle(pointListBox);

                ItemContainerGenerator itemContainerGenerator = this.ItemContainerGenerator;
                // ItemsSource must be an ObservableCollection of ThumbnailItemViewModel, because
                // the cast throws otherwise.
                ObservableCollection<ThumbnailItemViewModel> dataCollection = (ObservableCollection<ThumbnailItemViewModel>)ItemsSource;

                for (int i = 0; i < dataCollection.Count; ++i)
                {
                    double startBoundOfSelectedArea, endBoundOfSelectedArea;
                    CalculateSelectedAreaBound(pointListBox, out startBoundOfSelectedArea, out endBoundOfSelectedArea);

                    IList selectedList = SelectedItems;
                    var item = (ListBoxItem)itemContainerGenerator.ContainerFromIndex(i);
                    // Each container's DataContext is its view model, and that is what gets added
                    // to or removed from SelectedItems.
                    ThumbnailItemViewModel targetItemViewModel = (ThumbnailItemViewModel)item.DataContext;

                    AddImageToSelectedItem(startBoundOfSelectedArea, endBoundOfSelectedArea, selectedList, item, targetItemViewModel);
                    e.Handled = true;
                }

                double offsetX = 0;
                ScrollViewer scrollViewer = ViewUtility.SearchParentItem<ScrollViewer>(this);
                if (scrollViewer != null)
                {
                    offsetX = scrollViewer.ContentHorizontalOffset;
                }
                // Position relative to the ScrollViewer, used to scroll when the rubber band
                // reaches a viewport edge.
                Point screenDragPoint = e.GetPosition(scrollViewer);

                ScrollThumbnailOnDrag(screenDragPoint);
            }
        }

        /// <summary>
        /// Scrolls one line toward whichever edge band the point is in, along the current
        /// orientation only. The two checks are independent of each other.
        /// </summary>
        private void ScrollThumbnailOnDrag(Point nowPosOnScrollView)
        {
            var scrollViewer = ViewUtility.SearchParentItem<ScrollViewer>(this);
            if (scrollViewer == null)
            {
                return;
            }

            // Falls back to the ListBox's own size when no ScrollViewer is supplied.
            Size listViewSize = ListViewSize(scrollViewer);

            if (this.GetListBoxOrientation().Equals(Orientation.Horizontal))
            {
                if (nowPosOnScrollView.X > listViewSize.Width - DEFAULT_DRAGSCROLL)
                {
                    scrollViewer.LineRight();
                }
                if (nowPosOnScrollView.X < DEFAULT_DRAGSCROLL)
                {
                    scrollViewer.LineLeft();
                }
            }
            else
            {
                if (nowPosOnScrollView.Y > listViewSize.Height - DEFAULT_DRAGSCROLL)
                {
                    scrollViewer.LineDown();
                }
                if (nowPosOnScrollView.Y < DEFAULT_DRAGSCROLL)
                {
                    scrollViewer.LineUp();
                }
            }
        }

        /// <summary>
        /// Orders the anchor and the current point along the orientation axis only. For example,
        /// anchor X 300 and current X 120 give bounds 120 to 300.
        /// </summary>
        private void CalculateSelectedAreaBound(Point nowPosition, out double startBound, out double endBound)
        {
            if (this.GetListBoxOrientation().Equals(Orientation.Horizontal))
            {
                if (nowPosition.X > pointListBoxDragStart_.X)
                {
                    startBound = pointListBoxDragStart_.X;
                    endBound = nowPosition.X;
                }
                else
                {
                    startBound = nowPosition.X;
                    endBound = pointListBoxDragStart_.X;
                }
            }
            else
            {
                if (nowPosition.Y > pointListBoxDragStart_.Y)
                {
                    startBound = pointListBoxDragStart_.Y;
                    endBound = nowPosition.Y;
                }
                else
                {
                    startBound = nowPosition.Y;
                    endBound = pointListBoxDragStart_.Y;
                }
            }
        }

        /// <summary>
        /// Selects an item when its span along the axis overlaps the bounds, with touching edges
        /// included, and deselects it otherwise. Example: an item spanning 100-200 is selected for
        /// bounds 150-400 and removed for bounds 210-400.
        /// </summary>
        private void AddImageToSelectedItem(double startBound, double endBound, IList selectedList, ListBoxItem item,
            ThumbnailItemViewModel target)
        {
            if (item == null)
            {
                return;
            }

            if (this.GetListBoxOrientation().Equals(Orientation.Horizontal))
            {
                double itemStartX = this.PointFromScreen(item.PointToScreen(new Point(0, 0))).X;
                double itemEndX = this.PointFromScreen(item.PointToScreen(new Point(item.ActualWidth, 0))).X;

                // 선택해야 할 ListBoxItem이면 추가하고 포커싱함
                if (itemStartX <= endBound && itemEndX >= startBound)
                {
                    if (!selectedList.Contains(target))
                    {
                        selectedList.Add(target);
                    }
                }
                else
                {
                    if (selectedList.Contains(target))
                    {
                        selectedList.Remove(target);
                    }
                }
            }
            else
            {
                double itemStartY = this.PointFromScreen(item.PointToScreen(new Point(0, 0))).Y;
                double itemEndY = this.PointFromScreen(item.PointToScreen(new Point(0, item.ActualHeight))).Y;

                // 선택해야 할 ListBoxItem이면 추가하고 포커싱함
                if (itemStartY <= endBound && itemEndY >= startBound)
                {
                    if (!selectedList.Contains(target))
                    {
                        selectedList.Add(target);
                    }
                }
                else
                {
                    if (selectedList.Contains(target))
                    {
                        selectedList.Remove(target);
                    }
                }
            }
        }

        /// <summary>
        /// Normalizes both axes to a positive size whatever the orientation, then clips to the
        /// overlay. Example: anchor (50, 40) and current (10, -20) give left 10, width 40, top -20
        /// and height 60, which clipping turns into top 0 and height 40.
        /// </summary>
        private void UpdateDragRectangle(Point nowPosition)
        {
            // 수평 레이아웃임
            if (nowPosition.X > pointListBoxDragStart_.X)
            {
                RectLeft = pointListBoxDragStart_.X;
                RectWidth = nowPosition.X - pointListBoxDragStart_.X;
            }
            else
            {
                RectLeft = nowPosition.X;
                RectWidth = pointListBoxDragStart_.X - nowPosition.X;
            }

            if (nowPosition.Y > pointListBoxDragStart_.Y)
            {
                RectTop = pointListBoxDragStart_.Y;
                RectHeight = nowPosition.Y - pointListBoxDragStart_.Y;
            }
            else
            {
                RectTop = nowPosition.Y;
                RectHeight = pointListBoxDragStart_.Y - nowPosition.Y;
            }

            // y축에서 벗어났을 경우 보정해줌
            if (RectTop < 0)
            {
                RectHeight += RectTop;
                RectTop = 0;
            }

            if (rubberBandGrid_ != null && RectTop + RectHeight > rubberBandGrid_.Height)
            {
                // The overlay's Height is set only by UpdateRubberBandArea. Before that it is NaN,
                // so the comparison above is false and no clipping happens.
                RectHeight = rubberBandGrid_.Height - RectTop;
            }

            // x축에서 벗어났을 경우 보정해줌
            if (RectLeft < 0)
            {
                RectWidth += RectLeft;
                RectLeft = 0;
            }

            if (rubberBandGrid_ != null && RectLeft + RectWidth > rubberBandGrid_.Width)
            {
                RectWidth = rubberBandGrid_.Width - RectLeft;
            }
        }

        protected override void OnIsMouseCapturedChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsMouseCapturedChanged(e);
            // Losing capture for any reason runs the button-up cleanup, so the rubber band ends
            // even when no release reaches the ListBox.
            if (!(bool)e.NewValue)
            {
                OnMouseLeftButtonUp(null);
            }
        }

        private void UpdateRubberBandArea()
        {
            if (rubberBandGrid_ != null)
            {
                var scrollViewer = ViewUtility.SearchParentItem<ScrollViewer>(this);
                // At the start of each rubber band the overlay is resized to the ListBox's current
                // actual size, and this size becomes the clipping limit in UpdateDragRectangle.
                rubberBandGrid_.Width = ActualWidth;
                rubberBandGrid_.Height = ActualHeight;
                rubberBandGrid_.Arrange(new Rect(new Size(rubberBandGrid_.Width, rubberBandGrid_.Height)));
                rubberBandGrid_.UpdateLayout();
            }
        }

        private void ClearRubberBandArea()
        {
            // All four values are set to zero, which makes the rectangle invisible without
            // removing it.
            RectLeft = 0;
            RectTop = 0;
            RectWidth = 0;
            RectHeight = 0;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Only the Ctrl and Shift keys are tracked; the base handler still runs for every key.
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl || e.Key == Key.LeftShift || e.Key == Key.RightShift)
            {
                currentSpecialKey_ = e.Key;
            }

            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl || e.Key == Key.LeftShift || e.Key == Key.RightShift)
            {
                currentSpecialKey_ = Key.None;
            }

            base.OnKeyUp(e);
        }
        #endregion

        /// <summary>
        /// 우리가 만든 ListBox의 방향을 가져오는 메소드
        /// </summary>
        /// <returns> 리스트 박스의 방향 </returns>
        public Orientation GetListBoxOrientation()
        {
            // The orientation is read from the first StackPanel found in the visual tree, and
            // Horizontal is assumed when there is none.
            var itemsPanel = ViewUtility.FindVisualChild<StackPanel>(this);
            return itemsPanel != null ? itemsPanel.Orientation : Orientation.Horizontal;
        }

        /// <summary>
        /// 뷰포트의 사이즈를 반환
        /// </summary>
        /// <param name="scrollViewer">Thumbnail의 스크롤 뷰어 객체</param>
        /// <returns>ScrollViewer의 사이즈</returns>
        protected Size ListViewSize(ScrollViewer scrollViewer)
        {
            double width = 0, height = 0;

            if (scrollViewer != null)
            {
                width = scrollViewer.ActualWidth;
                height = scrollViewer.ActualHeight;
            }
            else
            {
                width = this.ActualWidth;
                height = this.ActualHeight;
            }

            return new Size(width, height);
        }
    }
}
