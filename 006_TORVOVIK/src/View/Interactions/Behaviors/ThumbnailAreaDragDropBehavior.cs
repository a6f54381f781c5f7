using TORVOVIK.ViewModel;
using System.Windows;

namespace TORVOVIK.View.Interactions.Behaviors
{
  /// <summary>
  /// <para>ThumbnailAreaDragDropBehavior</para>
  /// </summary>
  public class ThumbnailAreaDragDropBehavior : DragDropBehavior
  {
    /// <summary>プロパティが適用された直後に呼び出されます</summary>
    protected override void OnAttached()
    {
      // The overrides only forward to DragDropBehavior and add no behavior of their own.
      base.OnAttached();
    }
    /// <summary>ドラッグ操作が UIElement から離れたときに発生させます</summary>
    /// <param name="sender">送信先オブジェクト</param>
    /// <param name="e">イベント情報</param>
    protected override void OnDragLeave(object sender, DragEventArgs e)
    {
      // Kept as extension points for area-specific drag feedback.
      base.OnDragLeave(sender, e);
    }
    /// <summary>ドラッグ操作が UIElement 上で発生します。ドラッグ中のオブジェクトがドロップされた場合は、そのオブジェクトに関連付けられているすべての操作がドラッグ元のオブジェクトで実行されます。</summary>
    /// <param name="sender">送信先オブジェクト</param>
    /// <param name="e">イベント情報</param>
    protected override void OnDragOver(object sender, DragEventArgs e, DragEventDataViewModel dragData)
    {
      base.OnDragOver(sender, e, dragData);
    }
    /// <summary>ドラッグアンドドロップ操作が UIElement 上で完了したときに発生させます。</summary>
    /// <param name="sender">送信先オブジェクト</param>
    /// <param name="e">イベント情報</param>
    protected override void OnDrop(object sender, DragEventArgs e, DragEventDataViewModel dragData)
    {
      base.OnDrop(sender, e, dragData);
    }
  }
}
