/*
 * Keeps two dependency properties equal. Whenever BindingTarget1 or BindingTarget2 changes,
 * OnPropertyChanged copies the new value into the other one through its CLR setter. Binding each
 * property to a different source in XAML therefore links those two sources through this behaviour,
 * and the associated element itself is not used.
 */
using System.Windows;
using System.Windows.Interactivity;

namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// Bind to connet two bindings.
    /// </summary>
    public class LinkBindBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// Binding target value
        /// </summary>
        public static readonly DependencyProperty BindingTarget1Property =
            DependencyProperty.Register(
                "BindingTarget1",
                typeof(object),
                typeof(LinkBindBehavior),
                new PropertyMetadata(null));

        /// <summary>
        /// Binding target value
        /// </summary>
        public static readonly DependencyProperty BindingTarget2Property =
            DependencyProperty.Register(
                "BindingTarget2",
                typeof(object),
                typeof(LinkBindBehavior),
                new PropertyMetadata(null));

        /// <summary>
        /// Binding target value 1
        /// </summary>
        public object BindingTarget1
        {
            get { return this.GetValue(BindingTarget1Property); }
            set
            {
                // The reference comparison stops the echo: setting Target1 to X writes Target2,
                // whose change writes X back here, and this check returns before a second
                // SetValue.
                if (this.BindingTarget1 == value)
                {
                    return;
                }
                this.SetValue(BindingTarget1Property, value);
            }
        }

        /// <summary>
        /// Binding target value 2
        /// </summary>
        public object BindingTarget2
        {
            get { return this.GetValue(BindingTarget2Property); }
            set
            {
                if (this.BindingTarget2 == value)
                {
                    return;
                }
                this.SetValue(BindingTarget2Property, value);
            }
        }

        /// <summary>
        /// Attached to associate object actions
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
        }

        /// <summary>
        /// Detached associated object actions.
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();
        }

        /// <summary>
        /// Runs for every dependency property change on this behaviour, including values pushed by
        /// bindings, which bypass the CLR setters; only the two link properties are acted on.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property.Equals(BindingTarget2Property))
            {
                // Copies into the opposite property, which runs this method again for that
                // property; the setter's equality check ends the round trip.
                BindingTarget1 = e.NewValue;
            }
            else if (e.Property.Equals(BindingTarget1Property))
            {
                BindingTarget2 = e.NewValue;
            }
        }
    }
}
