namespace TORVOVIK.View.CustomControls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using TORVOVIK.View.Interactions.Converters;

    /// <summary>
    /// Custom controls -combination of Slider progress bar with input control
    /// </summary>
    public class SliderWithTextBox : Slider
    {
        #region Private Field

        /// <summary>
        /// Progress bar control
        /// </summary>
        private Slider _slider;

        /// <summary>
        /// Input control
        /// </summary>
        private AdmissibleFloatingPointTextBox _textBox;
        #endregion

        #region DependencyProperty definition

        /// <summary>
        /// Input Control Width (48 pixels by default)
        /// </summary>
        public static readonly DependencyProperty TextBoxWidthProperty =
            DependencyProperty.Register("TextBoxWidth", typeof(double), typeof(SliderWithTextBox), new UIPropertyMetadata(48d));

        /// <summary>
        /// The maximum length of the maximum input interface (10 digits by default)
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register("MaxLength", typeof(int), typeof(SliderWithTextBox), new UIPropertyMetadata(10));

        ///< summary>
        /// Whether integers are allowed only (false by default)
        ///</ summary>
        public static readonly DependencyProperty IsOnlyIntegerProperty =
            DependencyProperty.Register("IsOnlyInteger", typeof(bool), typeof(SliderWithTextBox), new FrameworkPropertyMetadata(false));

        ///<summary>
        /// Only positive numbers are allowed (false by default)
        ///</ summary>
        public static readonly DependencyProperty IsOnlyPositiveProperty =
            DependencyProperty.Register("IsOnlyPositive", typeof(bool), typeof(SliderWithTextBox), new FrameworkPropertyMetadata(false));

        ///<summary>
        /// Decimal digits (8 by default)
        ///</ summary>
        public static readonly DependencyProperty NumberOfDecimalsProperty =
            DependencyProperty.Register("NumberOfDecimals", typeof(int), typeof(SliderWithTextBox), new FrameworkPropertyMetadata(8, OnNumberOfDecimalsChanged));
        #endregion

        static SliderWithTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SliderWithTextBox),
                new FrameworkPropertyMetadata(typeof(SliderWithTextBox)));
        }
        #region Property definition

        /// <summary>
        /// The width of the Input control
        /// </summary>
        public double TextBoxWidth
        {
            get { return (double)GetValue(TextBoxWidthProperty); }
            set { SetValue(TextBoxWidthProperty, value); }
        }

        /// <summary>
        /// Input box character maximum length
        /// </summary>
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        /// <summary>
        /// Only integer input is allowed (default false)
        /// </summary>
        public bool IsOnlyInteger
        {
            get { return (bool)GetValue(IsOnlyIntegerProperty); }
            set { SetValue(IsOnlyIntegerProperty, value); }
        }

        /// <summary>
        /// Only positive number input is allowed (default false)
        /// </summary>
        public bool IsOnlyPositive
        {
            get { return (bool)GetValue(IsOnlyPositiveProperty); }
            set { SetValue(IsOnlyPositiveProperty, value); }
        }

        /// <summary>
        /// Decimal digits
        /// </summary>
        public int NumberOfDecimals
        {
            get { return (int)GetValue(NumberOfDecimalsProperty); }
            set { SetValue(NumberOfDecimalsProperty, value); }
        }
        #endregion
        #region Control Template

        /// <summary>
        /// Bind the default style for SliderWithTextBox and construct the ControlTemplate
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The template must supply PART_Slider and PART_TextBox; the text box is bound to
            // PART_Slider's Value, not to this control's own Value.
            _slider = GetTemplateChild("PART_Slider") as Slider;
            _textBox = GetTemplateChild("PART_TextBox") as AdmissibleFloatingPointTextBox;
            UpdateBindingOperation();
            _slider.PreviewMouseDown += OnPreviewMouseDown;
        }

        /// <summary>
        /// Rebind
        /// </summary>
        private void UpdateBindingOperation()
        {
            if (_textBox != null)
            {
                //Remove the original binding value
                BindingOperations.ClearBinding(_textBox, TextBox.TextProperty);

                //set new binding value
                DecimalFormatConverter decimalConverter = new DecimalFormatConverter
                {
                    DefaultValue = Minimum,
                    NumberOfDecimals = NumberOfDecimals,
                };

                Binding binding = new Binding("Value")
                {
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.Default,
                    Source = _slider,
                    Converter = decimalConverter
                };
                _textBox.SetBinding(TextBox.TextProperty, binding);
            }
        }
        #endregion

        #region Dependency Attribute change event
        /// <summary>
        /// Decimal digits attribute callback event
        /// </summary>
        private static void OnNumberOfDecimalsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            SliderWithTextBox textBox = (SliderWithTextBox)obj;
            if (textBox != null)
            {
                // Rebinds so the new decimal count takes effect. Before the template is applied
                // _textBox is null and nothing happens.
                textBox.UpdateBindingOperation();
            }
        }
        #endregion

        #region shome Event

        /// <summary>
        /// Mouse press event that task when need to manual update text data
        /// </summary>
        private void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the slider while the box has focus refreshes the text from the slider
            // value. Typed text that has not yet been committed is overwritten.
            if (_textBox.IsFocused)
            {
                BindingExpression exp = _textBox.GetBindingExpression(TextBox.TextProperty);
                exp.UpdateTarget();
            }
        }
        #endregion
    }
}
