using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

using GALNENIA.Utility;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Areas;
using GALNENIA.ViewModel.Windows;
using galnenia.view_model;
using Xunit;

namespace Tests.GALNENIA
{
    /// <summary>The gallery-wrap frame: its settings, the user's frame sizes, the image edit window, the printed sides.</summary>
    [Collection("GALNENIA presentation models")]
    public class GWFrameTests
    {
        /// <summary>The frame settings area, in millimetres; an image added and placed.</summary>
        private static GWFrameSettingsAreaPresentationModelLink Start(EditorModels editor, string image)
        {
            EditorModels.ModelOf<EnvironmentPresentationModel>(editor.App.Environment).CurrentUnitType = EnvironmentPresentationModel.UnitMillimeter;
            if (image != null)
            {
                editor.OpenImages(image);
            }
            return editor.MainWindow.BasicSettingsPanelUserControlViewModel.GwFrameSettingsAreaViewModel;
        }

        private static void ChooseFrameSize(GWFrameSettingsAreaPresentationModelLink area, string name)
        {
            area.CurrentFrameSize = area.DisplayFrameSizes.First(s => s.Name == name);
            area.SelectedFrameSize();
        }

        /// <summary>A mouse event at a point (of WindowsBase, which the tests do not reference).</summary>
        private static WinMouseEventData At(double x, double y)
        {
            var data = new WinMouseEventData();
            var position = typeof(WinMouseEventData).GetProperty("Position");
            position.SetValue(data, Activator.CreateInstance(position.PropertyType, x, y));
            return data;
        }

        [Fact]
        public void FrameSizeAndThicknessSetThePageAndTheSlot()
        {
            using (var editor = new EditorModels())
            {
                var area = Start(editor, editor.WriteImage("a.png", 300, 200, Color.Red));
                var document = editor.Document;
                var plain = document.PaperSize_100mm;

                // The combo box's binding selects the size shown as the view starts, and the view
                // runs the command on it: no size is chosen, the frame stays off.
                area.SelectedFrameSize();
                Assert.False(area.IsExpanded);
                Assert.Null(document.Frame);
                Assert.Equal(plain, document.PaperSize_100mm);

                ChooseFrameSize(area, "11 x 14 in");
                Assert.True(area.IsExpanded);
                area.CurrentFrameThickness = area.FrameThicknesses[1];
                var paper = new Size(27940 + 2 * 3810, 35560 + 2 * 3810);
                Assert.Equal(paper, document.PaperSize_100mm);
                Assert.Equal(0, document.Margin_100mm);
                Assert.Equal(new Rectangle(Point.Empty, paper), document.Pages.Single().Slots.Single().Rect_100mm);
                Assert.Equal(0, EditorModels.ModelOf<PreviewAreaPresentationModel>(editor.MainWindow.PreviewArea).IsGWPreviewTypeSwitchVisibility);

                // A depth typed while spinning is one undo step; the undo brings the frame before back, paper and settings too.
                area.StartChangeFrameSettingContinuous();
                area.FrameThickness_100mm = "50";
                area.FrameThickness_100mm = "500";
                area.EndChangeFrameSettingContinuous();
                Assert.Equal("100.0", area.FrameThickness_100mm);
                Assert.Equal(new Size(27940 + 20000, 35560 + 20000), document.PaperSize_100mm);
                document.Undo();
                Assert.Equal(paper, document.PaperSize_100mm);
                Assert.Equal(new Rectangle(Point.Empty, paper), document.Pages.Single().Slots.Single().Rect_100mm);
                Assert.Equal("38.1", area.FrameThickness_100mm);

                // Closing the area lays the image out on the paper used before.
                area.IsExpanded = false;
                Assert.Equal(new Size(LayoutDocument.DefaultPaperWidth_100mm, LayoutDocument.DefaultPaperHeight_100mm), document.PaperSize_100mm);
                Assert.Null(document.Pages.Single().Slots.Single().GWFrame);
                Assert.Equal(2, EditorModels.ModelOf<PreviewAreaPresentationModel>(editor.MainWindow.PreviewArea).IsGWPreviewTypeSwitchVisibility);
            }
        }

