/*
 * Connects a dialog's view to a galnenia.view_model.ConfirmWindowPresentationModel. Titles, texts,
 * visibilities and default or cancel flags are read-only passthroughs, while the checkbox state
 * and the two radio-button selections can also be written back. The two click methods forward
 * button presses to the model. Visibility values arrive from the model as ints and are cast to WPF
 * Visibility. Static Install methods store one CallbackDelegate per event in a static field and
 * hand its unmanaged function pointer to Module1. The field keeps the delegate reachable after the
 * pointer has gone to native code.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>
    /// All dialog state lives in the model reached through ModelAs; the only fields are the static
    /// delegates, which are shared by every instance of the class.
    /// </summary>
    public class ConfirmWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// Each field is null until its matching Install call, and each later call replaces the
        /// stored delegate.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
		private static CallbackDelegate destructingDelegate_ = null;
		private static CallbackDelegate titleChangedDelegate_ = null;
		private static CallbackDelegate textChangedDelegate_ = null;
		private static CallbackDelegate firstButtonTitleChangedDelegate_ = null;
		private static CallbackDelegate secondButtonTitleChangedDelegate_ = null;
		private static CallbackDelegate checkboxTextChangedDelegate_ = null;
		private static CallbackDelegate checkboxVisibilityChangedDelegate_ = null;
		private static CallbackDelegate isFirstButtonDefaultChangedDelegate_ = null;
		private static CallbackDelegate isSecondButtonDefaultChangedDelegate_ = null;
		private static CallbackDelegate isSecondButtonCancelChangedDelegate_ = null;
		private static CallbackDelegate isCheckboxCheckedChangedDelegate_ = null;
		private static CallbackDelegate isSecondButtonVisibilityChangedDelegate_ = null;
		private static CallbackDelegate radioButtonGroupVisibilityChangedDelegate_ = null;
		private static CallbackDelegate isSelectedFirstRadioButtonChangedDelegate_ = null;
		private static CallbackDelegate isSelectedSecondRadioButtonChangedDelegate_ = null;
		private static CallbackDelegate isEnableFirstRadioButtonChangedDelegate_ = null;
		private static CallbackDelegate isEnableSecondRadioButtonChangedDelegate_ = null;
		private static CallbackDelegate firstRadioButtonTitleChangedDelegate_ = null;
		private static CallbackDelegate secondRadioButtonTitleChangedDelegate_ = null;

        public ConfirmWindowPresentationModelLink(System.IntPtr presentationModel)
            : base(presentationModel)
        {
        }
		
        /// <summary>
        /// Assigning the field first leaves a managed reference after the method returns.
        /// GetFunctionPointerForDelegate alone would leave the delegate collectable while native
        /// code still holds its pointer. A null argument clears the field and then throws
        /// ArgumentNullException before Module1 is reached.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallConstructedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallDestructingDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        /// <summary>
        /// From here on, each Install method repeats the same two steps for one property-change
        /// event, each with its own field and its own Module1 entry.
        /// </summary>
        public static unsafe void InstallTitleChangedDelegate(CallbackDelegate @delegate)
        {
            titleChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallTitleChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallTextChangedDelegate(CallbackDelegate @delegate)
        {
            textChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallTextChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallFirstButtonTitleChangedDelegate(CallbackDelegate @delegate)
        {
            firstButtonTitleChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallFirstButtonTitleChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallSecondButtonTitleChangedDelegate(CallbackDelegate @delegate)
        {
            secondButtonTitleChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallSecondButtonTitleChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallCheckboxTextChangedDelegate(CallbackDelegate @delegate)
        {
            checkboxTextChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallCheckboxTextChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallCheckboxVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            checkboxVisibilityChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallCheckboxVisibilityChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsFirstButtonDefaultChangedDelegate(CallbackDelegate @delegate)
        {
            isFirstButtonDefaultChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallIsFirstButtonDefaultChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsSecondButtonDefaultChangedDelegate(CallbackDelegate @delegate)
        {
            isSecondButtonDefaultChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallIsSecondButtonDefaultChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsSecondButtonCancelChangedDelegate(CallbackDelegate @delegate)
        {
            isSecondButtonCancelChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallIsSecondButtonCancelChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsCheckboxCheckedChangedDelegate(CallbackDelegate @delegate)
        {
            isCheckboxCheckedChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallIsCheckboxCheckedChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsSecondButtonVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            isSecondButtonVisibilityChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallIsSecondButtonVisibilityChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallRadioButtonGroupVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            radioButtonGroupVisibilityChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallRadioButtonGroupVisibilityChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsSelectedFirstRadioButtonChangedDelegate(CallbackDelegate @delegate)
        {
            isSelectedFirstRadioButtonChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallIsSelectedFirstRadioButtonChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsSelectedSecondRadioButtonChangedDelegate(CallbackDelegate @delegate)
        {
            isSelectedSecondRadioButtonChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallIsSelectedSecondRadioButtonChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsEnableFirstRadioButtonChangedDelegate(CallbackDelegate @delegate)
        {
            isEnableFirstRadioButtonChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallIsEnableFirstRadioButtonChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsEnableSecondRadioButtonChangedDelegate(CallbackDelegate @delegate)
        {
            isEnableSecondRadioButtonChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallIsEnableSecondRadioButtonChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallFirstRadioButtonTitleChangedDelegate(CallbackDelegate @delegate)
        {
            firstRadioButtonTitleChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallFirstRadioButtonTitleChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        /// <summary>
        /// Reinstalling any of these drops the class's reference to the earlier delegate, leaving
        /// it collectable.
        /// </summary>
        public static unsafe void InstallSecondRadioButtonTitleChangedDelegate(CallbackDelegate @delegate)
        {
            secondRadioButtonTitleChangedDelegate_ = @delegate;
            Module1.ConfirmWindowPresentationModelLink_InstallSecondRadioButtonTitleChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        /// <summary>
        /// Resolved through ModelAs on each access, so every property reads the model's current
        /// state rather than a copy.
        /// </summary>
        private galnenia.view_model.ConfirmWindowPresentationModel ConfirmWindowModel
        {
            get { return ModelAs<galnenia.view_model.ConfirmWindowPresentationModel>(); }
        }

        /// <summary>
        /// Title through SecondButtonTitle have no setter, so view code can only display the
        /// strings the model provides.
        /// </summary>
        public string Title
        {
            get { return ConfirmWindowModel.Title; }
        }

        public string Text
        {
            get { return ConfirmWindowModel.Text; }
        }

        public string FirstButtonTitle
        {
            get { return ConfirmWindowModel.FirstButtonTitle; }
        }

        public string SecondButtonTitle
        {
            get { return ConfirmWindowModel.SecondButtonTitle; }
        }

        public string CheckboxText
        {
            get { return ConfirmWindowModel.CheckboxText; }
        }

        /// <summary>
        /// Cast from the model's int by value: 0 is Visible, 1 Hidden, 2 Collapsed. No range check
        /// is made, so other ints read as unnamed Visibility values.
        /// </summary>
        public Visibility CheckboxVisibility
        {
            get { return (Visibility)ConfirmWindowModel.CheckboxVisibility; }
        }

        /// <summary>
        /// IsFirstButtonDefault and IsSecondButtonDefault are separate read-only flags; this class
        /// does not check that at most one is true.
        /// </summary>
        public bool IsFirstButtonDefault
        {
            get { return ConfirmWindowModel.IsFirstButtonDefault; }
        }

        public bool IsSecondButtonDefault
        {
            get { return ConfirmWindowModel.IsSecondButtonDefault; }
        }

        public bool IsSecondButtonCancel
        {
            get { return ConfirmWindowModel.IsSecondButtonCancel; }
        }

        /// <summary>
        /// This is one of three writable values in this class, with the two radio selections. A
        /// value set here is written to the model at once, so it is already there when a click
        /// method runs.
        /// </summary>
        public bool IsCheckboxChecked
        {
            get { return ConfirmWindowModel.IsCheckboxChecked; }
            set { ConfirmWindowModel.IsCheckboxChecked = value; }
        }

        /// <summary>
        /// Despite the Is prefix this is a Visibility, cast from the model's int in the same way as
        /// CheckboxVisibility.
        /// </summary>
        public Visibility IsSecondButtonVisibility
        {
            get { return (Visibility)ConfirmWindowModel.IsSecondButtonVisibility; }
        }

        /// <summary>
        /// Same int-to-Visibility cast, with no range check.
        /// </summary>
        public Visibility RadioButtonGroupVisibility
        {
            get { return (Visibility)ConfirmWindowModel.RadioButtonGroupVisibility; }
        }

        /// <summary>
        /// The two selections are written independently: setting one true here does not set the
        /// other false, so this class itself does not keep them exclusive.
        /// </summary>
        public bool IsSelectedFirstRadioButton
        {
            get { return ConfirmWindowModel.IsSelectedFirstRadioButton; }
            set { ConfirmWindowModel.IsSelectedFirstRadioButton = value; }
        }

        public bool IsSelectedSecondRadioButton
        {
            get { return ConfirmWindowModel.IsSelectedSecondRadioButton; }
            set { ConfirmWindowModel.IsSelectedSecondRadioButton = value; }
        }

        /// <summary>
        /// Read-only, and the selection setters above do not consult these enable flags before
        /// writing.
        /// </summary>
        public bool IsEnableFirstRadioButton
        {
            get { return ConfirmWindowModel.IsEnableFirstRadioButton; }
        }

        public bool IsEnableSecondRadioButton
        {
            get { return ConfirmWindowModel.IsEnableSecondRadioButton; }
        }

        /// <summary>
        /// The radio-button titles, like the button titles, have no setter and come straight from
        /// the model.
        /// </summary>
        public string FirstRadioButtonTitle
        {
            get { return ConfirmWindowModel.FirstRadioButtonTitle; }
        }

        public string SecondRadioButtonTitle
        {
            get { return ConfirmWindowModel.SecondRadioButtonTitle; }
        }

        /// <summary>
        /// Forwards the click to the model, with no arguments or result; checkbox and radio values
        /// set earlier through this class are already stored on the model by then.
        /// </summary>
        public void FirstButtonClicked()
        {
            ConfirmWindowModel.FirstButtonClicked();
        }

        /// <summary>
        /// Same forwarding for the second button.
        /// </summary>
        public void SecondButtonClicked()
        {
            ConfirmWindowModel.SecondButtonClicked();
        }
    }
}
