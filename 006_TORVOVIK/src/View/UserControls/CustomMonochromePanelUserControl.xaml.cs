/*
 * Lets the user pick a two-axis point by dragging on an image or by editing separate X and Y
 * values, and keeps five properties in step: a Point, two ints, and two int twins that face the
 * text boxes. A change to MonochromePoint is split into MonoX and MonoY. A change to either of
 * those is joined back into MonochromePoint and also copied into its text-box twin, and an edit of
 * a twin flows back to MonoX or MonoY. Flags set around each write stop these callbacks from
 * feeding a change back into its source. Presses, releases and text edits run the optional preview
 * and changed commands before and after the value moves.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// CustomMonochromePanelUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class CustomMonochromePanelUserControl : UserControl
    {
        /// <summary>
        /// True only while the MonochromePoint callback is writing MonoX and MonoY. Their callbacks
        /// then skip writing a point back, which would otherwise mix the new X with the still-old
        /// MonoY after MonoX is set.
        /// </summary>
        bool _updateFromARFlag = false;
        public bool UpdateFromARFlag { get => _updateFromARFlag; set => _updateFromARFlag = value; }

        /// <summary>
        /// True while the control itself writes MonochromePoint, either from a MonoX or MonoY
        /// change or from a mouse drag.
        /// </summary>
        bool _updateFromUIFlag = false;
        public bool UpdateFromUIFlag { get => _updateFromUIFlag; set => _updateFromUIFlag = value; }

        public CustomMonochromePanelUserControl()
        {
            InitializeComponent();
        }

        public Point MonochromePoint
        {
            get { return (Point)GetValue(MonochromePointProperty); }
            set { SetValue(MonochromePointProperty, value); }
        }

        /// <summary>
        /// X and Y arrive as doubles and are cast to int, so any fraction is cut toward zero (12.9
        /// gives 12, -12.9 gives -12). The marker then moves to the new point.
        /// </summary>
        public static readonly DependencyProperty MonochromePointProperty =
            DependencyProperty.Register("MonochromePoint", typeof(Point),typeof(CustomMonochromePanelUserControl),
            new UIPropertyMetadata(default(Point), (obj, args) =>
            {
                var target = obj as CustomMonochromePanelUserControl;
                var value = (Point)args.NewValue;

                if (target != null)
                {
                    // The flag must wrap both writes. It is cleared before the marker update,
                    // which reads only MonochromePoint.
                    target.UpdateFromARFlag = true;
                    target.MonoX = (int)value.X;
                    target.MonoY = (int)value.Y;
                    target.UpdateFromARFlag = false;

                    target.UpdateMarkerPosition();
                }
            }));

        public int MonoX
        {
            get { return (int)GetValue(MonoXProperty); }
            set { SetValue(MonoXProperty, value); }
        }

        public static readonly DependencyProperty MonoXProperty =
           DependencyProperty.Register("MonoX", typeof(int), typeof(CustomMonochromePanelUserControl),
               new UIPropertyMetadata(0, (obj, args) =>
               {
                   var target = obj as CustomMonochromePanelUserControl;
                   if (target == null)
                   {
                       return;
                   }

                   // The text-box twin is updated first and on every path, including a change that
                   // came from MonochromePoint.
                   changeMonoXForTextWithoutNotify(target);

                   if (target.UpdateFromARFlag)
                   {
                       return;
                   }

                   target.UpdateFromUIFlag = true;
                   // A change made directly to MonoX rebuilds the point from the current MonoY.
                   target.MonochromePoint = new Point(target.MonoX, target.MonoY);
                   target.UpdateFromUIFlag = false;

                   target.UpdateMarkerPosition();
               }));

        public int MonoXForTextBox
        {
            get { return (int)GetValue(MonoXForTextBoxProperty); }
            set { SetValue(MonoXForTextBoxProperty, value); }
        }

        public static readonly DependencyProperty MonoXForTextBoxProperty =
           DependencyProperty.Register("MonoXForTextBox", typeof(int), typeof(CustomMonochromePanelUserControl),
               new UIPropertyMetadata(0, (obj, args) =>
               {
                   var target = obj as CustomMonochromePanelUserControl;
                   if (target == null)
                   {
                       return;
                   }

                   // This flag is set only by changeMonoXForTextWithoutNotify, so the value came
                   // from MonoX. It is written back unchanged, so no further callback runs and
                   // neither command is run.
                   if (target.updateFromOtherThanTextProperty_)
                   {
                       target.MonoX = target.MonoXForTextBox;
                       return;
                   }

                   // Otherwise the value was edited through the text box. The change is bracketed
                   // by the preview and changed commands, as a drag on the image or a slider is,
                   // and either command may be unset.
                   target.PreviewMonochromeSettingChangeCommnad?.Execute(null);
                   target.MonoX = target.MonoXForTextBox;
                   target.MonochromeSettingChangedCommnad?.Execute(null);
               }));

        /// <summary>
        /// Copies MonoX into its text-box twin with updateFromOtherThanTextProperty_ set, so the
        /// twin's callback does not treat the copy as a user edit. Equal values return early and
        /// leave the flag untouched.
        /// </summary>
        static void changeMonoXForTextWithoutNotify(CustomMonochromePanelUserControl target)
        {
            if (target.MonoXForTextBox == target.MonoX)
            {
                return;
            }

            target.updateFromOtherThanTextProperty_ = true;
            target.MonoXForTextBox = target.MonoX;
            target.updateFromOtherThanTextProperty_ = false;
        }

        public int MonoY
        {
            get { return (int)GetValue(MonoYProperty); }
            set { SetValue(MonoYProperty, value); }
        }

        /// <summary>
        /// Mirrors MonoXProperty for the Y axis, with the same flag checks and the same write-back
        /// to MonochromePoint.
        /// </summary>
        public static readonly DependencyProperty MonoYProperty =
          DependencyProperty.Register("MonoY", typeof(int), typeof(CustomMonochromePanelUserControl),
              new UIPropertyMetadata(0, (obj, args) =>
              {
                  var target = obj as CustomMonochromePanelUserControl;
                  if (target == null)
                  {
                      return;
                  }

                  changeMonoYForTextWithoutNotify(target);

                  if (target.UpdateFromARFlag)
                  {
                      return;
                  }

                  target.UpdateFromUIFlag = true;
                  target.MonochromePoint = new Point(target.MonoX, target.MonoY);
                  target.UpdateFromUIFlag = false;

                  target.UpdateMarkerPosition();
              }));

        public int MonoYForTextBox
        {
            get { return (int)GetValue(MonoYForTextBoxProperty); }
            set { SetValue(MonoYForTextBoxProperty, value); }
        }

        public static readonly DependencyProperty MonoYForTextBoxProperty =
           DependencyProperty.Register("MonoYForTextBox", typeof(int), typeof(CustomMonochromePanelUserControl),
               new UIPropertyMetadata(0, (obj, args) =>
               {
                   var target = obj as CustomMonochromePanelUserControl;
                   if (target == null)
                   {
                       return;
                   }

                   if (target.updateFromOtherThanTextProperty_)
                   {
                       target.MonoY = target.MonoYForTextBox;
                       return;
                   }

                   target.PreviewMonochromeSettingChangeCommnad?.Execute(null);
                   target.MonoY = target.MonoYForTextBox;
                   target.MonochromeSettingChangedCommnad?.Execute(null);
               }));

        static void changeMonoYForTextWithoutNotify(CustomMonochromePanelUserControl target)
        {
            if (target.MonoYForTextBox == target.MonoY)
            {
                return;
            }

            target.updateFromOtherThanTextProperty_ = true;
            target.MonoYForTextBox = target.MonoY;
            target.updateFromOtherThanTextProperty_ = false;
        }

        public ICommand PreviewMonochromeSettingChangeCommnad
        {
            get { return (ICommand)GetValue(PreviewMonochromeSettingChangeCommnadProperty); }
            set { SetValue(PreviewMonochromeSettingChangeCommnadProperty, value); }
        }

        public static readonly DependencyProperty PreviewMonochromeSettingChangeCommnadProperty =
            DependencyProperty.Register("PreviewMonochromeSettingChangeCommnad", typeof(ICommand), typeof(CustomMonochromePanelUserControl), new PropertyMetadata(null));

        public ICommand MonochromeSettingChangedCommnad
        {
            get { return (ICommand)GetValue(MonochromeSettingChangedCommnadProperty); }
            set { SetValue(MonochromeSettingChangedCommnadProperty, value); }
        }

        public static readonly DependencyProperty MonochromeSettingChangedCommnadProperty =
            DependencyProperty.Register("MonochromeSettingChangedCommnad", typeof(ICommand), typeof(CustomMonochromePanelUserControl), new PropertyMetadata(null));

        /// <summary>
        /// True only inside changeMonoXForTextWithoutNotify or changeMonoYForTextWithoutNotify,
        /// while a text-box twin is being written from MonoX or MonoY.
        /// </summary>
        bool updateFromOtherThanTextProperty_ = false;

        void OnSliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
        }

        /// <summary>
        /// Maps MonochromePoint (X from -100 to 100, Y from -50 to 50) to a pixel on the image and
        /// centres the marker there by subtracting half the marker's size. X=0 lands at half the
        /// width; Y=50 gives offset 0 (the top) and Y=-50 gives the full height (the bottom), so Y
        /// grows upward. It uses ActualWidth and ActualHeight, which are 0 before layout, so it
        /// runs again on Loaded and on SizeChanged.
        /// </summary>
        public void UpdateMarkerPosition()
        {
            Image marker = PositionMark;

            int markerOffsetX = (int)((((MonochromePoint.X / 100) + 1) / (double)2) * imageMonochrome.ActualWidth);
            int markerOffsetY = (int)((1 - (((MonochromePoint.Y / 50) + 1) / (double)2)) * imageMonochrome.ActualHeight);

            Thickness markerMargin = marker.Margin;
            // The image's own left and top margins are added so the offset is measured from the
            // image's edge.
            markerMargin.Left = imageMonochrome.Margin.Left + markerOffsetX - marker.ActualWidth / 2;
            markerMargin.Top = imageMonochrome.Margin.Top + markerOffsetY - marker.ActualHeight / 2;

            marker.Margin = markerMargin;
        }

        /// <summary>
        /// True between a left press on the image and its release; only while it is set does mouse
        /// movement change the point.
        /// </summary>
        bool _isLeftButtonDown = false;

        /// <summary>
        /// Handles both press and release. A left press starts a drag, sets the point at once and
        /// captures the mouse so that moves beyond the image still arrive. Any other button event
        /// ends the drag and releases capture.
        /// </summary>
        void OnImageMonochromeMouseEvent(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left && e.ButtonState == MouseButtonState.Pressed)
            {
                _isLeftButtonDown = true;
                MousePositionChanged(sender, e);
                (sender as FrameworkElement).CaptureMouse();
            }
            else
            {
                _isLeftButtonDown = false;
                (sender as FrameworkElement).ReleaseMouseCapture();
            }
        }

        void OnImageMonochromeMouseMove(object sender, MouseEventArgs e)
        {
            if (_isLeftButtonDown)
            {
                MousePositionChanged(sender, e);
            }
        }

        /// <summary>
        /// Turns the pointer position into a point, the inverse of UpdateMarkerPosition. Y is
        /// flipped so the bottom edge is 0, and the position is clamped to the image, which matters
        /// while the mouse is captured outside it. It is then scaled to -1..1 and on to the
        /// -100..100 and -50..50 ranges. For a 200x100 image with the pointer at (150, 25): posx
        /// 150 gives 0.5, so X=50; posy 100-25=75 gives 0.5, so Y=25.
        /// </summary>
        void MousePositionChanged(object sender, MouseEventArgs e)
        {
            double posx = e.GetPosition(imageMonochrome).X;
            double posy = (imageMonochrome.ActualHeight - e.GetPosition(imageMonochrome).Y);

            posx = Math.Min(Math.Max(0, posx), imageMonochrome.ActualWidth);
            posy = Math.Min(Math.Max(0, posy), imageMonochrome.ActualHeight);

            double monochromePointX = posx / imageMonochrome.ActualWidth * 2 - 1;
            double monochromePointY = posy / imageMonochrome.ActualHeight * 2 - 1;

            MonochromePointChange((int)(monochromePointX * 100), (int)(monochromePointY * 50));
        }

        /// <summary>
        /// A drag flag left set by a release this control did not see is cleared on re-entry, so
        /// hovering without the button down does not move the point.
        /// </summary>
        void OnImageMonochromeMouseEnter(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Released)
            {
                _isLeftButtonDown = false;
            }
        }

        void OnMyUserCustomMonochromePanelLoaded(object sender, RoutedEventArgs e)
        {
            UpdateMarkerPosition();
        }

        /// <summary>
        /// The marker is updated here as well, because setting a point equal to the current one
        /// raises no property callback.
        /// </summary>
        void MonochromePointChange(int posx, int posy)
        {
            Point point = new Point(posx, posy);
            UpdateFromUIFlag = true;
            MonochromePoint = point;

            UpdateMarkerPosition();
            UpdateFromUIFlag = false;
        }

        private void OnMyUserCustomMonochromePanelSizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateMarkerPosition();
        }

        /// <summary>
        /// Runs the preview command before a slider drag. If that axis's text box has focus, its
        /// text is reloaded from its binding source, which replaces any typed text not yet written
        /// back.
        /// </summary>
        void OnSliderPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            PreviewMonochromeSettingChangeCommnad?.Execute(null);

            if (sender == sliderHorizontal && NumberTextBoxMonochroX.IsFocused)
            {
                NumberTextBoxMonochroX.GetBindingExpression(TextBox.TextProperty).
                    UpdateTarget();
            }

            if (sender == sliderVertical && NumberTextBoxMonochroY.IsFocused)
            {
                NumberTextBoxMonochroY.GetBindingExpression(TextBox.TextProperty).
                    UpdateTarget();
            }
        }

        /// <summary>
        /// Image and slider presses run the preview command and their releases run the changed
        /// command, so each pair brackets a whole drag.
        /// </summary>
        void OnImagePreviewMouseButtonDown(object sender, MouseButtonEventArgs e)
        {
            PreviewMonochromeSettingChangeCommnad?.Execute(null);
        }

        void OnImagePreviewMouseButtonUp(object sender, MouseButtonEventArgs e)
        {
            MonochromeSettingChangedCommnad?.Execute(null);
        }

        void OnSliderPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            MonochromeSettingChangedCommnad?.Execute(null);
        }
    }
}
