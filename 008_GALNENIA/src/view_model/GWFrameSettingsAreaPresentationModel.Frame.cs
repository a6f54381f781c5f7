using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// The gallery-wrap frame settings of the main window's document. The area is shown once the
    /// main window starts it; while it is expanded a frame made from its settings is in force, and
    /// each change of a setting puts the new frame in force as one undo step. After an undo or a
    /// redo the settings show the frame of the pages restored.
    /// </summary>
    public partial class GWFrameSettingsAreaPresentationModel
    {
        /// <summary>The preference that keeps the user's frame sizes: a line "name, tab, width, tab, height" each, in 1/100 mm.</summary>
        public const string FrameSizesKey = "GWFrame.FrameSizes";

        /// <summary>The limits of the lengths, in 1/100 mm: the frame's depth, the folding, and each side of a frame size.</summary>
        public const int MinFrameThickness = 500;
        public const int MaxFrameThickness = 10000;
        public const int MinFoldingAmount = 0;
        public const int MaxFoldingAmount = 5000;
        public const int DefaultFoldingAmount = 1000;
        public const int MinFrameLength = 5000;
        public const int MaxFrameLength = 150000;

        /// <summary>The frame depths offered: 3/4, 1 1/2 and 2 inches.</summary>
        private static readonly int[] presetThicknesses_ = { 1905, 3810, 5080 };

        /// <summary>The frame sizes offered, width and height in inches, then in centimetres.</summary>
        private static readonly int[][] presetInchSizes_ = { new[] { 8, 10 }, new[] { 11, 14 }, new[] { 12, 12 }, new[] { 16, 20 }, new[] { 20, 24 }, new[] { 24, 36 } };
        private static readonly int[][] presetCentimetreSizes_ = { new[] { 20, 30 }, new[] { 30, 40 }, new[] { 40, 50 }, new[] { 50, 70 } };

        private LayoutDocument document_;
        private bool showing_;
        private Size frameSize_100mm_;
        private int thicknessValue_100mm_;
        private int foldingAmountValue_100mm_;

        /// <summary>
        /// Takes up the main window's document (from its StartFrame): the lists offered, the user's
        /// frame sizes from the preferences and the default settings; the area is shown.
        /// </summary>
        internal void Start(LayoutDocument document)
        {
            document_ = document;
            document.StartFrame();
            FrameSideEffects = new List<GWFrameSideEffectInfoPresentationModel>
            {
                SideEffect(GWSideEffect.Mirror, "IDS_MAIN_FRAME_SIDE_EFFECT_MIRROR_IMAGE"),
                SideEffect(GWSideEffect.Image, "IDS_MAIN_FRAME_SIDE_EFFECT_IMAGE"),
                SideEffect(GWSideEffect.BlurMirror, "IDS_MAIN_FRAME_SIDE_EFFECT_BLUR_MIRROR_IMAGE"),
                SideEffect(GWSideEffect.BlurImage, "IDS_MAIN_FRAME_SIDE_EFFECT_BLUR_IMAGE"),
                SideEffect(GWSideEffect.White, "IDS_MAIN_FRAME_SIDE_EFFECT_WHITE"),
                SideEffect(GWSideEffect.Black, "IDS_MAIN_FRAME_SIDE_EFFECT_BLACK"),
            };
            var thicknesses = presetThicknesses_.Select(t =>
            {
                var thickness = Construct(new GWFrameThicknessInfoPresentationModel());
                thickness.Thickness_100mm = t;
                return thickness;
            }).ToList();
            var custom = Construct(new GWFrameThicknessInfoPresentationModel());
            custom.IsCustom = true;
            custom.DisplayName = Services.GetString("IDS_MAIN_FRAME_THICKNESS_CUSTOM");
            thicknesses.Add(custom);
            FrameThicknesses = thicknesses;
            ImageSplits = Enumerable.Range(1, 3).Select(n =>
            {
                var split = Construct(new GWImageSplitInfoPresentationModel());
                split.Panels = n;
                split.IconName = "GWImageSplit" + n;
                split.Name = Services.GetStringWithParams("IDS_IMAGE_SPLIT_NAME", new[] { n.ToString(CultureInfo.InvariantCulture) });
                return split;
            }).ToList();
            ShowFrameSizes();
            Show(() => ShowSettings(DefaultFrame()));
            GwFrameSettingsAreaVisibility = 0;
            document.Changed += DocumentChanged;
        }

        private GWFrameSideEffectInfoPresentationModel SideEffect(GWSideEffect effect, string key)
        {
            var sideEffect = Construct(new GWFrameSideEffectInfoPresentationModel());
            sideEffect.Effect = effect;
            sideEffect.Name = Services.GetString(key);
            return sideEffect;
        }

        /// <summary>The user's frame sizes kept in the preferences, in their order.</summary>
        internal static List<KeyValuePair<string, Size>> UserFrameSizes()
        {
            var sizes = new List<KeyValuePair<string, Size>>();
            foreach (var line in (PreferencesUtils.GetStringValue(FrameSizesKey) ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = line.Split('\t');
                int width, height;
                if (parts.Length == 3 && int.TryParse(parts[1], out width) && int.TryParse(parts[2], out height))
                {
                    sizes.Add(new KeyValuePair<string, Size>(parts[0], new Size(width, height)));
                }
            }
            return sizes;
        }

        internal static void SaveUserFrameSizes(IEnumerable<KeyValuePair<string, Size>> sizes)
        {
            PreferencesUtils.SetStringValue(FrameSizesKey, string.Join("\n", sizes.Select(s =>
                string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}", s.Key, s.Value.Width, s.Value.Height))));
        }

        /// <summary>Makes the frame sizes offered again: the presets, then, after a separator, the user's.</summary>
        internal void ShowFrameSizes()
        {
            var sizes = presetInchSizes_.Select(s => FrameSize(string.Format("{0} x {1} in", s[0], s[1]), new Size(s[0] * 2540, s[1] * 2540), false))
                .Concat(presetCentimetreSizes_.Select(s => FrameSize(string.Format("{0} x {1} cm", s[0], s[1]), new Size(s[0] * 1000, s[1] * 1000), false)))
                .ToList();
            var user = UserFrameSizes();
            if (user.Count > 0)
            {
                var separator = Construct(new GWFrameSizeInfoPresentationModel());
                separator.IsSeparator = true;
                sizes.Add(separator);
                sizes.AddRange(user.Select(s => FrameSize(s.Key, s.Value, true)));
            }
            var old = DisplayFrameSizes;
            Show(() =>
            {
                DisplayFrameSizes = sizes;
                CurrentFrameSize = sizes.FirstOrDefault(s => !s.IsSeparator && s.Size_100mm == frameSize_100mm_);
            });
            foreach (var size in old)
            {
                size.Destruct();
            }
        }

        private GWFrameSizeInfoPresentationModel FrameSize(string name, Size size_100mm, bool isUser)
        {
            var size = Construct(new GWFrameSizeInfoPresentationModel());
            size.Name = name;
            size.DisplayName = name;
            size.Size_100mm = size_100mm;
            size.IsUser = isUser;
            return size;
        }

        private GWFrame DefaultFrame()
        {
            return new GWFrame(DisplayFrameSizes[0].Size_100mm, presetThicknesses_[0], 0, GWSideEffect.Mirror, false, false, 1);
        }

        /// <summary>The frame made from the settings.</summary>
        private GWFrame MakeFrame()
        {
            return new GWFrame(frameSize_100mm_, thicknessValue_100mm_, IsUsingFoldingAmount ? foldingAmountValue_100mm_ : 0,
                CurrentFrameSideEffect.Effect, HasFoldLine, IsImageRotate90, CurrentImageSplit.Panels);
        }

        /// <summary>Shows a frame's settings (call it within <see cref="Show"/>).</summary>
        private void ShowSettings(GWFrame frame)
        {
            frameSize_100mm_ = frame.FaceSize_100mm;
            CurrentFrameSize = DisplayFrameSizes.FirstOrDefault(s => !s.IsSeparator && s.Size_100mm == frame.FaceSize_100mm);
            thicknessValue_100mm_ = frame.Thickness_100mm;
            CurrentFrameThickness = FrameThicknesses.FirstOrDefault(t => !t.IsCustom && t.Thickness_100mm == frame.Thickness_100mm) ?? FrameThicknesses.Last();
            CustomFrameThicknessLabelVisibility = CurrentFrameThickness.IsCustom ? 0 : 2;
            IsUsingFoldingAmount = frame.FoldingAmount_100mm > 0;
            foldingAmountValue_100mm_ = IsUsingFoldingAmount ? frame.FoldingAmount_100mm : DefaultFoldingAmount;
            CurrentFrameSideEffect = FrameSideEffects.First(e => e.Effect == frame.SideEffect);
            HasFoldLine = frame.HasFoldLine;
            IsImageRotate90 = frame.IsImageRotate90;
            CurrentImageSplit = ImageSplits.First(s => s.Panels == frame.Panels);
            ShowLengths();
        }

        /// <summary>Shows the lengths in the environment's unit (call it within <see cref="Show"/>).</summary>
        private void ShowLengths()
        {
            bool inch = GWFrame.UsesInch(this);
            NumberOfDecimals = inch ? 2u : 1u;
            IncrementConstant = inch ? 0.01 : 0.1;
            MinFrameThickness_100mm.Text = GWFrame.LengthText(MinFrameThickness, inch);
            MaxFrameThickness_100mm.Text = GWFrame.LengthText(MaxFrameThickness, inch);
            MinFoldingAmount_100mm.Text = GWFrame.LengthText(MinFoldingAmount, inch);
            MaxFoldingAmount_100mm.Text = GWFrame.LengthText(MaxFoldingAmount, inch);
            CustomFrameThicknessLabel = GWFrame.RangeText(MinFrameThickness, MaxFrameThickness, inch);
            FoldingAmountLabel = GWFrame.RangeText(MinFoldingAmount, MaxFoldingAmount, inch);
            foreach (var thickness in FrameThicknesses.Where(t => !t.IsCustom))
            {
                thickness.DisplayName = GWFrame.LengthText(thickness.Thickness_100mm, inch) + " " + GWFrame.UnitText(inch);
            }
            FrameThickness_100mm = GWFrame.LengthText(thicknessValue_100mm_, inch);
            FoldingAmount_100mm = GWFrame.LengthText(foldingAmountValue_100mm_, inch);
        }

        /// <summary>Changes properties to show the document's state, without putting a frame in force.</summary>
        private void Show(Action show)
        {
            bool showing = showing_;
            showing_ = true;
            try
            {
                show();
            }
            finally
            {
                showing_ = showing;
            }
        }

        /// <summary>Puts the frame made from the settings in force, as one undo step, while the area is expanded.</summary>
        private void Apply()
        {
            if (showing_ || document_ == null || !IsExpanded)
            {
                return;
            }
            var frame = MakeFrame();
            document_.Modify(() => document_.SetFrame(frame));
        }

        /// <summary>Expanding the area puts the frame in force; closing it lays the images out on plain paper again.</summary>
        private void ExpandedChanged()
        {
            if (showing_ || document_ == null)
            {
                return;
            }
            if (IsExpanded)
            {
                Show(ShowLengths);
                Apply();
            }
            else if (document_.Frame != null)
            {
                document_.Modify(() => document_.SetFrame(null));
            }
        }

        private void ThicknessChosen()
        {
            if (showing_)
            {
                return;
            }
            CustomFrameThicknessLabelVisibility = CurrentFrameThickness.IsCustom ? 0 : 2;
            if (CurrentFrameThickness.IsCustom)
            {
                return;
            }
            thicknessValue_100mm_ = CurrentFrameThickness.Thickness_100mm;
            Show(ShowLengths);
            Apply();
        }

        /// <summary>A depth typed in: kept within its limits as the custom depth; anything else that is typed is undone.</summary>
        private void ThicknessTyped()
        {
            int thickness;
            if (showing_)
            {
                return;
            }
            if (GWFrame.TryParseLength(FrameThickness_100mm, GWFrame.UsesInch(this), out thickness))
            {
                thicknessValue_100mm_ = Math.Max(MinFrameThickness, Math.Min(MaxFrameThickness, thickness));
                Show(() =>
                {
                    CurrentFrameThickness = FrameThicknesses.Last();
                    CustomFrameThicknessLabelVisibility = 0;
                });
                Apply();
            }
            Show(ShowLengths);
        }

        private void FoldingAmountTyped()
        {
            int foldingAmount;
            if (showing_)
            {
                return;
            }
            if (GWFrame.TryParseLength(FoldingAmount_100mm, GWFrame.UsesInch(this), out foldingAmount))
            {
                foldingAmountValue_100mm_ = Math.Max(MinFoldingAmount, Math.Min(MaxFoldingAmount, foldingAmount));
                if (IsUsingFoldingAmount)
                {
                    Apply();
                }
            }
            Show(ShowLengths);
        }

        /// <summary>
        /// After each change of the document: an undo or a redo brings back the frame of its pages,
        /// which the settings then show; the preview offers its switch between the whole wrap and
        /// the print while a frame is in force.
        /// </summary>
        private void DocumentChanged()
        {
            if (document_.FollowFrameOfPages())
            {
                Show(() =>
                {
                    IsExpanded = document_.Frame != null;
                    if (document_.Frame != null)
                    {
                        ShowSettings(document_.Frame);
                    }
                });
            }
            var mainWindow = MainWindowPresentationModel.Of(this);
            if (mainWindow != null && mainWindow.PreviewArea != null)
            {
                mainWindow.PreviewArea.IsGWPreviewTypeSwitchVisibility = document_.Frame != null ? 0 : 2;
            }
        }
    }
}
