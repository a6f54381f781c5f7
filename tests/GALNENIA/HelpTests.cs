/*
 * Tests the help command reached through the main window: the default manual path must exist in
 * the build output, and a manual preference that points at a missing file yields one error message
 * instead of opening anything.
 */
using System.IO;

using GALNENIA.Utility;
using galnenia.view_model;
using Xunit;

namespace Tests.GALNENIA
{
    /// <summary>Help &gt; Help Topics through the main window's link.</summary>
    [Collection("GALNENIA presentation models")]
    public class HelpTests
    {
        [Fact]
        public void TheManualOpenedByDefaultIsInTheOutput()
        {
            Assert.True(File.Exists(MainWindowPresentationModel.DefaultManual));
        }

        [Fact]
        public void AMissingManualGivesAMessage()
        {
            using (var editor = new EditorModels())
            {
                PreferencesUtils.SetStringValue(MainWindowPresentationModel.ManualKey, Path.Combine(editor.Folder, "Missing.html"));
                editor.MainWindow.ShowInstructions();
                // Assert.Single fails if any other message was recorded, so the missing manual
                // must produce exactly this one message and nothing else.
                Assert.Equal("IDS_MAIN_APPNAME: IDS_MESSAGE_ERR_REQUIRED_FILE_NOT_FOUND", Assert.Single(editor.Messages));
            }
        }
    }
}
