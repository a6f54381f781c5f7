using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// PreviewAreaUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PreviewAreaUserControl : UserControl
    {
        public PreviewAreaUserControl()
        {
            InitializeComponent();

            // ウィンドウサイズの調整
            this.SizeChanged += new SizeChangedEventHandler(PreviewAreaUserControl_SizeChanged);
        }

        /// <summary>
        /// The finalizer only runs once the control is unreachable, so the handler removal does not
        /// decide its lifetime.
        /// </summary>
        ~PreviewAreaUserControl()
        {
            this.SizeChanged -= new SizeChangedEventHandler(PreviewAreaUserControl_SizeChanged);
        }

        protected override void OnInitialized(System.EventArgs e)
        {
            base.OnInitialized(e);
        }

        /// <summary>
        /// プレビューエリア横幅設定
        /// </summary>
        public double DisplayAreaWidth
        {
            get { return (double)GetValue(DisplayAreaWidthProperty); }
            set { SetValue(DisplayAreaWidthProperty, value); }
        }
        public static readonly DependencyProperty DisplayAreaWidthProperty =
            DependencyProperty.Register("DisplayAreaWidth", typeof(double),
                typeof(PreviewAreaUserControl),
                new PropertyMetadata(0d));

        /// <summary>
        /// プレビューエリア高さ設定
        /// </summary>
        public double DisplayAreaHeight
        {
            get { return (double)GetValue(DisplayAreaHeightProperty); }
            set { SetValue(DisplayAreaHeightProperty, value); }
        }
        public static readonly DependencyProperty DisplayAreaHeightProperty =
            DependencyProperty.RegisterAttached("DisplayAreaHeight", typeof(double),
                typeof(PreviewAreaUserControl),
                new PropertyMetadata(0d));


        /// <summary>
        /// ユーザーコントロールサイズが変更された時に呼ばれるメソッド
        /// </summary>
        private void PreviewAreaUserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Reports the control's current size through these properties so bindings can size the
            // preview content.
            DisplayAreaHeight = ActualHeight;
            DisplayAreaWidth = ActualWidth;
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer == null)
            {
                return;
            }

            // The left menu follows the scroll offsets only when the DataContext is a
            // PreviewAreaViewModel with draw contents and a left menu. Otherwise only the scroll
            // calls below run.
            ViewModel.Areas.PreviewAreaViewModel previewPanel = scrollViewer.DataContext as ViewModel.Areas.PreviewAreaViewModel;

            if (previewPanel != null)
            {
                ViewModel.DrawViewModelCollection drawContens = previewPanel.DrawContens;

                if (drawContens != null)
                {
                    var leftMenu = drawContens.GetLeftMenu();
                    if (leftMenu != null)
                    {
                        leftMenu.HorizontalOffset = scrollViewer.HorizontalOffset;
                        leftMenu.VerticalOffset = scrollViewer.VerticalOffset;
                    }
                }
            }

            // スクロールバー位置を更新する。
            scrollViewer.ScrollToHorizontalOffset(scrollViewer.HorizontalOffset);
            // Scrolls to the offsets the viewer already reports, so the bar positions are set
            // again to match.
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset);
        }
    }
}
