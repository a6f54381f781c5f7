/*
 * Validates and corrects text typed into an attached TextBox, with the rules supplied by
 * subclasses through OnCheckText and OnCorrectText. Keystrokes, IME input and pastes are checked
 * by the text they would produce, and a rejection restores the last valid text and selection kept
 * in the checked* fields. Focus loss, Enter and UpdateText run CorrectText, which replaces the
 * text with OnCorrectText's result or, when that is null, with correctedText_. TextChanged and
 * SelectionChanged are unsubscribed while the behavior writes Text itself, and from the start of a
 * text input until it has been checked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace TORVOVIK.View.Interactions.Behaviors
{
  /// <summary>
  /// <para>TextBox Behavior</para>
  /// <para>IME Mode Disable.</para>
  /// <para>Insert 'Ctrl + V' available Only by allow Text.</para>
  /// <para>Input available Character or String.</para>
  /// </summary>
  public class TextBoxBehavior : Behavior<TextBox>
  {
    /// <summary>入力チェック済みのテキスト</summary>
    private string  checkedText_;
    /// <summary>入力チェック済みの選択開始文字数</summary>
    private int     checkedSelectionStart_ = 0;
    /// <summary>入力チェック済みの選択文字数</summary>
    private int     checkedSelectionLength_= 0;
    /// <summary>前回EditKeyが正解だったテキスト</summary>
    private string  correctedText_;
    /// <summary>IMEモードで入力中かどうか</summary>
    private bool    isImeInput_ = false;

    /// <summary>Behavior AttachProcess</summary>
    protected override void OnAttached()
    {
      base.OnAttached();

      // Paste and composition handlers are attached through the static managers on the TextBox,
      // and OnDetaching removes the same set.
      DataObject.AddPastingHandler            (AssociatedObject, OnPaste);
      TextCompositionManager.AddPreviewTextInputStartHandler (AssociatedObject, OnPreviewTextInputStart);
      TextCompositionManager.AddPreviewTextInputUpdateHandler(AssociatedObject, OnPreviewTextInputUpdate);
      TextCompositionManager.AddPreviewTextInputHandler      (AssociatedObject, OnPreviewTextInput);

      StartRecievingTextChanged();

      AssociatedObject.GotFocus        += TextBox_GotFocus;
      AssociatedObject.LostFocus       += TextBox_LostFocus;
      AssociatedObject.PreviewKeyDown  += TextBox_PreviewKeyDown;

      // The current text and selection become both the restore point and the correction fallback.
      LoadCheckedText();
      correctedText_ = checkedText_;
    }

    /// <summary>Behavior DetachProcess</summary>
    protected override void OnDetaching()
    {
      DataObject.RemovePastingHandler(AssociatedObject, OnPaste);
      TextCompositionManager.RemovePreviewTextInputStartHandler (AssociatedObject, OnPreviewTextInputStart);
      TextCompositionManager.RemovePreviewTextInputUpdateHandler(AssociatedObject, OnPreviewTextInputUpdate);
      TextCompositionManager.RemovePreviewTextInputHandler      (AssociatedObject, OnPreviewTextInput);

      StopRecievingTextChanged();

      AssociatedObject.GotFocus        -= TextBox_GotFocus;
      AssociatedObject.LostFocus       -= TextBox_LostFocus;
      AssociatedObject.PreviewKeyDown  -= TextBox_PreviewKeyDown;

      base.OnDetaching();
    }

    /// <summary>Text Change 受信開始設定</summary>
    private void StartRecievingTextChanged()
    {
      AssociatedObject.TextChanged     += TextBox_TextChanged;
      AssociatedObject.SelectionChanged+= TextBox_SelectionChanged;
    }
    /// <summary>Text Change 受信停止設定</summary>
    private void StopRecievingTextChanged()
    {
      AssociatedObject.TextChanged     -= TextBox_TextChanged;
      AssociatedObject.SelectionChanged-= TextBox_SelectionChanged;
    }
    /// <summary>指定テキストを適用した時の文字列取得</summary>
    /// <param name="text">適用するテキスト</param>
    /// <returns>適用後の文字列</returns>
    private string AppliedText(string text)
    {
      // The selected range is replaced by the new text, just as a normal edit would do.
      return AssociatedObject.Text.Substring(0, AssociatedObject.SelectionStart)
          +  text
          +  AssociatedObject.Text.Substring(AssociatedObject.SelectionStart + AssociatedObject.SelectionLength);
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
        // The paste is allowed only when the current content, with the pasted text spliced in,
        // passes CheckText.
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
      isImeInput_ = false;
      // TextChanged handling pauses here until OnPreviewTextInput has judged the input and resumes
      // it.
      StopRecievingTextChanged();
    }
    private void OnPreviewTextInputUpdate(object sender, TextCompositionEventArgs e)
    {
      // Composition updates mark IME input, so the whole current Text is checked instead of
      // splicing in e.Text.
      isImeInput_ = true;
    }
    /// <summary>PreviewTextInput ハンドラー</summary>
    /// <param name="sender">送信先オブジェクト</param>
    /// <param name="e">イベント情報</param>
    private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
    {
      // Check input Character
      bool result = false;
      if(isImeInput_)
      {
        result = CheckText(AssociatedObject.Text);
      }
      else
      {
        var checkText           = AppliedText(e.Text);
        result = CheckText(checkText);
      }
      if(!result)
      {
        // The restore happens while TextChanged is still detached, so it does not trigger a second
        // round of checks.
        ApplyCheckedText();
        e.Handled = true;
      }
      // Resumes the tracking paused in OnPreviewTextInputStart, whether the input was accepted or
      // not.
      StartRecievingTextChanged();
    }
    /// <summary>
    /// <para>入力チェック済みテキスト読み込み</para>
    /// </summary>
    private void LoadCheckedText()
    {
      checkedText_            = AssociatedObject.Text;
      checkedSelectionStart_  = AssociatedObject.SelectionStart;
      checkedSelectionLength_ = AssociatedObject.SelectionLength;
    }
    /// <summary>
    /// <para>入力チェック済みテキスト取得</para>
    /// </summary>
    private void ApplyCheckedText()
    {
      ApplyText(checkedText_, checkedSelectionStart_, checkedSelectionLength_);
    }
    /// <summary>
    /// <para>テキスト適用</para>
    /// <para>不適切な値だった場合は最後に許容された値となる</para>
    /// </summary>
    /// <param name="text">設定する値</param>
    private void ApplyText(string text, int selectionStart, int selectionLength)
    {
      // The selection is set after the text, so the text assignment cannot override it.
      AssociatedObject.Text = text;
      AssociatedObject.Select(selectionStart, selectionLength);
    }
    /// <summary>
    /// SelectionChanged ハンドラー
    /// </summary>
    private void TextBox_SelectionChanged(object sender, RoutedEventArgs e)
    {
      // The selection is recorded only while the text is valid, so it stays paired with
      // checkedText_.
      if (CheckText(AssociatedObject.Text))
      {
        checkedSelectionStart_  = AssociatedObject.SelectionStart;
        checkedSelectionLength_ = AssociatedObject.SelectionLength;
      }
    }
    /// <summary>
    /// TextChanged ハンドラー
    /// </summary>
    private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
      if (CheckText(AssociatedObject.Text))
      {
        // A valid change becomes the new restore point.
        LoadCheckedText();
      }
      else
      {
        // Tracking pauses so the repair below does not re-enter this handler.
        StopRecievingTextChanged();
        // An invalid state reached by undo or redo is stepped past by repeating the same operation
        // once more, not by overwriting the text; the result is then taken as the restore point
        // without being checked.
        if (e.UndoAction == UndoAction.Undo || e.UndoAction == UndoAction.Redo)
        {
          if (e.UndoAction == UndoAction.Undo)
          {
            AssociatedObject.Undo();
          }
          else
          {
            AssociatedObject.Redo();
          }
          // Change Text by Undo/Redo then Selection Lost. So apply saved selection.
          if (AssociatedObject.Text == checkedText_)
          {
            AssociatedObject.Select(checkedSelectionStart_, checkedSelectionLength_);
          }
          LoadCheckedText();
        }
        else
        {
          // Any other invalid change, for example one made by code, is replaced by the last valid
          // text and selection.
          ApplyCheckedText();
        }
        StartRecievingTextChanged();
      }
    }

    /// <summary>
    /// <para>入力テキストチェック</para>
    /// </summary>
    /// <param name="text">チェック対象テキスト</param>
    /// <returns>true: 正当</returns>
    protected bool CheckText(string text)
    {
      // Validation goes through this single entry, and subclasses change the rule by overriding
      // OnCheckText.
      return OnCheckText(text);
    }

    /// <summary>
    /// <para>入力テキストチェック Override</para>
    /// </summary>
    /// <param name="text">チェック対象テキスト</param>
    /// <returns>true: 正当</returns>
    protected virtual bool OnCheckText(string text)
    {
      // The base rule accepts any text.
      return true;
    }

    /// <summary>
    /// <para>GotFucus ハンドラー</para>
    /// </summary>
    private void TextBox_GotFocus(object sender, RoutedEventArgs e)
    {
      // The text at focus time is the fallback used if OnCorrectText rejects the text when editing
      // ends.
      correctedText_ = AssociatedObject.Text;
    }

    /// <summary>
    /// <para>LostFucus ハンドラー</para>
    /// </summary>
    private void TextBox_LostFocus(object sender, RoutedEventArgs e)
    {
      CorrectText();
    }

    /// <summary>
    /// <para>Text 更新</para>
    /// </summary>
    protected static void UpdateText(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      // Static so that a subclass can use it as a dependency property callback; any object other
      // than a TextBoxBehavior is ignored.
      var owner = d as TextBoxBehavior;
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
    protected void CorrectText()
    {
      // A null result from OnCorrectText rejects the text and reverts it to correctedText_; any
      // other result becomes the new fallback.
      string validText = OnCorrectText(AssociatedObject.Text);
      if(validText != null)
      {
        correctedText_ = validText;
      }
      else
      {
        validText = correctedText_;
      }
      // Text is written only when it differs, with tracking paused, and the result then becomes
      // the restore point for keystroke checks.
      if(AssociatedObject.Text != validText)
      {
        StopRecievingTextChanged();
        AssociatedObject.Text = validText;
        StartRecievingTextChanged();
        LoadCheckedText();
      }
    }

    /// <summary>
    /// <para>Text 適正化 Override</para>
    /// </summary>
    /// <param name="text">チェック対象文字列</param>
    /// <returns>適正化済み文字列</returns>
    protected virtual string OnCorrectText(string text)
    {
      // The base correction leaves the text unchanged.
      return text;
    }

    /// <summary>
    /// <para>PreviewKeyDown ハンドラー</para>
    /// <para>改行の入力を検知して Text を確定させます。</para>
    /// </summary>
    private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      var kind = e.Key;
      // Enter corrects the text and then pushes it to a bound source at once; with no Text
      // binding, nothing is pushed.
      if(kind == Key.Return)
      {
        CorrectText();

        var bindingExpression = AssociatedObject.GetBindingExpression(TextBox.TextProperty);
        bindingExpression?.UpdateSource();
      }
    }
  }
}
