/*
 * Turns a slider into a numeric entry box. A template TextBox named PART_TextBox shows Value
 * through a two-way binding with a DecimalFormatConverter. The Up and Down keys and the mouse
 * wheel step the value through the slider's small increase and decrease. When focus enters the
 * control, it is passed on to the text box unless IsReadOnly is set. IsMaximum and IsMinimum are
 * kept in step with Value, Maximum and Minimum. The binding is rebuilt whenever the template is
 * applied or NumberOfDecimals changes.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using TORVOVIK.View.Interactions.Converters;

namespace TORVOVIK.View.CustomControls
{
    public class NumericUpDown : Slider
    {
        public static readonly DependencyProperty NumberOfDecimalsProperty;
        public static readonly DependencyProperty InterceptArrowKeysProperty;
        public static readonly DependencyProperty IsOnlyPositiveProperty;
        public static readonly DependencyProperty IsOnlyIntegerProperty;
        public static readonly DependencyProperty IsMaximumProperty;
        public static readonly DependencyProperty IsMinimumProperty;
        public static readonly DependencyProperty IsReadOnlyProperty;

        static NumericUpDown()
        {
            // NumberOfDecimals defaults to 8, and its callback rebuilds the text binding. The
            // arrow-key flag is registered under the name AllowArrowKeys, although its field is
            // called InterceptArrowKeysProperty.
            NumberOfDecimalsProperty = DependencyProperty.Register(nameof(NumberOfDecimals), typeof (int), typeof (NumericUpDown), new FrameworkPropertyMetadata(8, OnNumberOfDecimalsChanged));
            InterceptArrowKeysProperty = DependencyProperty.Register(nameof(AllowArrowKeys), typeof (bool), typeof (NumericUpDown), new FrameworkPropertyMetadata(true));
            IsOnlyPositiveProperty = DependencyProperty.Register(nameof(IsOnlyPositive), typeof (bool), typeof (NumericUpDown), new FrameworkPropertyMetadata(false));
            IsOnlyIntegerProperty = DependencyProperty.Register(nameof(IsOnlyInteger), typeof (bool), typeof (NumericUpDown), new FrameworkPropertyMetadata(false));
            IsMaximumProperty = DependencyProperty.Register(nameof(IsMaximum), typeof(bool), typeof(NumericUpDown), new FrameworkPropertyMetadata(false));
            IsMinimumProperty = DependencyProperty.Register(nameof(IsMinimum), typeof(bool), typeof(NumericUpDown), new FrameworkPropertyMetadata(false));
            IsReadOnlyProperty = DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(NumericUpDown), new FrameworkPropertyMetadata(false));

            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NumericUpDown), new FrameworkPropertyMetadata(typeof(NumericUpDown)));
            // For this type, Value's default becomes double.MinValue instead of the slider's own
            // default.
            ValueProperty.OverrideMetadata(typeof(NumericUpDown), new FrameworkPropertyMetadata(double.MinValue));
        }

        public int NumberOfDecimals
        {
            get { return (int)GetValue(NumberOfDecimalsProperty); }
            set { SetValue(NumberOfDecimalsProperty, value); }
        }

        private static void OnNumberOfDecimalsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var updown = (NumericUpDown)obj;
            updown?.UpdateBindingOperation();
        }

        public bool AllowArrowKeys
        {
            get { return (bool)GetValue(InterceptArrowKeysProperty); }
            set { SetValue(InterceptArrowKeysProperty, value); }
        }

        public bool IsOnlyPositive
        {
            get { return (bool)GetValue(IsOnlyPositiveProperty); }
            set { SetValue(IsOnlyPositiveProperty, value); }
        }

        public bool IsOnlyInteger
        {
            get { return (bool)GetValue(IsOnlyIntegerProperty); }
            set { SetValue(IsOnlyIntegerProperty, value); }
        }

        public bool IsMaximum
        {
            get { return (bool)GetValue(IsMaximumProperty); }
            set { SetValue(IsMaximumProperty, value); }
        }

        public bool IsMinimum
        {
            get { return (bool)GetValue(IsMinimumProperty); }
            set { SetValue(IsMinimumProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        private void UpdateBindingOperation()
        {
            // Before the template is applied, _textBox is null and this does nothing.
            // OnApplyTemplate calls it again once the part exists.
            if (_textBox != null)
            {
                // The converter captures NumberOfDecimals and the current Minimum when it is
                // built. A later Minimum change alone does not reach it until the next rebuild, so
                // the old binding is replaced with a fresh converter each time.
                BindingOperations.ClearBinding(_textBox, TextBox.TextProperty);

                var converter = new DecimalFormatConverter()
                {
                    DefaultValue = this.Minimum,
                    NumberOfDecimals = NumberOfDecimals,
                };

                var binding = new Binding("Value")
                {
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.Default,
                    Source = this,
                    Converter = converter,
                };

                BindingOperations.SetBinding(_textBox, TextBox.TextProperty, binding);
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // A template child with this name but a different type makes the cast throw. A missing
            // part leaves _textBox null, which skips both the key handling and the binding.
            _textBox = (AdmissibleFloatingPointTextBox)GetTemplateChild("PART_TextBox");
            if (_textBox != null)
            {
                _textBox.PreviewKeyDown += OnTextBoxPreviewKeyDown;
                this.UpdateBindingOperation();
            }
        }
        private string _nagativeSign = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
        private string _numberDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        private AdmissibleFloatingPointTextBox _textBox;

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if (!IsKeyboardFocusWithin)
            {
                // A click while focus is elsewhere moves focus to the control and marks the press
                // handled only if Focus succeeded. Base handling is not called here, so the
                // slider's own click behavior does not run.
                e.Handled = Focus() || e.Handled;
            }
        }

        private void OnTextBoxPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The key is not marked handled, so the text box still receives Up and Down after the
            // value has stepped.
            switch (e.Key)
            {
                case Key.Up:
                    if (AllowArrowKeys)
                    {
                        this.OnIncreaseSmall();
                    }
                    break;
                case Key.Down:
                    if (AllowArrowKeys)
                    {
                        this.OnDecreaseSmall();
                    }
                    break;
            }
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            if (this.IsKeyboardFocusWithin)
            {
                // Steps only while keyboard focus is inside, so an unfocused control under the
                // mouse leaves the wheel alone. A Delta of 0 falls through to a decrease.
                if (e.Delta > 0)
                {
                    this.OnIncreaseSmall();
                    return;
                }
                this.OnDecreaseSmall();
            }
        }

        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            // Gaining keyboard focus moves it on to the text box so typing lands there. A
            // read-only control keeps focus wherever it landed.
            if (e.NewValue is bool && (bool)e.NewValue && !IsReadOnly)
            {
                OnGotFocus();
            }
        }
        private void OnGotFocus()
        {
            _textBox?.Focus();
        }

        protected override void OnValueChanged(double oldValue, double newValue)
        {
            base.OnValueChanged(oldValue, newValue);
            // The comparison is exact. With Maximum 10, a Value of 10 sets IsMaximum true, while
            // 9.999 leaves it false.
            IsMaximum = newValue == this.Maximum;
            IsMinimum = newValue == this.Minimum;
        }
        
        protected override void OnMaximumChanged(double oldMaximum, double newMaximum)
        {
            base.OnMaximumChanged(oldMaximum, newMaximum);
            // A limit change can flip the flag without Value changing. For example, lowering
            // Maximum from 10 to 5 while Value is 5 sets IsMaximum true.
            IsMaximum = this.Value == newMaximum;
        }

        protected override void OnMinimumChanged(double oldMinimum, double newMinimum)
        {
            base.OnMinimumChanged(oldMinimum, newMinimum);
            IsMinimum = this.Value == newMinimum;
        }
    }
}
