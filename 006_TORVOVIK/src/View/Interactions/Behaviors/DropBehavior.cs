/*
 * Relays WPF drag-and-drop events on a FrameworkElement to view-model commands, carrying a
 * DragEventDataViewModel that holds the pointer position and the drag effects. Each handler runs a
 * virtual On* hook and then marks the event handled, so subclasses override the hooks rather than
 * the handlers. DragOver and Drop both get their data from GetCurrentDragData, which prefers a
 * DragEventDataViewModel carried in the drag payload and otherwise uses one cached per drag,
 * cleared on DragEnter. After DragOverCommand runs, whatever Effects it leaves on the data become
 * the effects reported back to the drag source.
 */
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Input;
using TORVOVIK.ViewModel;

namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// 拖放操作交互行为
    /// </summary>
    public class DropBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// Cached data for drags whose payload holds no DragEventDataViewModel. It is reset on each
        /// DragEnter so one drag's state is not carried into the next.
        /// </summary>
        private DragEventDataViewModel _dragData = null;


        public static readonly DependencyProperty DragOverCommandProperty = DependencyProperty.Register("DragOverCommand", typeof(ICommand),
                                                                                                        typeof(DropBehavior), new PropertyMetadata(null));

        /// <summary>
        /// 拖动结束（抬起）时执行的操作
        /// </summary>
        public ICommand DragOverCommand
        {
            get { return (ICommand)GetValue(DragOverCommandProperty); }
            set { SetValue(DragOverCommandProperty, value); }
        }


        public static readonly DependencyProperty DropCommandProperty = DependencyProperty.Register("DropCommand", typeof(ICommand),
                                                                                                    typeof(DropBehavior), new PropertyMetadata(null));

        /// <summary>
        /// 执行的拖放操作
        /// </summary>
        public ICommand DropCommand
        {
            get { return (ICommand)GetValue(DropCommandProperty); }
            set { SetValue(DropCommandProperty, value); }
        }


        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.DragEnter += DragEnter;
            AssociatedObject.DragLeave += DragLeave;
            AssociatedObject.DragOver += DragOver;
            AssociatedObject.Drop += Drop;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.DragEnter -= DragEnter;
            AssociatedObject.DragLeave -= DragLeave;
            AssociatedObject.DragOver -= DragOver;
            AssociatedObject.Drop -= Drop;

            base.OnDetaching();
        }

        private void DragEnter(object sender, DragEventArgs e)
        {
            OnDragEnter(sender, e);

            // Marking the event handled stops it from bubbling to ancestors that might also react
            // to it.
            e.Handled = true;
        }

        protected virtual void OnDragEnter(object sender, DragEventArgs e)
        {
            ClearDragData();
        }

        private void DragLeave(object sender, DragEventArgs e)
        {
            OnDragLeave(sender, e);

            e.Handled = true;
        }

        protected virtual void OnDragLeave(object sender, DragEventArgs e)
        { }

        private void DragOver(object sender, DragEventArgs e)
        {
            var dragData = GetCurrentDragData(sender, e);

            OnDragOver(sender, e, dragData);

            // Effects from the data object, possibly changed by DragOverCommand, decide the cursor
            // and the allowed operation. A command that sets it to 0 (DragDropEffects.None)
            // refuses the drop.
            e.Effects = (DragDropEffects)dragData.Effects;

            e.Handled = true;
        }

        protected virtual void OnDragOver(object sender, DragEventArgs e, DragEventDataViewModel dragData) 
        {
            if (DragOverCommand != null)
            {
                DragOverCommand.Execute(dragData);
            }
        }

        private void Drop(object sender, DragEventArgs e)
        {
            var dragData = GetCurrentDragData(sender, e);

            OnDrop(sender, e, dragData);

            e.Handled = true;
        }

        protected virtual void OnDrop(object sender, DragEventArgs e, DragEventDataViewModel dragData) 
        {
            if (DropCommand != null)
            {
                DropCommand.Execute(dragData);
            }
        }

        /// <summary>
        /// Uses the payload's object when the drag source put one in, for example via
        /// DragDropBehavior. Otherwise it lazily creates the cached object on the first DragOver or
        /// Drop after DragEnter. In both cases position and effects are refreshed before returning,
        /// so the same instance is mutated on every event.
        /// </summary>
        private DragEventDataViewModel GetCurrentDragData(object sender, DragEventArgs e)
        {
            var dragData = e.Data.GetData(typeof(DragEventDataViewModel)) as DragEventDataViewModel;
            if (dragData == null)
            {
                if (_dragData == null)
                {
                    _dragData = DragEventDataViewModel.CreateFromDragEventArgs(sender, e);
                }

                dragData = _dragData;
            }

            UpdateDragData(dragData, sender, e);

            return dragData;
        }

        private void UpdateDragData(DragEventDataViewModel dragData, object sender, DragEventArgs e) 
        {
            OnUpdateDragData(dragData, sender, e);
        }

        protected virtual void OnUpdateDragData(DragEventDataViewModel dragData, object sender, DragEventArgs e)
        {
            // The position is taken relative to the sender and copied into the view model's point
            // type. Effects is stored as an int and cast back to DragDropEffects in DragOver.
            var dropPosition = e.GetPosition(sender as System.Windows.IInputElement);
            var position = new PointDoubleViewModel { X = dropPosition.X, Y = dropPosition.Y };
            dragData.Position = position;
            dragData.Effects = (int)e.Effects;
        }

        /// <summary>
        /// Protected so subclasses can discard the cached data. The base class calls it only from
        /// OnDragEnter, so an override of OnDragEnter that skips the base call keeps the previous
        /// drag's data.
        /// </summary>
        protected void ClearDragData() 
        {
            _dragData = null;
        }
    }
}
