/*
 * Filters typing and pasting into a text box so that its content can only form a decimal number in
 * the current culture's notation, and normalizes the value when editing ends. Each keystroke, IME
 * input and paste is checked by CheckText against the text it would produce. A rejected keystroke
 * restores beforeText_ and the saved selection, which OnTextChanged and OnSelectionChanged refresh
 * only while the text is valid. On focus loss, Enter, or a change of IsOnlyInteger, IsOnlyPositive
 * or NumberOfDecimals, CorrectText parses the text, clamps it to Minimum and Maximum and reformats
 * it, falling back to savedValidText_ when parsing fails. Minimum and Maximum both zero means no
 * range limit, in both the check and the clamp.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Globalization;

namespace TORVOVIK.View.CustomControls
{
  /// <summary>
  /// <para>Admissible FloatingPoint TextBox</para>
  /// <para>IME Mode Disable.</para>
  /// <para>Insert 'Ctrl + V' available Only by allow Text.</para>
  /// <para>Input available Character or String.</para>
  /// </summary>
  public class AdmissibleFloatingPointTextBox : TextBox
  {
    /// <summary>NumberOfDecimalsProperty 初期値</summary>
    public const int DefaultNumberOfDecimals = 8;

    /// <summary>入力可能な実数型</summary>
    public AdmissibleFloatingPointTextBox()
    {
      // IME stays off while the control is in use; OnUnloaded turns it back on and OnLoaded
      // repeats this setup.
      InputMethod.SetIsInputMethodEnabled(this, false);
      Unloaded += OnUnloaded;
      Loaded   += OnLoaded;

      // These are the same three handlers that OnUnloaded removes and OnLoaded adds again.
      DataObject.AddPastingHandler            (this, OnPaste);
      TextCompositionManager.AddPreviewTextInputStartHandler (this, OnPreviewTextInputStart);
      TextCompositionManager.AddPreviewTextInputUpdateHandler(this, OnPreviewTextInputUpdate);

      // 各国言語から負の符号と小数点を取得
      nagativeSign_        = CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
      // Both strings are captured once here, so CheckText keeps using them, while CorrectText
      // parses and formats with whatever culture is current when it runs.
      numberDecimalSeparator_= CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
    }

    /// <summary>許容最小値</summary>
    public double Minimum
    {
      get { return (double)GetValue(MinimumProperty); }
      set { SetValue(MinimumProperty, value); }
    }
    /// <summary>許容最大値</summary>
    public double Maximum
    {
      get { return (double)GetValue(MaximumProperty); }
      set { SetValue(MaximumProperty, value); }
    }
    /// <summary>整数のみ許可</summary>
    public bool IsOnlyInteger
    {
      get { return (bool)GetValue(IsOnlyIntegerProperty); }
      set { SetValue(IsOnlyIntegerProperty, value); }
    }
    /// <summary>実数(0含む)のみ許容(正負の符号入力は不可能)</summary>
    public bool IsOnlyPositive
    {
      get { return (bool)GetValue(IsOnlyPositiveProperty); }
      set { SetValue(IsOnlyPositiveProperty, value); }
    }
    /// <summary>小数点以下の桁数</summary>
    public int NumberOfDecimals
    {
      get { return (int)GetValue(NumberOfDecimalsProperty); }
      set { SetValue(NumberOfDecimalsProperty, value); }
    }

    /// <summary>指定テキストを適用した時の文字列取得</summary>
    /// <param name="text">適用するテキスト</param>
    /// <returns>適用後の文字列</returns>
    private string AppliedText(string text)
    {
      // The pending text replaces the selected range. For example, Text "12.5" with SelectionStart
      // 1, SelectionLength 2 and text "9" gives "1" + "9" + "5" = "195".
      return Text.Substring(0, SelectionStart)
           + text
           + Text.Substring(SelectionStart + SelectionLength);
    }
    /// <summary>Paste 操作ハンドラー</summary>
    /// <param name="sender">送信先オブジェクト</param>
    /// <param name="e">イベント情報</param>
    private void OnPaste(object sender, DataObjectPastingEventArgs e)
    {
      // Any exception while reading the clipboard data is swallowed, and the paste then goes ahead
      // unless it was already cancelled.
      try
      {
        // Check Text Included
        bool isTextData = e.SourceDataObject.GetDataPresent(DataFormats.Text, true);
        // Non-text data is left to the default paste handling.
        if (!isTextData)
        {
          return;
        }

        // Check Text Allow
        var text    = e.SourceDataObject.GetData(DataFormats.UnicodeText) as string;
        if(text == null)
        {
          return;
        }
        var checkText = AppliedText(text);
        // The paste is allowed when the current content, with the pasted text spliced in, passes
        // CheckText; otherwise the paste command is cancelled.
        if(CheckText(checkText))
        {
          return;
        }
        e.Handled = true;
        e.CancelCommand();
      }
      catch(Exception)
      {}
    }
    private void OnPreviewTextInputStart(object sender, TextCompositionEventArgs e)
    {
      // A new composition starts as direct input; only an update event switches OnPreviewTextInput
      // to checking the whole current Text.
      isImeInput_ = false;
    }
    private void OnPreviewTextInputUpdate(object sender, TextCompositionEventArgs e)
    {
      isImeInput_ = true;
    }

    /// <summary>PreviewTextInput ハンドラー</summary>
    /// <param name="e">イベント情報</param>
    protected override void OnPreviewTextInput(TextCompositionEventArgs e)
    {
      base.OnPreviewTextInput(e);

      // Check input Character
      bool result = false;
      // For IME input the current Text is checked as it stands; for direct input e.Text is first
      // spliced into the selection.
      if(isImeInput_)
      {
        result = CheckText(Text);
      }
      else
      {
        var checkText           = AppliedText(e.Text);
        result = CheckText(checkText);
      }
      if(!result)
      {
        // The selection is copied before Text is assigned. The assignment raises
        // OnSelectionChanged, and since beforeText_ passes CheckText, that handler would overwrite
        // the saved values.
        int    saveStart   = beforeSelectionStart_;
        int    saveLength  = beforeSelectionLength_;
        Text               = beforeText_;
        Select(saveStart, saveLength);
        e.Handled          = true;
      }
    }
    /// <summary>SelectionChanged ハンドラー</summary>
    /// <param name="e">イベント情報</param>
    protected override void OnSelectionChanged(RoutedEventArgs e)
    {
      base.OnSelectionChanged(e);
      // The selection is recorded only while the text is valid, so it stays paired with a valid
      // text.
      if(CheckText(Text))
      {
        beforeSelectionStart_  = SelectionStart;
        beforeSelectionLength_ = SelectionLength;
      }
    }
    /// <summary>TextChanged ハンドラー</summary>
    /// <param name="e">イベント情報</param>
    protected override void OnTextChanged(TextChangedEventArgs e)
    {
      base.OnTextChanged(e);
      // Skips the restore that OnPreviewTextInput performs itself.
      if (Text == beforeText_)
      {
        return;
      }
      // Invalid text that arrives another way, for example from code or a binding, is not stored,
      // so the next rejected keystroke falls back to the last valid text.
      if(CheckText(Text))
      {
        beforeText_ = Text;
      }
    }

    /// <summary>入力テキストチェック</summary>
    /// <param name="text">チェック対象テキスト</param>
    /// <returns>true: 正当</returns>
    private bool CheckText(string text)
    {
      // Normalize value range
      int offset = 0;
      int length = text.Length;
      // Empty text counts as valid, so the box can be cleared while typing.
      if(length == 0)
      {
        return true;
      }
      double max = Maximum;
      double min = Minimum;
      // Both bounds zero, the defaults, means no range limit; the digit limit then comes from
      // double.MaxValue, giving 309 integer digits.
      if(Maximum == 0 && Minimum == 0)
      {
        max = double.MaxValue;
        min = double.MinValue;
      }
      // Negative bounds are raised to zero, which also stops the negative sign from being accepted
      // below.
      if(IsOnlyPositive)
      {
        if(max < 0)
        {
          max = 0;
        }
        if(min < 0)
        {
          min = 0;
        }
      }
      // Check is Nagative value format
      if(min < 0 && text.IndexOf(nagativeSign_) == 0)
      {
        offset = nagativeSign_.Length;
      }

      // Check value digits
      int maxDigits = CalcIntegerDigits(max, min);
      if(!IsOnlyInteger)
      {
        maxDigits += NumberOfDecimals;
      }

      // Check format char by char
      int  numberDigits    = 0;
      int  decimalDigits   = 0;
      bool isPassDecimal  = false;
      for(; offset < length; offset++)
      {
        var chara = text[offset];

        // Character is number.
        if(chara >= '0' && chara <= '9')
        {
          if(isPassDecimal)
          {
            ++decimalDigits;
            if(decimalDigits > NumberOfDecimals)
            {
              return false;
            }
          }
          else
          {
            ++numberDigits;
            if(numberDigits > maxDigits)
            {
              return false;
            }
          }
        }
        // Character is decimal separator.
        else if(text.IndexOf(numberDecimalSeparator_, offset) == offset)
        {
          // A separator is rejected for integer-only input, for zero decimals, or when it is the
          // second one.
          if(IsOnlyInteger || NumberOfDecimals == 0 || isPassDecimal)
          {
            return false;
          }
          isPassDecimal = true;
          offset += numberDecimalSeparator_.Length - 1;
        }
        // Character is other.
        else
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// <para>許容値の表示桁を計算する</para>
    /// </summary>
    /// <param name="d1">対象1</param>
    /// <param name="d2">対象2</param>
    /// <returns>対象の桁数</returns>
    private int CalcIntegerDigits(double d1, double d2)
    {
      var d1Digits = CalcIntegerDigits(d1);
      var d2Digits = CalcIntegerDigits(d2);
      return Math.Max(d1Digits, d2Digits);
    }
    /// <summary>
    /// <para>値の表示桁を計算する</para>
    /// </summary>
    /// <param name="d">対象</param>
    /// <returns>対象の桁数</returns>
    private int CalcIntegerDigits(double d)
    {
      // Zero has no logarithm, so it counts as one digit.
      if (d == 0) return 1;
      // For |d| ≥ 1 this is floor(log10|d|) + 1: 100 gives 2 + 1 = 3, and -999.5 gives 2 + 1 = 3.
      // For 0.1 ≤ |d| < 1 the cast truncates the negative logarithm toward zero, so 0.5 gives 0 +
      // 1 = 1.
      return (int)Math.Log10(Math.Abs(d)) + 1;
    }

    /// <summary>GotFucus ハンドラー</summary>
    /// <param name="e">イベント情報</param>
    protected override void OnGotFocus(RoutedEventArgs e)
    {
      base.OnGotFocus(e);

      var source          = e.Source as TextBox;
      // The text at focus time is the fallback that CorrectText uses if the text cannot be parsed
      // when editing ends.
      savedValidText_     = source.Text;
    }
    /// <summary>LostFucus ハンドラー</summary>
    /// <param name="e">イベント情報</param>
    protected override void OnLostFocus(RoutedEventArgs e)
    {
      // The text is normalized before the base handling of the focus loss runs.
      CorrectText();

      base.OnLostFocus(e);
    }

    /// <summary>Text 更新</summary>
    private static void UpdateText(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      // This is the change callback for IsOnlyInteger, IsOnlyPositive and NumberOfDecimals.
      // Minimum and Maximum have no callback, so changing them reformats nothing until the next
      // correction.
      var owner = d as AdmissibleFloatingPointTextBox;
      if(owner == null)
      {
        return;
      }
      owner.CorrectText();
    }

    /// <summary>
    /// <para>テキスト設定</para>
    /// <para>不適切な値だった場合は最後に許容された値となる</para>
    /// </summary>
    public void CorrectText()
    {
      // Parses with the current culture. On failure, such as "-" or an empty box, the text reverts
      // to savedValidText_. On success the clamped, formatted value becomes the new fallback:
      // "12.3456" with 2 decimals and Maximum 10 becomes "10.00".
      if (double.TryParse(Text, out var value))
      {
        value            = AdjustValue(value);
        savedValidText_  = DoubleToString(value);
      }
      Text               = savedValidText_;
    }
    /// <summary>
    /// <para>値の文字列表現を返却する</para>
    /// <para>整数かそうでないかによって返却方法が変わる</para>
    /// </summary>
    /// <param name="value">返却処理をする値</param>
    /// <returns>処理済み文字列</returns>
    private string DoubleToString(double value)
    {
      if (IsOnlyInteger || NumberOfDecimals == 0)
      {
        // Math.Truncate rounds toward zero, so 2.9 becomes "2".
        double truncated = Math.Truncate(value);
        // A value between -1 and 0 truncates to negative zero. It compares equal to 0, and
        // assigning 0 replaces it with positive zero, so the result is "0" rather than "-0".
        if (truncated == 0) truncated = 0;
        return truncated.ToString("F0");
      }
      else
      {
        // The "F" format pads to the given count, for example 2.5 with 3 decimals gives "2.500",
        // and it uses the current culture's separator.
        return value.ToString(string.Format("F{0}", NumberOfDecimals));
      }
    }
    /// <summary>
    /// <para>値の適正化を行う</para>
    /// <para>最小値最大値の範囲内に値を制限する</para>
    /// </summary>
    /// <param name="value">適正化を行う値</param>
    /// <returns>適正化済み値</returns>
    private double AdjustValue(double value)
    {
      // Do not clip with Max and Min
      if(Maximum == 0.0d && Minimum == 0.0d)
        return value;

      // Minimum is applied first, so when Minimum exceeds Maximum the result is Maximum: Min 10,
      // Max 5 and value 7 give 10 and then 5.
      if (value < Minimum)
      {
        value = Minimum;
      }
      if (value > Maximum)
      {
        value = Maximum;
      }
      return value;
    }
    /// <summary>Unloaded ハンドラー</summary>
    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
      // Handlers are removed on Unloaded and added again on Loaded.
      InputMethod.SetIsInputMethodEnabled(this, true);

      DataObject.RemovePastingHandler(this, OnPaste);
      TextCompositionManager.RemovePreviewTextInputStartHandler (this, OnPreviewTextInputStart);
      TextCompositionManager.RemovePreviewTextInputUpdateHandler(this, OnPreviewTextInputUpdate);
    }
    /// <summary>Loaded ハンドラー</summary>
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
      // The handlers that the constructor added are removed first, so they are never added twice.
      OnUnloaded(sender, e);
      // IME is disabled again after OnUnloaded re-enabled it.
      InputMethod.SetIsInputMethodEnabled(this, false);

      DataObject.AddPastingHandler            (this, OnPaste);
      TextCompositionManager.AddPreviewTextInputStartHandler (this, OnPreviewTextInputStart);
      TextCompositionManager.AddPreviewTextInputUpdateHandler(this, OnPreviewTextInputUpdate);
    }
    /// <summary>PreviewKeyDown ハンドラー</summary>
    /// <param name="e">イベント情報</param>
    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
      var kind = e.Key;
      // Enter normalizes the text and then pushes it to the bound source at once, whatever the
      // binding's update trigger; with no Text binding, nothing is pushed.
      if (kind == Key.Return)
      {
        CorrectText();

        var bindingExpression = this.GetBindingExpression(TextBox.TextProperty);
        bindingExpression?.UpdateSource();
      }
    }

    /// <summary>IsOnlyInteger 依存関係プロパティ</summary>
    public static readonly DependencyProperty IsOnlyIntegerProperty =
        DependencyProperty.Register("IsOnlyInteger",
                                    typeof(bool),
                                    typeof(AdmissibleFloatingPointTextBox),
                                    new FrameworkPropertyMetadata(false, UpdateText));
    /// <summary>IsOnlyPositive 依存関係プロパティ</summary>
    public static readonly DependencyProperty IsOnlyPositiveProperty =
        DependencyProperty.Register("IsOnlyPositive",
                                    typeof(bool),
                                    typeof(AdmissibleFloatingPointTextBox),
                                    new FrameworkPropertyMetadata(false, UpdateText));
    /// <summary>NumberOfDecimalsProperty 依存関係プロパティ</summary>
    public static readonly DependencyProperty NumberOfDecimalsProperty =
        DependencyProperty.Register("NumberOfDecimals",
                                    typeof(int),
                                    typeof(AdmissibleFloatingPointTextBox),
                                    new FrameworkPropertyMetadata(DefaultNumberOfDecimals, UpdateText));
    /// <summary>MinimumProperty 依存関係プロパティ</summary>
    public static readonly DependencyProperty MinimumProperty =
        DependencyProperty.Register("Minimum",
                                    typeof(double),
                                    typeof(AdmissibleFloatingPointTextBox),
                                    new FrameworkPropertyMetadata(0.0d));
    /// <summary>MaximumProperty 依存関係プロパティ</summary>
    public static readonly DependencyProperty MaximumProperty =
        DependencyProperty.Register("Maximum",
                                    typeof(double),
                                    typeof(AdmissibleFloatingPointTextBox),
                                    new FrameworkPropertyMetadata(0.0d));

    /// <summary>入力チェック済みのテキスト</summary>
    private string  savedValidText_;
    /// <summary>各国言語の負の符号</summary>
    private string  nagativeSign_;
    /// <summary>各国言語の小数点</summary>
    private string  numberDecimalSeparator_;
    /// <summary>前回入力テキスト</summary>
    private string  beforeText_;
    /// <summary>前回選択開始文字位置</summary>
    private int     beforeSelectionStart_ = 0;
    /// <summary>前回選択文字数</summary>
    private int     beforeSelectionLength_ = 0;
    /// <summary>IMEモードで入力中かどうか</summary>
    private bool    isImeInput_ = false;
  }
}
