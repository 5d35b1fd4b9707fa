/*
 * Drives the sample's Form1 through Ui.Run and checks what leaves the viewer: copied text, search
 * hits, document properties, saved PDFs, image and text exports, and printed output. Each test
 * opens a PDF built by Ui.MakePdf, acts through menu items, toolbar buttons and simulated mouse
 * drags, and answers every modal dialog through Ui.Modal. Saved and printed files are read back
 * with PdfPig and rasters with System.Drawing, so the checks look at the written file rather than
 * only at the control's state. Exports that end by opening their output run inside Export, which
 * lets the file checks go on when that open fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AvsDotNetGuiCtl;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Core;
using Xunit;
using static AvsDotNetGuiCtlSample.Tests.AnnotationTests;

namespace AvsDotNetGuiCtlSample.Tests
{
    public class OutputTests
    {
        /// <summary>Runs an export; Debian's Mono cannot open the written file afterwards (its shell execute never runs xdg-open).</summary>
        static void Export(Action act)
        {
            // GetBaseException follows the InnerException chain, so a Win32Exception is recognized
            // even when it arrives wrapped, for example in a TargetInvocationException; any other
            // exception still fails the test.
            try { act(); }
            catch (Exception e) when (e.GetBaseException() is System.ComponentModel.Win32Exception) { }
        }

        [Fact]
        public void TextSelectionCopiesWordsAndNormalModeSelectsObjects()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("alpha beta"));
                // The drag box runs from 6 pixels left of the point WordPoint returns to 20 pixels
                // right of it, which covers "alpha" but not "beta".
                Point w = WordPoint(ui);
                Drag(ui, w.X - 6, w.Y - 4, w.X + 20, w.Y + 4);
                Assert.True(ui.Enabled("copyMenuItem"));
                ui.Click("copyMenuItem");
                Assert.Equal("alpha", Clipboard.GetText());
                // Select all followed by copy puts the page's whole text on the clipboard, the two
                // words joined by a space.
                ui.Click("selectAllMenuItem");
                ui.Click("copyButton");
                Assert.Equal("alpha beta", Clipboard.GetText());
                // The context menu opens at (150, 400), and andRect places a rectangle there; the
                // normal-mode click at (153, 397) lands inside it and selects it.
                RightClick(ui, 150, 400); ui.Click("andRect");
                ui.Click("normalModeButton");
                Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Left, 153, 397);
                Mouse(ui, ui.View, "OnMouseUp", MouseButtons.Left, 153, 397);
                Assert.Equal(1, ui.View.SelectedObjectCount);
                // In normal mode a drag over text drops the object selection and selects text
                // instead. The clipboard still holds "alpha beta" from before, so reading "alpha"
                // after the copy shows that this copy came from the new drag.
                Drag(ui, w.X - 6, w.Y - 4, w.X + 20, w.Y + 4);
                Assert.Equal(0, ui.View.SelectedObjectCount);
                ui.Click("copyMenuItem");
                Assert.Equal("alpha", Clipboard.GetText());
            });
        }

        [Fact]
        public void WordsOfAPageTurnedInTheFileAreWholeFoundExportedAndInPlace()
        {
            Ui.Run(ui =>
            {
                // Both pages carry the same words; PdfSharp then sets page 1's rotation to 90 and
                // saves over the same file, so page 2 is the unturned reference.
                string pdf = Ui.MakePdf("turned alpha", "turned alpha");
                using (var d = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify)) { d.Pages[0].Rotate = 90; d.Save(pdf); }
                ui.Open(pdf);
                Assert.Equal(90, ui.View.GetPageRotation(1));
                // Rectangle.Empty yields every word on the page, which is why both pages can be
                // compared word by word.
                var turned = ui.View.GetTextInfoInRect(1, Rectangle.Empty).Cast<AvsTextInfo>().ToList();
                var plain = ui.View.GetTextInfoInRect(2, Rectangle.Empty).Cast<AvsTextInfo>().ToList();
                Assert.Equal(new[] { "turned", "alpha" }, turned.Select(t => t.Text));
                for (int i = 0; i < 2; i++)
                {
                    // Word boxes on the turned page must lie within 50 units of the plain page's
                    // boxes and share their baseline, so words are reported in the page's
                    // unrotated frame.
                    Rectangle a = (Rectangle)turned[i].Rect, b = (Rectangle)plain[i].Rect;
                    Assert.True(Math.Abs(a.X - b.X) < 50 && Math.Abs(a.Right - b.Right) < 50 && Math.Abs(a.Y - b.Y) < 50, a + " " + b);
                    Assert.Equal(plain[i].Baseline, turned[i].Baseline);
                }
                ui.Click("findMenuItem");
                // The search form is modeless, so ui.Click returns at once and the form is found
                // by its title among the open forms instead of through Modal.
                Form search = Application.OpenForms.Cast<Form>().First(f => f.Text == "検索");
                search.Controls.Find("text", true)[0].Text = "alpha";
                ((Button)search.Controls.Find("ok", true)[0]).PerformClick();
                Assert.Equal(1, ui.View.CurrentPageNumber);
                search.Close();
                ui.Click("selectRegionModeButton");
                Point w = WordPoint(ui);
                string name = Ui.TempFile("");
                // Region mode exports on mouse-up: the drag opens a save dialog that SaveAs
                // answers with filter 7, the text export, which writes name + "_1.txt"; Export
                // absorbs the failed open of that file.
                ui.Modal(() => Export(() => Drag(ui, w.X - 20, w.Y - 20, w.X + 20, w.Y + 40)), Ui.SaveAs(name, 7));
                // Each exported line begins with the word's index and its text, so the turned
                // page's first word must come out whole as "0:turned:".
                Assert.StartsWith("0:turned:", File.ReadAllText(name + "_1.txt"));
            });
        }

        [Fact]
        public void HandDragScrollsAndMarqueeZooms()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("1", "2"));
                ui.Click("handModeMenuItem");
                // In hand mode, dragging up 300 pixels, from y 400 to 100, scrolls the view down
                // by 300; AutoScrollPosition.Y is negative once scrolled, hence the minus sign.
                Drag(ui, 200, 400, 200, 100);
                Assert.Equal(300, -ui.View.AutoScrollPosition.Y);
                ui.Click("mqZoomModeButton");
                float before = ui.View.ZoomRatio;
                // A 100 by 50 marquee must zoom to more than double the previous ratio.
                Drag(ui, 100, 100, 200, 150);
                Assert.True(ui.View.ZoomRatio > before * 2);
                float dragged = ui.View.ZoomRatio;
                // A drag of zero size acts as a click and steps to the first preset above the
                // current ratio: a dragged ratio of 250 must become 300.
                Drag(ui, 100, 100, 100, 100);
                Assert.Equal(ui.View.ZoomRatio, new[] { 200f, 300f, 400f, 800f, 1600f }.First(z => z > dragged));
            });
        }

        [Fact]
        public void FindGoesFromMatchToMatchAndReportsMisses()
        {
            Ui.Run(ui =>
            {
                // Only pages 1 and 3 contain "common", so page 2 is a gap the search has to skip.
                ui.Open(Ui.MakePdf("common alpha", "nothing", "common gamma"));
                ui.Click("findMenuItem");
                Form search = Application.OpenForms.Cast<Form>().First(f => f.Text == "検索");
                search.Controls.Find("text", true)[0].Text = "common";
                ((Button)search.Controls.Find("ok", true)[0]).PerformClick();
                Assert.Equal(1, ui.View.CurrentPageNumber);
                ui.Click("findNextMenuItem");
                Assert.Equal(3, ui.View.CurrentPageNumber);
                // Find next past the last match wraps round to page 1, and find previous from page
                // 1 wraps back to page 3.
                ui.Click("findNextMenuItem");
                Assert.Equal(1, ui.View.CurrentPageNumber);
                ui.Click("findPrevMenuItem");
                Assert.Equal(3, ui.View.CurrentPageNumber);
                search.Controls.Find("text", true)[0].Text = "zzz";
                // A miss shows a modal message; Modal closes it and returns its title and private
                // string fields, one of which must carry the message text.
                var texts = ui.Modal(() => ((Button)search.Controls.Find("ok", true)[0]).PerformClick());
                Assert.Contains(texts, t => t.Contains("「zzz」は見つかりませんでした"));
                // A search string of only a space gives a different message, and neither miss
                // moves the view off page 3.
                search.Controls.Find("text", true)[0].Text = " ";
                texts = ui.Modal(() => ((Button)search.Controls.Find("ok", true)[0]).PerformClick());
                Assert.Contains(texts, t => t.Contains("検索する文字列がありません"));
                Assert.Equal(3, ui.View.CurrentPageNumber);
                search.Close();
            });
        }

        [Fact]
        public void PropertiesShowTheDocumentAndEditItsInfo()
        {
            Ui.Run(ui =>
            {
                string pdf = Ui.MakePdf("1", "2");
                ui.Open(pdf);
                ui.Modal(() => ui.Click("docPropertyMenuItem"), f =>
                {
                    Assert.Equal(pdf, f.Controls.Find("file", true)[0].Text);
                    Assert.Equal("2", f.Controls.Find("pages", true)[0].Text);
                    // 612 by 792 points is 8.5 by 11 inches, and multiplying by 25.4 gives 215.9 x
                    // 279.4 mm.
                    Assert.Equal("215.9 x 279.4 mm", f.Controls.Find("size", true)[0].Text);
                    Assert.Equal("なし", f.Controls.Find("encryption", true)[0].Text);
                    // Edits in the dialog take effect on OK: the view's Title changes and save
                    // becomes enabled, since the document now has unsaved changes.
                    f.Controls.Find("title", true)[0].Text = "New title";
                    f.Controls.Find("keywords", true)[0].Text = "k1 k2";
                    ((Button)f.Controls.Find("ok", true)[0]).PerformClick();
                });
                Assert.Equal("New title", ui.View.Title);
                Assert.True(ui.Enabled("saveMenuItem"));
            });
        }

        [Fact]
        public void SaveWritesAnnotationsPagesAndInfoThatOpenAgain()
        {
            Ui.Run(ui =>
            {
                string pdf = Ui.MakePdf("first", "second");
                ui.Open(pdf);
                // All three annotations come from the context menu opened at (150, 400) on page 1,
                // so they land on page 1 in creation order.
                RightClick(ui, 150, 400);
                ui.Click("andTextBox");
                ui.Click("andFileAttach");
                ui.Click("andHighlight");
                ui.View.Title = "Saved title";
                // Clicks the second thumbnail: one row of ThumbnailSize + 24 below the top plus
                // 10, the same rule PageTests.Thumb uses, so the rotation applies to page 2.
                Mouse(ui, ui.Thumbs, "OnMouseDown", MouseButtons.Left, 20, ui.Thumbs.ThumbnailSize + 24 + 10);
                ui.Click("rotRightMenuItem");
                // Save writes over the opened file and clears the modified state, which disables
                // the save item.
                ui.Click("saveButton");
                Assert.False(ui.Enabled("saveMenuItem"));
                using (PdfDocument d = PdfDocument.Open(pdf))
                {
                    Assert.Equal("Saved title", d.Information.Title);
                    Assert.Equal(90, d.GetPage(2).Rotation.Value);
                    // PdfPig lists the annotation subtypes in page order, which must match the
                    // order in which they were created.
                    Assert.Equal(new[] { "FreeText", "FileAttachment", "Highlight" }, d.GetPage(1).GetAnnotations().Select(a => a.Type.ToString()).ToArray());
                }
                string copy = Ui.TempFile(".pdf");
                // The oval makes a fourth object on page 1 that exists only in memory until the
                // save-as below.
                ui.Click("firstPageMenuItem");
                RightClick(ui, 150, 600);
                ui.Click("andOval");
                Assert.Equal(4, ui.View.GetObjectCount(1));
                ui.Modal(() => ui.Click("saveAsMenuItem"), Ui.SaveAs(copy));
                // Reopening the copy shows that the objects and page 2's rotation survive a
                // save-as round trip, not only the view's in-memory state.
                ui.Open(copy);
                Assert.Equal(4, ui.View.GetObjectCount(1));
                Assert.Equal(90, ui.View.GetPageRotation(2));
                // An empty id yields the first object of page 1, and passing an id yields the
                // object after it, so the text box and then the file attachment come back in
                // creation order.
                string id = ui.View.GetNextObjectId(1, "");
                AvsObject box = ui.View.GetObjectInfo(id, -1);
                Assert.Equal(AvsSelectMode.AVS_SELECT_MODE_ANNOT_TEXTBOX, box.Type);
                Assert.Equal("Direct creation test.\nCase : TextBox", box.Property.Text);
                Assert.Equal("ＭＳ ゴシック", box.Property.FontName);
                Assert.Equal(0x00ff0000, box.Property.FontColor);
                AvsObject file = ui.View.GetObjectInfo(ui.View.GetNextObjectId(1, id), -1);
                Assert.Equal("test.txt", file.FileName);
                Assert.Equal(54, file.FileBin.Length);
                Assert.Equal("Saved title", ui.View.Title);
            });
        }

        [Fact]
        public void ImageOutputWritesEachFormatAtNinetySixDpi()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("1", "2"));
                // Filter i + 1 selects the format, so this list must follow the dialog's filter
                // order: 1 BMP, 2 JPEG, 3 PNG, 4 TIFF, 5 EMF, as the format check below confirms.
                string[] ext = { ".bmp", ".jpg", ".png", ".tiff", ".emf" };
                for (int i = 0; i < ext.Length; i++)
                {
                    string file = Ui.TempFile(ext[i]);
                    ui.Modal(() => Export(() => ui.Click("imageOutMenuItem")), Ui.SaveAs(file, i + 1));
                    if (ext[i] == ".emf")
                    {
                        // The EMF output is not loaded as an image; its header bytes are checked
                        // instead, a fixed value at byte 40 and 816, the same width the raster
                        // formats expect, at byte 128 (88 + 40).
                        byte[] emf = File.ReadAllBytes(file);
                        Assert.Equal(0x464D4520, BitConverter.ToInt32(emf, 40));
                        Assert.Equal(816, BitConverter.ToInt32(emf, 88 + 40));
                        continue;
                    }
                    using (Image img = Image.FromFile(file))
                    {
                        // At 96 dpi a 612 by 792 point page is 612 / 72 * 96 = 816 by 792 / 72 *
                        // 96 = 1056 pixels.
                        Assert.Equal(new Size(816, 1056), img.Size);
                        Assert.Equal(new[] { ImageFormat.Bmp, ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Tiff }[i].Guid, img.RawFormat.Guid);
                        // TIFF holds each page as its own frame, so this two-page document gives
                        // two frames.
                        if (ext[i] == ".tiff") Assert.Equal(2, img.GetFrameCount(FrameDimension.Page));
                    }
                }
            });
        }

        [Fact]
        public void RegionModeExportsEachPageOfTheDragIncludingRotatedOnes()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("alpha one", "beta two"));
                // The layout is switched to fit-page, continuous, two-up with the direction
                // toggled, so region export is checked under that display and not the default one.
                ui.Click("fitPageMenuItem");
                ui.Click("continuousMenuItem");
                ui.Click("twoupMenuItem");
                ui.Click("toggleDirectionButton");
                ui.Click("selectRegionModeButton");
                // The region mode button must show as checked before the drag, confirming the mode
                // took effect.
                Assert.True(ui.Get<ToolStripButton>("selectRegionModeButton").Checked);
                Point w = WordPoint(ui);
                string name = Ui.TempFile("");
                // Form1 opens each written file with the shell; Debian's Mono throws there, which ends a range after
                // its first page, so each drag here stays on one page.
                ui.Modal(() => Export(() => Drag(ui, w.X - 20, w.Y - 20, w.X + 90, w.Y + 20)), Ui.SaveAs(name, 7));
                // IndexOf(':', 2) skips the colon after a one-digit index, so "0:alpha:(…" is cut
                // to "0:alpha:"; the file has one line per word inside the region, here both words
                // of page 1.
                Assert.Equal(new[] { "0:alpha:", "1:one:" }, File.ReadAllLines(name + "_1.txt").Select(l => l.Substring(0, l.IndexOf(':', 2) + 1)).ToArray());
                // A full line holds the index, the word, two corner points, a number, the font
                // size 12 and the name of the Helvetica font MakePdf used.
                Assert.Matches(@"^0:alpha:\(\d+,\d+\)-\(\d+,\d+\):\d+:12:Helvetica$", File.ReadAllLines(name + "_1.txt")[0]);
                // Filter 3 writes the region as PNG; an 80 by 40 drag must give an image under 200
                // by 100, showing that only the region was rendered, not the whole page.
                ui.Modal(() => Export(() => Drag(ui, w.X - 20, w.Y - 20, w.X + 60, w.Y + 20)), Ui.SaveAs(name, 3));
                using (Image img = Image.FromFile(name + "_1.png")) Assert.True(img.Width < 200 && img.Height < 100);

                // rotated: the same words come out of the unrotated frame
                ui.Thumbs.SelectAll(true);
                ui.Click("rotRightMenuItem");
                ui.Click("selectRegionModeButton");
                w = WordPoint(ui);
                // After the pages are rotated, the box is 40 wide and 100 tall to follow the
                // turned page, and the text still comes out in reading order starting with
                // "alpha".
                ui.Modal(() => Export(() => Drag(ui, w.X - 20, w.Y - 20, w.X + 20, w.Y + 80)), Ui.SaveAs(name, 7));
                Assert.StartsWith("0:alpha:", File.ReadAllText(name + "_1.txt"));
            });
        }
    }
}
namespace AvsDotNetGuiCtlSample.Tests
{
    /// <summary>
    /// Prints through the real print path and reads the job's output PDF back, checking page count,
    /// words and placement.
    /// </summary>
    public class PrintTests
    {
        [Fact]
        public void PrintShowsTheDialogAndPrintsThePages()
        {
            Ui.Run(ui =>
            {
                // a landscape page with a word at two of its corners, between portrait pages
                ui.Open(Ui.MakePdf((b, font) =>
                {
                    // Pages 1 and 3 are identical portrait letter pages; page 2 is 792 by 612,
                    // with words near its top-left and bottom-right corners that lie outside a
                    // portrait sheet unless the page is turned.
                    b.AddPage(612, 792).AddText("printed page one", 12, new PdfPoint(72, 700), font);
                    var wide = b.AddPage(792, 612);
                    wide.AddText("left", 12, new PdfPoint(30, 580), font);
                    wide.AddText("right", 12, new PdfPoint(730, 30), font);
                    b.AddPage(612, 792).AddText("three", 12, new PdfPoint(72, 700), font);
                }));
                // A text box drawn on page 1 adds the word "Text" that the first printed page must
                // contain.
                ui.Click("anTextBoxMenuItem");
                Drag(ui, 100, 300, 300, 360);
                Assert.True(ui.Enabled("printButton"));
                // The print menu item opens a dialog that is cancelled here; its recorded title
                // must start with "Print".
                var texts = ui.Modal(() => ui.Click("printMenuItem"), f => f.DialogResult = DialogResult.Cancel);
                Assert.Contains(texts, t => t.StartsWith("Print|"));
                // cups-pdf (see the README) writes each job as a PDF into ~/PDF
                string outDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
                // CreateDirectory does nothing when the folder exists, so the snapshot also works
                // on a first run.
                Directory.CreateDirectory(outDir);
                // Files already present are excluded so that an older output cannot pass for this
                // job.
                var before = Directory.GetFiles(outDir);
                ui.Modal(() => ui.Click("printButton"), f => Ui.All(f).OfType<Button>().First(b => b.Text == "OK").PerformClick());
                string printed = null;
                // Polls every 100 ms for up to 300 rounds, about 30 seconds, taking the first new
                // file.
                for (int i = 0; i < 300 && printed == null; i++, System.Threading.Thread.Sleep(100))
                    printed = Directory.GetFiles(outDir).Except(before).FirstOrDefault();
                Assert.NotNull(printed);
                // The file can appear before it is fully written, so the reader waits another
                // second.
                System.Threading.Thread.Sleep(1000);
                using (PdfDocument d = PdfDocument.Open(printed))
                {
                    Assert.Equal(3, d.NumberOfPages);
                    // the words are printed apart, and so is the text box's text; the wide page is turned to fit whole,
                    // the portrait page after it prints as before: every page's words are there, inside its sheet
                    string[][] expected = { new[] { "printed", "page", "one", "Text" }, new[] { "left", "right" }, new[] { "three" } };
                    foreach (var page in d.GetPages())
                    {
                        var words = page.GetWords(UglyToad.PdfPig.DocumentLayoutAnalysis.WordExtractor.NearestNeighbourWordExtractor.Instance).Select(w => w.Text);
                        // Assert.Superset passes when the page's words include every expected
                        // word; extra words are allowed.
                        Assert.Superset(new HashSet<string>(expected[page.Number - 1]), new HashSet<string>(words));
                        // Every letter must lie inside its page box, so nothing of the wide page
                        // was cut off.
                        Assert.All(page.Letters, l => Assert.True(l.BoundingBox.Left >= 0 && l.BoundingBox.Right <= page.Width
                            && l.BoundingBox.Bottom >= 0 && l.BoundingBox.Top <= page.Height, l.Value + " at " + l.BoundingBox));
                    }
                    // The first letter of page 3 must land within 1 point of page 1's, so the
                    // portrait page after the turned one prints with the same placement.
                    PdfPoint first = d.GetPage(1).Letters[0].Location, after = d.GetPage(3).Letters[0].Location;
                    Assert.True(Math.Abs(first.X - after.X) < 1 && Math.Abs(first.Y - after.Y) < 1, first + " / " + after);
                }
            });
        }
    }
}
