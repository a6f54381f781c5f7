using TORVOVIK.View.Adorner;
using TORVOVIK.Utility;
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// Class ListViewDragDropBehavior.
    /// </summary>
    internal class ListViewDragDropBehavior : Behavior<ListView>
    {
        public static readonly DependencyProperty ListViewDropCommandProperty =
            DependencyProperty.Register(
            "ListViewDropCommand",
            typeof(ICommand),
            typeof(ListViewDragDropBehavior));

        public ICommand ListViewDropCommand
        {
            get { return (ICommand)this.GetValue(ListViewDropCommandProperty); }
            set { this.SetValue(ListViewDropCommandProperty, value); }
        }

        /// <summary>
        /// These fields belong to each behaviour instance, so every ListView keeps its own drag state.
        /// </summary>
        private ListView _listView;
        private ListViewItem _draggedListItem;
        private object _draggedObject;
        private DraggedAdorner _dragGhost;
        private Point? _dragStartPoint;

        /// <summary>
        /// Called when [attached].
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            _listView = base.AssociatedObject;
            _listView.Drop += this.ListView_Drop;
            _listView.QueryContinueDrag += this.ListView_QueryContinueDrag;
            // Handlers go into ItemContainerStyle so each ListViewItem raises them with itself as
            // sender; a ListView without an ItemContainerStyle would throw here.
            _listView.ItemContainerStyle.Setters.Add(new EventSetter { Event = UIElement.PreviewMouseLeftButtonDownEvent, Handler = new MouseButtonEventHandler(this.ListView_PreviewMouseLeftButtonDown) });
            _listView.ItemContainerStyle.Setters.Add(new EventSetter { Event = UIElement.PreviewMouseLeftButtonUpEvent, Handler = new MouseButtonEventHandler(this.ListView_PreviewMouseLeftButtonUp) });
            _listView.ItemContainerStyle.Setters.Add(new EventSetter { Event = UIElement.PreviewMouseMoveEvent, Handler = new MouseEventHandler(this.ListView_PreviewMouseMove) });
            _listView.ItemContainerStyle.Setters.Add(new EventSetter { Event = UIElement.DropEvent, Handler = new DragEventHandler(this.ListView_Drop) });
            _listView.ItemContainerStyle.Setters.Add(new EventSetter { Event = UIElement.QueryContinueDragEvent, Handler = new QueryContinueDragEventHandler(this.ListView_QueryContinueDrag) });
        }

        /// <summary>
        /// Called when [detaching].
        /// </summary>
        protected override void OnDetaching()
        {
            _listView.Drop -= this.ListView_Drop;
            _listView.QueryContinueDrag -= this.ListView_QueryContinueDrag;
            // Remove matches setters by equality, so these newly built EventSetters may not match
            // the ones added in OnAttached.
            _listView.ItemContainerStyle.Setters.Remove(new EventSetter { Event = UIElement.PreviewMouseLeftButtonDownEvent, Handler = new MouseButtonEventHandler(this.ListView_PreviewMouseLeftButtonDown) });
            _listView.ItemContainerStyle.Setters.Remove(new EventSetter { Event = UIElement.PreviewMouseLeftButtonUpEvent, Handler = new MouseButtonEventHandler(this.ListView_PreviewMouseLeftButtonUp) });
            _listView.ItemContainerStyle.Setters.Remove(new EventSetter { Event = UIElement.PreviewMouseMoveEvent, Handler = new MouseEventHandler(this.ListView_PreviewMouseMove) });
            _listView.ItemContainerStyle.Setters.Remove(new EventSetter { Event = UIElement.DropEvent, Handler = new DragEventHandler(this.ListView_Drop) });
            _listView.ItemContainerStyle.Setters.Remove(new EventSetter { Event = UIElement.QueryContinueDragEvent, Handler = new QueryContinueDragEventHandler(this.ListView_QueryContinueDrag) });
        }

        /// <summary>
        /// Handles the PreviewMouseLeftButtonDown event of the ListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
        private void ListView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The ItemsSource must be an IList. The count test needs a non-null list, and the drop
            // code reorders the list directly.
            IList itemsSource = _listView.ItemsSource as IList;
            if (itemsSource.Count < 1)
            {
                return;
            }

            // A drag already in progress is never restarted by a second press.
            if (_draggedObject != null || _draggedListItem != null || _dragStartPoint != null || _dragGhost != null)
            {
                return;
            }

            _draggedListItem = sender as ListViewItem;

            if (_draggedListItem == null)
            {
                return;
            }

            _draggedObject = _draggedListItem.DataContext;

            // The start point is taken relative to the item, as is the position the move handler
            // compares it with.
            _dragStartPoint = e.GetPosition(_draggedListItem);
        }

        /// <summary>
        /// Handles the PreviewMouseLeftButtonUp event of the ListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
        private void ListView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _draggedObject = null;
            _draggedListItem = null;
            _dragStartPoint = null;
            _dragGhost = null;
        }

        /// <summary>
        /// Handles the PreviewMouseMove event of the ListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void ListView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            ListViewItem listViewItem = sender as ListViewItem;

            if (e.LeftButton == MouseButtonState.Pressed && _draggedListItem == listViewItem
                && _dragStartPoint != null && _dragGhost == null)
            {
                // The current position and the start point are both relative to the item.
                Point currentPosition = e.GetPosition(listViewItem);
                Vector diff = currentPosition - _dragStartPoint.Value;

                // A drag starts only once the move exceeds the system drag threshold on either
                // axis, so an ordinary click does not begin one.
                if ((SystemParameters.MinimumHorizontalDragDistance < Math.Abs(diff.X))
                    || (SystemParameters.MinimumVerticalDragDistance < Math.Abs(diff.Y)))
                {
                    _listView.AllowDrop = true;

                    AdornerLayer layer = AdornerLayer.GetAdornerLayer(_listView);
                    _dragGhost = new DraggedAdorner(_listView, _draggedListItem, 0.5, _dragStartPoint.Value);
                    layer.Add(_dragGhost);

                    // DoDragDrop blocks until the drop completes or is cancelled, so the cleanup
                    // below runs only after the drop handler has finished.
                    DragDrop.DoDragDrop(sender as DependencyObject, _draggedListItem, DragDropEffects.Move);

                    _draggedListItem = null;
                    _draggedObject = null;
                    _dragStartPoint = null;

                    layer.Remove(_dragGhost);
                    _dragGhost = null;
                    _listView.AllowDrop = false;
                }
            }
        }

        /// <summary>
        /// Handles the QueryContinueDrag event of the ListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="QueryContinueDragEventArgs"/> instance containing the event data.</param>
        private void ListView_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // QueryContinueDrag fires repeatedly during the drag, so the ghost follows the cursor,
            // offset into the ListView's own coordinates.
            if (_dragGhost != null)
            {
                Window window = Window.GetWindow(_listView);
                Point cursorPosition = ViewUtility.GetCursorPoint(window);
                Point positionDifference = window.PointFromScreen(_listView.PointToScreen(new Point(0, 0)));

                _dragGhost.Left = cursorPosition.X - positionDifference.X;
                _dragGhost.Top = cursorPosition.Y - positionDifference.Y;
            }
        }

        /// <summary>
        /// Handles the Drop event of the ListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DragEventArgs"/> instance containing the event data.</param>
        private void ListView_Drop(object sender, DragEventArgs e)
        {
            IList itemsSource = _listView.ItemsSource as IList;
            Point position = e.GetPosition(_listView);

            // A drop with no recorded drag, or with an item no longer in the list, gives -1 and is
            // ignored.
            int oldIndex = _listView.Items.IndexOf(_draggedObject);

            if (oldIndex < 0)
            {
                return;
            }

            int beforeIndex = int.MinValue;
            // The search begins at index 0, so a drop above the midpoint of the first item inserts
            // at the top.
            int newIndex = 0;

            for (; newIndex < _listView.Items.Count; ++newIndex)
            {
                // Virtualised items with no container are skipped, so only realised rows decide
                // the position.
                var listViewItem = _listView.ItemContainerGenerator.ContainerFromIndex(newIndex) as ListViewItem;

                if (listViewItem != null)
                {
                    Point relativePosition = _listView.PointFromScreen(listViewItem.PointToScreen(new Point(0, listViewItem.ActualHeight / 2)));

                    if (position.Y < relativePosition.Y)
                    {
                        itemsSource.RemoveAt(oldIndex);
                        // Removing first shifts later indices down by one. For example, moving
                        // item 2 before item 5 inserts at 4.
                        itemsSource.Insert((oldIndex < newIndex) ? newIndex - 1 : newIndex, _draggedObject);
                        break;
                    }

                    beforeIndex = (newIndex > beforeIndex) ? newIndex : beforeIndex;
                }
            }

            // If the pointer is below every realised midpoint, the item goes to the last realised
            // index seen.
            if (_listView.Items.Count <= newIndex && beforeIndex != int.MinValue)
            {
                itemsSource.RemoveAt(oldIndex);
                itemsSource.Insert(beforeIndex, _draggedObject);
            }

            // The drop command must be set, and it runs even when no reorder happened.
            this.ListViewDropCommand.Execute(e);

            e.Handled = true;
        }
    }
}
