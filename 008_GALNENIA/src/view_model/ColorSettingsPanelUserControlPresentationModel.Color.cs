using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Point = System.Drawing.Point;

namespace galnenia.view_model
{
    /// <summary>
    /// The colour settings panel: it shows the settings of the main window's shown image (or of
    /// its own copy, in the pattern print window) and hands each change made in it to those
    /// settings. The main window's panel changes the target images through the document, one
    /// undo step a change; the document's Changed callback brings the panel up to date.
    /// </summary>
    public partial class ColorSettingsPanelUserControlPresentationModel
    {
        private static readonly string[] channelKeys_ =
        {
            "IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_RGB", "IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_RED", "IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_GREEN",
            "IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_BLUE", "IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_GRAY",
        };
        private static readonly string[] toneKeys_ =
        {
            "IDS_MAIN_CORRECTION_TONE_BLACKWHITE", "IDS_MAIN_CORRECTION_TONE_COLORTONE", "IDS_MAIN_CORRECTION_TONE_WARMTONE", "IDS_MAIN_CORRECTION_TONE_CUSTOM",
        };
        private static readonly string[] contrastyKeys_ =
        {
            "IDS_MAIN_CORRECTION_MONOTONE_SOFT", "IDS_MAIN_CORRECTION_MONOTONE_WEAK_CONTRASTY", "IDS_MAIN_CORRECTION_MONOTONE_NORMAL",
            "IDS_MAIN_CORRECTION_MONOTONE_CONTRASTY", "IDS_MAIN_CORRECTION_MONOTONE_STRONG_CONTRASTY",
        };

        private readonly List<ToneCurveChannelPresentationModel> colorChannels_;
        private readonly List<ToneCurveChannelPresentationModel> grayChannels_;
        private ColorSettings ownSettings_;
        private bool showing_;
        private bool curveEditing_;
        private bool curveContinuous_;

        /// <summary>The panel owns its choices (tone curve channels, monochrome tones and contrasts), each announced through its Constructed callback.</summary>
        public ColorSettingsPanelUserControlPresentationModel()
        {
            var channels = channelKeys_.Select((key, id) =>
            {
                var channel = Construct(new ToneCurveChannelPresentationModel());
                channel.Id = id;
                channel.Name = Services.GetString(key);
                return channel;
            }).ToList();
            colorChannels_ = channels.Take(ColorSettings.ChannelGray).ToList();
            grayChannels_ = channels.Skip(ColorSettings.ChannelGray).ToList();
            toneCurveChannels_ = colorChannels_;
            currentToneCurveChannel_ = channels[ColorSettings.ChannelRgb];
            monochromeTones_ = toneKeys_.Select((key, id) =>
            {
                var tone = Construct(new MonochroToneDataPresentationModel());
                tone.Id = id;
                tone.Name = Services.GetString(key);
                return tone;
            }).ToList();
            currentMonochromeTone_ = monochromeTones_[ColorSettings.ToneBlackWhite];
            monochromeContrasties_ = contrastyKeys_.Select((key, id) =>
            {
                var contrasty = Construct(new MonochromeContrastyDataPresentationModel());
                contrasty.Id = id;
                contrasty.Name = Services.GetString(key);
                return contrasty;
            }).ToList();
            currentMonochromeContrasty_ = monochromeContrasties_[-ColorSettings.MinContrasty];
            colorVisibility_ = 0;
            mainWindowColorSettingVisibility_ = 0;
            canMonochromeTone_ = true;
            ToneCurvePresentationModel.AnchorsEditing += ToneCurveEditing;
        }

        /// <summary>Fired after a change of the panel's own settings (<see cref="EditOwnSettings"/>).</summary>
        public event Action OwnSettingsChanged;

        /// <summary>
        /// Makes the panel show and change <paramref name="settings"/> instead of the main
        /// window's images (the pattern print window's copy).
        /// </summary>
        public void EditOwnSettings(ColorSettings settings)
        {
            ownSettings_ = settings;
            ShowSettings();
        }

