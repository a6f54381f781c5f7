/*
 * Hosts the preview area: it reports its own size to the PreviewAreaViewModel in its DataContext,
 * passes mouse events on the draw contents to that model, runs right-click menu choices, tells the
 * floating menu its measured size, and keeps the left menu and the model informed of scrolling.
 * The ViewModel property reads DataContext on every call, so a DataContext change takes effect at
 * once. The size report and each mouse forward are skipped while the DataContext is not a
 * PreviewAreaViewModel.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TORVOVIK.ViewModel;
using TORVOVIK.ViewModel.Areas;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// PreviewAreaUserControl.xaml の相互作用ロジック: the draw contents are bound in the XAML to the
    /// PreviewAreaViewModel; the control's size goes to its DisplayArea_gunit, the mouse on the draw
    /// contents to its handlers (in the draw area's units), a right-click menu item to its command.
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
        /// Unsubscribing a new delegate for the same method removes the handler added in the
        /// constructor, because delegates to the same instance method compare equal.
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
            // Both properties are set from the already-updated actual size before the model
            // receives them.
            DisplayAreaHeight = ActualHeight;
            DisplayAreaWidth = ActualWidth;

            // The model fits the preview to this size.
            if (ViewModel != null)
            {
                // Nothing is sent while the DataContext is not a PreviewAreaViewModel, so the
                // model gets a size only at the next size change after one is set.
                ViewModel.DisplayArea_gunit = new RectDoubleViewModel { Width = DisplayAreaWidth, Height = DisplayAreaHeight };
            }
        }

        /// <summary>
        /// Yields null when DataContext is not a PreviewAreaViewModel, which each mouse handler
        /// below checks with the null-conditional call.
        /// </summary>
        private PreviewAreaViewModel ViewModel
        {
            get { return DataContext as PreviewAreaViewModel; }
        }

        /// <summary>
        /// Each mouse handler forwards the sender and the event arguments unchanged, and does
        /// nothing without a model.
        /// </summary>
        private void DrawItems_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel?.MouseLeftButtonDown(sender, e);
        }

        private void DrawItems_MouseMove(object sender, MouseEventArgs e)
        {
            ViewModel?.MouseMove(sender, e);
        }

        private void DrawItems_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel?.MouseLeftButtonUp(sender, e);
        }

        private void DrawItems_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel?.MouseRightButtonDown(sender, e);
        }

        private void DrawItems_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel?.MouseRightButtonUp(sender, e);
        }

        private void DrawItems_LostMouseCapture(object sender, MouseEventArgs e)
        {
            ViewModel?.LostMouseCapture(sender, e);
        }

        private void DrawItems_MouseLeave(object sender, MouseEventArgs e)
        {
            ViewModel?.MouseLeave(sender, e);
        }

        private void DrawItems_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel?.MouseEnter(sender, e);
        }

        /// <summary>
        /// The right-click menu runs the item chosen (an item with sub-items runs none); the menu
        /// then closes, which its IsShow binding hands back.
        /// </summary>
        private void RightClickMenu_Click(object sender, RoutedEventArgs e)
        {
            // The menu comes from the DataContext of the element the handler is attached to, and
            // the item from the DataContext of the element actually clicked (e.OriginalSource). A
            // click whose source does not carry a MenuItemViewModel runs nothing.
            var rightClickMenu = ((FrameworkElement)sender).DataContext as RightClickMenuViewModel;
            var menuItem = ((FrameworkElement)e.OriginalSource).DataContext as MenuItemViewModel;
            if (rightClickMenu != null && menuItem != null)
            {
                rightClickMenu.SelectMenuCommand.Execute(menuItem.Type);
            }
        }

        /// <summary>
        /// The floating menu is placed under its slot and kept inside the view by its size.
        /// </summary>
        private void FloatingMenu_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The new size is stored only when the sender's DataContext is a
            // PreviewFloatingMenuViewModel; e.NewSize is the size just measured.
            var floatingMenu = ((FrameworkElement)sender).DataContext as PreviewFloatingMenuViewModel;
            if (floatingMenu != null)
            {
                floatingMenu.ControlActualWidth = e.NewSize.Width;
                floatingMenu.ControlActualHeight = e.NewSize.Height;
            }
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer == null)
            {
                return;
            }

            // The model here comes from the ScrollViewer's DataContext, not from the control's
            // ViewModel property, and a missing one skips both updates below.
            ViewModel.Areas.PreviewAreaViewModel previewPanel = scrollViewer.DataContext as ViewModel.Areas.PreviewAreaViewModel;

            if (previewPanel != null)
            {
                ViewModel.DrawViewModelCollection drawContens = previewPanel.DrawContens;

                if (drawContens != null)
                {
                    var leftMenu = drawContens.GetLeftMenu();
                    if (leftMenu != null)
                    {
                        // On every scroll or resize of the viewer, the left menu receives the
                        // scroll offsets and the visible viewport size.
                        leftMenu.HorizontalOffset = scrollViewer.HorizontalOffset;
                        leftMenu.VerticalOffset = scrollViewer.VerticalOffset;
                        leftMenu.OwnerDisplayContentWidth = scrollViewer.ViewportWidth;
                        leftMenu.OwnerDisplayContentHeight = scrollViewer.ViewportHeight;
                    }
                }

                // A change of the view's or the contents' size places the floating menu again.
                previewPanel.ScrollChanged(sender, e);
            }

            // スクロールバー位置を更新する。
            scrollViewer.ScrollToHorizontalOffset(scrollViewer.HorizontalOffset);
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset);
        }
    }
}
