/*
 * Keeps a Slider and the behavior's own Value, Maximum and Minimum properties in step in both
 * directions, so a view model can bind to the behavior and receive slider moves through a command.
 * Changes made on the behavior are pushed to the slider by static property-changed callbacks.
 * Changes made on the slider are copied back to Value in the ValueChanged handler and then passed
 * to Command. The shared locked_ flag stops each side's write from bouncing back through the other
 * side. Left-button press and release are also forwarded as commands with a null parameter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;


namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// Slider滑块控件交互通用行为
    /// </summary>
    public class SliderBehavior : Behavior<Slider>
    {
        // 防止由"属性值更改的传播"引起死循环
        private bool locked_;

        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(SliderBehavior), new PropertyMetadata(null));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// This callback fires on every Value change, including the ones made from
        /// Slider_ValueChanged; locked_ is what makes it skip those.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(SliderBehavior), new PropertyMetadata(ValuePropertyChanged));

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(SliderBehavior), new PropertyMetadata(MaximumPropertyChanged));

        /// <summary>
        /// 最大值
        /// </summary>
        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(double), typeof(SliderBehavior), new PropertyMetadata(MinimumPropertyChanged));

        /// <summary>
        /// 最小值
        /// </summary>
        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public static readonly DependencyProperty PreviewMouseLeftButtonDownCommandProperty = DependencyProperty.Register("PreviewMouseLeftButtonDownCommand", typeof(ICommand), typeof(SliderBehavior), new PropertyMetadata(null));

        public ICommand PreviewMouseLeftButtonDownCommand
        {
            get { return (ICommand)GetValue(PreviewMouseLeftButtonDownCommandProperty); }
            set { SetValue(PreviewMouseLeftButtonDownCommandProperty, value); }
        }

        public static readonly DependencyProperty PreviewMouseLeftButtonUpCommandProperty = DependencyProperty.Register("PreviewMouseLeftButtonUpCommand", typeof(ICommand), typeof(SliderBehavior), new PropertyMetadata(null));

        public ICommand PreviewMouseLeftButtonUpCommand
        {
            get { return (ICommand)GetValue(PreviewMouseLeftButtonUpCommandProperty); }
            set { SetValue(PreviewMouseLeftButtonUpCommandProperty, value); }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            // The initial sync copies Maximum, then Minimum, then Value. Because Slider coerces
            // Value into its range, setting the range first keeps Value from being clamped by the
            // old range. Example: on a default 0–10 slider, Minimum 10, Maximum 200 and Value 150
            // all land intact because Maximum becomes 200 before Value is set. The handlers are
            // subscribed only afterwards, so this initial copy does not run Command.
            AssociatedObject.Maximum = Maximum;
            AssociatedObject.Minimum = Minimum;
            AssociatedObject.Value = Value;
            AssociatedObject.ValueChanged += Slider_ValueChanged;
            AssociatedObject.PreviewMouseLeftButtonDown += AssociatedObject_PreviewMouseLeftButtonDown;
            AssociatedObject.PreviewMouseLeftButtonUp += AssociatedObject_PreviewMouseLeftButtonUp;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.ValueChanged -= Slider_ValueChanged;
            AssociatedObject.PreviewMouseLeftButtonDown -= AssociatedObject_PreviewMouseLeftButtonDown;
            AssociatedObject.PreviewMouseLeftButtonUp -= AssociatedObject_PreviewMouseLeftButtonUp;

            base.OnDetaching();
        }

        /// <summary>
        /// Ignores ValueChanged events whose OriginalSource is not a Slider, and events raised
        /// while the behavior itself is writing to the slider. Otherwise Value is updated under the
        /// lock so ValuePropertyChanged does not write it back, and Command then receives the new
        /// double. As a result, Command runs only for slider changes that did not come from the
        /// behavior's own properties.
        /// </summary>
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // 注意防止死循环
            if (!(e.OriginalSource is Slider))
            {
                return;
            }
            if (locked_)
            {
                return;
            }

            locked_ = true;
            Value = e.NewValue;
            locked_ = false;

            if (Command != null)
            {
                Command.Execute(e.NewValue);
            }
        }

        /// <summary>
        /// Returns during the handler's own write-back. It also returns before attach, when
        /// AssociatedObject is null; in that case OnAttached copies the value later.
        /// </summary>
        private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var pThis = (SliderBehavior)d;

            if (pThis.locked_)
            {
                return;
            }

            var bindingControl = (Slider)pThis.AssociatedObject;
            if (bindingControl == null)
            {
                return;
            }

            pThis.locked_ = true;
            bindingControl.Value = (double)e.NewValue;
            pThis.locked_ = false;
        }

        /// <summary>
        /// Same pattern for the range. The slider may coerce its current Value into the new range,
        /// and the resulting ValueChanged arrives while locked_ is set, so it is neither copied
        /// back nor sent to Command.
        /// </summary>
        private static void MaximumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var pThis = (SliderBehavior)d;

            if (pThis.locked_)
            {
                return;
            }

            var bindingControl = (Slider)pThis.AssociatedObject;
            if (bindingControl == null)
            {
                return;
            }

            pThis.locked_ = true;
            bindingControl.Maximum = (double)e.NewValue;
            pThis.locked_ = false;
        }

        private static void MinimumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var pThis = (SliderBehavior)d;

            if (pThis.locked_)
            {
                return;
            }

            var bindingControl = (Slider)pThis.AssociatedObject;
            if (bindingControl == null)
            {
                return;
            }

            pThis.locked_ = true;
            bindingControl.Minimum = (double)e.NewValue;
            pThis.locked_ = false;
        }

        /// <summary>
        /// Both commands run with null and without a CanExecute check. The events are not marked
        /// handled, so the slider still processes the press and release itself.
        /// </summary>
        private void AssociatedObject_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PreviewMouseLeftButtonDownCommand?.Execute(null);
        }

        private void AssociatedObject_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PreviewMouseLeftButtonUpCommand?.Execute(null);
        }
    }
}
