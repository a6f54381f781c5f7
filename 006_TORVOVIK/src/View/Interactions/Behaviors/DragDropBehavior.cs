/*
 * Adds a drag-source step to DropBehavior. MakeDragData builds a fresh DragEventDataViewModel and
 * lets the bound DragPrepareCommand fill it in.
 */
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Input;
using TORVOVIK.ViewModel;

namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// 拖放操作行为
    /// </summary>
    public class DragDropBehavior : DropBehavior
    {
        public static readonly DependencyProperty DragPrepareCommandProperty = DependencyProperty.Register("DragPrepareCommand", typeof(ICommand),
                                                                                                                typeof(DragDropBehavior), new PropertyMetadata(null));

        /// <summary>
        /// 拖动准备时执行的操作
        /// </summary>
        public ICommand DragPrepareCommand
        {
            get { return (ICommand)GetValue(DragPrepareCommandProperty); }
            set { SetValue(DragPrepareCommandProperty, value); }
        }

        /// <summary>
        /// When no command is bound, it returns a new, unfilled object. Otherwise the command
        /// receives the object itself as its parameter and must fill it in place, because only that
        /// same instance is returned.
        /// </summary>
        protected DragEventDataViewModel MakeDragData()
        {
            var dragData = new DragEventDataViewModel();

            if (DragPrepareCommand != null)
            {
                DragPrepareCommand.Execute(dragData);
            }

            return dragData;
        }
    }
}
