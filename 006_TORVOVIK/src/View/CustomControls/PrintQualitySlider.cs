/*
 * Wraps a template Slider named "slider" as a five-level quality picker. Its integer QualityValue
 * runs from 0 to 4, and each level is gated by IsEnabled1 to IsEnabled5. Slider moves flow through
 * OnSliderValueChanged into QualityValue, whose coerce callback judges the requested level. An
 * enabled level is accepted. A disabled level is rejected while the left button drags; otherwise
 * it is replaced by the first enabled level found stepping from the old value toward the request
 * and beyond. The coerce callback writes its result back into the slider so the thumb follows the
 * coerced value, and the mouse handlers maintain the shared _isDragging flag.
 */
namespace TORVOVIK.View.CustomControls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Print quality slider
    /// </summary>
    public class PrintQualitySlider : Control
    {
        #region Private Field
        /// <summary>
        /// Template part; it stays null until OnApplyTemplate finds it, and each use checks for
        /// null, so QualityValue can be set before a template exists.
        /// </summary>
        private Slider _slider;
        /// <summary>
        /// True only while the last mouse move over the slider had the left button pressed.
        /// Releasing the button does not clear it; only the next move or a MouseLeave does.
        /// </summary>
        private bool _isDragging;
        #endregion

        #region Dependency Property

        /// <summary>
        /// Default level 1 maps to IsEnabled2. The coerce callback runs on every set, while the
        /// changed callback runs only when the coerced value differs from the current one.
        /// </summary>
        public static readonly DependencyProperty QualityValueProperty = DependencyProperty.Register("QualityValue", typeof(int), typeof(PrintQualitySlider), new UIPropertyMetadata(1, OnQualityValuePropertyChanged, CoerceQualityValueProperty));

        /// <summary>
        /// IsEnabled1 to IsEnabled5 gate levels 0 to 4 in order. They have no change callbacks, so
        /// toggling one does not re-coerce the current QualityValue.
        /// </summary>
        public static readonly DependencyProperty IsEnabled1Property = DependencyProperty.Register("IsEnabled1", typeof(bool), typeof(PrintQualitySlider), new UIPropertyMetadata(true));

        public static readonly DependencyProperty IsEnabled2Property = DependencyProperty.Register("IsEnabled2", typeof(bool), typeof(PrintQualitySlider), new UIPropertyMetadata(true));

        public static readonly DependencyProperty IsEnabled3Property = DependencyProperty.Register("IsEnabled3", typeof(bool), typeof(PrintQualitySlider), new UIPropertyMetadata(true));

        public static readonly DependencyProperty IsEnabled4Property = DependencyProperty.Register("IsEnabled4", typeof(bool), typeof(PrintQualitySlider), new UIPropertyMetadata(true));

        public static readonly DependencyProperty IsEnabled5Property = DependencyProperty.Register("IsEnabled5", typeof(bool), typeof(PrintQualitySlider), new UIPropertyMetadata(true));

        #endregion

        #region Constructor

        static PrintQualitySlider()
        {
            // Makes the theme style for PrintQualitySlider, which must contain the "slider" part,
            // the default template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PrintQualitySlider), new FrameworkPropertyMetadata(typeof(PrintQualitySlider)));
        }
        #endregion

        #region Property

        /// <summary>
        /// Quality value of print quality slider interface
        /// </summary>
        public int QualityValue
        {
            get { return (int)GetValue(QualityValueProperty); }
            set { SetValue(QualityValueProperty, value); }
        }

        /// <summary>
        /// Is the first level enabled
        /// </summary>
        public bool IsEnabled1
        {
            get { return (bool)GetValue(IsEnabled1Property); }
            set { SetValue(IsEnabled1Property, value); }
        }

        /// <summary>
        /// Is the second level enabled
        /// </summary>
        public bool IsEnabled2
        {
            get { return (bool)GetValue(IsEnabled2Property); }
            set { SetValue(IsEnabled2Property, value); }
        }

        /// <summary>
        /// Is the third level enabled
        /// </summary>
        public bool IsEnabled3
        {
            get { return (bool)GetValue(IsEnabled3Property); }
            set { SetValue(IsEnabled3Property, value); }
        }

        /// <summary>
        /// Is the fourth level enabled
        /// </summary>
        public bool IsEnabled4
        {
            get { return (bool)GetValue(IsEnabled4Property); }
            set { SetValue(IsEnabled4Property, value); }
        }

        /// <summary>
        /// Is the fifth level enabled
        /// </summary>
        public bool IsEnabled5
        {
            get { return (bool)GetValue(IsEnabled5Property); }
            set { SetValue(IsEnabled5Property, value); }
        }
        #endregion

        #region Event
        /// <summary>
        /// Is called when a set of control templates is applied
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // If the template has no Slider named "slider", no handlers are hooked and the control
            // only stores QualityValue without any UI sync.
            _slider = GetTemplateChild("slider") as Slider;
            if (_slider != null)
            {
                _slider.MouseMove += OnsliderMouseMove;
                _slider.ValueChanged += OnSliderValueChanged;
                _slider.MouseLeave += OnSliderMouseLeave;
            }
        }
        #endregion

        #region Slider Event

        /// <summary>
        /// Mouse-out event
        /// </summary>
        private void OnSliderMouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the slider ends a drag even if the button is still held, so later disabled
            // requests are walked past instead of rejected.
            _isDragging = false;
        }

        /// <summary>
        /// Slider value change event
        /// </summary>
        private void OnSliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The cast truncates, so a slider value of 2.7 becomes level 2. The assignment then
            // passes through CoerceQualityValueProperty, which may replace it.
            QualityValue = (int)e.NewValue;
        }

        /// <summary>
        /// Mouse drag event
        /// </summary>
        private void OnsliderMouseMove(object sender, MouseEventArgs e)
        {
            // Any move without the left button pressed resets the flag to false.
            _isDragging = (MouseButtonState.Pressed == e.LeftButton);
        }
        #endregion

        #region Dependency Event

        /// <summary>
        /// Quality value of print quality slider interface
        /// </summary>
        private static void OnQualityValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PrintQualitySlider control = d as PrintQualitySlider;
            // Before the template is applied, _slider is null and the new value is only stored.
            if (control._slider != null)
            {
                control._slider.Value = (int)e.NewValue;
            }
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Coerce QualityValue
        /// </summary>
        private static object CoerceQualityValueProperty(DependencyObject d, object newValue)
        {
            PrintQualitySlider control = null;
            int qualityValue = 0;
            try
            {
                control = d as PrintQualitySlider;
                qualityValue = (int)newValue;
            }
            catch (Exception)
            {
                // Reached only if newValue cannot be cast to int; qualityValue then still holds 0,
                // so the slider is moved to 0 while newValue is returned unchanged.
                if (control._slider != null)
                {
                    control._slider.Value = qualityValue;
                }
                return newValue;
            }
            //if the value is correct, return the value
            if (CheckIsQualityEnabled(qualityValue, control))
            {
                // The requested level is enabled, so the slider is aligned to it and the value is
                // accepted as is.
                if (control._slider != null)
                {
                    control._slider.Value = qualityValue;
                }
                return qualityValue;
            }
            //if  is being dragged, return the oldValue.
            int oldValue = control.QualityValue;
            if (control._isDragging)
            {
                if (control._slider != null)
                {
                    // Pushing the old value back is what moves the thumb off the disabled level.
                    // Because the effective value does not change, OnQualityValuePropertyChanged
                    // will not fire to do it.
                    control._slider.Value = oldValue;
                }
                return oldValue;
            }
            // The walk starts at the old value, not at the request. For example, with old 1 and a
            // request of 3, where IsEnabled3 and IsEnabled4 are off and IsEnabled5 is on, step +1
            // visits 2 and 3 (both disabled) and stops at 4. A request equal to the old value
            // steps down.
            int step = oldValue < qualityValue ? 1 : -1;
            qualityValue = oldValue;
            do
            {
                qualityValue += step;
                //Out of bounds
                if (qualityValue < 0 || qualityValue > 4)
                {
                    // No enabled level exists in that direction, so the old value is kept. For
                    // example, from old 3 stepping up, 4 is disabled and 5 is out of range, so 3
                    // is kept.
                    qualityValue = oldValue;
                    break;
                }
                //find a support value
            } while (!CheckIsQualityEnabled(qualityValue, control));

            if (control._slider != null)
            {
                control._slider.Value = qualityValue;
            }
            return qualityValue;
        }

        /// <summary>
        ///Check if the match is possible
        /// </summary>
        private static bool CheckIsQualityEnabled(int value, PrintQualitySlider control)
        {
            // Any value outside 0 to 4 falls to default and reports false.
            bool isQualityEnabled = false;
            switch (value)
            {
                case 0:
                    if (control.IsEnabled1)
                    {
                        isQualityEnabled = true;
                    }
                    break;

                case 1:
                    if (control.IsEnabled2)
                    {
                        isQualityEnabled = true;
                    }
                    break;

                case 2:
                    if (control.IsEnabled3)
                    {
                        isQualityEnabled = true;
                    }
                    break;

                case 3:
                    if (control.IsEnabled4)
                    {
                        isQualityEnabled = true;
                    }
                    break;

                case 4:
                    if (control.IsEnabled5)
                    {
                        isQualityEnabled = true;
                    }
                    break;

                default:
                    break;
            }
            return isQualityEnabled;
        }
        #endregion
    }
}
