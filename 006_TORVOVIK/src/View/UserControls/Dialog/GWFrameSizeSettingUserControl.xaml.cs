/*
 * Lets the user reorder FrameSizeList entries by drag and drop. A left-button mouse move over an
 * item starts a Move drag and records that item's view model in draggingFrameSizeInfo, which is
 * the state shared with the drop handler. During the drag, the list scrolls one unit when the
 * pointer nears its top or bottom edge. Dropping on another item works out an insertion index from
 * the two positions and the pointer height, then moves the entry within the window view model's
 * FrameSizes, marks it edited and calls FrameSizesSorted.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Media;
using TORVOVIK.ViewModel;
using TORVOVIK.ViewModel.Windows;

namespace TORVOVIK.View.UserControls.Dialog
{
    /// <summary>
    /// GWFrameSizeSettingUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class GWFrameSizeSettingUserControl : UserControl
    {
        /// <summary>
        /// Height of the edge band, in device-independent pixels, that triggers scrolling during a
        /// drag.
        /// </summary>
        readonly double doScrollWidth = 10;
        /// <summary>
        /// Added at the top so the scroll band begins below the list header: a pointer Y under 34
        /// scrolls up.
        /// </summary>
        readonly double listHeaderWidth = 24;
        GWFrameSizeInfoViewModel draggingFrameSizeInfo = null;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public GWFrameSizeSettingUserControl()
        {
            InitializeComponent();
        }


        private void ListBoxItemPreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
                return;

            ListBoxItem senderView = sender as ListBoxItem;
            if (senderView == null) return;

            draggingFrameSizeInfo = senderView.DataContext as GWFrameSizeInfoViewModel;
            if (draggingFrameSizeInfo == null) return;

            // ドラッグイベント スタート
            var dragData = new DataObject();
            dragData.SetData(senderView);
            // DoDragDrop runs the drag loop until the drop ends, so ListBoxItemDrop runs while
            // this call is still active.
            var effects = DragDrop.DoDragDrop(senderView, dragData, DragDropEffects.Move);
        }

        private void ListBoxScrollByDragging(object sender, DragEventArgs e)
        {
            var senderView = sender as ListBox;
            var mainScrollViewer = FindVisualChild<ScrollViewer>(FrameSizeList);
            var height = e.GetPosition(senderView).Y;
            var scrollValue = 1;
            if (height < doScrollWidth + listHeaderWidth)
            {
                mainScrollViewer.ScrollToVerticalOffset(mainScrollViewer.VerticalOffset - scrollValue);
            }
            else if (height > senderView.ActualHeight - doScrollWidth)
            {
                mainScrollViewer.ScrollToVerticalOffset(mainScrollViewer.VerticalOffset + scrollValue);
            }
        }


        /// <summary>
        /// Follows only the first visual child at each level, returning the first element of the
        /// requested type along that chain.
        /// </summary>
        static childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            var child = VisualTreeHelper.GetChild(obj, 0);
            if (child is childItem)
                return (childItem)child;
            else
                return FindVisualChild<childItem>(child);
        }

        private void ListBoxItemDrop(object sender, DragEventArgs e)
        {
            var senderView = sender as ListBoxItem;
            if (senderView == null) return;
            var targetMEPSectionInfo = senderView.DataContext as GWFrameSizeInfoViewModel;

            // ドロップ対象が見つからない
            if (targetMEPSectionInfo == null) return;

            //ドロップ対象のデータ数を取得
            int targetIndex = FrameSizeList.Items.IndexOf(targetMEPSectionInfo);
            //ドラッグされたデータのデータ数を取得
            int sourceIndex = FrameSizeList.Items.IndexOf(draggingFrameSizeInfo);

            // ドラッグされたデータのデータ数が取得できない
            if (sourceIndex <= -1 || sourceIndex == targetIndex)
                return;


            // Adjacent items swap. For source 2 and target 3, the target becomes 4: inserting at 4
            // and then removing at 2 leaves the item at 3. For source 3 and target 2, the item is
            // removed at 3 and inserted at 2.
            if (Math.Abs(sourceIndex - targetIndex) == 1)
            {
                if (sourceIndex + 1 == targetIndex)
                {
                    targetIndex += 1;
                }
            }
            else
            {
                // For longer moves, the pointer's Y within the target item decides whether to
                // insert before or after it. Moving down, any Y of 7 or more inserts after the
                // target. Moving up, for an item 30 high, only a Y of 23 or more inserts after it.
                int lag = 7;
                double posZero = lag;
                if (targetIndex < sourceIndex)
                {
                    posZero = senderView.ActualHeight - lag;
                }
                //ドロップ対象の中心値を取得
                double e_gety = e.GetPosition(senderView).Y;
                if (e_gety >= posZero)
                {
                    targetIndex += 1;
                }
            }

            var vm = FrameSizeList.DataContext as TORVOVIK.ViewModel.Windows.GWFrameSizeSettingWindowViewModel;
            vm.HasEdited = true;

            // 上から下に移動した場合のみ先に削除しておく
            if (sourceIndex > targetIndex)
            {
                // The removed entry lies after the insertion point, so targetIndex stays valid.
                vm.FrameSizes.RemoveAt(sourceIndex);
            }
            vm.FrameSizes.Insert(targetIndex, draggingFrameSizeInfo);
            // 下から上に移動した場合のみここで削除する
            if (targetIndex > sourceIndex)
            {
                // The insertion came after sourceIndex, so removing at sourceIndex still hits the
                // original entry.
                vm.FrameSizes.RemoveAt(sourceIndex);
            }

            var dc = GWFrameSizeSetting.DataContext as GWFrameSizeSettingWindowViewModel;
            dc.FrameSizesSorted(dc.FrameSizes);
            // Marks the routed drop event as handled so ancestor elements do not process it again.
            e.Handled = true;
        }
    }
}
