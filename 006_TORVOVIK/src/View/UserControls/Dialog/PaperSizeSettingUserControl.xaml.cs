/*
 * Lets the user reorder the paper size entries in a list by dragging them. Moving the mouse with
 * the left button held over an item records that item's view model in a field and starts a move
 * drag. While the drag is in progress, a handler scrolls the list when the pointer nears its top
 * or bottom edge. The drop handler reads the recorded entry, works out an insertion index from the
 * target item and the pointer position, and moves the entry within the window view model's
 * PaperSizes collection.
 */
namespace TORVOVIK.View.UserControls.Dialog
{
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;
  using System.Windows.Media;

  using TORVOVIK.ViewModel;
  using TORVOVIK.ViewModel.Windows;

  /// <summary>
  ///   帳票サイズ設定ユーザコントロールのコードビハインドモジュールです。
  /// </summary>
  public partial class PaperSizeSettingUserControl : UserControl
  {
    /// <summary>
    ///   ドラッグ操作の起点となる項目
    /// </summary>
    private PaperSizeDataViewModel draggingPaperSizeData = null;

    /// <summary>
    ///   リストのスクロールバーの幅
    /// </summary>
    private readonly double doScrollWidth = 10.0;

    /// <summary>
    ///   リストビューヘッダーの高さ
    /// </summary>
    private readonly double listHeaderWidth = 24.0;

    /// <summary>
    /// 帳票サイズ設定ユーザコントローラーのインスタンスを初期化します。
    /// </summary>
    public PaperSizeSettingUserControl()
    {
      this.InitializeComponent();
    }

    #region 操作に対するイベントハンドラです。

    /// <summary>
    /// 項目のドラッグ操作による項目入れ替えのイベントハンドラです。
    /// </summary>
    /// <param name="sender">対象項目</param>
    /// <param name="e">マウス操作情報</param>
    private void ListBoxItemPreviewMouseMove(object sender, MouseEventArgs e)
    {
      if (e.LeftButton != MouseButtonState.Pressed)
      {
        return;
      }

      ListBoxItem draggedItem = sender as ListBoxItem;
      if (draggedItem == null)
      {
        return;
      }

      // The drop handler reads this field to find the entry being moved. It is not cleared after
      // the drop.
      this.draggingPaperSizeData = draggedItem.DataContext as PaperSizeDataViewModel;
      if (this.draggingPaperSizeData == null)
      {
        return;
      }

      DataObject dragData = new DataObject();
      dragData.SetData(draggedItem);

      // In WPF this call blocks until the drop completes or the drag is cancelled.
      DragDrop.DoDragDrop(draggedItem, dragData, DragDropEffects.Move);
    }

    /// <summary>
    /// ドラッグ操作中にリストをスクロールするイベントハンドラです。
    /// </summary>
    /// <param name="sender">対象項目</param>
    /// <param name="e">ドラッグ操作情報</param>
    private void ListBoxScrollByDragging(object sender, DragEventArgs e)
    {
      ListBox listBox = sender as ListBox;
      // The scroll viewer is found under PaperSizeList, not under sender, by following the first
      // visual child at each level.
      ScrollViewer scrollViewer = FindVisualChild<ScrollViewer>(this.PaperSizeList);
      double pointerY = e.GetPosition(listBox).Y;
      double delta = 1;
      // The top zone includes the header height: within 10 + 24 = 34 px of the top the list
      // scrolls up, and within 10 px of the bottom it scrolls down. Each event moves the offset by
      // one unit.
      if (pointerY < (this.doScrollWidth + this.listHeaderWidth))
      {
        scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - delta);
      }
      else if (pointerY > (listBox.ActualHeight - this.doScrollWidth))
      {
        scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + delta);
      }
    }

    /// <summary>
    /// 項目のドラッグ操作時のドロップイベントハンドラです。
    /// </summary>
    /// <param name="sender">対象項目</param>
    /// <param name="e">ドラッグ操作でのドロップ情報</param>
    private void ListBoxItemDrop(object sender, DragEventArgs e)
    {
      ListBoxItem targetItem = sender as ListBoxItem;
      if (targetItem == null)
      {
        return;
      }

      PaperSizeDataViewModel targetData = targetItem.DataContext as PaperSizeDataViewModel;
      if (targetData == null)
      {
        return;
      }

      int targetIndex = this.PaperSizeList.Items.IndexOf(targetData);
      int sourceIndex = this.PaperSizeList.Items.IndexOf(this.draggingPaperSizeData);

      // The source index is -1 when no entry was recorded or it is no longer in the list.
      if (sourceIndex <= -1 ||
          sourceIndex == targetIndex)
      {
        return;
      }

      // For a neighbour one step down, the index is incremented so the entry lands after the
      // target. For a neighbour one step up, it lands before the target.
      if (Math.Abs(sourceIndex - targetIndex) == 1)
      {
        if (sourceIndex + 1 == targetIndex)
        {
          targetIndex++;
        }
      }
      else
      {
        // For non-adjacent items the pointer's Y position inside the target decides. When moving
        // down, Y >= 7 inserts after the target. When moving up, the threshold is height - 7; for
        // example, with a height of 30 a drop at Y = 25 (>= 23) inserts after the target.
        const int sensitivity = 7;
        double sensitivityHeight = sensitivity;
        if (targetIndex < sourceIndex)
        {
          sensitivityHeight = (targetItem.ActualHeight - sensitivity);
        }

        double turnPoint = e.GetPosition(targetItem).Y;
        if (turnPoint >= sensitivityHeight)
        {
          targetIndex++;
        }
      }

      var parentViewModel = this.PaperSizeList.DataContext as PaperSizeSettingWindowViewModel;

      parentViewModel.HasEdited = true;

      // Moving up removes the source first, which leaves the lower target index valid. Moving down
      // inserts first, so the source index is still correct when it is removed. For example,
      // source 1 and target 5 gives insert at 5, remove at 1, and the entry ends at index 4.
      if (sourceIndex > targetIndex)
      {
        parentViewModel.PaperSizes.RemoveAt(sourceIndex);
      }

      parentViewModel.PaperSizes.Insert(targetIndex, this.draggingPaperSizeData);

      if (targetIndex > sourceIndex)
      {
        parentViewModel.PaperSizes.RemoveAt(sourceIndex);
      }

      PaperSizeSettingWindowViewModel owner = this.PaperSizeSetting.DataContext as PaperSizeSettingWindowViewModel;
      owner.PaperSizesSorted(owner.PaperSizes);

      // Marking the event handled stops the drop from routing further.
      e.Handled = true;
    }
    #endregion

    #region 操作情報を取得する内部関数です。

    /// <summary>
    /// ビジュアルツリーから指定型の子オブジェクトを取得します。
    /// </summary>
    /// <typeparam name="childItem">子要素</typeparam>
    /// <param name="obj">親要素</param>
    /// <returns>取得した子要素のインスタンス</returns>
    private static childItem FindVisualChild<childItem>(DependencyObject obj)
                             where childItem :DependencyObject
    {
      // Only child 0 is checked at each level, so the search follows a single chain of first
      // children.
      DependencyObject child = VisualTreeHelper.GetChild(obj, 0);

      childItem parentItem = child as childItem;
      if (parentItem != null)
      {
        return parentItem;
      }
      else
      {
        return FindVisualChild<childItem>(child);  // Recursive call.
      }
    }
    #endregion
  }
}
