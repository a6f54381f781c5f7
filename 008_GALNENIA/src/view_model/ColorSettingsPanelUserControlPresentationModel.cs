/*
 * Holds the color settings panel: color balance, brightness, contrast, highlight, shadow, darker
 * tone, monochrome tones and contrast, tone curves and the pattern print window. Each setter hands
 * its field and static slot to Set; most then, when Set returns true, pass the change on, either
 * through Change with a lambda that writes one value of the settings or through a named follow-up
 * such as ChangeMonochromeContrasty. Numeric values reach the settings clamped by
 * ColorSettings.Clamp, while the field keeps the value as given. The installers at the end fill
 * the twenty-eight slots, which every panel shares.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ColorSettingsPanelUserControlPresentationModel : ViewPresentationModel
    {
        /// <summary>
        /// Twenty-eight static slots, each IntPtr.Zero until its installer runs and shared by every
        /// panel.
        /// </summary>
        internal static IntPtr applyDarkerToneChangedCallback_;
        internal static IntPtr brightnessChangedCallback_;
        internal static IntPtr canMonochromeToneChangedCallback_;
        internal static IntPtr colorBalanceCChangedCallback_;
        internal static IntPtr colorBalanceMChangedCallback_;
        internal static IntPtr colorBalanceYChangedCallback_;
        internal static IntPtr colorVisibilityChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr contrastChangedCallback_;
        internal static IntPtr currentMonochromeContrastyChangedCallback_;
        internal static IntPtr currentMonochromeToneChangedCallback_;
        internal static IntPtr currentToneCurveChannelChangedCallback_;
        internal static IntPtr darkerToneValueChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr highlightChangedCallback_;
        internal static IntPtr isDarkerToneValueEnabledChangedCallback_;
        internal static IntPtr isExpandedChangedCallback_;
        internal static IntPtr mainWindowColorSettingVisibilityChangedCallback_;
        internal static IntPtr monochromeContrastiesChangedCallback_;
        internal static IntPtr monochromePointChangedCallback_;
        internal static IntPtr monochromeTonesChangedCallback_;
        internal static IntPtr monochromeVisibilityChangedCallback_;
        internal static IntPtr patternPrintEnabledChangedCallback_;
        internal static IntPtr patternPrintWindowChangedCallback_;
        internal static IntPtr selectedToneCurvePointIndexChangedCallback_;
        internal static IntPtr shadowChangedCallback_;
        internal static IntPtr toneCurveChannelsChangedCallback_;
        internal static IntPtr toneCurvePointsChangedCallback_;

        /// <summary>
        /// Null until OpenPatternPrintWindow runs.
        /// </summary>
        private PatternPrintWindowPresentationModel patternPrintWindow_;
        private bool isExpanded_;
        /// <summary>
        /// The balance, brightness and contrast fields start at 0 and keep the raw value a setter
        /// got, which may lie outside the clamp range.
        /// </summary>
        private int colorBalanceC_;
        private int colorBalanceY_;
        private int colorBalanceM_;
        private int brightness_;
        private int contrast_;
        /// <summary>
        /// The lists start empty, not null, so reading them before any set gives zero entries.
        /// </summary>
        private List<MonochromeContrastyDataPresentationModel> monochromeContrasties_ = new List<MonochromeContrastyDataPresentationModel>();
        private MonochromeContrastyDataPresentationModel currentMonochromeContrasty_;
        private List<MonochroToneDataPresentationModel> monochromeTones_ = new List<MonochroToneDataPresentationModel>();
        private MonochroToneDataPresentationModel currentMonochromeTone_;
        /// <summary>
        /// A WPF point, an X and a Y of type double, starting at (0, 0).
        /// </summary>
        private System.Windows.Point monochromePoint_;
        private int highlight_;
        private int shadow_;
        private bool applyDarkerTone_;
        private int darkerToneValue_;
        private bool isDarkerToneValueEnabled_;
        private List<ToneCurveChannelPresentationModel> toneCurveChannels_ = new List<ToneCurveChannelPresentationModel>();
        private ToneCurveChannelPresentationModel currentToneCurveChannel_;
        private List<PointPresentationModel> toneCurvePoints_ = new List<PointPresentationModel>();
        /// <summary>
        /// 0 even while ToneCurvePoints is empty, so 0 alone does not prove a point exists.
        /// </summary>
        private int selectedToneCurvePointIndex_;
        /// <summary>
        /// The three visibility fields start at 2, Collapsed, so those parts take no space until
        /// set.
        /// </summary>
        private int colorVisibility_ = 2;
        private int monochromeVisibility_ = 2;
        private int mainWindowColorSettingVisibility_ = 2;
        private bool canMonochromeTone_;
        private bool patternPrintEnabled_;

        public PatternPrintWindowPresentationModel PatternPrintWindow
        {
            get { return patternPrintWindow_; }
            set { Set(ref patternPrintWindow_, value, patternPrintWindowChangedCallback_); }
        }

        public bool IsExpanded
        {
            get { return isExpanded_; }
            set { Set(ref isExpanded_, value, isExpandedChangedCallback_); }
        }

        public int ColorBalanceC
        {
            get { return colorBalanceC_; }
            // Set gets the raw value; only when it returns true does Change run, giving the
            // settings the value clamped to ColorSettings.MinValue and MaxValue. If MaxValue were
            // 100, 130 would stay 130 in colorBalanceC_ but reach the settings as 100. The Y, M,
            // brightness, contrast, highlight and shadow setters do the same.
            set { if (Set(ref colorBalanceC_, value, colorBalanceCChangedCallback_)) Change(s => s.Cyan = ColorSettings.Clamp(value, ColorSettings.MinValue, ColorSettings.MaxValue)); }
        }

        public int ColorBalanceY
        {
            get { return colorBalanceY_; }
            // Same pattern as ColorBalanceC, writing the settings' Yellow.
            set { if (Set(ref colorBalanceY_, value, colorBalanceYChangedCallback_)) Change(s => s.Yellow = ColorSettings.Clamp(value, ColorSettings.MinValue, ColorSettings.MaxValue)); }
        }

        public int ColorBalanceM
        {
            get { return colorBalanceM_; }
            // The properties run C, Y, M; this one writes the settings' Magenta.
            set { if (Set(ref colorBalanceM_, value, colorBalanceMChangedCallback_)) Change(s => s.Magenta = ColorSettings.Clamp(value, ColorSettings.MinValue, ColorSettings.MaxValue)); }
        }

        public int Brightness
        {
            get { return brightness_; }
            // Writes the settings' Brightness, clamped to the same range as the colors.
            set { if (Set(ref brightness_, value, brightnessChangedCallback_)) Change(s => s.Brightness = ColorSettings.Clamp(value, ColorSettings.MinValue, ColorSettings.MaxValue)); }
        }

        public int Contrast
        {
            get { return contrast_; }
            // Writes the settings' Contrast, clamped to the same range.
            set { if (Set(ref contrast_, value, contrastChangedCallback_)) Change(s => s.Contrast = ColorSettings.Clamp(value, ColorSettings.MinValue, ColorSettings.MaxValue)); }
        }

        public List<MonochromeContrastyDataPresentationModel> MonochromeContrasties
        {
            get { return monochromeContrasties_; }
            set { Set(ref monochromeContrasties_, value, monochromeContrastiesChangedCallback_); }
        }

        public MonochromeContrastyDataPresentationModel CurrentMonochromeContrasty
        {
            get { return currentMonochromeContrasty_; }
            // Only when Set returns true does ChangeMonochromeContrasty run, with no argument.
            set { if (Set(ref currentMonochromeContrasty_, value, currentMonochromeContrastyChangedCallback_)) ChangeMonochromeContrasty(); }
        }

        public List<MonochroToneDataPresentationModel> MonochromeTones
        {
            get { return monochromeTones_; }
            set { Set(ref monochromeTones_, value, monochromeTonesChangedCallback_); }
        }

        public MonochroToneDataPresentationModel CurrentMonochromeTone
        {
            get { return currentMonochromeTone_; }
            // Only when Set returns true does ReactionCurrentMonochromeToneChanged run, which
            // calls ChangeMonochromeTone.
            set { if (Set(ref currentMonochromeTone_, value, currentMonochromeToneChangedCallback_)) ReactionCurrentMonochromeToneChanged(); }
        }

        public System.Windows.Point MonochromePoint
        {
            get { return monochromePoint_; }
            // Only when Set returns true does ChangeTonePoint run.
            set { if (Set(ref monochromePoint_, value, monochromePointChangedCallback_)) ChangeTonePoint(); }
        }

        public int Highlight
        {
            get { return highlight_; }
            // Writes the settings' Highlight, clamped like the colors.
            set { if (Set(ref highlight_, value, highlightChangedCallback_)) Change(s => s.Highlight = ColorSettings.Clamp(value, ColorSettings.MinValue, ColorSettings.MaxValue)); }
        }

        public int Shadow
        {
            get { return shadow_; }
            // Writes the settings' Shadow, clamped like the colors.
            set { if (Set(ref shadow_, value, shadowChangedCallback_)) Change(s => s.Shadow = ColorSettings.Clamp(value, ColorSettings.MinValue, ColorSettings.MaxValue)); }
        }

        public bool ApplyDarkerTone
        {
            get { return applyDarkerTone_; }
            // The bool goes to the settings unclamped, as it has only two values.
            set { if (Set(ref applyDarkerTone_, value, applyDarkerToneChangedCallback_)) Change(s => s.ApplyDarkerTone = value); }
        }

        public int DarkerToneValue
        {
            get { return darkerToneValue_; }
            // Clamped to its own range, ColorSettings.MinDarkerTone to MaxDarkerTone, not the
            // color range. If MaxDarkerTone were 10, 12 would stay 12 here but reach the settings
            // as 10.
            set { if (Set(ref darkerToneValue_, value, darkerToneValueChangedCallback_)) Change(s => s.DarkerTone = ColorSettings.Clamp(value, ColorSettings.MinDarkerTone, ColorSettings.MaxDarkerTone)); }
        }

        public bool IsDarkerToneValueEnabled
        {
            get { return isDarkerToneValueEnabled_; }
            // Stored only through Set; nothing here ties it to ApplyDarkerTone.
            set { Set(ref isDarkerToneValueEnabled_, value, isDarkerToneValueEnabledChangedCallback_); }
        }

        public List<ToneCurveChannelPresentationModel> ToneCurveChannels
        {
            get { return toneCurveChannels_; }
            set { Set(ref toneCurveChannels_, value, toneCurveChannelsChangedCallback_); }
        }

        public ToneCurveChannelPresentationModel CurrentToneCurveChannel
        {
            get { return currentToneCurveChannel_; }
            // Only when Set returns true does ShowToneCurvePoints run.
            set { if (Set(ref currentToneCurveChannel_, value, currentToneCurveChannelChangedCallback_)) ShowToneCurvePoints(); }
        }

        public List<PointPresentationModel> ToneCurvePoints
        {
            get { return toneCurvePoints_; }
            set
            {
                // The view hands back the points it edited: kept without echoing them to it, then taken into the settings.
                toneCurvePoints_ = value ?? new List<PointPresentationModel>();
                // Runs on every assignment, even of the same list, since no Set decides; a null
                // reaches it as an empty list, so TakeToneCurvePoints never sees null from here.
                TakeToneCurvePoints();
            }
        }

        public int SelectedToneCurvePointIndex
        {
            get { return selectedToneCurvePointIndex_; }
            // Stored only through Set; nothing here checks it against the number of
            // ToneCurvePoints.
            set { Set(ref selectedToneCurvePointIndex_, value, selectedToneCurvePointIndexChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int ColorVisibility
        {
            get { return colorVisibility_; }
            set { Set(ref colorVisibility_, value, colorVisibilityChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int MonochromeVisibility
        {
            get { return monochromeVisibility_; }
            set { Set(ref monochromeVisibility_, value, monochromeVisibilityChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int MainWindowColorSettingVisibility
        {
            get { return mainWindowColorSettingVisibility_; }
            set { Set(ref mainWindowColorSettingVisibility_, value, mainWindowColorSettingVisibilityChangedCallback_); }
        }

        public bool CanMonochromeTone
        {
            get { return canMonochromeTone_; }
            set { Set(ref canMonochromeTone_, value, canMonochromeToneChangedCallback_); }
        }

        public bool PatternPrintEnabled
        {
            get { return patternPrintEnabled_; }
            set { Set(ref patternPrintEnabled_, value, patternPrintEnabledChangedCallback_); }
        }

        /// <summary>Puts the color corrections back to their defaults; the tone curves stay.</summary>
        public void ResetCorrection()
        {
            // Change is handed a lambda that calls ResetCorrection on the settings, as each
            // setter's lambda writes one value.
            Change(s => s.ResetCorrection());
        }

        /// <summary>Puts the tone curves back to straight lines.</summary>
        public void ResetToneCurves()
        {
            // Same route: Change runs ResetCurves on the settings.
            Change(s => s.ResetCurves());
        }

        /// <summary>Loads tone curves from a file that the user picks.</summary>
        public void LoadToneCurves()
        {
            LoadToneCurvesFromFile();
        }

        /// <summary>Saves the tone curves to a file that the user picks.</summary>
        public void SaveToneCurves()
        {
            SaveToneCurvesToFile();
        }

        /// <summary>Applies the monochrome tone just chosen, with its tone point (the custom tone keeps the point).</summary>
        public void ReactionCurrentMonochromeToneChanged()
        {
            // Also called by the CurrentMonochromeTone setter when Set returns true, so the view's
            // own call and the setter's take the same route.
            ChangeMonochromeTone();
        }

        /// <summary>Begins a run of continuous changes of a color value: one undo step until its end.</summary>
        public void StartChangeColorParameterContinuous()
        {
            // Start passes true and End false to ContinueColorChange, so a run is bracketed by one
            // call of each.
            ContinueColorChange(true);
        }

        /// <summary>Ends a run of continuous changes of a color value.</summary>
        public void EndChangeColorParameterContinuous()
        {
            ContinueColorChange(false);
        }

        /// <summary>
        /// Makes the pattern print window's model, announced through its Constructed callback,
        /// fills it with the pattern, then hands it to PatternPrintWindow, whose view opens it
        /// modally. A second call while it is open does nothing.
        /// </summary>
        public void OpenPatternPrintWindow()
        {
            // The IsClosed check lets a new model replace one that reports itself closed.
            if (patternPrintWindow_ == null || patternPrintWindow_.IsClosed)
            {
                // Filled by ShowPattern before it is assigned, so the property change carries a
                // window that already holds the pattern.
                var window = Construct(new PatternPrintWindowPresentationModel());
                window.ShowPattern();
                PatternPrintWindow = window;
            }
        }

        protected override IntPtr ConstructedSlot
        {
            // Returns the shared static slot, so a reinstall reaches panels already made.
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace galnenia.view_model
{
    internal static partial class ColorSettingsPanelUserControlPresentationModelBase_cli_method
    {
        /// <summary>
        /// Each installer casts the native pointer to IntPtr and stores it in a slot of
        /// ColorSettingsPanelUserControlPresentationModel, replacing any earlier one for every
        /// panel. This one feeds the ApplyDarkerTone setter.
        /// </summary>
        internal static unsafe void install_apply_darker_tone_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.applyDarkerToneChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the Brightness setter.
        /// </summary>
        internal static unsafe void install_brightness_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.brightnessChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CanMonochromeTone setter.
        /// </summary>
        internal static unsafe void install_can_monochrome_tone_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.canMonochromeToneChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the ColorBalanceC setter.
        /// </summary>
        internal static unsafe void install_color_balance_c_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.colorBalanceCChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the ColorBalanceM setter; the installers go in alphabetical order, so M comes
        /// before Y here though the properties run C, Y, M.
        /// </summary>
        internal static unsafe void install_color_balance_m_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.colorBalanceMChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the ColorBalanceY setter.
        /// </summary>
        internal static unsafe void install_color_balance_y_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.colorBalanceYChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the ColorVisibility setter.
        /// </summary>
        internal static unsafe void install_color_visibility_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.colorVisibilityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds ConstructedSlot.
        /// </summary>
        internal static unsafe void install_constructed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the Contrast setter.
        /// </summary>
        internal static unsafe void install_contrast_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.contrastChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CurrentMonochromeContrasty setter.
        /// </summary>
        internal static unsafe void install_current_monochrome_contrasty_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.currentMonochromeContrastyChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CurrentMonochromeTone setter.
        /// </summary>
        internal static unsafe void install_current_monochrome_tone_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.currentMonochromeToneChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CurrentToneCurveChannel setter.
        /// </summary>
        internal static unsafe void install_current_tone_curve_channel_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.currentToneCurveChannelChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the DarkerToneValue setter.
        /// </summary>
        internal static unsafe void install_darker_tone_value_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.darkerToneValueChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds DestructingSlot.
        /// </summary>
        internal static unsafe void install_destructing_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the Highlight setter.
        /// </summary>
        internal static unsafe void install_highlight_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.highlightChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsDarkerToneValueEnabled setter.
        /// </summary>
        internal static unsafe void install_is_darker_tone_value_enabled_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.isDarkerToneValueEnabledChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsExpanded setter.
        /// </summary>
        internal static unsafe void install_is_expanded_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.isExpandedChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the MainWindowColorSettingVisibility setter.
        /// </summary>
        internal static unsafe void install_main_window_color_setting_visibility_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.mainWindowColorSettingVisibilityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the MonochromeContrasties setter.
        /// </summary>
        internal static unsafe void install_monochrome_contrasties_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.monochromeContrastiesChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the MonochromePoint setter.
        /// </summary>
        internal static unsafe void install_monochrome_point_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.monochromePointChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the MonochromeTones setter.
        /// </summary>
        internal static unsafe void install_monochrome_tones_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.monochromeTonesChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the MonochromeVisibility setter.
        /// </summary>
        internal static unsafe void install_monochrome_visibility_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.monochromeVisibilityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the PatternPrintEnabled setter.
        /// </summary>
        internal static unsafe void install_pattern_print_enabled_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.patternPrintEnabledChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the PatternPrintWindow setter, which OpenPatternPrintWindow assigns through.
        /// </summary>
        internal static unsafe void install_pattern_print_window_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.patternPrintWindowChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the SelectedToneCurvePointIndex setter.
        /// </summary>
        internal static unsafe void install_selected_tone_curve_point_index_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.selectedToneCurvePointIndexChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the Shadow setter.
        /// </summary>
        internal static unsafe void install_shadow_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.shadowChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the ToneCurveChannels setter.
        /// </summary>
        internal static unsafe void install_tone_curve_channels_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.toneCurveChannelsChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the toneCurvePoints slot, which the ToneCurvePoints setter itself never hands to
        /// Set.
        /// </summary>
        internal static unsafe void install_tone_curve_points_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.toneCurvePointsChangedCallback_ = (IntPtr)callback;
        }
    }
}
