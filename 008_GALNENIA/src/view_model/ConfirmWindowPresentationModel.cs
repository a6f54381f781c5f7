/*
 * Holds a general confirm dialog: title, text, two buttons, an optional check box and an optional
 * pair of radio buttons, with which button is default, which cancels and which parts show. Each
 * setter hands its field and static slot to Set; the installers in Module1 fill the twenty slots,
 * which every dialog shares. A button click records the answer in ClickedButton and then asks the
 * parent, when it is a ConfirmWindowHandlerPresentationModel, to close the window.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.ConfirmWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ConfirmWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// Twenty slots, each IntPtr.Zero until installed; ClickedButton has none.
        /// </summary>
        internal static IntPtr checkboxTextChangedCallback_;
        internal static IntPtr checkboxVisibilityChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr firstButtonTitleChangedCallback_;
        internal static IntPtr firstRadioButtonTitleChangedCallback_;
        internal static IntPtr isCheckboxCheckedChangedCallback_;
        internal static IntPtr isEnableFirstRadioButtonChangedCallback_;
        internal static IntPtr isEnableSecondRadioButtonChangedCallback_;
        internal static IntPtr isFirstButtonDefaultChangedCallback_;
        internal static IntPtr isSecondButtonCancelChangedCallback_;
        internal static IntPtr isSecondButtonDefaultChangedCallback_;
        internal static IntPtr isSecondButtonVisibilityChangedCallback_;
        internal static IntPtr isSelectedFirstRadioButtonChangedCallback_;
        internal static IntPtr isSelectedSecondRadioButtonChangedCallback_;
        internal static IntPtr radioButtonGroupVisibilityChangedCallback_;
        internal static IntPtr secondButtonTitleChangedCallback_;
        internal static IntPtr secondRadioButtonTitleChangedCallback_;
        internal static IntPtr textChangedCallback_;
        internal static IntPtr titleChangedCallback_;

        private string title_;
        private string text_;
        private string firstButtonTitle_;
        private string secondButtonTitle_;
        private string checkboxText_;
        /// <summary>
        /// The check box, the second button and the radio group all start at 2, Collapsed, so those
        /// three parts take no space until set.
        /// </summary>
        private int checkboxVisibility_ = 2;
        /// <summary>
        /// isFirstButtonDefault_ and isSecondButtonDefault_ are stored apart; nothing here keeps
        /// both from being true.
        /// </summary>
        private bool isFirstButtonDefault_;
        private bool isSecondButtonDefault_;
        /// <summary>
        /// Only the second button has a cancel flag here.
        /// </summary>
        private bool isSecondButtonCancel_;
        private bool isCheckboxChecked_;
        private int isSecondButtonVisibility_ = 2;
        private int radioButtonGroupVisibility_ = 2;
        /// <summary>
        /// The two selection flags are independent here; setting one does not clear the other, so a
        /// caller that wants a single choice sets both.
        /// </summary>
        private bool isSelectedFirstRadioButton_;
        private bool isSelectedSecondRadioButton_;
        /// <summary>
        /// The two enabled flags start false.
        /// </summary>
        private bool isEnableFirstRadioButton_;
        private bool isEnableSecondRadioButton_;
        private string firstRadioButtonTitle_;
        private string secondRadioButtonTitle_;

        public string Title
        {
            get { return title_; }
            // Like every setter here, it passes field, value and slot to Set and changes nothing
            // else.
            set { Set(ref title_, value, titleChangedCallback_); }
        }

        public string Text
        {
            get { return text_; }
            set { Set(ref text_, value, textChangedCallback_); }
        }

        public string FirstButtonTitle
        {
            get { return firstButtonTitle_; }
            set { Set(ref firstButtonTitle_, value, firstButtonTitleChangedCallback_); }
        }

        public string SecondButtonTitle
        {
            get { return secondButtonTitle_; }
            set { Set(ref secondButtonTitle_, value, secondButtonTitleChangedCallback_); }
        }

        public string CheckboxText
        {
            get { return checkboxText_; }
            set { Set(ref checkboxText_, value, checkboxTextChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int CheckboxVisibility
        {
            get { return checkboxVisibility_; }
            set { Set(ref checkboxVisibility_, value, checkboxVisibilityChangedCallback_); }
        }

        public bool IsFirstButtonDefault
        {
            get { return isFirstButtonDefault_; }
            set { Set(ref isFirstButtonDefault_, value, isFirstButtonDefaultChangedCallback_); }
        }

        public bool IsSecondButtonDefault
        {
            get { return isSecondButtonDefault_; }
            set { Set(ref isSecondButtonDefault_, value, isSecondButtonDefaultChangedCallback_); }
        }

        public bool IsSecondButtonCancel
        {
            get { return isSecondButtonCancel_; }
            set { Set(ref isSecondButtonCancel_, value, isSecondButtonCancelChangedCallback_); }
        }

        public bool IsCheckboxChecked
        {
            get { return isCheckboxChecked_; }
            set { Set(ref isCheckboxChecked_, value, isCheckboxCheckedChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int IsSecondButtonVisibility
        {
            get { return isSecondButtonVisibility_; }
            set { Set(ref isSecondButtonVisibility_, value, isSecondButtonVisibilityChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int RadioButtonGroupVisibility
        {
            get { return radioButtonGroupVisibility_; }
            set { Set(ref radioButtonGroupVisibility_, value, radioButtonGroupVisibilityChangedCallback_); }
        }

        public bool IsSelectedFirstRadioButton
        {
            get { return isSelectedFirstRadioButton_; }
            // Setting this to true leaves IsSelectedSecondRadioButton as it was.
            set { Set(ref isSelectedFirstRadioButton_, value, isSelectedFirstRadioButtonChangedCallback_); }
        }

        public bool IsSelectedSecondRadioButton
        {
            get { return isSelectedSecondRadioButton_; }
            set { Set(ref isSelectedSecondRadioButton_, value, isSelectedSecondRadioButtonChangedCallback_); }
        }

        public bool IsEnableFirstRadioButton
        {
            get { return isEnableFirstRadioButton_; }
            set { Set(ref isEnableFirstRadioButton_, value, isEnableFirstRadioButtonChangedCallback_); }
        }

        public bool IsEnableSecondRadioButton
        {
            get { return isEnableSecondRadioButton_; }
            set { Set(ref isEnableSecondRadioButton_, value, isEnableSecondRadioButtonChangedCallback_); }
        }

        public string FirstRadioButtonTitle
        {
            get { return firstRadioButtonTitle_; }
            set { Set(ref firstRadioButtonTitle_, value, firstRadioButtonTitleChangedCallback_); }
        }

        public string SecondRadioButtonTitle
        {
            get { return secondRadioButtonTitle_; }
            set { Set(ref secondRadioButtonTitle_, value, secondRadioButtonTitleChangedCallback_); }
        }

        /// <summary>The button that answered the window: 1 the first, 2 the second, 0 none yet.</summary>
        public int ClickedButton { get; private set; }

        /// <summary>Answers with the first button and closes the window through its handler.</summary>
        public void FirstButtonClicked()
        {
            // Recorded before Close, so ClickedButton already holds the answer while the handler
            // closes the window; with no handler the answer is still kept. Setting it bypasses
            // Set, so no slot reports it.
            ClickedButton = 1;
            Close();
        }

        /// <summary>Answers with the second button and closes the window through its handler.</summary>
        public void SecondButtonClicked()
        {
            // Same order as the first button, with 2.
            ClickedButton = 2;
            Close();
        }

        private void Close()
        {
            // The as cast gives null for any other parent, and nothing is closed here.
            var handler = Parent as ConfirmWindowHandlerPresentationModel;
            if (handler != null)
            {
                handler.CloseConfirmWindow();
            }
        }

        protected override IntPtr ConstructedSlot
        {
            // Returns the shared static slot, so a reinstall reaches dialogs already made.
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class Module1
    {
        /// <summary>
        /// Each installer casts the native pointer to IntPtr and stores it, replacing any earlier
        /// one for every dialog. This one feeds ConstructedSlot.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds DestructingSlot.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the Title setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallTitleChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.titleChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the Text setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallTextChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.textChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the FirstButtonTitle setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallFirstButtonTitleChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.firstButtonTitleChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the SecondButtonTitle setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallSecondButtonTitleChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.secondButtonTitleChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CheckboxText setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallCheckboxTextChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.checkboxTextChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CheckboxVisibility setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallCheckboxVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.checkboxVisibilityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsFirstButtonDefault setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallIsFirstButtonDefaultChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isFirstButtonDefaultChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsSecondButtonDefault setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallIsSecondButtonDefaultChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isSecondButtonDefaultChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsSecondButtonCancel setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallIsSecondButtonCancelChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isSecondButtonCancelChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsCheckboxChecked setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallIsCheckboxCheckedChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isCheckboxCheckedChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsSecondButtonVisibility setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallIsSecondButtonVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isSecondButtonVisibilityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the RadioButtonGroupVisibility setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallRadioButtonGroupVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.radioButtonGroupVisibilityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsSelectedFirstRadioButton setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallIsSelectedFirstRadioButtonChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isSelectedFirstRadioButtonChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsSelectedSecondRadioButton setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallIsSelectedSecondRadioButtonChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isSelectedSecondRadioButtonChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsEnableFirstRadioButton setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallIsEnableFirstRadioButtonChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isEnableFirstRadioButtonChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsEnableSecondRadioButton setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallIsEnableSecondRadioButtonChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.isEnableSecondRadioButtonChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the FirstRadioButtonTitle setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallFirstRadioButtonTitleChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.firstRadioButtonTitleChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the SecondRadioButtonTitle setter.
        /// </summary>
        internal static unsafe void ConfirmWindowPresentationModelLink_InstallSecondRadioButtonTitleChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfirmWindowPresentationModel.secondRadioButtonTitleChangedCallback_ = (IntPtr)callback;
        }
    }
}