        [Fact]
        public void ThePreviewSwitchDrawsTheWholeFrameOrThePrint()
        {
            using (var editor = new EditorModels())
            {
                var area = Start(editor, editor.WriteImage("a.png", 300, 200, Color.Red));
                var preview = editor.MainWindow.PreviewArea;
                area.IsUsingFoldingAmount = true;
                ChooseFrameSize(area, "20 x 30 cm");
                Func<string> drawn = () =>
                {
                    var draw = preview.PreviewImageDraws_mm.Single();
                    return string.Join(",", draw.DstRect.Left, draw.DstRect.Top, draw.DstRect.Width, draw.DstRect.Height, draw.SrcRect.Left > 0);
                };

                // With a frame on, the whole frame is on: the face and the 19.05 mm sides, without the 10 mm folding.
                Assert.True(preview.IsGWWholePreview);
                Assert.False(preview.IsGWPrintPreview);
                Assert.Equal("1000,1000,23810,33810,True", drawn());

                // The view checks the print area: the whole frame goes off and the preview draws all that prints.
                int draws = editor.Fired("PreviewAreaPresentationModelLink.PreviewImageDraws_mm");
                preview.IsGWPrintPreview = true;
                preview.IsGWWholePreview = false;
                Assert.False(preview.IsGWWholePreview);
                Assert.Equal("0,0,25810,35810,False", drawn());
                Assert.Equal(draws + 1, editor.Fired("PreviewAreaPresentationModelLink.PreviewImageDraws_mm"));

                preview.IsGWWholePreview = true;
                Assert.False(preview.IsGWPrintPreview);
                Assert.Equal("1000,1000,23810,33810,True", drawn());
            }
        }

        [Fact]
        public void MirroredSidesComeFromTheImagesEdge()
        {
            using (var editor = new EditorModels())
            {
                // A portrait image of the face's proportions (20 x 30 cm), green along its left edge.
                var path = Path.Combine(editor.Folder, "edge.png");
                using (var bitmap = new Bitmap(200, 300))
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.Red);
                    graphics.FillRectangle(Brushes.Lime, 0, 0, 30, 300);
                    bitmap.Save(path);
                }
                var area = Start(editor, path);
                ChooseFrameSize(area, "20 x 30 cm");
                var document = editor.Document;

                // 1 pixel a millimetre: the sides are 19 pixels wide, the face 200 x 300.
                using (var print = PageRenderer.RenderPage(document, document.Pages[0], 25.4))
                {
                    Assert.Equal(new Size(238, 338), print.Size);
                    var left = print.GetPixel(9, 169);
                    var right = print.GetPixel(228, 169);
                    Assert.True(left.G > 200 && left.R < 60, "left side " + left);
                    Assert.True(right.R > 200 && right.G < 60, "right side " + right);
                }

