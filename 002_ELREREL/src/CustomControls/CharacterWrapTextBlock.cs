/*
 * Displays text that may break inside words as well as at spaces. The public Text holds the source
 * string, and whenever it, MaxLineCount or the control's size changes, TryCharacterWrap builds a
 * copy with line breaks inserted and writes it to the inherited TextBlock.Text. CharacterWrap
 * reads the source in batches of text elements. InsertNewLineIfNeed measures the built string and
 * uses GetTextLengthFitWidth to find where the last line must break. No more breaks are added once
 * the line count reaches MaxLineCount, so any remainder stays on the last line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ELREREL.CustomControls
{
    /// <summary>
    /// 文字の途中でも改行する機能を提供するTextBlock
    /// </summary>
    public class CharacterWrapTextBlock : TextBlock
    {
        public CharacterWrapTextBlock()
        {
            // A new ActualWidth changes where lines must break, so the text is wrapped again.
            SizeChanged += ControlSizeChanged;
        }

        ~CharacterWrapTextBlock()
        {
            SizeChanged -= ControlSizeChanged;
        }

        private static readonly int ReadLengthPerLoop = 30;

        /// <summary>
        /// The default of 1 keeps CanCharacterWrap false, so the text is shown as given until a
        /// larger value is set.
        /// </summary>
        public static readonly DependencyProperty MaxLineCountProperty
            = DependencyProperty.Register(nameof(MaxLineCount), typeof(int), typeof(CharacterWrapTextBlock),
                new FrameworkPropertyMetadata(1, CharacterWrapTriggerPopertyChanged));

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                nameof(Text),
                typeof(string),
                typeof(CharacterWrapTextBlock),
                new FrameworkPropertyMetadata(null, CharacterWrapTriggerPopertyChanged));


        public int MaxLineCount
        {
            get { return (int)GetValue(MaxLineCountProperty); }
            set { SetValue(MaxLineCountProperty, value); }
        }

        /// <summary>
        /// Hides TextBlock.Text so the source string is kept apart from the wrapped copy that is
        /// written to base.Text for display.
        /// </summary>
        public new string Text
        {
            get { return GetValue(TextProperty) as string; }
            set { SetValue(TextProperty, value); }
        }

        private bool CanCharacterWrap
        {
            // A zero size happens before layout, when no width can be measured, and a limit of one
            // line leaves no room for a break.
            get { return MaxLineCount > 1 && Text != null && ActualHeight != 0 && ActualWidth != 0; }
        }

        private void ControlSizeChanged(object sender, SizeChangedEventArgs e)
        {
            TryCharacterWrap();
        }

        private static void CharacterWrapTriggerPopertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            e.Property.Equals(MaxLineCountProperty);
            var control = d as CharacterWrapTextBlock;
            control?.TryCharacterWrap();
        }

        /// <summary>
        /// 文字列の描画幅を計算して取得します
        /// </summary>
        /// <returns>幅</returns>
        private double MeasureTextWidth(string text)
        {
            // Uses the control's current font settings and the DPI scale, so widths match what the
            // TextBlock will draw.
            var typeface = new Typeface(FontFamily, FontStyle, FontWeight, FontStretch);
            var ft = new FormattedText(text, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, typeface,
                FontSize, Foreground, VisualTreeHelper.GetDpi(this).PixelsPerDip);
            return ft.WidthIncludingTrailingWhitespace;
        }

        private void TryCharacterWrap()
        {
            if (CanCharacterWrap == false)
            {
                // なにもしないと表示されなくなるため、Textをそのまま設定
                base.Text = Text;
                return;
            }

            CharacterWrap(ReadLengthPerLoop);
        }

        private void CharacterWrap(int readLengthPerLoop)
        {
            // 使用可能な横幅を調べる
            double lineWidth = ActualWidth;

            // 文字列を切り分ける
            // ここでは改行を含んだ1文字を1テキストエレメントと呼ぶ
            TextElementEnumerator counter = StringInfo.GetTextElementEnumerator(Text, 0);

            var builder = new StringBuilder();
            // Each pass of the outer loop reads one batch of up to readLengthPerLoop text elements
            // before the width is checked.
            while (counter.MoveNext())
            {
                // indexで実際の文字列の要素に分けると、サロゲートペアの途中で分けられる可能性がある
                // GetTextElementEnumerator でいったん文字データを取得待ちに貯めて GetTextElement で取得するとみょうにうまくいくので、この方式にした
                string addTextElement = counter.GetTextElement();
                builder.Append(addTextElement);
                // Starts at 1 because the batch's first element was already appended above.
                for (int i = 1; i < readLengthPerLoop; i++)
                {
                    if (counter.MoveNext() == false)
                        break;
                    // A line break ends its line, so the line before it is fitted first.
                    if (System.Environment.NewLine.Contains(counter.GetTextElement()[0]))
                        InsertNewLineIfNeed(ActualWidth, addTextElement, ref builder);
                    addTextElement = counter.GetTextElement();
                    builder.Append(addTextElement);
                }


                // Fits the batch just read. With a width that holds 10 characters, a 30-element
                // batch on one line gets breaks after characters 10 and 20, one break per pass of
                // the inner loop.
                InsertNewLineIfNeed(ActualWidth, addTextElement, ref builder);
            }

            base.Text = builder.ToString();
        }

        /// <summary>
        /// 最大描画行数を超過しているか
        /// </summary>
        /// <returns>最大描画行数を超過したかどうか</returns>
        /// <remarks>
        /// ビルダーを渡せばスペース改行にも対応できるが、コストがかかるのでやめた
        /// </remarks>
        private bool IsOverMaxLineCount(string text, out string[] splitNewLineTexts)
        {
            // Each character of NewLine acts as a separator, and empty entries are dropped, so
            // "\r\n" and blank lines add no line to the count.
            splitNewLineTexts = text.Split(System.Environment.NewLine.ToArray(),
                StringSplitOptions.RemoveEmptyEntries);
            return splitNewLineTexts.Length >= MaxLineCount;
        }

        private void InsertNewLineIfNeed(double maxTextWidth, string lastAppendChar, ref StringBuilder builder)
        {
            while (true)
            {
                // 描画行数を超過しているなら描画しない
                string[] texts;
                // Once the count reaches MaxLineCount, any overflow is left on the last line.
                if (IsOverMaxLineCount(builder.ToString(), out texts) == true)
                    break;

                // 横幅を超過しているか
                double textWidth = MeasureTextWidth(builder.ToString());
                // FormattedText of a multi-line string reports its widest line. Earlier lines
                // already fit, so only the last line can exceed the width.
                if (textWidth <= maxTextWidth)
                    break;

                string lastLineText = texts.Last();
                // A line break appended last leaves no element on the last line to break before.
                int lastAppendIndex = lastLineText.LastIndexOf(lastAppendChar);
                if (lastAppendIndex < 0)
                    break;
                // Removes the last appended element, so the fitted length covers at most the
                // characters before it and a break is always placed before that element.
                string checkRemoveTargetText = lastLineText.Remove(lastAppendIndex,
                    lastAppendChar.Length);

                // 入力文字列のうち具体的に幅内に収まるインデックスを求める
                int insertNewLineIndex =
                    GetTextLengthFitWidth(maxTextWidth, checkRemoveTargetText)
                    + (builder.Length - lastLineText.Length);
                // Where not even one character fits, a break at the line's start would only add an
                // empty line, which is not counted, so the line is left as it is.
                if (insertNewLineIndex == builder.Length - lastLineText.Length)
                    break;
                // The loop then measures again, because the text after the new break can still be
                // too wide.
                builder.Insert(insertNewLineIndex, System.Environment.NewLine);
            }
        }

        /// <summary>
        /// 横幅を超えない最大の文字列の長さを探す
        /// </summary>
        private int GetTextLengthFitWidth(double lineWidth, string text)
        {
            if (string.IsNullOrEmpty(text))
                return 0;

            int textLength = text.Length;
            string checkTextFitWidth = text.Substring(0, textLength);
            // Shrinks from the end until the text fits. An empty string measures 0, so the loop
            // always ends.
            while (MeasureTextWidth(checkTextFitWidth) > lineWidth)
            {
                int deleteCharLength = 1;
                // Drops both halves of a surrogate pair together, so a character is never split.
                if (checkTextFitWidth.Length >= 2 &&
                    char.IsSurrogatePair(checkTextFitWidth[checkTextFitWidth.Length - 2], checkTextFitWidth.Last()))
                    deleteCharLength++;

                textLength -= deleteCharLength;
                checkTextFitWidth = text.Substring(0, textLength);
            }

            return textLength;
        }
    }
}
