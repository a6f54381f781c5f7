using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;

using GALNENIA.Utility;
using GALNENIA.ViewModel;
using galnenia.view_model;
using Xunit;

using WindowsPoint = System.Windows.Point;

namespace Tests.GALNENIA
{
    /// <summary>
    /// The colour settings through the links, as the views drive them: the panel's values, the
    /// colour mode, the tone curve, the curves file, the highlight correction and the pattern
    /// print, each seen in the page rendered for print.
    /// </summary>
    [Collection("GALNENIA presentation models")]
    public class ColorTests
    {
        /// <summary>Opens images of one colour each, one a page.</summary>
        private static EditorModels Open(params Color[] colors)
        {
            var editor = new EditorModels();
            editor.OpenImages(colors.Select((color, i) => editor.WriteImage("image" + i + ".png", 40, 30, color)).ToArray());
            return editor;
        }

        /// <summary>The colour at the middle of a page as it prints.</summary>
        private static Color Middle(EditorModels editor, int page = 0)
        {
            using (var bitmap = PageRenderer.RenderPage(editor.Document, editor.Document.Pages[page], 25.4))
            {
                return bitmap.GetPixel(bitmap.Width / 2, bitmap.Height / 2);
            }
        }

        private static ObservableCollection<PointPresentationModelLink> Points(params int[] values)
        {
            return new ObservableCollection<PointPresentationModelLink>(Enumerable.Range(0, values.Length / 2)
                .Select(i => new PointPresentationModelLink { X = values[2 * i], Y = values[2 * i + 1] }));
        }

        private static WinMouseEventData At(double x, double y)
        {
            return new WinMouseEventData { Position = new WindowsPoint(x, y) };
        }

        [Fact]
        public void BrightnessUpMakesTheImageLighterForTheShownImageOrForAll()
        {
            using (var editor = Open(Color.FromArgb(100, 100, 100), Color.FromArgb(100, 100, 100)))
            {
                var panel = editor.MainWindow.ColorSettingsPanelUserControlViewModel;
                panel.Brightness = 20;
                Assert.True(Middle(editor).R > 140);
                Assert.Equal(100, Middle(editor, 1).R);

                editor.Document.Undo();
                Assert.Equal(100, Middle(editor).R);
                Assert.Equal(0, panel.Brightness);

                PreferencesUtils.SetValue(MainWindowPresentationModel.IsTargetOfCurrentImageKey, false);
                panel.Brightness = 20;
                Assert.True(Middle(editor, 1).R > 140);
            }
        }

        [Fact]
        public void MonochromeMakesRedGreenAndBlueEqualAndATonetintsIt()
        {
            using (var editor = Open(Color.FromArgb(200, 80, 40)))
            {
                var area = editor.MainWindow.BasicSettingsPanelUserControlViewModel.ColorManagementSettingsAreaViewModel;
                var panel = editor.MainWindow.ColorSettingsPanelUserControlViewModel;
                area.CurrentColorMode = area.ColorModes[1];
                area.ColorModeSelectionChanged();
                var gray = Middle(editor);
                Assert.True(gray.R == gray.G && gray.G == gray.B);
                var model = EditorModels.ModelOf<ColorSettingsPanelUserControlPresentationModel>(panel);
                Assert.Equal(2, model.ColorVisibility);
                Assert.Equal(0, model.MonochromeVisibility);
                Assert.Equal(new[] { "IDS_MAIN_CORRECTION_TONECURVE_CHANNEL_GRAY" }, panel.ToneCurveChannels.Select(c => c.Name));

                panel.CurrentMonochromeTone = panel.MonochromeTones[ColorSettings.ToneWarm];
                Assert.Equal(new WindowsPoint(30, 0), panel.MonochromePoint);
                var warm = Middle(editor);
                Assert.True(warm.R > warm.B);
                panel.MonochromePoint = new WindowsPoint(-10, 5);
                Assert.Equal(ColorSettings.ToneCustom, panel.CurrentMonochromeTone.Id);
            }
        }

        [Fact]
        public void ATonecurvePointMovedChangesTheOutput()
        {
            using (var editor = Open(Color.FromArgb(128, 128, 128)))
            using (var curve = new ToneCurvePresentationModelLink())
            {
                var panel = editor.MainWindow.ColorSettingsPanelUserControlViewModel;
                var area = curve.MovableDisplayArea;
                area.Width = 255;
                area.Height = 255;
                curve.Anchors = new ObservableCollection<WindowsPoint>(panel.ToneCurvePoints.Select(p => new WindowsPoint(p.X, p.Y)));

                curve.MouseLeftButtonDown(At(128, 127));
                curve.MouseMove(At(128, 55));
                curve.MouseLeftButtonUp(At(128, 55));
                Assert.Equal(new[] { new WindowsPoint(0, 0), new WindowsPoint(128, 200), new WindowsPoint(255, 255) }, curve.Anchors);
                // The curve's view writes its anchors into the panel's points.
                panel.ToneCurvePoints = Points(curve.Anchors.SelectMany(a => new[] { (int)a.X, (int)a.Y }).ToArray());
                Assert.Equal(200, Middle(editor).R);

                // Typed values stay within range and between the neighbours; a release outside removes the point.
                curve.Input = 300;
                curve.Output = -5;
                curve.CorrectInputAndOutputValues();
                Assert.Equal(new WindowsPoint(254, 0), curve.Anchors[1]);
                curve.MouseLeftButtonDown(At(254, 255));
                curve.MouseLeftButtonUp(At(400, 255));
                Assert.Equal(2, curve.Anchors.Count);
            }
        }

