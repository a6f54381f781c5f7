using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ColorSettingsPanelUserControlPresentationModel : ViewPresentationModel
    {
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

        protected override IntPtr ConstructedSlot
        {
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
        internal static unsafe void install_apply_darker_tone_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.applyDarkerToneChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_brightness_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.brightnessChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_can_monochrome_tone_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.canMonochromeToneChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_color_balance_c_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.colorBalanceCChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_color_balance_m_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.colorBalanceMChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_color_balance_y_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.colorBalanceYChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_color_visibility_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.colorVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_constructed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_contrast_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.contrastChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_current_monochrome_contrasty_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.currentMonochromeContrastyChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_current_monochrome_tone_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.currentMonochromeToneChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_current_tone_curve_channel_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.currentToneCurveChannelChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_darker_tone_value_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.darkerToneValueChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_destructing_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_highlight_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.highlightChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_is_darker_tone_value_enabled_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.isDarkerToneValueEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_is_expanded_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.isExpandedChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_main_window_color_setting_visibility_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.mainWindowColorSettingVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_monochrome_contrasties_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.monochromeContrastiesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_monochrome_point_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.monochromePointChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_monochrome_tones_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.monochromeTonesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_monochrome_visibility_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.monochromeVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_pattern_print_enabled_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.patternPrintEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_pattern_print_window_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.patternPrintWindowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_selected_tone_curve_point_index_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.selectedToneCurvePointIndexChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_shadow_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.shadowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_tone_curve_channels_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.toneCurveChannelsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_tone_curve_points_changed_callback(void* callback)
        {
            galnenia.view_model.ColorSettingsPanelUserControlPresentationModel.toneCurvePointsChangedCallback_ = (IntPtr)callback;
        }
    }
}