                area.CurrentFrameSideEffect = area.FrameSideEffects.Single(e => e.Name == "IDS_MAIN_FRAME_SIDE_EFFECT_WHITE");
                using (var print = PageRenderer.RenderPage(document, document.Pages[0], 25.4))
                {
                    Assert.Equal(Color.White.ToArgb(), print.GetPixel(9, 169).ToArgb());
                    Assert.True(print.GetPixel(40, 169).G > 200);
                }
            }
        }

        [Fact]
        public void UserFrameSizesAreAddedEditedAndRemovedAndABadOneIsRefused()
        {
            using (var editor = new EditorModels())
            {
                var area = Start(editor, null);

                // The views open the setting window and its edit window modally; each edit window
                // shows, as it opens, the size edited in the unit in force and the limits.
                var shown = new List<string>();
                Action<GWFrameSizeEditWindowPresentationModelLink> type = null;
                editor.ShowModally<GWFrameSizeEditWindowPresentationModelLink>("GWFrameSizeSettingWindowPresentationModelLink.FrameSizeEditWindow", edit =>
                {
                    shown.Add(string.Join("|", edit.Name, edit.Width, edit.Height, edit.Unit, edit.WidthRange));
                    type(edit);
                });
                Action<GWFrameSizeSettingWindowPresentationModelLink> use = null;
                editor.ShowModally<GWFrameSizeSettingWindowPresentationModelLink>("GWFrameSettingsAreaPresentationModelLink.FrameSizeSettingWindow", window => use(window));
                int listedAfterRefusal = -1;
                string inches = null;
                use = window =>
                {
                    type = edit =>
                    {
                        edit.Name = "Panorama";
                        edit.Width = "5";
                        edit.Height = "200";
                        edit.Ok();
                        listedAfterRefusal = window.FrameSizes.Count;
                        edit.Width = "600";
                        edit.Ok();
                    };
                    window.Add();
                    window.SelectedIndex = 0;
                    type = edit =>
                    {
                        edit.UseInch = true;
                        inches = edit.Width;
                        edit.Width = "30";
                        edit.Height = "8";
                        edit.Ok();
                    };
                    window.Edit();
                    window.Commit();
                };
                area.OpenFrameSizeSettingWindow();
                Assert.Equal("IDS_CUSTOMFRAMESETTINGS: IDS_MESSAGE_WARNING_CUSTOMFRAMESETTING_LIMIT", editor.Messages.Single());
                Assert.Equal(0, listedAfterRefusal);
                Assert.Equal(new[] { "|||mm|50.0 - 1500.0 mm", "Panorama|600.0|200.0|mm|50.0 - 1500.0 mm" }, shown);
                Assert.Equal("23.62", inches);
                Assert.Null(area.FrameSizeSettingWindow);

                // Kept in the preferences: a new start offers it after the presets.
                editor.Restart();
                area = Start(editor, null);
                Assert.True(area.DisplayFrameSizes[area.DisplayFrameSizes.Count - 2].IsSeparator);
                var panorama = area.DisplayFrameSizes.Last();
                Assert.Equal("Panorama", panorama.Name);
                Assert.Equal(new Size(76200, 20320), EditorModels.ModelOf<GWFrameSizeInfoPresentationModel>(panorama).Size_100mm);

                use = window =>
                {
                    window.SelectedIndex = 0;
                    window.Remove();
                    window.Commit();
                };
                area.OpenFrameSizeSettingWindow();
                Assert.DoesNotContain(area.DisplayFrameSizes, s => s.IsSeparator || s.Name == "Panorama");
            }
        }

        [Fact]
        public void AnImageIsMovedInTheEditWindowAndCentredAgain()
        {
            using (var editor = new EditorModels())
            {
                var area = Start(editor, editor.WriteImage("wide.png", 300, 200, Color.Red));
                area.IsExpanded = true; // the frame of the size shown goes on as the area opens
                var menu = editor.MainWindow.PreviewArea.MenuController.LeftClickMenu;
                menu.OpenGwImageEditWindow();
                var window = menu.GwImageEditWindow;
                window.WindowLoaded();
                // Its view model takes the transform and the image draw only through their Changed.
                Assert.Equal(1, editor.Fired("GWImageEditWindowPresentationModelLink.AffineTransform"));
                Assert.Equal(1, editor.Fired("GWImageEditWindowPresentationModelLink.ImageDraw_px"));
                var image = window.ImageDraw_px.DstRect;
                int centred = image.Left;

                window.MouseDown(At(200, 200));
                window.MouseDrag(At(260, 200));
                window.MouseUp(At(260, 200));
                Assert.Equal(centred + 60, image.Left);
                Assert.True(window.IsEnableClear);
                window.Clear();
                Assert.Equal(centred, image.Left);
                Assert.False(window.IsEnableClear);

                // Dragged far to the left the image stops at its right edge; Ok keeps it there, as one undo step.
                window.MouseDown(At(200, 200));
                window.MouseUp(At(-2000, 200));
                window.Ok();
                Assert.Null(menu.GwImageEditWindow);
                var slot = editor.Document.Pages.Single().Slots.Single();
                Assert.Equal(new PointF(1, 0), slot.GWImageOffset);
                editor.Document.Undo();
                Assert.Equal(PointF.Empty, editor.Document.Pages.Single().Slots.Single().GWImageOffset);
            }
        }
    }
}
