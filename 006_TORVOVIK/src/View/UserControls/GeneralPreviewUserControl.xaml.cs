/*
 * Publishes the control's rendered size as two dependency properties that other elements can bind
 * to. Each SizeChanged event copies ActualWidth and ActualHeight into DisplayAreaWidth and
 * DisplayAreaHeight. Both values stay at their 0.0 default until the first layout pass raises that
 * event.
 */
using System.Windows;
using System.Windows.Controls;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// GeneralPreviewUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class GeneralPreviewUserControl : UserControl
    {
        public static readonly DependencyProperty DisplayAreaWidthProperty =
            DependencyProperty.Register("DisplayAreaWidth", typeof(double), typeof(GeneralPreviewUserControl), new PropertyMetadata(0.0));

        /// <summary>
        /// Registered with RegisterAttached, unlike the width property, but the wrapper below still
        /// reads and writes it on this instance through GetValue and SetValue.
        /// </summary>
        public static readonly DependencyProperty DisplayAreaHeightProperty =
            DependencyProperty.RegisterAttached("DisplayAreaHeight", typeof(double), typeof(GeneralPreviewUserControl), new PropertyMetadata(0.0));

        /// <summary>
        /// 表示の大きさ
        /// </summary>
        public double DisplayAreaWidth
        {
            get { return (double)GetValue(DisplayAreaWidthProperty); }
            set { SetValue(DisplayAreaWidthProperty, value); }
        }

        public double DisplayAreaHeight
        {
            get { return (double)GetValue(DisplayAreaHeightProperty); }
            set { SetValue(DisplayAreaHeightProperty, value); }
        }

        #region constructor

        public GeneralPreviewUserControl()
        {
            InitializeComponent();
            this.SizeChanged += PreviewAreaUserControl_SizeChanged;
        }

        /// <summary>
        /// The finalizer detaches the size handler, and it runs only once the garbage collector
        /// reclaims the control.
        /// </summary>
        ~GeneralPreviewUserControl()
        {
            this.SizeChanged -= PreviewAreaUserControl_SizeChanged;
        }

        #endregion

        #region EventHandleMethod

        private void PreviewAreaUserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The actual sizes come from layout, so these values are real numbers even when Width
            // and Height are left unset as NaN.
            this.DisplayAreaWidth = this.ActualWidth;
            this.DisplayAreaHeight = this.ActualHeight;
        }

        #endregion EventHandleMethod
    }
}
