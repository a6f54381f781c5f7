/*
 * Gives a FrameworkElement's ContextMenu a data context and a placement target through one-way
 * bindings, because a context menu opens in its own popup outside the element's visual tree. The
 * bindings are set when the behavior attaches, rebuilt whenever the behavior's own DataContext
 * property changes, and removed on detach.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Interactivity;

namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// ContextMenu 的上下文绑定交互行为
    /// </summary>
    public class ContextMenuBindCustomBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// Registered as DataContext on the behavior itself. It is not the element's inherited
        /// DataContext, so it must be set or bound explicitly.
        /// </summary>
        public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("DataContext", typeof(object), typeof(ContextMenuBindCustomBehavior), new PropertyMetadata(null));

        public object DataContext
        {
            get { return GetValue(DataContextProperty); }
            set { SetValue(DataContextProperty, value); }
        }

        /// <summary>
        /// Clears first, so a second run replaces the old bindings. If the element has no context
        /// menu or DataContext is null, the menu is left unbound rather than bound to null.
        /// </summary>
        private void SetOrUpdateBindings()
        {
            ClearBindings();
            if (AssociatedObject?.ContextMenu == null || DataContext == null)
            {
                return;
            }
            BindingOperations.SetBinding(AssociatedObject.ContextMenu, FrameworkElement.DataContextProperty, new Binding { Mode = BindingMode.OneWay, Source = DataContext });
            // PlacementTarget is bound to the element itself, so menu items can reach the owning
            // element through the menu.
            BindingOperations.SetBinding(AssociatedObject.ContextMenu, ContextMenu.PlacementTargetProperty, new Binding { Mode = BindingMode.OneWay, Source = AssociatedObject });
        }

        private void ClearBindings()
        {
            if (AssociatedObject?.ContextMenu == null)
            {
                return;
            }
            BindingOperations.ClearBinding(AssociatedObject.ContextMenu, FrameworkElement.DataContextProperty);
            BindingOperations.ClearBinding(AssociatedObject.ContextMenu, ContextMenu.PlacementTargetProperty);
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            SetOrUpdateBindings();
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            ClearBindings();
        }

        /// <summary>
        /// Only DataContext changes rebuild the bindings. A ContextMenu assigned to the element
        /// after attach is picked up only on the next DataContext change.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property.Equals(DataContextProperty))
            {
                SetOrUpdateBindings();
            }
        }
    }
}
