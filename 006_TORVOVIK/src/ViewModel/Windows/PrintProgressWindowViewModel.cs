namespace TORVOVIK.ViewModel.Windows {
  using System;
  using TORVOVIK;
  
  /// <summary>プリント進行状況ウィンドウViewModelです。</summary>
  public class PrintProgressWindowViewModel : PrintProgressWindowViewModelBase, IDisposable {
    
    #region Fields

    private bool isDisposed_;

    #endregion

    /// <summary>PrintProgressWindowViewModelの新しいインスタンスを生成します。</summary>
    /// <remarks>
    /// Creates a new instance of PrintProgressWindowViewModel.
    /// </remarks>
    /// <param name="presentationModel">プレゼンテーションモデルです。</param>
    public PrintProgressWindowViewModel(System.IntPtr presentationModel) : base(presentationModel) {
    }
    #region Dispose

    /// <summary>プリント進行状況ウィンドウViewModelに使われているマネージャブルリソースを解放します。</summary>
    /// <param name="disposing">デリゲートからの呼び出しの場合に真。ファイナライザからの呼び出しの場合は偽。</param>
    /// <remarks>
    /// Performs application-defined tasks associated with freeing, releasing, or resetting manageable resources of PrintProgressWindowViewModel.
    /// </remarks>
    protected override void Dispose(bool disposing) {
      // Only sets a flag. There is nothing local to free, and the base class does the real
      // cleanup.
      if (!isDisposed_) {
        isDisposed_ = true;
      }
      base.Dispose(disposing);
    }

    #endregion
    /// <summary>
    /// Passes straight through to the base, so the value update and the change notification stay as
    /// in the base class.
    /// </summary>
    public override void CurrentPrintProgressValueChanged(byte currentPrintProgressValue) {
      base.CurrentPrintProgressValueChanged(currentPrintProgressValue);

    }
  }
}