        [Fact]
        public void SavedCurvesLoadBackEqualAndABadFileIsRefused()
        {
            using (var editor = Open(Color.Gray))
            {
                var panel = editor.MainWindow.ColorSettingsPanelUserControlViewModel;
                var settings = editor.Document.Images[0].ColorSettings;
                panel.ToneCurvePoints = Points(0, 0, 64, 100, 255, 255);
                panel.CurrentToneCurveChannel = panel.ToneCurveChannels[ColorSettings.ChannelRed];
                panel.ToneCurvePoints = Points(0, 20, 255, 235);
                var saved = settings.Clone().Curves;
                var path = Path.Combine(editor.Folder, "curves.crv");
                editor.FilesToSave.Enqueue(path);
                panel.SaveToneCurves();
                panel.ResetToneCurves();
                Assert.Equal(2, panel.ToneCurvePoints.Count);

                editor.FilesToOpen.Enqueue(new[] { path });
                panel.LoadToneCurves();
                Assert.True(ColorSettings.CurvesEqual(saved, editor.Document.Images[0].ColorSettings.Curves));

                File.WriteAllText(path, "RGB=0,0 300,1");
                editor.FilesToOpen.Enqueue(new[] { path });
                panel.LoadToneCurves();
                Assert.Contains("IDS_MAIN_CORRECTION_CAPTION: IDS_MESSAGE_ERR_CURVES_FILE", editor.Messages);
                Assert.True(ColorSettings.CurvesEqual(saved, editor.Document.Images[0].ColorSettings.Curves));
            }
        }

        [Fact]
        public void TheHighlightCorrectionIsSwitchedAndItsLevelSetInTheCorrectionWindow()
        {
            using (var editor = Open(Color.FromArgb(200, 200, 200)))
            {
                var area = editor.MainWindow.BasicSettingsPanelUserControlViewModel.ColorManagementSettingsAreaViewModel;
                // The state that the check box's view model takes when made: off, not mixed.
                Assert.Equal(0, area.UsingHRPStateID);
                area.UsingHRPStateID = 1;
                area.ChangedCheck();
                var corrected = Middle(editor).R;
                Assert.True(corrected < 200);
                Assert.True(area.IsHRPSettingEnable);

                area.ShowHighlightCorrectionDialog();
                var window = area.CorrectionSettingWindow;
                window.IsLRP = true;
                window.IsNormalLrpSettingID = false;
                window.IsHighLrpSettingID = true;
                window.UpdateCheck();
                Assert.Equal("IDS_HRP_LRP_HIGH_DESCRIPTION", window.DetailLRPLabel);
                window.ShowPreview();
                var preview = EditorModels.ModelOf<LrpPreviewWindowPresentationModel>(window.LrpPreviewWindow);
                Assert.True(preview.IsLoadedImage);
                window.SetCorrectionSetting();
                Assert.Null(area.CorrectionSettingWindow);
                Assert.Equal(3, editor.Document.Images[0].ColorSettings.HighlightCorrectionLevel);
                Assert.True(Middle(editor).R < corrected);
            }
        }

        [Fact]
        public void APatternOf3By3HasNineVariationsAroundTheCurrentSettingAndOkTakesTheChosenOne()
        {
            using (var editor = Open(Color.Gray))
            {
                var panel = editor.MainWindow.ColorSettingsPanelUserControlViewModel;
                panel.ColorBalanceC = 10;
                panel.OpenPatternPrintWindow();
                var window = panel.PatternPrintWindow;
                var settingsPanel = window.PatternPrintSettingsPanel;
                settingsPanel.CurrentPatternSize = settingsPanel.PatternSizes[2];
                settingsPanel.CurrentParameterSize = settingsPanel.ParameterSizes[1];
                Assert.Equal(9, window.PatternImageDraws_mm.Count);

                var variations = EditorModels.ModelOf<PatternPrintWindowPresentationModel>(window).Variations;
                Assert.Equal(new[] { 5, 10, 15, 5, 10, 15, 5, 10, 15 }, variations.Select(v => v.Cyan));
                Assert.Equal(new[] { 5, 5, 5, 0, 0, 0, -5, -5, -5 }, variations.Select(v => v.Magenta));

                window.ColorSettingsPanel.ColorBalanceM = -5;
                Assert.Equal(-5, EditorModels.ModelOf<PatternPrintWindowPresentationModel>(window).Variations[4].Magenta);
                Assert.Equal(0, editor.Document.Images[0].ColorSettings.Magenta);
                window.Ok();
                Assert.Null(panel.PatternPrintWindow);
                Assert.Equal(-5, editor.Document.Images[0].ColorSettings.Magenta);
            }
        }
    }
}
