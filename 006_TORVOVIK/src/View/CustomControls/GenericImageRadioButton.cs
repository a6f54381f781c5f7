/*
 * Extends RadioButton with eleven BitmapImage dependency properties: a foreground and a background
 * image for each of the normal, mouse-over, click, check and disable looks, plus one center
 * background. The class never reads these images itself. Its static constructor sets the default
 * style key to its own type, so how the images appear depends on the style resolved for that key.
 * Each wrapper property forwards to GetValue and SetValue, so values from XAML, bindings and
 * styles all land in the same dependency property store, and every image defaults to null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Runtime.CompilerServices;

namespace TORVOVIK.View.CustomControls
{
    /// <summary>
    /// General-purpose image-based radio button control
    /// </summary>
    public class GenericImageRadioButton : RadioButton
    {
        #region Dependency Property
        /// <summary>
        /// normal foreground
        /// </summary>
        public static readonly DependencyProperty NormalForegroundProperty = DependencyProperty.Register(
            "NormalForeground", typeof(BitmapImage), typeof(GenericImageRadioButton), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// mouse top level foreground
        /// </summary>
        public static readonly DependencyProperty MouseOverForegroundProperty = DependencyProperty.Register(
            "MouseOverForeground", typeof(BitmapImage), typeof(GenericImageRadioButton), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// click foreground
        /// </summary>
        public static readonly DependencyProperty ClickForegroundProperty = DependencyProperty.Register(
            "ClickForeground", typeof(BitmapImage), typeof(GenericImageRadioButton), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// check foreground
        /// </summary>
        public static readonly DependencyProperty CheckForegroundProperty = DependencyProperty.Register(
            "CheckForeground", typeof(BitmapImage), typeof(GenericImageRadioButton), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// disable foreground
        /// </summary>
        public static readonly DependencyProperty DisableForegroundProperty = DependencyProperty.Register(
            "DisableForeground", typeof(BitmapImage), typeof(GenericImageRadioButton), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// normal background
        /// </summary>
        public static readonly DependencyProperty NormalBackgroundProperty = DependencyProperty.Register(
            "NormalBackground", typeof(BitmapImage), typeof(GenericImageRadioButton), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// mouse top level background
        /// </summary>
        public static readonly DependencyProperty MouseOverBackgroundProperty = DependencyProperty.Register(
            "MouseOverBackground", typeof(BitmapImage), typeof(GenericImageRadioButton), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// click background
        /// </summary>
        public static readonly DependencyProperty ClickBackgroundProperty = DependencyProperty.Register(
            "ClickBackground", typeof(BitmapImage), typeof(GenericImageRadioButton), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// check background
        /// </summary>
        public static readonly DependencyProperty CheckBackgroundProperty = DependencyProperty.Register(
            "CheckBackground", typeof(BitmapImage), typeof(GenericImageRadioButton), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// disable background
        /// </summary>
        public static readonly DependencyProperty DisableBackgroundProperty = DependencyProperty.Register(
            "DisableBackground", typeof(BitmapImage), typeof(GenericImageRadioButton), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// center background, background on which the center marks are superimposed
        /// </summary>
        public static readonly DependencyProperty CenterBackgroundProperty = DependencyProperty.Register(
            "CenterBackground", typeof(BitmapImage), typeof(GenericImageRadioButton), new FrameworkPropertyMetadata(null));
        #endregion

        #region Constructor
        /// <summary>
        /// Runs once for the type before first use.
        /// </summary>
        static GenericImageRadioButton()
        {
            // Without this override the control would resolve the plain RadioButton style, which
            // knows nothing of the image properties, so none of them would be shown.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(GenericImageRadioButton),
                new FrameworkPropertyMetadata(typeof(GenericImageRadioButton)));
        }
        #endregion

        #region Property
        /// <summary>
        /// normal foreground
        /// </summary>
        public BitmapImage NormalForeground
        {
            // Returns null while no image has been assigned, because the registered default is
            // null; a style or template that binds to it must cope with an empty image.
            get { return GetValue(NormalForegroundProperty) as BitmapImage; }
            // SetValue stores a local value, which takes precedence over a value for the same
            // property coming from a style setter or trigger.
            set { SetValue(NormalForegroundProperty, value); }
        }

        /// <summary>
        /// mouse top-level foreground
        /// </summary>
        public BitmapImage MouseOverForeground
        {
            get { return  GetValue(MouseOverForegroundProperty) as BitmapImage; }
            set { SetValue(MouseOverForegroundProperty, value); }
        }

        /// <summary>
        /// click foreground
        /// </summary>
        public BitmapImage ClickForeground
        {
            get { return   GetValue(ClickForegroundProperty) as BitmapImage; }
            set { SetValue(ClickForegroundProperty, value); }
        }

        /// <summary>
        /// check foreground
        /// </summary>
        public BitmapImage CheckForeground
        {
            // The as-cast only serves to type the result; the property was registered as
            // BitmapImage, so a stored value is already of that type or null.
            get { return   GetValue(CheckForegroundProperty) as BitmapImage; }
            set { SetValue(CheckForegroundProperty, value); }
        }

        /// <summary>
        /// disable foreground
        /// </summary>
        public BitmapImage DisableForeground
        {
            get { return  GetValue(DisableForegroundProperty) as BitmapImage; }
            set { SetValue(DisableForegroundProperty, value); }
        }

        /// <summary>
        /// normal background
        /// </summary>
        public BitmapImage NormalBackground
        {
            // Background images are held separately from foreground images, so a state can change
            // one layer while keeping the other.
            get { return  GetValue(NormalBackgroundProperty) as BitmapImage; }
            set { SetValue(NormalBackgroundProperty, value); }
        }

        /// <summary>
        /// mouse top level background
        /// </summary>
        public BitmapImage MouseOverBackground
        {
            get { return   GetValue(MouseOverBackgroundProperty) as BitmapImage; }
            set { SetValue(MouseOverBackgroundProperty, value); }
        }

        /// <summary>
        /// click background
        /// </summary>
        public BitmapImage ClickBackground
        {
            get { return   GetValue(ClickBackgroundProperty) as BitmapImage; }
            set { SetValue(ClickBackgroundProperty, value); }
        }

        /// <summary>
        /// check background
        /// </summary>
        public BitmapImage CheckBackground
        {
            // Assigning null here clears the local value back to an empty image rather than
            // restoring a style value.
            get { return GetValue(CheckBackgroundProperty) as BitmapImage; }
            set { SetValue(CheckBackgroundProperty, value); }
        }

        /// <summary>
        /// disable background
        /// </summary>
        public BitmapImage DisableBackground
        {
            // Like the other nine wrappers, this adds no validation or change callback; any
            // BitmapImage, including one not yet loaded, is accepted as is.
            get { return   GetValue(DisableBackgroundProperty) as BitmapImage; }
            set { SetValue(DisableBackgroundProperty, value); }
        }
        #endregion
    }
}
