/*
 * Pairs a native color-settings panel presentation model with a managed link and lets managed code
 * subscribe to its change notifications. These cover color balance, brightness, contrast,
 * monochrome settings, highlight, shadow, the darker-tone option, tone curves and visibility
 * flags. LinkFrom maps a native pointer back to its paired link. Each static installer roots one
 * delegate in a static field, converts it to an unmanaged function pointer and passes that to the
 * matching native install function. Registrations are per event type and shared by all panel
 * instances, and the latest install for an event replaces the previous delegate.
 */
namespace GALNENIA.ViewModel.UserControls
{
    using GALNENIA.Common;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using galnenia.view_model;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Extends ViewPresentationModelLink. The installers' CallbackDelegate parameters are stored in
    /// fields typed ObjectPresentationModelLink.CallbackDelegate, so both names denote the same
    /// delegate type.
    /// </summary>
    public class ColorSettingsPanelUserControlPresentationModelLink : ViewPresentationModelLink
    {
        /// <summary>
        /// Passes the native model's address to the base constructor untouched; a zero pointer is
        /// not rejected here.
        /// </summary>
        public ColorSettingsPanelUserControlPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// Looks up, and never creates, the link paired with a native panel model, going through
        /// the handle obtained for that model.
        /// </summary>
        public static ColorSettingsPanelUserControlPresentationModelLink LinkFrom(System.IntPtr presentationModel)
        {
            // The pointer is the model's GCHandle; its callback data leads back to the link.
            return LinkOf<ColorSettingsPanelUserControlPresentationModelLink>(presentationModel);
        }

        /// <summary>
        /// Every installer below repeats these three steps; only the static field and the native
        /// install_..._callback function differ.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // The static field roots the delegate. Native code keeps only the raw function
            // pointer, which does not keep the delegate alive, so without this reference the
            // garbage collector could reclaim it while native code still calls through that
            // pointer.
            constructedDelegate_ = @delegate;
            // Throws ArgumentNullException when the delegate is null, after the field has already
            // been set to null. Passing null therefore never reaches the native install function.
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            // The native side receives the pointer as void*; the signature it must be called with
            // is whatever CallbackDelegate declares.
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_constructed_callback(icep.ToPointer());
        }

