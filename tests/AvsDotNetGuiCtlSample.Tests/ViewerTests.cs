using System;
using System.IO;
using System.Windows.Forms;
using AvsDotNetGuiCtl;
using Xunit;

namespace AvsDotNetGuiCtlSample.Tests
{
    public class ViewerTests
    {
        [Fact]
        public void StartShowsWindowWithDocumentCommandsDisabled()
        {
            Ui.Run(ui =>
            {
                Assert.Equal("AvsDotNetGuiCtlSample", ui.Form.Text);
                Assert.True(ui.Get<MenuStrip>("menuStrip1").Visible);
                Assert.True(ui.Get<ToolStrip>("toolStrip1").Visible && ui.Get<ToolStrip>("toolStrip2").Visible);
                Assert.True(ui.View.Visible && ui.Thumbs.Visible);
                foreach (string item in new[] { "closeMenuItem", "saveMenuItem", "printMenuItem", "nextPageMenuItem", "zoomInMenuItem", "fitWidthMenuItem", "anNoteMenuItem", "undoMenuItem" })
                    Assert.False(ui.Enabled(item), item);
            });
        }

        [Fact]
        public void OpenShowsDocumentInBothControlsAndCloseEmptiesThem()
        {
            Ui.Run(ui =>
            {
                string pdf = Ui.MakePdf("Hello page one", "Second page");
                ui.Open(pdf);
                Assert.Equal(Path.GetFileName(pdf) + " - AvsDotNetGuiCtlSample", ui.Form.Text);
                Assert.Equal(2, ui.View.PageCount);
                Assert.True(ui.Enabled("closeMenuItem"));
                Assert.Contains("1 / 2", ui.Get<ToolStripStatusLabel>("pageStatusLabel").Text);
                ui.Click("closeMenuItem");
                Assert.False(ui.View.IsOpen);
                Assert.Equal("AvsDotNetGuiCtlSample", ui.Form.Text);
                Assert.Equal(0, ui.Thumbs.SelectedPageCount);
                Assert.False(ui.Enabled("closeMenuItem"));
            });
        }

        [Fact]
        public void OpeningAFileThatIsNotAPdfLeavesNothingOpen()
        {
            Ui.Run(ui =>
            {
                string txt = Ui.TempFile(".pdf");
                File.WriteAllText(txt, "not a pdf");
                ui.Open(txt);
                Assert.False(ui.View.IsOpen);
                Assert.Equal("AvsDotNetGuiCtlSample", ui.Form.Text);
            });
        }
    }
}