        /// <summary>The settings shown: the panel's own, or those of the main window's shown image; null while there is none.</summary>
        private ColorSettings ShownSettings
        {
            get
            {
                if (ownSettings_ != null)
                {
                    return ownSettings_;
                }
                var window = MainWindowPresentationModel.Of(this);
                var image = window == null ? null : window.ColorImage;
                return image == null ? null : image.ColorSettings;
            }
        }

        /// <summary>Shows the settings (the defaults while there is no image); nothing shown is handed back as a change.</summary>
        public void ShowSettings()
        {
            var shown = ShownSettings;
            var settings = shown ?? new ColorSettings();
            showing_ = true;
            try
            {
                ColorBalanceC = settings.Cyan;
                ColorBalanceM = settings.Magenta;
                ColorBalanceY = settings.Yellow;
                Brightness = settings.Brightness;
                Contrast = settings.Contrast;
                Highlight = settings.Highlight;
                Shadow = settings.Shadow;
                CurrentMonochromeTone = monochromeTones_[settings.MonochromeTone];
                MonochromePoint = new System.Windows.Point(settings.ToneX, settings.ToneY);
                CurrentMonochromeContrasty = monochromeContrasties_[settings.MonochromeContrasty - ColorSettings.MinContrasty];
                ApplyDarkerTone = settings.ApplyDarkerTone;
                DarkerToneValue = settings.DarkerTone;
                IsDarkerToneValueEnabled = settings.ApplyDarkerTone;
                ColorVisibility = settings.IsMonochrome ? 2 : 0;
                MonochromeVisibility = settings.IsMonochrome ? 0 : 2;
                ToneCurveChannels = settings.IsMonochrome ? grayChannels_ : colorChannels_;
                if (!toneCurveChannels_.Contains(currentToneCurveChannel_))
                {
                    CurrentToneCurveChannel = toneCurveChannels_[0];
                }
                ShowToneCurvePoints();
                MainWindowColorSettingVisibility = ownSettings_ == null ? 0 : 2;
                PatternPrintEnabled = shown != null && ownSettings_ == null;
            }
            finally
            {
                showing_ = false;
            }
        }

        /// <summary>Shows the points of the current channel's curve, unless the points shown are those already.</summary>
        private void ShowToneCurvePoints()
        {
            var curve = (ShownSettings ?? new ColorSettings()).Curves[currentToneCurveChannel_.Id];
            if (curve.SequenceEqual(PointsOf(toneCurvePoints_)))
            {
                return;
            }
            var points = curve.Select(p =>
            {
                var point = Construct(new PointPresentationModel());
                point.X = p.X;
                point.Y = p.Y;
                return point;
            }).ToList();
            var old = toneCurvePoints_;
            Set(ref toneCurvePoints_, points, toneCurvePointsChangedCallback_);
            foreach (var point in old.Where(p => p.Parent == this))
            {
                point.Destruct();
            }
            SelectedToneCurvePointIndex = Math.Min(selectedToneCurvePointIndex_, points.Count - 1);
        }

        private static IEnumerable<Point> PointsOf(IEnumerable<PointPresentationModel> points)
        {
            return points.Select(p => new Point(p.X, p.Y));
        }

        /// <summary>
        /// Hands a change to the settings shown: the panel's own, or the main window's target
        /// images (one undo step). Values being shown are no change.
        /// </summary>
        private void Change(Action<ColorSettings> change)
        {
            if (showing_)
            {
                return;
            }
            if (ownSettings_ != null)
            {
                change(ownSettings_);
                ShowSettings();
                var changed = OwnSettingsChanged;
                if (changed != null)
                {
                    changed();
                }
                return;
            }
            var window = MainWindowPresentationModel.Of(this);
            if (window != null)
            {
                window.ChangeColor(change);
            }
        }

        private void ChangeMonochromeTone()
        {
            int tone = monochromeTones_.IndexOf(currentMonochromeTone_);
            if (tone < 0)
            {
                return;
            }
            Change(s =>
            {
                s.MonochromeTone = tone;
                if (tone != ColorSettings.ToneCustom)
                {
                    s.ToneX = ColorSettings.TonePoint(tone).X;
                    s.ToneY = ColorSettings.TonePoint(tone).Y;
                }
            });
        }

