/*
 * Drives drag and drop for a ThumbnailListBox. A PreviewMouseMove setter added to the item
 * container style starts a drag from an item once the list box allows it. While the drag runs, the
 * list box shows a drag ghost and a line adorner, and DragOver moves the ghost and stores the drop
 * index in the drag data before the base behavior handles it. Leaving or dropping hides the
 * adorner again.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using TORVOVIK.ViewModel;
using TORVOVIK.View.CustomControls;

namespace TORVOVIK.View.Interactions.Behaviors
{
  /// <summary>
  /// <para>ThumbnailListBoxDragDropBehavior</para>
  /// </summary>
  public class ThumbnailListBoxDragDropBehavior : DragDropBehavior
  {
    /// <summary>アタッチされた ListBox</summary>
    private ThumbnailListBox listBox_;
    /// <summary>プロパティが適用された直後に呼び出されます</summary>
    protected override void OnAttached()
    {
      base.OnAttached();
      // The setter is added before listBox_ is assigned, which is harmless because the handler
      // runs only on later mouse moves.
      EventSetterForListBoxItem();
      listBox_ = AssociatedObject as ThumbnailListBox;
    }
    /// <summary>リストアイテムにイベントを追加し実行メソッドを設定する</summary>
    public void EventSetterForListBoxItem()
    {
      var base_obj = AssociatedObject as ThumbnailListBox;
      base_obj.ItemContainerStyle.Setters.Add(new EventSetter
      {
        Event   = UIElement.PreviewMouseMoveEvent,
        Handler = new MouseEventHandler(OnListBoxItemMouseMove)
      });
    }
    /// <summary>ListBox.ItemContainerStyle.Seters に追加したマウス操作を実行先</summary>
    /// <param name="sender">送信先オブジェクト</param>
    /// <param name="e">イベント情報</param>
    private void OnListBoxItemMouseMove(object sender, MouseEventArgs e)
    {
      var item = sender as ListBoxItem;

      // Validation
      if (e.LeftButton != MouseButtonState.Pressed) return;
      // A drag starts only with the left button held, with no ghost already showing (so moves
      // during a running drag start nothing), with the item equal to the list box's DragItem, and
      // with the pointer over the list box.
      if (listBox_.ImageGhost != null || listBox_.DragItem != item || listBox_.IsMouseOver == false) return;
      if (listBox_.IsCanDrag(item, e) == false) return;

      // Create Drag Data and check Drag enabled.
      DragEventDataViewModel data = MakeDragData();
      // A drag whose allowed effects are None is not started.
      DragDropEffects effect = (DragDropEffects)data.AllowedEffects;
      if (effect == DragDropEffects.None)
      {
        return;
      }

      // Update Visuals
      listBox_.CreateImageGhost(item);
      listBox_.UpdateLineAdorner(listBox_.ActualWidth, listBox_.ActualHeight, 1.0d);
      listBox_.ShowDragGhost();

      // Do Drag
      DragDrop.DoDragDrop(listBox_, data, effect);

      // Restore Visuals
      listBox_.SetLineAdornerOpacity(0.0d);
      listBox_.RemoveDragGhost();
    }

    /// <summary>ドラッグ操作が UIElement から離れたときに発生させます</summary>
    /// <param name="sender">送信先オブジェクト</param>
    /// <param name="e">イベント情報</param>
    protected override void OnDragLeave(object sender, DragEventArgs e)
    {
      base.OnDragLeave(sender, e);
      listBox_.SetLineAdornerOpacity(0.0d);
    }
    /// <summary>ドラッグ操作が UIElement 上で発生します。ドラッグ中のオブジェクトがドロップされた場合は、そのオブジェクトに関連付けられているすべての操作がドラッグ元のオブジェクトで実行されます。</summary>
    /// <param name="sender">送信先オブジェクト</param>
    /// <param name="e">イベント情報</param>
    protected override void OnDragOver(object sender, DragEventArgs e, DragEventDataViewModel dragData)
    {
      var point = e.GetPosition(listBox_);
      listBox_.UpdateGhost( point);
      var dropIndex       = listBox_.FindDropIndex( point);
      // The drop index is set before the base call so that the base handling sees it.
      dragData.DropIndex = dropIndex;
      base.OnDragOver(sender, e, dragData);
    }
    /// <summary>ドラッグアンドドロップ操作が UIElement 上で完了したときに発生させます。</summary>
    /// <param name="sender">送信先オブジェクト</param>
    /// <param name="e">イベント情報</param>
    protected override void OnDrop(object sender, DragEventArgs e, DragEventDataViewModel dragData)
    {
      base.OnDrop(sender, e, dragData);
      listBox_.SetLineAdornerOpacity(0.0d);
    }
  }
}
