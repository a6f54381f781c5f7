/*
 * A context menu whose open state is driven by IsShow, a property that binds two-way by default.
 * Setting IsShow opens or closes the menu. When the menu opens any other way, IsOpen is reset to
 * IsShow, so it stays shut unless IsShow is true. When the menu closes, IsShow is set to false so
 * the bound source learns of it. The first Placement value seen is remembered and restored on each
 * open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace TORVOVIK.View.CustomControls
{
  /// <summary>IsOpen プロパティより Open 状態が操作可能なコンテキストメニュー</summary>
  public class ControlableOpenContextMenu : ContextMenu
  {
    /// <summary>IsOpen プロパティを隠蔽する</summary>
    private new bool IsOpen
    {
      get { return (bool)GetValue(IsOpenProperty); }
      set { SetValue(IsOpenProperty, value); }
    }
    /// <summary>IsOpenを制御するプロパティ、これでコンテキストメニューの状態を操作します。</summary>
    public bool IsShow
    {
      get { return (bool)GetValue(IsShowProperty); }
      set { SetValue(IsShowProperty, value); }
    }

    /// <summary>Property 変更ハンドラー</summary>
    /// <param name="e">イベント情報</param>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
      if(e.Property.Equals(PlacementProperty))
      {
        // Only the first Placement seen is kept; later changes leave the saved value alone.
        savedPacementMode = savedPacementMode ?? Placement;
      }
      else if(e.Property.Equals(IsOpenProperty))
      {
        if(((e.NewValue as bool?) ?? false) == true)
        {
          // For example, a right-click while IsShow is false sets IsOpen straight back to false.
          IsOpen = IsShow;
          if(savedPacementMode != null && Placement != savedPacementMode)
          {
            Placement = (PlacementMode)savedPacementMode;
          }
        }
        else
        {
          // Closing the menu by clicking elsewhere writes false back through the IsShow binding.
          IsShow = false;
        }
      }
      else if (e.Property.Equals(IsShowProperty))
      {
        IsOpen = ((e.NewValue as bool?) ?? false) == true;
      }
      base.OnPropertyChanged(e);
    }

    /// <summary>表示/非表示制御の依存プロパティ</summary>
    public static readonly DependencyProperty IsShowProperty =
        DependencyProperty.Register("IsShow",
                                    typeof(bool),
                                    typeof(ControlableOpenContextMenu),
                                    new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
    /// <summary>隠蔽したIsOpen プロパティの保持</summary>
    private static readonly new DependencyProperty IsOpenProperty = ContextMenu.IsOpenProperty;
    /// <summary>正しく IsOpen から復帰するための保持</summary>
    private PlacementMode?  savedPacementMode = null;
  }
}
