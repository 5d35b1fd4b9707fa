/*
 * Drives the sample viewer window from outside, the way a user would. Each test builds small PDFs
 * and clicks menu items and toolbar buttons by their control names. It also feeds drag, key, wheel
 * and mouse input straight into the protected handlers of the view and thumbnail controls. It then
 * checks the window title, status labels, checked states and the view's page, zoom and layout
 * properties. Tests share no state: each gets its own window inside the Run callback and makes its
 * own temporary files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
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
                // With nothing open, every command that needs a document must be disabled; the
                // item name is passed as the assertion message, so a failure names the offending
                // item.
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
                // The title is the bare file name followed by the application name, so a file
                // a.pdf gives "a.pdf - AvsDotNetGuiCtlSample".
                Assert.Equal(Path.GetFileName(pdf) + " - AvsDotNetGuiCtlSample", ui.Form.Text);
                Assert.Equal(2, ui.View.PageCount);
                Assert.True(ui.Enabled("closeMenuItem"));
                // The page label shows current over total, so the first of two pages reads "1 /
                // 2".
                Assert.Contains("1 / 2", ui.Get<ToolStripStatusLabel>("pageStatusLabel").Text);
                // Closing must undo everything opening did: nothing open, bare title, no selected
                // thumbnails and Close disabled again.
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
                // The file keeps a .pdf extension but holds plain text, so opening has to fail on
                // its content rather than its name, and a failed open leaves the title bare.
                string txt = Ui.TempFile(".pdf");
                File.WriteAllText(txt, "not a pdf");
                ui.Open(txt);
                Assert.False(ui.View.IsOpen);
                Assert.Equal("AvsDotNetGuiCtlSample", ui.Form.Text);
            });
        }
    
        /// <summary>
        /// Looks up a non-public instance method by name and invokes it with one argument; if no
        /// such method exists GetMethod yields null and the call throws, failing the test.
        /// </summary>
        static void Protected(object control, string method, object args)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new[] { args });
        }

        [Fact]
        public void PdfDroppedOnThumbnailsOpensInBothControls()
        {
            Ui.Run(ui =>
            {
                string pdf = Ui.MakePdf("one", "two", "three");
                // A FileDrop entry carries an array of paths, here just one.
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { pdf });
                // Key state 0, drop point (10, 10), Copy both allowed and chosen, so the drop is
                // accepted as a copy.
                Protected(ui.Thumbs, "OnDragDrop", new DragEventArgs(data, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy));
                ui.Pump();
                Assert.Equal(3, ui.View.PageCount);
                Assert.Equal(Path.GetFileName(pdf) + " - AvsDotNetGuiCtlSample", ui.Form.Text);
                // A second drop, this time on the view, must replace the three-page document; it
                // is asserted without a Pump call, so the view has to open the file at once.
                Protected(ui.View, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Ui.MakePdf("x") }), 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(1, ui.View.PageCount);
            });
        }

        [Fact]
        public void PageMovesKeepViewAndThumbnailsTogether()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("1", "2", "3", "4"));
                // On page 1 there is no previous page, so the command starts disabled.
                Assert.False(ui.Enabled("prevPageMenuItem"));
                ui.Click("nextPageMenuItem");
                Assert.Equal(2, ui.View.CurrentPageNumber);
                Assert.Contains("2 / 4", ui.Get<ToolStripStatusLabel>("pageStatusLabel").Text);
                ui.Click("lastPageButton");
                Assert.Equal(4, ui.View.CurrentPageNumber);
                // On the last page Next must be disabled, mirroring Previous on page 1.
                Assert.False(ui.Enabled("nextPageMenuItem"));
                ui.Click("prevPageButton");
                Assert.Equal(3, ui.View.CurrentPageNumber);
                ui.Click("firstPageMenuItem");
                Assert.Equal(1, ui.View.CurrentPageNumber);
                // End jumps to the last page; Home after Left must land on page 1 wherever Left
                // moved to.
                Protected(ui.View, "OnKeyDown", new KeyEventArgs(Keys.End));
                Assert.Equal(4, ui.View.CurrentPageNumber);
                Protected(ui.View, "OnKeyDown", new KeyEventArgs(Keys.Left));
                Protected(ui.View, "OnKeyDown", new KeyEventArgs(Keys.Home));
                Assert.Equal(1, ui.View.CurrentPageNumber);
                // A delta of -120 * 40 = -4800 is forty notches downward; the test only asserts
                // the view left page 1, not which page it reached.
                Protected(ui.View, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 100, 100, -120 * 40));
                Assert.True(ui.View.CurrentPageNumber > 1);
                // a click on the third thumbnail turns the view
                Protected(ui.Thumbs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 2 * (ui.Thumbs.ThumbnailSize + 24) + 10, 0));
                // The y above skips two rows of ThumbnailSize plus 24 pixels and lands 10 pixels
                // into the third; with a ThumbnailSize of 100 that is 2 * 124 + 10 = 258.
                ui.Pump();
                Assert.Equal(3, ui.View.CurrentPageNumber);
                Assert.Contains("3 / 4", ui.Get<ToolStripStatusLabel>("pageStatusLabel").Text);
            });
        }

        [Fact]
        public void ZoomStepsAndFitModesToggle()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("zoom"));
                // Fit width starts checked after opening, and clicking it again turns it off, back
                // to normal mode.
                Assert.True(ui.Get<ToolStripMenuItem>("fitWidthMenuItem").Checked);
                ui.Click("fitWidthMenuItem");
                Assert.Equal(AvsViewMode.AVS_VIEW_MODE_NORMAL, ui.View.ViewMode);
                // A fixed 100 percent gives a known base: one zoom in reaches 125, and two zoom
                // outs go 125, 100, 75.
                ui.View.ZoomRatio = 100;
                ui.Click("zoomInMenuItem");
                Assert.Equal(125f, ui.View.ZoomRatio);
                // The zoom label shows one decimal place.
                Assert.Contains("125.0%", ui.Get<ToolStripStatusLabel>("zoomStatusLabel").Text);
                ui.Click("zoomOutButton");
                ui.Click("zoomOutButton");
                Assert.Equal(75f, ui.View.ZoomRatio);
                while (ui.Enabled("zoomOutMenuItem")) ui.Click("zoomOutMenuItem");
                // Zooming out until the command disables stops at 10 percent, which is the floor.
                Assert.Equal(10f, ui.View.ZoomRatio);
                ui.Click("fitPageMenuItem");
                Assert.True(ui.Get<ToolStripMenuItem>("fitPageMenuItem").Checked);
                // The fit-page ratio depends on the window size, so it is only range-checked at
                // the end.
                float fitPage = ui.View.ZoomRatio;
                ui.Click("fitHeightButton");
                // Fit modes exclude each other, and clicking the checked fit height again returns
                // to normal mode.
                Assert.True(ui.Get<ToolStripMenuItem>("fitHeightMenuItem").Checked && !ui.Get<ToolStripMenuItem>("fitPageMenuItem").Checked);
                ui.Click("fitHeightButton");
                Assert.Equal(AvsViewMode.AVS_VIEW_MODE_NORMAL, ui.View.ViewMode);
                Assert.True(fitPage > 10 && fitPage < 200);
            });
        }

        [Fact]
        public void FitWidthShowsTheCurrentPageWholeAcrossBesideAWiderPage()
        {
            Ui.Run(ui =>
            {
                string pdf = Ui.MakePdf("portrait", "landscape");
                // The document is reopened for modification so page 2 gets a 792 by 612 point
                // media box, wider than tall; disposing after Save releases the file before the
                // viewer opens it.
                using (var d = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
                {
                    d.Pages[1].MediaBox = new PdfSharp.Pdf.PdfRectangle(new PdfSharp.Drawing.XPoint(0, 0), new PdfSharp.Drawing.XPoint(792, 612));
                    d.Save(pdf);
                }
                ui.Open(pdf);
                Assert.Equal(AvsViewMode.AVS_VIEW_MODE_PAGEWIDTH, ui.View.ViewMode);
                // Mono's client area takes in the vertical scroll bar
                int visible = ui.View.ClientSize.Width - (ui.View.VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0), y = ui.View.ClientSize.Height / 2;
                // Scans every visible column at mid height and keeps those that map to page 1.
                var across = Enumerable.Range(0, visible).Where(x => ui.View.ClientToLogical(new Point(x, y)).PageNumber == 1).ToList();
                // The first and last columns over page 1 must fall near its left and right logical
                // edges, so the whole page width is in view.
                Assert.InRange(ui.View.ClientToLogical(new Point(across.First(), y)).X, 0, 150);
                Assert.InRange(ui.View.ClientToLogical(new Point(across.Last(), y)).X, 8350, 8500);
                // Page 1 must fill more than 90 percent of the visible width; with 800 visible
                // columns that is more than 720.
                Assert.True(across.Count > visible * 0.9);
            });
        }

        [Fact]
        public void CursorPositionIsOnNoPageWhileThePointerIsOffTheView()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("1", "2"));
                ui.Click("nextPageMenuItem");
                // This moves the real system pointer, so GetCursorPosition reads it from the
                // screen.
                Cursor.Position = ui.View.PointToScreen(new Point(200, 100));
                Assert.Equal(2, ui.View.GetCursorPosition().PageNumber);
                // over the toolbar, above the view, where page 1 lies scrolled out of sight
                Cursor.Position = ui.Get<ToolStrip>("toolStrip2").PointToScreen(new Point(200, 5));
                // Even though logical space above the view would reach page 1, a pointer outside
                // the view must report page 0.
                Assert.Equal(0, ui.View.GetCursorPosition().PageNumber);
                // Pane 3 collapses Panel2 of the split, and afterwards the same client point must
                // report page 0.
                ui.Click("pane3MenuItem");
                Cursor.Position = ui.View.PointToScreen(new Point(200, 100));
                Assert.Equal(0, ui.View.GetCursorPosition().PageNumber);
            });
        }

        [Fact]
        public void LayoutsCoverPageAndDirection()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("1", "2", "3"));
                // Continuous starts checked; clicking it gives single, and the layout combines the
                // two-up and continuous toggles.
                Assert.True(ui.Get<ToolStripMenuItem>("continuousMenuItem").Checked);
                ui.Click("continuousMenuItem");
                Assert.Equal(AvsPageLayout.AVS_PAGE_LAYOUT_SINGLE, ui.View.PageLayout);
                ui.Click("twoupMenuItem");
                Assert.Equal(AvsPageLayout.AVS_PAGE_LAYOUT_TWO, ui.View.PageLayout);
                ui.Click("continuousButton");
                Assert.Equal(AvsPageLayout.AVS_PAGE_LAYOUT_CONTINUOUS_TWO, ui.View.PageLayout);
                Assert.True(ui.Get<ToolStripMenuItem>("twoupMenuItem").Checked && ui.Get<ToolStripMenuItem>("continuousMenuItem").Checked);
                // two-up: pages 1 and 2 side by side; RIGHT puts page 1 (the lower) on the right
                var lpRight = ui.View.ClientToLogical(new System.Drawing.Point(ui.View.ClientSize.Width / 2 + 40, 60));
                // The sample point is 40 pixels right of centre, so it falls on the right-hand
                // page: page 1 while the direction is right, page 2 once it is left.
                ui.Click("toggleDirectionButton");
                Assert.Equal(AvsDirectionType.AVS_DIRECTION_TYPE_LEFT, ui.View.Direction);
                var lpLeft = ui.View.ClientToLogical(new System.Drawing.Point(ui.View.ClientSize.Width / 2 + 40, 60));
                Assert.Equal(1, lpRight.PageNumber);
                Assert.Equal(2, lpLeft.PageNumber);
                // Clearing both toggles returns to single.
                ui.Click("twoupMenuItem");
                ui.Click("continuousMenuItem");
                Assert.Equal(AvsPageLayout.AVS_PAGE_LAYOUT_SINGLE, ui.View.PageLayout);
                // Turning on the cover page also switches the layout to two-up.
                ui.Click("showCoverPageMenuItem");
                Assert.True(ui.View.ShowCoverPageDuringTwoUp);
                Assert.Equal(AvsPageLayout.AVS_PAGE_LAYOUT_TWO, ui.View.PageLayout);
                ui.Click("nextPageMenuItem");
                Assert.Equal(2, ui.View.CurrentPageNumber);
                // Button and menu item share one state, so the button clears the menu check.
                ui.Click("showCoverPageButton");
                Assert.False(ui.Get<ToolStripMenuItem>("showCoverPageMenuItem").Checked);
            });
        }

        [Fact]
        public void PreviousAndNextViewWalkTheHistory()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("1", "2", "3"));
                // Right after opening there is no view history to go back through.
                Assert.False(ui.Enabled("undoViewMenuItem"));
                // Three view changes are recorded in order: last page, leaving fit width, zoom in.
                ui.Click("lastPageMenuItem");
                ui.Click("fitWidthMenuItem");
                float zoom = ui.View.ZoomRatio;
                ui.Click("zoomInMenuItem");
                Assert.True(ui.Enabled("undoViewMenuItem"));
                // The first undo removes only the zoom step, so the ratio returns to what it was
                // after leaving fit width.
                ui.Click("undoViewMenuItem");
                Assert.Equal(zoom, ui.View.ZoomRatio);
                ui.Click("undoViewButton");
                ui.Click("undoViewButton");
                // Two more undos pass the fit-width change and reach the page-1 state at opening.
                Assert.Equal(1, ui.View.CurrentPageNumber);
                Assert.True(ui.Enabled("redoViewMenuItem"));
                // One redo reapplies the earliest undone change, the jump to page 3.
                ui.Click("redoViewMenuItem");
                Assert.Equal(3, ui.View.CurrentPageNumber);
            });
        }

        [Fact]
        public void PaneStylesCollapseOneSide()
        {
            Ui.Run(ui =>
            {
                // Pane 2 collapses Panel1, pane 3 collapses Panel2, and pane 1 shows both; the
                // menu item and the button checks follow whichever was picked.
                SplitContainer split = ui.Get<SplitContainer>("splitContainer1");
                ui.Click("pane2MenuItem");
                Assert.True(split.Panel1Collapsed && ui.Get<ToolStripMenuItem>("pane2MenuItem").Checked);
                ui.Click("pane3Button");
                Assert.True(split.Panel2Collapsed && ui.Get<ToolStripButton>("pane3Button").Checked);
                ui.Click("pane1MenuItem");
                Assert.False(split.Panel1Collapsed || split.Panel2Collapsed);
            });
        }

        [Fact]
        public void VersionShowsTheSdkVersion()
        {
            Ui.Run(ui =>
            {
                // The click raises a modal window, and the texts returned by Modal must include a
                // line with the SDKVersion the view reports.
                var texts = ui.Modal(() => ui.Click("hlpVersionMenuItem"));
                Assert.Contains(texts, t => t.Contains("SDKVersion: " + ui.View.SDKVersion));
            });
        }
    }
}
