/*
 * A Selector that shows and edits a curve of anchor points, handing all geometry and interaction
 * logic to a ToneCurveViewModel held in impl_. Items in ItemsSource are arbitrary objects:
 * ItemTypeName names their type, and ItemXMemberName/ItemYMemberName name two int properties, all
 * resolved by reflection in OnInitialized. Item changes are copied into impl_.Anchors as Points,
 * and when impl_ changes Anchors the control reconciles them back into the ItemsSource list. Mouse
 * and key input is forwarded to impl_. Its PropertyChanged notifications come through a
 * weak-referencing InnerConnector and rebuild LinePathData, the displayed anchors, SelectedIndex
 * and the cursor. Four flags keep the two-way item and selection syncing from echoing back on
 * itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using Drawing = System.Drawing;

using TORVOVIK.Utility;
using TORVOVIK.ViewModel;

namespace TORVOVIK.View.CustomControls
{
    public class ToneCurve : Selector
    {
        /// <summary>
        /// OnApplyTemplate reads NormalAnchorPointImage and TonePanelImage without a null check, so
        /// both must be set before the template is applied.
        /// </summary>
        public static readonly DependencyProperty NormalAnchorPointImageProperty = DependencyProperty.Register("NormalAnchorPointImage", typeof(ImageSource), typeof(ToneCurve), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty SelectAnchorPointImageProperty = DependencyProperty.Register("SelectAnchorPointImage", typeof(ImageSource), typeof(ToneCurve), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty InputBarImageProperty = DependencyProperty.Register("InputBarImage", typeof(ImageSource), typeof(ToneCurve), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty OutputBarImageProperty = DependencyProperty.Register("OutputBarImage", typeof(ImageSource), typeof(ToneCurve), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty TonePanelImageProperty = DependencyProperty.Register("TonePanelImage", typeof(ImageSource), typeof(ToneCurve), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(ToneCurve), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty CrossCursorProperty = DependencyProperty.Register("CrossCursor", typeof(Cursor), typeof(ToneCurve), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty MoveCursorProperty = DependencyProperty.Register("MoveCursor", typeof(Cursor), typeof(ToneCurve), new FrameworkPropertyMetadata(null));
        /// <summary>
        /// These three names are read once in OnInitialized, so changing them later does not
        /// re-resolve the type or properties.
        /// </summary>
        public static readonly DependencyProperty ItemTypeNameProperty = DependencyProperty.Register("ItemTypeName", typeof(string), typeof(ToneCurve), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty ItemXMemberNameProperty = DependencyProperty.Register("ItemXMemberName", typeof(string), typeof(ToneCurve), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty ItemYMemberNameProperty = DependencyProperty.Register("ItemYMemberName", typeof(string), typeof(ToneCurve), new FrameworkPropertyMetadata(null));
        /// <summary>
        /// The whole collection is replaced each time UpdateDisplayAnchors runs.
        /// Collection&lt;T&gt; raises no change notifications, so a new value is what lets bindings
        /// refresh.
        /// </summary>
        public static readonly DependencyProperty AnchorsProperty = DependencyProperty.Register("Anchors", typeof(Collection<Anchor>), typeof(ToneCurve), new FrameworkPropertyMetadata());
        public static readonly DependencyProperty LinePathDataProperty = DependencyProperty.Register("LinePathData", typeof(PathGeometry), typeof(ToneCurve), new FrameworkPropertyMetadata(null));
        /// <summary>
        /// Input and Output are bound two-way to impl_ in OnInitialized, so a value set on either
        /// side reaches the other.
        /// </summary>
        public static readonly DependencyProperty InputProperty = DependencyProperty.Register("Input", typeof(int?), typeof(ToneCurve), new FrameworkPropertyMetadata());
        public static readonly DependencyProperty OutputProperty = DependencyProperty.Register("Output", typeof(int?), typeof(ToneCurve), new FrameworkPropertyMetadata());

        static ToneCurve()
        {
            // Makes the default style keyed on ToneCurve supply the template, including the
            // PART_TonePanel element.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(ToneCurve),
                new FrameworkPropertyMetadata(typeof(ToneCurve)));
        }

        /// <summary>
        /// Override the OnInitialized method of the base class.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            // ItemTypeName must resolve through Type.GetType. Unless the type is in the calling
            // assembly or mscorlib, it must be assembly-qualified; otherwise itemType_ is null and
            // the next line throws.
            itemType_ = Type.GetType(ItemTypeName);
            itemXProperty_ = itemType_.GetProperty(ItemXMemberName);
            itemYProperty_ = itemType_.GetProperty(ItemYMemberName);

            // These loads replace any cursors assigned to the properties before initialization.
            CrossCursor = LoadCursor("tone_curve_curcor_cross_N.cur");
            MoveCursor = LoadCursor("tone_curve_curcor_move_N.cur");

            impl_ = new ToneCurveViewModel();
            // The connector holds the control only weakly, so impl_'s event subscription does not
            // keep the control alive. connector_ keeps the connector alive for as long as the
            // control lives.
            connector_ = new InnerConnector(new WeakReference<ToneCurve>(this), impl_);

            // Bound only after impl_ exists, because it is the binding source.
            var iBinding = new Binding("Input")
            {
                Source = impl_,
                Mode = BindingMode.TwoWay
            };
            this.SetBinding(InputProperty, iBinding);

            var oBinding = new Binding("Output")
            {
                Source = impl_,
                Mode = BindingMode.TwoWay
            };
            this.SetBinding(OutputProperty, oBinding);
        }

        /// <summary>
        /// Apply template of the control.
        /// </summary>
        /// <remarks>
        /// This function finds visual tree items based on the items' name in .xaml file.
        /// Please attention to the change when modify template of this control.
        /// </remarks>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The panel is the reference element passed with every mouse event. It is null if the
            // template lacks an Image named PART_TonePanel.
            tonePanel_ = GetTemplateChild("PART_TonePanel") as Image;

            // The margin is half the anchor image plus one, truncated, so anchor images stay
            // inside the panel. A 9 px anchor gives 9/2+1 = 5.5, truncated to 5. A 256 px panel
            // then gets Left 5 and Width 256 − 10 = 246.
            double dw = Math.Truncate(NormalAnchorPointImage.Width / 2 + 1);
            double dh = Math.Truncate(NormalAnchorPointImage.Height / 2 + 1);
            impl_.MovableDisplayArea = new RectDoubleViewModel()
            {
                Left = dw,
                Top = dh,
                Width = TonePanelImage.Width - dw * 2,
                Height = TonePanelImage.Height - dh * 2,
            };
        }

        public ImageSource NormalAnchorPointImage
        {
            get { return GetValue(NormalAnchorPointImageProperty) as ImageSource; }
            set { SetValue(NormalAnchorPointImageProperty, value); }
        }

        public ImageSource SelectAnchorPointImage
        {
            get { return GetValue(SelectAnchorPointImageProperty) as ImageSource; }
            set { SetValue(SelectAnchorPointImageProperty, value); }
        }

        public ImageSource InputBarImage
        {
            get { return GetValue(InputBarImageProperty) as ImageSource; }
            set { SetValue(InputBarImageProperty, value); }
        }

        public ImageSource OutputBarImage
        {
            get { return GetValue(OutputBarImageProperty) as ImageSource; }
            set { SetValue(OutputBarImageProperty, value); }
        }

        public ImageSource TonePanelImage
        {
            get { return GetValue(TonePanelImageProperty) as ImageSource; }
            set { SetValue(TonePanelImageProperty, value); }
        }

        public Brush Stroke
        {
            get { return GetValue(StrokeProperty) as Brush; }
            set { SetValue(StrokeProperty, value); }
        }

        public Cursor CrossCursor
        {
            get { return GetValue(CrossCursorProperty) as Cursor; }
            set { SetValue(CrossCursorProperty, value); }
        }

        public Cursor MoveCursor
        {
            get { return GetValue(MoveCursorProperty) as Cursor; }
            set { SetValue(MoveCursorProperty, value); }
        }

        public string ItemTypeName
        {
            get { return GetValue(ItemTypeNameProperty) as string; }
            set { SetValue(ItemTypeNameProperty, value); }
        }

        public string ItemXMemberName
        {
            get { return GetValue(ItemXMemberNameProperty) as string; }
            set { SetValue(ItemXMemberNameProperty, value); }
        }

        public string ItemYMemberName
        {
            get { return GetValue(ItemYMemberNameProperty) as string; }
            set { SetValue(ItemYMemberNameProperty, value); }
        }

        public Collection<Anchor> Anchors
        {
            get { return GetValue(AnchorsProperty) as Collection<Anchor>; }
            set { SetValue(AnchorsProperty, value); }
        }

        public PathGeometry LinePathData
        {
            get { return GetValue(LinePathDataProperty) as PathGeometry; }
            set { SetValue(LinePathDataProperty, value); }
        }

        public int? Input
        {
            get { return (int?)GetValue(InputProperty); }
            set { SetValue(InputProperty, value); }
        }

        public int? Output
        {
            get { return (int?)GetValue(OutputProperty); }
            set { SetValue(OutputProperty, value); }
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            // Each mouse handler forwards the event to impl_ together with tonePanel_ and marks it
            // handled before calling the base.
            impl_.MouseEnter(EventUtiity.MakeMouseEventData(e, tonePanel_));
            e.Handled = true;

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            impl_.MouseLeave(EventUtiity.MakeMouseEventData(e, tonePanel_));
            e.Handled = true;

            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The flag says a drag started here but the button is already up, meaning the up event
            // was lost. The up path is then run from the move instead.
            if (isLeftButtonPressed_ && e.LeftButton == MouseButtonState.Released)
            {
                // Release menu which has displayed.
                // In C# .NET MenuBase classes, when mouses left button down on and does not released on this control,
                // the mouse left button up event may not be fired.
                // I decided this is Microsoft's bug.
                // We can reproduce as following steps:
                // 1. Mouse left button down on this control.
                // 2. Mouse move from this control to other control whose base class is MenuBase and release mouse left button in C# .NET.
                // 3. Mouse move to this control gain, and the mouse left button up event will be fired.
                // 4. Mouse move to from this control to other control whose base class is MenuBase and release mouse left button in C# .NET.
                // 5. Mouse left button up event will not be fired.
                isLeftButtonPressed_ = false;
                ReleaseMouseCapture();

                impl_.MouseLeftButtonUp(EventUtiity.MakeMouseEventData(e, tonePanel_));
            }
            else
            {
                impl_.MouseMove(EventUtiity.MakeMouseEventData(e, tonePanel_));
            }
            e.Handled = true;

            base.OnMouseMove(e);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // HACK: When Selector is pressed, the SelectedItemsOverlay will disappear.
            // It seems Selector will do something like release capture when mouse down.
            isLeftButtonPressed_ = true;
            // Focus lets OnKeyDown reach this control. Capture keeps move events arriving while a
            // drag leaves the control.
            Focus();
            CaptureMouse();

            impl_.MouseLeftButtonDown(EventUtiity.MakeMouseEventData(e, tonePanel_));
            e.Handled = true;

            base.OnMouseLeftButtonDown(e);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // In .NET, when mouses left button down on and does not released on this control,
            // the mouse left button up event may not be fired.
            // It occurs in which cases:
            // a) Mouse left button down on this control.
            // b) Switch to other application.
            // c) Switch back to this application.
            // d) Release mouse left button.
            if (isLeftButtonPressed_)
            {
                // Only an up that pairs with a down recorded by OnMouseLeftButtonDown is
                // forwarded. Any other up goes straight to the base.
                isLeftButtonPressed_ = false;
                ReleaseMouseCapture();

                impl_.MouseLeftButtonUp(EventUtiity.MakeMouseEventData(e, tonePanel_));
                e.Handled = true;
            }

            base.OnMouseLeftButtonUp(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // impl_ decides whether the key is consumed. Keys it leaves unhandled fall through to
            // Selector's own keyboard handling.
            impl_.KeyDown(e);
            e.Handled = impl_.EventHandled;
            if (e.Handled)
            {
                return;
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Builds one polyline from impl_.DisplayCurve. A null or empty curve clears LinePathData,
        /// so nothing is drawn.
        /// </summary>
        private void UpdateDisplayCurve()
        {
            var curve = impl_.DisplayCurve;
            if (curve == null ||
                curve.Count == 0)
            {
                LinePathData = null;
                return;
            }

            var segs = new PathSegmentCollection();
            // Every point gets a segment, including the first, so the first segment has zero
            // length. For the curve (0,255),(128,100),(255,0), the figure starts at (0,255) and
            // runs to (0,255), (128,100) and (255,0).
            foreach (Point p in curve)
            {
                segs.Add(new LineSegment(new Point(p.X, p.Y), true));
            }

            var lineFig = new PathFigure
            {
                StartPoint = new Point(curve[0].X, curve[0].Y),
                Segments = segs
            };

            var figs = new PathFigureCollection
            {
                lineFig
            };

            LinePathData = new PathGeometry
            {
                Figures = figs
            };
        }

        /// <summary>
        /// Reads every item through reflection into a new point collection and assigns it to
        /// impl_.Anchors. The properties are unboxed with (int), so they must be int.
        /// OnItemsChanged sets isUpdatingInternalItems_ around this call, so the resulting
        /// "Anchors" notification is not written back.
        /// </summary>
        private void UpdateInternalItems()
        {
            var pts = new ObservableCollection<Point>();
            foreach (var item in ItemsSource)
            {
                int x = (int)itemXProperty_.GetValue(item);
                int y = (int)itemYProperty_.GetValue(item);
                pts.Add(new Point(x, y));
            }

            impl_.Anchors = pts;
        }

        /// <summary>
        /// The offset centres each anchor image on its point. A 9 px image gives −(9+1)/2 = −5, so
        /// a point at x 100 gets Left 95. selectIndex counts position so that the anchor at
        /// impl_.SelectedAnchorIndex gets the selected image.
        /// </summary>
        private void UpdateDisplayAnchors()
        {
            int selectIndex = 0;
            double offsetX = -(NormalAnchorPointImage.Width + 1) / 2;
            double offsetY = -(NormalAnchorPointImage.Height + 1) / 2;
            var anchors = new Collection<Anchor>();
            foreach (var p in impl_.DisplayAnchors)
            {
                var anchor = new Anchor
                {
                    Left = p.X + offsetX,
                    Top = p.Y + offsetY,
                };

                if (selectIndex == impl_.SelectedAnchorIndex)
                {
                    anchor.ImageSource = SelectAnchorPointImage;
                }
                else
                {
                    anchor.ImageSource = NormalAnchorPointImage;
                }

                anchors.Add(anchor);
                selectIndex++;
            }

            Anchors = anchors;
        }

        /// <summary>
        /// Reconciles the items with impl_.Anchors. Each anchor first takes a pooled item with
        /// exactly equal X/Y. Unmatched anchors take any leftover item, with its X/Y overwritten,
        /// or a new instance. For items A(0,0), B(128,128), C(255,255) and anchors (0,0), (100,90),
        /// (255,255), A and C match. B is reused for (100,90), and nothing is deleted.
        /// </summary>
        private void UpdateExternalItems()
        {
            var items = new List<object>();
            foreach (var item in Items)
            {
                items.Add(item);
            }

            // Slots stay null for anchors that found no matching item, and the loop below fills
            // them.
            var externalItems = new List<object>();
            foreach (var anchor in impl_.Anchors)
            {
                var t = TakeExternalItem(items, anchor);
                externalItems.Add(t);
            }

            int count = externalItems.Count;
            for (int i = 0; i < count; i++)
            {
                var item = externalItems[i];
                if (item == null)
                {
                    var newItem = TakeOrCreateExternalItem(items);
                    itemXProperty_.SetValue(newItem, (int)impl_.Anchors[i].X);
                    itemYProperty_.SetValue(newItem, (int)impl_.Anchors[i].Y);
                    externalItems[i] = newItem;
                }
            }

            // ItemsSource must be a mutable IList for the write-back. Items left in the pool are
            // removed.
            var list = ItemsSource as IList;
            UpdateExternalItemList(list, externalItems, items);
        }

        /// <summary>
        /// Removes and returns the first item matching both coordinates. The int values are
        /// compared with double anchor coordinates, so an anchor with a fractional position never
        /// matches. Null items are skipped but still counted, so RemoveAt hits the right slot. The
        /// method returns right after the removal, so the enumeration is not continued over the
        /// changed list.
        /// </summary>
        private object TakeExternalItem(List<object> items, Point anchor)
        {
            int index = 0;
            foreach (var item in items)
            {
                if (item == null)
                {
                }
                else if ((int)itemXProperty_.GetValue(item) == anchor.X &&
                    (int)itemYProperty_.GetValue(item) == anchor.Y)
                {
                    items.RemoveAt(index);
                    return item;
                }
                index++;
            }
            return null;
        }

        /// <summary>
        /// Takes the first pooled item when one is left. Otherwise it creates one with
        /// Activator.CreateInstance, which needs a public parameterless constructor on itemType_.
        /// </summary>
        private object TakeOrCreateExternalItem(List<object> items)
        {
            if (items.Count > 0)
            {
                var item = items[0];
                items.RemoveAt(0);
                return item;
            }
            else
            {
                return Activator.CreateInstance(itemType_);
            }
        }

        /// <summary>
        /// Removes the deleted items, then walks newItems in order, appending past the end or
        /// inserting where the slot holds a different reference, and finally trims the tail. For
        /// list [B,A] and new [A,B]: slot 0 holds B, so A is inserted, giving [A,B,A]. Slot 1
        /// matches. The trim then removes index 2, leaving [A,B].
        /// </summary>
        private static void UpdateExternalItemList(IList list, IList newItems, IList deleteItems)
        {
            foreach (var item in deleteItems)
            {
                list.Remove(item);
            }

            int index = -1;
            foreach (var item in newItems)
            {
                index++;
                if (index >= list.Count)
                {
                    list.Add(item);
                }
                else if (list[index] != item)
                {
                    list.Insert(index, item);
                }
            }
            for (int i = list.Count - 1; i >= newItems.Count; i--)
            {
                list.RemoveAt(i);
            }
        }

        /// <summary>
        /// impl_.Cursor is cast to this enum by value, 0 to 3 in declaration order. Any other value
        /// falls to the default case, which shows the arrow.
        /// </summary>
        private enum CursorType
        {
            Default,
            Arrow,
            Cross,
            Move,
        }

        private void UpdateCursor()
        {
            switch ((CursorType)impl_.Cursor)
            {
                case CursorType.Default:
                    {
                        // Mouse.OverrideCursor applies to the whole application. null removes the
                        // override so element cursors apply again.
                        Mouse.OverrideCursor = null;
                        break;
                    }
                case CursorType.Arrow:
                    {
                        Mouse.OverrideCursor = Cursors.Arrow;
                        break;
                    }
                case CursorType.Cross:
                    {
                        Mouse.OverrideCursor = CrossCursor;
                        break;
                    }
                case CursorType.Move:
                    {
                        Mouse.OverrideCursor = MoveCursor;
                        break;
                    }
                default:
                    {
                        Mouse.OverrideCursor = Cursors.Arrow;
                        break;
                    }
            }
        }

        private static Cursor LoadCursor(string name)
        {
            // The cursor file must be embedded as a Resource under this path in the assembly named
            // in the pack URI.
            var uri = new Uri("pack://application:,,,/TORVOVIK;component/Resources/Images/Cursors/" + name);
            var stream = Application.GetResourceStream(uri).Stream;
            return new Cursor(stream);
        }

        /// <summary>
        /// Reacts to impl_ notifications by property name. Notifications from any other sender are
        /// ignored.
        /// </summary>
        private void ObservePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender != impl_)
            {
                return;
            }

            if (e.PropertyName == "Anchors")
            {
                // Skipped while UpdateInternalItems is pushing items into impl_, since writing
                // those same anchors back would only echo them.
                if (!isUpdatingInternalItems_)
                {
                    // The previous flag value is saved and restored rather than reset to false, so
                    // nested updates keep the outer guard in place.
                    var updatingExternalItems = isUpdatingExternalItems_;
                    isUpdatingExternalItems_ = true;
                    UpdateExternalItems();
                    isUpdatingExternalItems_ = updatingExternalItems;
                }
            }
            else if (e.PropertyName == "DisplayCurve")
            {
                UpdateDisplayCurve();
            }
            else if (e.PropertyName == "DisplayAnchors")
            {
                UpdateDisplayAnchors();
            }
            else if (e.PropertyName == "SelectedAnchorIndex")
            {
                // The flag stops OnSelectionChanged from writing the index that just came from
                // impl_ back into impl_.
                if (!isUpdatingInternalSelectedIndex_)
                {
                    var updatingExternalSelectedIndex = isUpdatingExternalSelectedIndex_;
                    isUpdatingExternalSelectedIndex_ = true;
                    SelectedIndex = impl_.SelectedAnchorIndex;
                    isUpdatingExternalSelectedIndex_ = updatingExternalSelectedIndex;
                }
            }
            else if (e.PropertyName == "Cursor")
            {
                UpdateCursor();
            }
        }

        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);

            // Any change to Items re-reads all items into impl_, unless the change came from this
            // control's own write-back in UpdateExternalItems.
            if (!isUpdatingExternalItems_)
            {
                var updatingInternalItems = isUpdatingInternalItems_;
                isUpdatingInternalItems_ = true;
                UpdateInternalItems();
                isUpdatingInternalItems_ = updatingInternalItems;
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            int index = -1;
            // Uses the first added item's position. With no added item, or one not found, the
            // index falls back to 0.
            if (e.AddedItems.Count > 0)
            {
                index = Items.IndexOf(e.AddedItems[0]);
            }
            if (index == -1)
            {
                index = 0;
            }

            if (!isUpdatingExternalSelectedIndex_)
            {
                var updatingInternalSelectedIndex = isUpdatingInternalSelectedIndex_;
                isUpdatingInternalSelectedIndex_ = true;
                impl_.SelectedAnchorIndex = index;
                isUpdatingInternalSelectedIndex_ = updatingInternalSelectedIndex;
            }

            // Runs even when the change came from impl_, so the anchor images always follow the
            // current selection.
            UpdateDisplayAnchors();
        }

        public void CorrectInputAndOutputValues()
        {
            impl_.CorrectInputAndOutputValues();
        }

        /// <summary>
        /// Subscribes to impl_ on the control's behalf through a weak reference. Once the control
        /// has been collected, notifications are silently dropped.
        /// </summary>
        private class InnerConnector
        {
            public InnerConnector(WeakReference<ToneCurve> toneCurve, ToneCurveViewModel impl)
            {
                toneCurve_ = toneCurve;
                impl.PropertyChanged += ObservePropertyChanged;
            }

            private void ObservePropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                ToneCurve toneCurve;
                if (toneCurve_.TryGetTarget(out toneCurve))
                {
                    toneCurve.ObservePropertyChanged(sender, e);
                }
            }
            private WeakReference<ToneCurve> toneCurve_;
        }

        private ToneCurveViewModel impl_;

        private InnerConnector connector_;

        private Image tonePanel_;

        /// <summary>
        /// "Internal" flags are set while pushing data into impl_, and "External" flags while
        /// pushing it into ItemsSource or SelectedIndex. Each suppresses the echo from the other
        /// direction.
        /// </summary>
        private bool isUpdatingInternalItems_ = false;
        private bool isUpdatingExternalItems_ = false;
        private bool isUpdatingInternalSelectedIndex_ = false;
        private bool isUpdatingExternalSelectedIndex_ = false;

        private Type itemType_;
        private PropertyInfo itemXProperty_;
        private PropertyInfo itemYProperty_;

        /// <summary>
        /// Set on a left-button down here, and cleared on the matching up or when OnMouseMove finds
        /// the button already released.
        /// </summary>
        private bool isLeftButtonPressed_;
    }
}
