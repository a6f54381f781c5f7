 /*
  * Registers managed callbacks with native code for a color settings panel presentation model: its
  * life cycle and property changes covering color balance, brightness and contrast, monochrome
  * contrast and tone, highlight, shadow and darker tone, the tone curve, visibility flags and
  * pattern print state. The panel class has 28 static delegate fields, and each of its 28 install
  * methods stores one delegate, converts it to an unmanaged function pointer and hands that
  * pointer to its own UIControlBase setter. Static storage gives one callback per event for all
  * instances, and the installs do not depend on one another's order. A second class here only
  * forwards a native handle to its base.
  */
 using System;
using GALNENIA;
using CEEComponent;
using FENLEMEX.TransactionManager;
using System.Runtime.InteropServices;


namespace GALNENIA.ViewModel.UserControls
{
    /// <summary>
    /// Derives from ViewPresentationModelLink rather than directly from
    /// ObjectPresentationModelLink, yet uses the CallbackDelegate type nested in
    /// ObjectPresentationModelLink for all its handlers.
    /// </summary>
    public class ColorSettingsPanelUserControlPresentationModelLink : ViewPresentationModelLink
    {

        //**********ObjectPresentationModelLink
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        /// <summary>
        /// Holding the delegate here keeps it reachable while native code holds a pointer to it;
        /// GetFunctionPointerForDelegate does not root the delegate by itself.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        //****************************************


        //**********プロパティに対応したコールバック
        private static ObjectPresentationModelLink.CallbackDelegate patternPrintWindowChangedDelegate_;
        /// <summary>
        /// IsExpanded and PatternPrintWindow are panel-level events; like the property groups
        /// below, each one is wired to native code only once its own install method runs.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate isExpandedChangedDelegate_;
        //.. 色調整秤子
        private static ObjectPresentationModelLink.CallbackDelegate colorBalanceCChangedDelegate_;
        /// <summary>
        /// The three color balance channels each have an independent field and setter, so
        /// installing the handler for one channel leaves the other two unset.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate colorBalanceYChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate colorBalanceMChangedDelegate_;

        //.. 色調整コントロール
        private static ObjectPresentationModelLink.CallbackDelegate brightnessChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate contrastChangedDelegate_;
        //.. モノクロコントラスト
        private static ObjectPresentationModelLink.CallbackDelegate monochromeContrastiesChangedDelegate_;
        /// <summary>
        /// A list of values and the current selection within it are separate events here and in the
        /// groups below, each with its own delegate, so watching both needs two installs.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate currentMonochromeContrastyChangedDelegate_;
        //.. モノクロトーン
        private static ObjectPresentationModelLink.CallbackDelegate monochromeTonesChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentMonochromeToneChangedDelegate_;
        /// <summary>
        /// MonochromePoint belongs to the tone group but has a separate setter, so installing the
        /// tone handlers does not cover it.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate monochromePointChangedDelegate_;
        //.. ハイライトシャドー
        private static ObjectPresentationModelLink.CallbackDelegate highlightChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate shadowChangedDelegate_;
        /// <summary>
        /// The darker tone setting spans three events: whether it applies, its value, and whether
        /// the value is enabled; each is registered on its own.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate applyDarkerToneChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate darkerToneValueChangedDelegate_;
        /// <summary>
        /// All darker tone fields are static, so the three handlers are shared by every panel
        /// instance rather than set per panel.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate isDarkerToneValueEnabledChangedDelegate_;
        //.. トーンカーブ
        private static ObjectPresentationModelLink.CallbackDelegate toneCurveChannelsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentToneCurveChannelChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate toneCurvePointsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate selectedToneCurvePointIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate colorVisibilityChangedDelegate_;
        /// <summary>
        /// Three visibility handlers sit side by side here; each is stored and installed
        /// independently of the others.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate monochromeVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate mainWindowColorSettingVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate canMonochromeToneChangedDelegate_;
        /// <summary>
        /// No code in this class sets these fields back, so each stored delegate stays reachable
        /// for the rest of the process unless a later install replaces it.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate patternPrintEnabledChangedDelegate_;



        //*************************


        public ColorSettingsPanelUserControlPresentationModelLink(nint presentationModel): base(presentationModel)
        {
        }

