/*
 * Keeps the dialog's OK button enabled only while the text box holds text, and holds back that
 * check while an IME composition is in progress. Composition start, update and finish handlers
 * attached to the text box raise and clear a shared flag. The text-changed handler reads that
 * flag, and once the composition finishes the button state is refreshed from the committed text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics.CodeAnalysis;

namespace TORVOVIK.View.UserControls.Dialog
{
    /// <summary>
    /// FavoriteRegisterUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class FavoriteRegisterUserControl : UserControl
    {
        #region Field

        /// <summary>
        /// Set when a composition starts and cleared when it completes or its composition text
        /// becomes empty.
        /// </summary>
        private bool _flag; // true: IME入力中 false: 入力済み

        #endregion

        #region Constructors

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public FavoriteRegisterUserControl()
        {
            InitializeComponent();
            // Sets the initial button state from whatever text the box holds right after
            // InitializeComponent, before any typing happens.
            UpdateOKButtonState();
            // These preview handlers are attached to textBox only, so compositions in other
            // controls never touch the flag.
            TextCompositionManager.AddPreviewTextInputHandler(textBox, OnPreviewTextInput);
            TextCompositionManager.AddPreviewTextInputStartHandler(textBox, OnPreviewTextInputStart);
            TextCompositionManager.AddPreviewTextInputUpdateHandler(textBox, OnPreviewTextInputUpdate);
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// テキストボックスの入力が完了したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Text changes made during the composition were skipped, so the button is re-evaluated
            // here from the finished text.
            _flag = false;
            UpdateOKButtonState();
        }

        /// <summary>
        /// テキストボックスの入力が開始したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreviewTextInputStart(object sender, TextCompositionEventArgs e)
        {
            _flag = true;
        }

        /// <summary>
        /// テキストボックスの入力が更新したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreviewTextInputUpdate(object sender, TextCompositionEventArgs e)
        {
            // An update with no composition text means the user has cleared the pending input, so
            // composing is treated as over and later text changes are handled again.
            if (e.TextComposition.CompositionText.Length == 0)
            {
                _flag = false;
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// テキストボックスの内容が変更されたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        /// IMEへの入力を行うとテキストボックスの内容が変更されたイベントが発火するが、この段階ではまだ入力を確定していないため想定外の挙動が発生するため
        /// IMEからの入力中は入力完了をキャッチするイベントが終わるまでイベントハンドラの処理を行わない　※IME入力中にいきなりIMEチェック以外辞める場合もあるので終了もキャッチしている
        /// </remarks>
        private void OnTextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            // While composing, the button keeps its previous state until OnPreviewTextInput runs.
            if (_flag == true)
            {
                return;
            }
            UpdateOKButtonState();
        }

        #endregion

        /// <summary>
        /// OKボタンの状態を更新するメソッド
        /// </summary>
        /// <remarks>
        /// テキストが空の場合はOKボタンを無効化し、そうでなければ有効化します。
        /// </remarks>
        private void UpdateOKButtonState()
        {
            // テキストが空かどうかを確認
            if (string.IsNullOrEmpty(textBox.Text))
            {
                // テキストが空の場合、OKボタンを無効化
                buttonOK.IsEnabled = false;
                return;
            }

            // テキストが空でない場合、OKボタンを有効化
            buttonOK.IsEnabled = true;
        }
    }
}
