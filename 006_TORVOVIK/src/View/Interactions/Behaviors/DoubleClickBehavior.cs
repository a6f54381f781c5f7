/*
 * Turns a left-button double click on a UIElement into a command call, passing the mouse event
 * args as the command parameter. The mouse handler is added when the behavior attaches and removed
 * when it detaches.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// 双击处理交互行为
    /// </summary>
    public class DoubleClickBehavior : Behavior<UIElement>
    {
        public static readonly DependencyProperty DoubleClickCommandProperty = DependencyProperty.Register("DoubleClickCommand", typeof(ICommand),
                                                                                                    typeof(DoubleClickBehavior), new PropertyMetadata(null));

        public ICommand DoubleClickCommand
        {
            get { return (ICommand)GetValue(DoubleClickCommandProperty); }
            set { SetValue(DoubleClickCommandProperty, value); }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.MouseLeftButtonDown += AssociatedObject_MouseLeftButtonDown;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.MouseLeftButtonDown -= AssociatedObject_MouseLeftButtonDown;
            base.OnDetaching();
        }

        /// <summary>
        /// ClickCount is 2 only on the second press of a double click. First presses and the third
        /// or later presses of a rapid series all return early.
        /// </summary>
        private void AssociatedObject_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //单击
            if (e.ClickCount != 2)
            {
                return;
            }

            // A double click with no bound command does nothing.
            if (DoubleClickCommand == null)
            {
                return;
            }

            // CanExecute is asked with null, but Execute receives the MouseButtonEventArgs. A
            // command whose CanExecute depends on its parameter therefore sees null here.
            if (!DoubleClickCommand.CanExecute(null))
            {
                return;
            }

            DoubleClickCommand.Execute(e);
        }
    }
}