        //********install

        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // The delegate is stored before its pointer is handed out, because the pointer does
            // not keep the delegate alive and this field is what keeps it from being collected.
            constructedDelegate_ = @delegate;
            // GetFunctionPointerForDelegate throws on a null delegate, after the field above has
            // already been set to null.
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // ToPointer turns the IntPtr into the void* the setter takes, which requires the
            // unsafe context this method declares.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetConstructedCallback(ptr.ToPointer());
        }
        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Reinstalling overwrites the field, so only the latest destructing delegate is
            // referenced from this class.
            destructingDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetDestructingCallback(ptr.ToPointer());
        }

        public static unsafe void InstallPatternPrintWindowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Each install writes a distinct field, so these methods can run in any order without
            // affecting one another.
            patternPrintWindowChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetPatternPrintWindowChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallIsExpandedChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isExpandedChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetIsExpandedChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallColorBalanceCChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            colorBalanceCChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // The C, Y and M channel installs are independent; their order in this file carries no
            // meaning for the code.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetColorBalanceCChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallColorBalanceYChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            colorBalanceYChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Passing the same delegate to several installs is allowed by this code; each call
            // stores it in its own field and converts it again.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetColorBalanceYChangedCallback(ptr.ToPointer());
        }
        public static unsafe void InstallColorBalanceMChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            colorBalanceMChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetColorBalanceMChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallBrightnessChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            brightnessChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Brightness and contrast are separate events with separate fields, so one handler for
            // both has to be installed through each method.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetBrightnessChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallContrastChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            contrastChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetContrastChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallMonochromeContrastiesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            monochromeContrastiesChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // This handler covers changes to MonochromeContrasties, while the next method covers
            // the current contrasty; neither install affects the other.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetMonochromeContrastiesChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallCurrentMonochromeContrastyChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentMonochromeContrastyChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetCurrentMonochromeContrastyChangedCallback(ptr.ToPointer());
        }


        public static unsafe void InstallMonochromeTonesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            monochromeTonesChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Same split as for contrast: MonochromeTones covers the collection and the next
            // install covers the current tone.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetMonochromeTonesChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallCurrentMonochromeToneChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentMonochromeToneChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetCurrentMonochromeToneChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallMonochromePointChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            monochromePointChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetMonochromePointChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallHighlightChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            highlightChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Highlight and shadow use parallel but separate registrations; a handler installed
            // only here is not stored in the shadow field.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetHighlightChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallShadowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            shadowChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // The shadow field is written before the setter call, matching the store-then-pass
            // order used by every install here.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetShadowChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallApplyDarkerToneChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            applyDarkerToneChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // The apply flag, the value and its enabled state form three registrations, and the
            // code does not require them to be installed together.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetApplyDarkerToneChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallDarkerToneValueChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            darkerToneValueChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetDarkerToneValueChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallIsDarkerToneValueEnabledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isDarkerToneValueEnabledChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetIsDarkerToneValueEnabledChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallToneCurveChannelsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            toneCurveChannelsChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Tone curve channel list changes are registered with their own setter; the channel
            // selection uses the method that follows.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetToneCurveChannelsChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallCurrentToneCurveChannelChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentToneCurveChannelChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetCurrentToneCurveChannelChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallToneCurvePointsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            toneCurvePointsChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetToneCurvePointsChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallSelectedToneCurvePointIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            selectedToneCurvePointIndexChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Index and points changes come through different setters, so a view tracking the
            // selected point needs both installed.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetSelectedToneCurvePointIndexChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallColorVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            colorVisibilityChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Color and monochrome visibility each get a handler, and a third one covers the main
            // window's color setting visibility below.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetColorVisibilityChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallMonochromeVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            monochromeVisibilityChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetMonochromeVisibilityChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallMainWindowColorSettingVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            mainWindowColorSettingVisibilityChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // The main window's color setting visibility is registered from this panel class,
            // alongside the panel's own color and monochrome visibility.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetMainWindowColorSettingVisibilityChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallCanMonochromeToneChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            canMonochromeToneChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Whether the monochrome tone can change is its own event, distinct from the current
            // tone handler defined earlier.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetCanMonochromeToneChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallPatternPrintEnabledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            patternPrintEnabledChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Last of the 28 installs; adding a property means adding a static field and a method
            // following the same store, convert and pass steps.
            UIControlBase.ColorSettingsPanelUserControlPresentationModel_SetPatternPrintEnabledChangedCallback(ptr.ToPointer());
        }
    }
}

/// ///////////////////


namespace GALNENIA.ViewModel
{
    /// <summary>
    /// Archttecture = Presentation Model Component
    /// </summary>
    /// <remarks>
    /// GALNENIA.UIControlBase.CCViewModel.PreferencesPresentationModelは、Preferencesの制御情報を管理隠蔽するPresenta
    /// tion Modelである。
    /// また、このクラスはUIComponent内部にて作成されるクラスであり、外部からこのクラスのインスタンスが作成
    /// されることはない。
    /// </remarks>
    public class PreferencesPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// Unlike the panel class above, this class defines no static callback fields or install
        /// methods; the constructor only passes the native handle to the base.
        /// </summary>
        public PreferencesPresentationModelLink(nint presentationModel): base(presentationModel)
        {
        }
	}
}
