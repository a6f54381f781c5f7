/*
 * Plays an animated GIF in a WPF Image. The frames come from a System.Drawing Bitmap fetched by
 * ResourceKey and stepped by ImageAnimator, and each new frame is converted into a BitmapSource
 * for Source. Loading the control, or changing ResourceKey or IsPlay, stops the animation, swaps
 * the bitmap if needed and restarts it according to IsPlay. ChangeAnimateState collapses the
 * control, and only a frame callback while IsPlay is true makes it visible again, so a stopped
 * animation is hidden. One bitmap is held at a time, and replacing it disposes the previous one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Drawing;
using System.Windows.Interop;

namespace TORVOVIK.View.CustomControls
{
  /// <summary>GIF Animation Image.</summary>
  public class AnimationGifImage : System.Windows.Controls.Image
  {
    public AnimationGifImage()
    {
      Unloaded += OnUnloaded;
      Loaded += OnLoaded;
    }
    ~AnimationGifImage()
    {
      // Assigning null through the property disposes the bitmap that is still held.
      GifImage = null;
    }

    /// <summary>
    /// Image の表示内容を示すプロパティ
    /// </summary>
    private ImageSource Source
    {
      // Reads and writes the base Image.SourceProperty, so the frames set here are what the Image
      // draws.
      get { return GetValue(System.Windows.Controls.Image.SourceProperty) as ImageSource; }
      set { SetValue(System.Windows.Controls.Image.SourceProperty, value); }
    }

    /// <summary>
    /// 表示/非表示を示すプロパティの隠蔽
    /// </summary>
    private Visibility Visibility
    {
      get { return (Visibility)GetValue(UIElement.VisibilityProperty); }
      set { SetValue(UIElement.VisibilityProperty, value); }
    }

    /// <summary>
    /// <para>ResourceKey</para>
    /// </summary>
    public string ResourceKey
    {
      get { return GetValue(ResourceKeyProperty) as string; }
      set { SetValue(ResourceKeyProperty, value); }
    }

    /// <summary>
    /// <para>アニメーションフラグ</para>
    /// </summary>
    public bool IsPlay
    {
      get { return (bool)GetValue(IsPlayProperty); }
      set { SetValue(IsPlayProperty, value); }
    }

    /// <summary>
    /// <para>Gif 画像</para>
    /// <para>Image を置き換えたのでDispose する。</para>
    /// </summary>
    private Bitmap GifImage
    {
      get { return gifImage_; }
      set
      {
        // The previous bitmap is disposed on every replacement, so no other code may keep using
        // it.
        gifImage_?.Dispose();
        gifImage_ = value;
      }
    }

    /// <summary>Unloaded ハンドラー</summary>
    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
      // Stops frame callbacks and hides the control at once.
      ChangeAnimateState(GifImage, false);

      // 画面描画後にUnloadするため、Gif をDispose しないといけない
      Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => {
        // Runs later through the Dispatcher; if the control has been loaded again by then, the
        // bitmap is kept for OnLoaded to reuse.
        if (!IsLoaded)
        {
          GifImage = null;
        }
      }));
    }

    /// <summary>Loaded ハンドラー</summary>
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
      // Stops first so a reload begins from a stopped state. A bitmap kept from before is reused;
      // otherwise one is fetched by ResourceKey.
      ChangeAnimateState(GifImage, false);
      if (GifImage == null)
      {
        GifImage = Utility.ResourceUtiity.GetResource<Bitmap>(ResourceKey);
      }
      ChangeAnimateState(GifImage, IsPlay);
    }

    /// <summary>
    /// アニメーションの開始/停止
    /// </summary>
    private void ChangeAnimateState(Bitmap image, bool isPlay)
    {
      Visibility = Visibility.Collapsed;
      if (image == null)
      {
        return;
      }
      // Both ImageAnimator methods take the bitmap and the frame handler, so one delegate selects
      // start or stop.
      var action = isPlay ? (Action<Bitmap, EventHandler>)ImageAnimator.Animate : ImageAnimator.StopAnimate;
      action(image, OnPlay);
    }

    /// <summary>
    /// フレーム変更時に表示を更新する。
    /// </summary>
    private void OnPlay(object sender, EventArgs e)
    {
      // ImageAnimator raises frame changes from its own thread, so the work is marshalled to the
      // UI thread. Callbacks from a bitmap that has since been replaced are ignored.
      Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => {
        if (!ReferenceEquals(sender, GifImage))
        {
          return;
        }
        OnUpdateFrame(sender as Bitmap);
        // The control is visible only while IsPlay is true, which matches the state set by
        // ChangeAnimateState.
        Visibility = IsPlay ? Visibility.Visible : Visibility.Collapsed;
      }));
    }

    /// <summary>
    /// フレームを更新する
    /// </summary>
    private void OnUpdateFrame(Bitmap image)
    {
      // UpdateFrames moves the bitmap to its current frame before it is converted.
      ImageAnimator.UpdateFrames(image);
      Source = GetBitmapSource(image);
      if(Source?.CanFreeze ?? false)
      {
        // Freezing makes the converted frame unmodifiable.
        Source.Freeze();
      }
      InvalidateVisual();
    }

    /// <summary>
    /// <para>Bitmap を BitmapSource に変換する。</para>
    /// </summary>
    /// <param name="image">Resource より取得した Image</param>
    /// <returns>変換した BitmapSource</returns>
    private BitmapSource GetBitmapSource(Bitmap image)
    {
      if(image == null)
      {
        return null;
      }
      BitmapSource bitmapSource = null;
      IntPtr hBitmap = IntPtr.Zero;
      try
      {
        // GetHbitmap creates a GDI handle, and the finally block deletes it even if the conversion
        // throws.
        hBitmap = image.GetHbitmap();
        bitmapSource = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
      }
      finally
      {
        if (hBitmap != IntPtr.Zero)
        {
          Utility.NativeMethods.DeleteObject(hBitmap);
        }
      }
      return bitmapSource;
    }

    /// <summary>Property 変更ハンドラー</summary>
    /// <param name="e">イベント情報</param>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
      base.OnPropertyChanged(e);
      // A changed IsPlay starts or stops animating the current bitmap.
      if (e.Property.Equals(IsPlayProperty))
      {
        ChangeAnimateState(GifImage, ((e.NewValue as bool?) ?? false) == true);
        return;
      }
      // A new key stops the old bitmap, loads the new one (the setter disposes the old one) and
      // restarts according to IsPlay; a null key is passed on as null.
      if (e.Property.Equals(ResourceKeyProperty))
      {
        ChangeAnimateState(GifImage, false);
        GifImage = Utility.ResourceUtiity.GetResource<Bitmap>(e.NewValue?.ToString());
        ChangeAnimateState(GifImage, IsPlay);
      }
    }

    /// <summary>Need't Property Changed By WPF Control</summary>
    private static readonly DependencyProperty SourceProperty =
        DependencyProperty.Register("Source",
                                    typeof(ImageSource),
                                    typeof(AnimationGifImage),
                                    new FrameworkPropertyMetadata(null));

    /// <summary>Need't Property Changed By WPF Control</summary>
    private static readonly DependencyProperty VisibilityProperty =
        DependencyProperty.Register("Visibility",
                                    typeof(Visibility),
                                    typeof(AnimationGifImage),
                                    new FrameworkPropertyMetadata(Visibility.Collapsed));

    /// <summary>
    /// <para>ResourceKey 依存関係プロパティ</para>
    /// </summary>
    public static readonly DependencyProperty ResourceKeyProperty =
        DependencyProperty.Register("ResourceKey", typeof(string), typeof(AnimationGifImage), new FrameworkPropertyMetadata(null));

    /// <summary>
    /// <para>再生フラグ登録</para>
    /// </summary>
    public static readonly DependencyProperty IsPlayProperty =
        DependencyProperty.Register("IsPlay", typeof(bool), typeof(AnimationGifImage), new FrameworkPropertyMetadata(false));

    /// <summary>
    /// <para>GifImage の保持フィールド</para>
    /// </summary>
    private Bitmap gifImage_;
  }
}