        /// <summary>
        /// Counterpart of the constructed installer, registering the delegate for the native
        /// destructing notification.
        /// </summary>
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_destructing_callback(icep.ToPointer());
        }

        /// <summary>
        /// The pattern-print window and pattern-print-enabled notifications come from separate
        /// installers, so a listener needs both to follow the window and its enabled state.
        /// </summary>
        public static unsafe void InstallPatternPrintWindowChangedDelegate(CallbackDelegate @delegate)
        {
            patternPrintWindowChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_pattern_print_window_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// Registers the callback for the IsExpanded notification in a slot of its own, apart from
        /// every color value registration.
        /// </summary>
        public static unsafe void InstallIsExpandedChangedDelegate(CallbackDelegate @delegate)
        {
            isExpandedChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_is_expanded_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// C, Y and M color balance each have their own installer and delegate slot, so installing
        /// one of the three leaves the other two untouched.
        /// </summary>
        public static unsafe void InstallColorBalanceCChangedDelegate(CallbackDelegate @delegate)
        {
            colorBalanceCChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_color_balance_c_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallColorBalanceYChangedDelegate(CallbackDelegate @delegate)
        {
            colorBalanceYChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_color_balance_y_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallColorBalanceMChangedDelegate(CallbackDelegate @delegate)
        {
            colorBalanceMChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_color_balance_m_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// Brightness and contrast are separate notifications, so replacing the listener for one
        /// has no effect on the other's registration.
        /// </summary>
        public static unsafe void InstallBrightnessChangedDelegate(CallbackDelegate @delegate)
        {
            brightnessChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_brightness_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallContrastChangedDelegate(CallbackDelegate @delegate)
        {
            contrastChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_contrast_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// MonochromeContrasties and CurrentMonochromeContrasty are registered separately, each
        /// with its own delegate slot; installing one never touches the other.
        /// </summary>
        public static unsafe void InstallMonochromeContrastiesChangedDelegate(CallbackDelegate @delegate)
        {
            monochromeContrastiesChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_monochrome_contrasties_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallCurrentMonochromeContrastyChangedDelegate(CallbackDelegate @delegate)
        {
            currentMonochromeContrastyChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_current_monochrome_contrasty_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// MonochromeTones and CurrentMonochromeTone are likewise separate registrations.
        /// CanMonochromeTone, further down, is a third and independent one.
        /// </summary>
        public static unsafe void InstallMonochromeTonesChangedDelegate(CallbackDelegate @delegate)
        {
            monochromeTonesChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_monochrome_tones_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallCurrentMonochromeToneChangedDelegate(CallbackDelegate @delegate)
        {
            currentMonochromeToneChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_current_monochrome_tone_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// Registers the delegate for the monochrome point notification, stored apart from the tone
        /// and contrasty slots.
        /// </summary>
        public static unsafe void InstallMonochromePointChangedDelegate(CallbackDelegate @delegate)
        {
            monochromePointChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_monochrome_point_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// Highlight and shadow each register independently; nothing here links the two
        /// notifications.
        /// </summary>
        public static unsafe void InstallHighlightChangedDelegate(CallbackDelegate @delegate)
        {
            highlightChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_highlight_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallShadowChangedDelegate(CallbackDelegate @delegate)
        {
            shadowChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_shadow_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// ApplyDarkerTone, DarkerToneValue and IsDarkerToneValueEnabled are three separate
        /// registrations, so a client tracking the darker-tone option must install all three.
        /// </summary>
        public static unsafe void InstallApplyDarkerToneChangedDelegate(CallbackDelegate @delegate)
        {
            applyDarkerToneChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_apply_darker_tone_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallDarkerToneValueChangedDelegate(CallbackDelegate @delegate)
        {
            darkerToneValueChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_darker_tone_value_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallIsDarkerToneValueEnabledChangedDelegate(CallbackDelegate @delegate)
        {
            isDarkerToneValueEnabledChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_is_darker_tone_value_enabled_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// Tone curve notifications come as four installers: channels, current channel, points and
        /// selected point index. Each has its own slot, so replacing the listener for the channel
        /// list leaves the current-channel and point listeners in place.
        /// </summary>
        public static unsafe void InstallToneCurveChannelsChangedDelegate(CallbackDelegate @delegate)
        {
            toneCurveChannelsChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_tone_curve_channels_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallCurrentToneCurveChannelChangedDelegate(CallbackDelegate @delegate)
        {
            currentToneCurveChannelChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_current_tone_curve_channel_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallToneCurvePointsChangedDelegate(CallbackDelegate @delegate)
        {
            toneCurvePointsChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_tone_curve_points_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallSelectedToneCurvePointIndexChangedDelegate(CallbackDelegate @delegate)
        {
            selectedToneCurvePointIndexChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_selected_tone_curve_point_index_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// Color, monochrome and main-window color-setting visibility are three separate visibility
        /// notifications with their own installers.
        /// </summary>
        public static unsafe void InstallColorVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            colorVisibilityChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_color_visibility_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallMonochromeVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            monochromeVisibilityChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_monochrome_visibility_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// Despite the main-window name, this registers on the same native panel type as every
        /// other installer here.
        /// </summary>
        public static unsafe void InstallMainWindowColorSettingVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            mainWindowColorSettingVisibilityChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_main_window_color_setting_visibility_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallCanMonochromeToneChangedDelegate(CallbackDelegate @delegate)
        {
            canMonochromeToneChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_can_monochrome_tone_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// Last installer; like the others, it replaces any delegate installed earlier for the same
        /// notification.
        /// </summary>
        public static unsafe void InstallPatternPrintEnabledChangedDelegate(CallbackDelegate @delegate)
        {
            patternPrintEnabledChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModelBase_cli_method.install_pattern_print_enabled_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// There are 28 static slots, one per installer. Each must hold its delegate for as long as
        /// native code may call the pointer made from it, since reassigning a slot lets the
        /// previous delegate be collected.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate patternPrintWindowChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isExpandedChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate colorBalanceCChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate colorBalanceYChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate colorBalanceMChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate brightnessChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate contrastChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate monochromeContrastiesChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentMonochromeContrastyChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate monochromeTonesChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentMonochromeToneChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate monochromePointChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate highlightChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate shadowChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate applyDarkerToneChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate darkerToneValueChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isDarkerToneValueEnabledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate toneCurveChannelsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentToneCurveChannelChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate toneCurvePointsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate selectedToneCurvePointIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate colorVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate monochromeVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate mainWindowColorSettingVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate canMonochromeToneChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate patternPrintEnabledChangedDelegate_;

        private galnenia.view_model.ColorSettingsPanelUserControlPresentationModel ColorSettingsPanelUserControlModel
        {
            get { return ModelAs<galnenia.view_model.ColorSettingsPanelUserControlPresentationModel>(); }
        }

        public Windows.PatternPrintWindowPresentationModelLink PatternPrintWindow
        {
            get { return LinkOf<Windows.PatternPrintWindowPresentationModelLink>(ColorSettingsPanelUserControlModel.PatternPrintWindow); }
            set { ColorSettingsPanelUserControlModel.PatternPrintWindow = ModelOf<PatternPrintWindowPresentationModel>(value); }
        }

        public bool IsExpanded
        {
            get { return ColorSettingsPanelUserControlModel.IsExpanded; }
            set { ColorSettingsPanelUserControlModel.IsExpanded = value; }
        }

        public int ColorBalanceC
        {
            get { return ColorSettingsPanelUserControlModel.ColorBalanceC; }
            set { ColorSettingsPanelUserControlModel.ColorBalanceC = value; }
        }

        public int ColorBalanceY
        {
            get { return ColorSettingsPanelUserControlModel.ColorBalanceY; }
            set { ColorSettingsPanelUserControlModel.ColorBalanceY = value; }
        }

        public int ColorBalanceM
        {
            get { return ColorSettingsPanelUserControlModel.ColorBalanceM; }
            set { ColorSettingsPanelUserControlModel.ColorBalanceM = value; }
        }

        public int Brightness
        {
            get { return ColorSettingsPanelUserControlModel.Brightness; }
            set { ColorSettingsPanelUserControlModel.Brightness = value; }
        }

        public int Contrast
        {
            get { return ColorSettingsPanelUserControlModel.Contrast; }
            set { ColorSettingsPanelUserControlModel.Contrast = value; }
        }

        public ObservableCollection<MonochromeContrastyDataPresentationModelLink> MonochromeContrasties
        {
            get { return new ObservableCollection<MonochromeContrastyDataPresentationModelLink>(ColorSettingsPanelUserControlModel.MonochromeContrasties.Select(LinkOf<MonochromeContrastyDataPresentationModelLink>)); }
            set { ColorSettingsPanelUserControlModel.MonochromeContrasties = value == null ? new List<MonochromeContrastyDataPresentationModel>() : value.Select(ModelOf<MonochromeContrastyDataPresentationModel>).ToList(); }
        }

        public MonochromeContrastyDataPresentationModelLink CurrentMonochromeContrasty
        {
            get { return LinkOf<MonochromeContrastyDataPresentationModelLink>(ColorSettingsPanelUserControlModel.CurrentMonochromeContrasty); }
            set { ColorSettingsPanelUserControlModel.CurrentMonochromeContrasty = ModelOf<MonochromeContrastyDataPresentationModel>(value); }
        }

        public ObservableCollection<MonochroToneDataPresentationModelLink> MonochromeTones
        {
            get { return new ObservableCollection<MonochroToneDataPresentationModelLink>(ColorSettingsPanelUserControlModel.MonochromeTones.Select(LinkOf<MonochroToneDataPresentationModelLink>)); }
            set { ColorSettingsPanelUserControlModel.MonochromeTones = value == null ? new List<MonochroToneDataPresentationModel>() : value.Select(ModelOf<MonochroToneDataPresentationModel>).ToList(); }
        }

        public MonochroToneDataPresentationModelLink CurrentMonochromeTone
        {
            get { return LinkOf<MonochroToneDataPresentationModelLink>(ColorSettingsPanelUserControlModel.CurrentMonochromeTone); }
            set { ColorSettingsPanelUserControlModel.CurrentMonochromeTone = ModelOf<MonochroToneDataPresentationModel>(value); }
        }

        public Point MonochromePoint
        {
            get { return ColorSettingsPanelUserControlModel.MonochromePoint; }
            set { ColorSettingsPanelUserControlModel.MonochromePoint = value; }
        }

        public int Highlight
        {
            get { return ColorSettingsPanelUserControlModel.Highlight; }
            set { ColorSettingsPanelUserControlModel.Highlight = value; }
        }

        public int Shadow
        {
            get { return ColorSettingsPanelUserControlModel.Shadow; }
            set { ColorSettingsPanelUserControlModel.Shadow = value; }
        }

        public bool ApplyDarkerTone
        {
            get { return ColorSettingsPanelUserControlModel.ApplyDarkerTone; }
            set { ColorSettingsPanelUserControlModel.ApplyDarkerTone = value; }
        }

        public int DarkerToneValue
        {
            get { return ColorSettingsPanelUserControlModel.DarkerToneValue; }
            set { ColorSettingsPanelUserControlModel.DarkerToneValue = value; }
        }

        public bool IsDarkerToneValueEnabled
        {
            get { return ColorSettingsPanelUserControlModel.IsDarkerToneValueEnabled; }
            set { ColorSettingsPanelUserControlModel.IsDarkerToneValueEnabled = value; }
        }

        public ObservableCollection<ToneCurveChannelPresentationModelLink> ToneCurveChannels
        {
            get { return new ObservableCollection<ToneCurveChannelPresentationModelLink>(ColorSettingsPanelUserControlModel.ToneCurveChannels.Select(LinkOf<ToneCurveChannelPresentationModelLink>)); }
            set { ColorSettingsPanelUserControlModel.ToneCurveChannels = value == null ? new List<ToneCurveChannelPresentationModel>() : value.Select(ModelOf<ToneCurveChannelPresentationModel>).ToList(); }
        }

        public ToneCurveChannelPresentationModelLink CurrentToneCurveChannel
        {
            get { return LinkOf<ToneCurveChannelPresentationModelLink>(ColorSettingsPanelUserControlModel.CurrentToneCurveChannel); }
            set { ColorSettingsPanelUserControlModel.CurrentToneCurveChannel = ModelOf<ToneCurveChannelPresentationModel>(value); }
        }

        public ObservableCollection<PointPresentationModelLink> ToneCurvePoints
        {
            get { return new ObservableCollection<PointPresentationModelLink>(ColorSettingsPanelUserControlModel.ToneCurvePoints.Select(LinkOf<PointPresentationModelLink>)); }
            set { ColorSettingsPanelUserControlModel.ToneCurvePoints = value == null ? new List<PointPresentationModel>() : value.Select(ModelOf<PointPresentationModel>).ToList(); }
        }

        public int SelectedToneCurvePointIndex
        {
            get { return ColorSettingsPanelUserControlModel.SelectedToneCurvePointIndex; }
            set { ColorSettingsPanelUserControlModel.SelectedToneCurvePointIndex = value; }
        }

        public Visibility ColorVisibility
        {
            get { return (Visibility)ColorSettingsPanelUserControlModel.ColorVisibility; }
            set { ColorSettingsPanelUserControlModel.ColorVisibility = (int)value; }
        }

        public Visibility MonochromeVisibility
        {
            get { return (Visibility)ColorSettingsPanelUserControlModel.MonochromeVisibility; }
            set { ColorSettingsPanelUserControlModel.MonochromeVisibility = (int)value; }
        }

        public Visibility MainWindowColorSettingVisibility
        {
            get { return (Visibility)ColorSettingsPanelUserControlModel.MainWindowColorSettingVisibility; }
            set { ColorSettingsPanelUserControlModel.MainWindowColorSettingVisibility = (int)value; }
        }

        public bool CanMonochromeTone
        {
            get { return ColorSettingsPanelUserControlModel.CanMonochromeTone; }
            set { ColorSettingsPanelUserControlModel.CanMonochromeTone = value; }
        }

        public bool PatternPrintEnabled
        {
            get { return ColorSettingsPanelUserControlModel.PatternPrintEnabled; }
        }

        public void ResetCorrection()
        {
            ColorSettingsPanelUserControlModel.ResetCorrection();
        }

        public void ResetToneCurves()
        {
            ColorSettingsPanelUserControlModel.ResetToneCurves();
        }

        public void LoadToneCurves()
        {
            ColorSettingsPanelUserControlModel.LoadToneCurves();
        }

        public void SaveToneCurves()
        {
            ColorSettingsPanelUserControlModel.SaveToneCurves();
        }

        public void ReactionCurrentMonochromeToneChanged()
        {
            ColorSettingsPanelUserControlModel.ReactionCurrentMonochromeToneChanged();
        }

        public void StartChangeColorParameterContinuous()
        {
            ColorSettingsPanelUserControlModel.StartChangeColorParameterContinuous();
        }

        public void EndChangeColorParameterContinuous()
        {
            ColorSettingsPanelUserControlModel.EndChangeColorParameterContinuous();
        }

        public void OpenPatternPrintWindow()
        {
            ColorSettingsPanelUserControlModel.OpenPatternPrintWindow();
        }
    }
}