        private void ChangeMonochromeContrasty()
        {
            int contrasty = monochromeContrasties_.IndexOf(currentMonochromeContrasty_);
            if (contrasty >= 0)
            {
                Change(s => s.MonochromeContrasty = contrasty + ColorSettings.MinContrasty);
            }
        }

        /// <summary>The tone point moved: the tone becomes the one at that point (the custom tone off the presets).</summary>
        private void ChangeTonePoint()
        {
            int x = ColorSettings.Clamp((int)monochromePoint_.X, -ColorSettings.ToneXRange, ColorSettings.ToneXRange);
            int y = ColorSettings.Clamp((int)monochromePoint_.Y, -ColorSettings.ToneYRange, ColorSettings.ToneYRange);
            Change(s =>
            {
                s.ToneX = x;
                s.ToneY = y;
                s.MonochromeTone = ColorSettings.ToneOf(x, y);
            });
        }

        /// <summary>Takes the points shown (as the view or the tone curve left them) into the current channel's curve.</summary>
        private void TakeToneCurvePoints()
        {
            var settings = ShownSettings;
            var points = PointsOf(toneCurvePoints_).ToList();
            int channel = currentToneCurveChannel_.Id;
            if (settings == null || points.Count < 2 || points.SequenceEqual(settings.Curves[channel]))
            {
                return;
            }
            if (curveEditing_ && !curveContinuous_)
            {
                curveContinuous_ = true;
                StartChangeColorParameterContinuous();
            }
            Change(s => s.Curves[channel] = new List<Point>(points));
        }

        /// <summary>
        /// A tone curve's anchors are being edited (<paramref name="going"/>) or the edit has ended.
        /// Its view writes them into the points of the panel that shows the curve, so the panel
        /// whose points differ from its settings takes them; one edit is one undo step.
        /// </summary>
        private void ToneCurveEditing(bool going)
        {
            curveEditing_ = going;
            TakeToneCurvePoints();
            if (!going && curveContinuous_)
            {
                curveContinuous_ = false;
                EndChangeColorParameterContinuous();
            }
        }

        private void ContinueColorChange(bool start)
        {
            var window = ownSettings_ == null ? MainWindowPresentationModel.Of(this) : null;
            if (window == null)
            {
                return;
            }
            if (start)
            {
                window.Document.StartContinuous();
            }
            else
            {
                window.Document.EndContinuous();
            }
        }

        private void SaveToneCurvesToFile()
        {
            int filterIndex = 1;
            var path = Services.ShowSaveFileDialog(this, string.Empty, Services.GetString("IDS_TONECURVE_FILE_FILTER"), ref filterIndex, string.Empty, "crv");
            if (path == null)
            {
                return;
            }
            try
            {
                ColorSettings.SaveCurves(path, (ShownSettings ?? new ColorSettings()).Curves);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                ShowCurvesFileError();
            }
        }

        private void LoadToneCurvesFromFile()
        {
            var files = new List<string>();
            int filterIndex = 1;
            if (!Services.ShowOpenFileDialog(this, files, Services.GetString("IDS_TONECURVE_FILE_FILTER"), ref filterIndex, string.Empty, false) || files.Count == 0)
            {
                return;
            }
            List<Point>[] curves;
            try
            {
                curves = ColorSettings.LoadCurves(files[0]);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is InvalidDataException)
            {
                ShowCurvesFileError();
                return;
            }
            Change(s =>
            {
                for (int channel = 0; channel < curves.Length; channel++)
                {
                    s.Curves[channel] = new List<Point>(curves[channel]);
                }
            });
        }

        private void ShowCurvesFileError()
        {
            Services.ShowMessageBox(this, Services.GetString("IDS_MAIN_CORRECTION_CAPTION"), Services.GetString("IDS_MESSAGE_ERR_CURVES_FILE"),
                MessageBox.Button.OK, MessageBox.Image.Error, MessageBox.Result.OK);
        }

        protected override void OnDestructing()
        {
            ToneCurvePresentationModel.AnchorsEditing -= ToneCurveEditing;
            base.OnDestructing();
        }
    }
}
