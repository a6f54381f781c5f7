/*
 * Declares a button whose look comes from eight image properties: a foreground and a background
 * for each of the normal, mouse-over, pressed and disabled states. The class has no state logic of
 * its own. Nothing here reads the images, so a style or template must bind to them and switch
 * between them. The static constructor makes WPF look up a default style keyed by this type rather
 * than by Button.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace TORVOVIK.View.CustomControls
{
    public class GenericImageButton : Button
    {
        /// <summary>
        /// Each of the eight properties is a plain ImageSource dependency property with a null
        /// default and no change callback, so a state that is never set simply yields null.
        /// </summary>
        public static readonly DependencyProperty NormalForegroundProperty =
            DependencyProperty.Register(nameof(NormalForeground), typeof(ImageSource), typeof(GenericImageButton), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty MouseOverForegroundProperty =
            DependencyProperty.Register(nameof(MouseOverForeground), typeof(ImageSource), typeof(GenericImageButton), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty ClickForegroundProperty =
            DependencyProperty.Register(nameof(ClickForeground), typeof(ImageSource), typeof(GenericImageButton), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty DisableForegroundProperty =
            DependencyProperty.Register(nameof(DisableForeground), typeof(ImageSource), typeof(GenericImageButton), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty NormalBackgroundProperty =
            DependencyProperty.Register(nameof(NormalBackground), typeof(ImageSource), typeof(GenericImageButton), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty MouseOverBackgroundProperty =
            DependencyProperty.Register(nameof(MouseOverBackground), typeof(ImageSource), typeof(GenericImageButton), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty ClickBackgroundProperty =
            DependencyProperty.Register(nameof(ClickBackground), typeof(ImageSource), typeof(GenericImageButton), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty DisableBackgroundProperty =
            DependencyProperty.Register(nameof(DisableBackground), typeof(ImageSource), typeof(GenericImageButton), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// After this override, the control's template comes from a style keyed by
        /// typeof(GenericImageButton) and not from Button's theme style.
        /// </summary>
        static GenericImageButton()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(GenericImageButton), new FrameworkPropertyMetadata(typeof(GenericImageButton)));
        }

        public ImageSource NormalForeground
        {
            // XAML, bindings and styles call GetValue and SetValue directly and bypass these CLR
            // wrappers, so any logic added to a getter or setter would not run for them.
            get { return GetValue(NormalForegroundProperty) as ImageSource; }
            set { SetValue(NormalForegroundProperty, value); }
        }
        public ImageSource MouseOverForeground
        {
            get { return GetValue(MouseOverForegroundProperty) as ImageSource; }
            set { SetValue(MouseOverForegroundProperty, value); }
        }
        public ImageSource ClickForeground
        {
            get { return GetValue(ClickForegroundProperty) as ImageSource; }
            set { SetValue(ClickForegroundProperty, value); }
        }
        public ImageSource DisableForeground
        {
            get { return GetValue(DisableForegroundProperty) as ImageSource; }
            set { SetValue(DisableForegroundProperty, value); }
        }
        /// <summary>
        /// The background images parallel the foreground ones state for state. Each image is
        /// independent, so setting only a foreground leaves the matching background null.
        /// </summary>
        public ImageSource NormalBackground
        {
            get { return GetValue(NormalBackgroundProperty) as ImageSource; }
            set { SetValue(NormalBackgroundProperty, value); }
        }
        public ImageSource MouseOverBackground
        {
            get { return GetValue(MouseOverBackgroundProperty) as ImageSource; }
            set { SetValue(MouseOverBackgroundProperty, value); }
        }
        public ImageSource ClickBackground
        {
            get { return GetValue(ClickBackgroundProperty) as ImageSource; }
            set { SetValue(ClickBackgroundProperty, value); }
        }
        public ImageSource DisableBackground
        {
            get { return GetValue(DisableBackgroundProperty) as ImageSource; }
            set { SetValue(DisableBackgroundProperty, value); }
        }
    }
}
