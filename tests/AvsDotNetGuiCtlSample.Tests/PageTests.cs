/*
 * Checks page handling through the thumbnail control and the view: selection by click, Ctrl-click
 * and Shift-click, rotation, page cut, copy, paste and delete with undo and redo, link targets
 * that follow moved pages, pages pasted from another file, and the permissions of protected PDFs.
 * Thumbnail clicks go through Thumb, which turns a page number into control coordinates and sets
 * Mono's X11 modifier state around a simulated mouse-down. Pages reads the page order back by each
 * page's first word. Protected builds encrypted copies of a one-page PDF with PdfSharp for the
 * permission tests.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AvsDotNetGuiCtl;
using PdfSharp.Pdf;
using Xunit;
using static AvsDotNetGuiCtlSample.Tests.AnnotationTests;

namespace AvsDotNetGuiCtlSample.Tests
{
    public class PageTests
    {
        static void Thumb(Ui ui, int page, Keys modifier = Keys.None)
        {
            // Thumbnails stack vertically, one row of ThumbnailSize + 24 per page, and 10 pixels
            // in lands inside a row; with ThumbnailSize 100, page 3 is at 2 * 124 + 10 = 258, and
            // adding AutoScrollPosition.Y, negative once scrolled, moves that into client
            // coordinates.
            int y = (page - 1) * (ui.Thumbs.ThumbnailSize + 24) + 10 + ui.Thumbs.AutoScrollPosition.Y;
            // The modifier is cleared right after the mouse-down, so a held Ctrl or Shift never
            // carries over into the next click.
            SetModifier(modifier);
            Mouse(ui, ui.Thumbs, "OnMouseDown", MouseButtons.Left, 20, y);
            SetModifier(Keys.None);
        }

        /// <summary>Holds Ctrl or Shift down as Mono's X11 keyboard state sees it.</summary>
        static void SetModifier(Keys keys)
        {
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] table = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
            // In this table the high bit 0x80 marks a key as down; entry 0x10 is the Shift key and
            // 0x11 the Control key, as Keys.ShiftKey and Keys.ControlKey number them. Both entries
            // are set on every call, so Keys.None releases both.
            table[0x10] = (byte)((keys & Keys.Shift) != 0 ? 0x80 : 0);
            table[0x11] = (byte)((keys & Keys.Control) != 0 ? 0x80 : 0);
        }

        /// <summary>The text of each page, in order, as the view shows them.</summary>
        static string Pages(Ui ui)
        {
            // Only the first word of each page is taken, so a page reading "from a" appears as
            // "from".
            return string.Join(",", Enumerable.Range(1, ui.View.PageCount).Select(n =>
                ((AvsTextInfo)ui.View.GetTextInfoInRect(n, System.Drawing.Rectangle.Empty)[0]).Text));
        }

        [Fact]
        public void ThumbnailClicksSelectOneOrSeveralPages()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("p1", "p2", "p3", "p4"));
                Thumb(ui, 2);
                Assert.Equal(1, ui.Thumbs.SelectedPageCount);
                Assert.Equal(2, ui.View.CurrentPageNumber);
                // Ctrl-click toggles: page 4 joins the selection, and a second Ctrl-click removes
                // it again.
                Thumb(ui, 4, Keys.Control);
                Assert.Equal(2, ui.Thumbs.SelectedPageCount);
                Thumb(ui, 4, Keys.Control);
                Assert.Equal(1, ui.Thumbs.SelectedPageCount);
                // Shift-click extends from the last plain click, page 2, through page 4, three
                // pages in all, and the current page stays at 2.
                Thumb(ui, 2);
                Thumb(ui, 4, Keys.Shift);
                Assert.Equal(3, ui.Thumbs.SelectedPageCount);
                Assert.Equal(2, ui.View.CurrentPageNumber);
            });
        }

        [Fact]
        public void RotateTurnsTheSelectedPagesBothWays()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("p1", "p2"));
                // Rotation needs a selected thumbnail, so the command is disabled until one is
                // clicked.
                Assert.False(ui.Enabled("rotRightMenuItem"));
                Thumb(ui, 2);
                Assert.True(ui.Enabled("rotRightMenuItem"));
                ui.Click("rotRightMenuItem");
                Assert.Equal(90, ui.View.GetPageRotation(2));
                // A 612 by 792 point page is 8.5 by 11 inches, reported as 8500 by 11000; after a
                // quarter turn width and height swap.
                Assert.Equal(11000, ui.View.GetPageWidth(2));
                Assert.Equal(8500, ui.View.GetPageHeight(2));
                Assert.Equal(0, ui.View.GetPageRotation(1));
                // Two left turns from 90 pass through 0 and wrap to 270 rather than a negative
                // angle.
                ui.Click("rotLeftMenuItem");
                ui.Click("rotLeftMenuItem");
                Assert.Equal(270, ui.View.GetPageRotation(2));
                Assert.True(ui.Enabled("saveMenuItem"));
            });
        }

        [Fact]
        public void PageCommandsCutCopyPasteDeleteUndoAndRedo()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("p1", "p2", "p3"));
                Thumb(ui, 1);
                ui.Thumbs.Focus();
                Assert.True(ui.Enabled("cutMenuItem"));
                ui.Click("copyMenuItem");
                Thumb(ui, 3);
                // Paste inserts the clipboard pages after the selected page: page 1 copied and
                // pasted with page 3 selected gives p1,p2,p3,p1.
                ui.Click("pasteMenuItem");
                Assert.Equal("p1,p2,p3,p1", Pages(ui));
                Thumb(ui, 2);
                ui.Click("cutButton");
                Assert.Equal("p1,p3,p1", Pages(ui));
                Thumb(ui, 1);
                // Pasting the cut page after page 1 puts it back in its old place.
                ui.Click("pasteButton");
                Assert.Equal("p1,p2,p3,p1", Pages(ui));
                Thumb(ui, 4);
                ui.Click("deleteMenuItem");
                Assert.Equal("p1,p2,p3", Pages(ui));
                // Undo steps back one command at a time, first the delete and then the second
                // paste; redo reapplies that paste.
                ui.Click("undoMenuItem");
                Assert.Equal("p1,p2,p3,p1", Pages(ui));
                ui.Click("undoButton");
                Assert.Equal("p1,p3,p1", Pages(ui));
                ui.Click("redoMenuItem");
                Assert.Equal("p1,p2,p3,p1", Pages(ui));
                // With every page selected delete is disabled, while save stays enabled because of
                // the unsaved page edits.
                ui.Click("selectAllMenuItem");
                Assert.Equal(4, ui.Thumbs.SelectedPageCount);
                Assert.False(ui.Enabled("deleteMenuItem"));
                Assert.True(ui.Enabled("saveMenuItem"));
            });
        }

        [Fact]
        public void DrawnLinksAndJumpsToAMovedPageKeepTheirTargetsInTheSavedFile()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("one", "two", "three"));
                // draw switches to link mode, drags a 100 by 30 box at height y, fills the target
                // field of the dialog that opens, closes it with answer, and returns page 1's
                // object count.
                Func<string, DialogResult, int, int> draw = (target, answer, y) =>
                {
                    ui.Click("anLinkMenuItem");
                    ui.Modal(() => Drag(ui, 100, y, 200, y + 30), f => { f.Controls.Find("target", true)[0].Text = target; f.DialogResult = answer; });
                    return ui.View.GetObjectCount(1);
                };
                // A cancelled dialog and a blank target add nothing; a page number makes a jump
                // and a URL a web link, so the count runs 0, 0, 1, 2.
                Assert.Equal(0, draw("2", DialogResult.Cancel, 200));
                Assert.Equal(0, draw(" ", DialogResult.OK, 200));
                Assert.Equal(1, draw("2", DialogResult.OK, 200));
                Assert.Equal(2, draw("http://localhost/drawn", DialogResult.OK, 300));
                // page 2 moves behind page 3; the jump goes with it
                Thumb(ui, 2);
                // Cutting page 2 and pasting it after the new page 2, "three", moves "two" to the
                // end.
                ui.Click("cutMenuItem");
                Thumb(ui, 2);
                ui.Click("pasteMenuItem");
                Assert.Equal("one,three,two", Pages(ui));
                string copy = Ui.TempFile(".pdf");
                ui.Modal(() => ui.Click("saveAsMenuItem"), Ui.SaveAs(copy));
                using (var d = UglyToad.PdfPig.PdfDocument.Open(copy))
                {
                    var actions = d.GetPage(1).GetAnnotations().Select(a => a.Action).ToList();
                    // The saved jump must point to page 3, where "two" now is, not to its old page
                    // 2.
                    Assert.Equal(3, ((UglyToad.PdfPig.Actions.AbstractGoToAction)actions[0]).Destination.PageNumber);
                    Assert.Equal("http://localhost/drawn", ((UglyToad.PdfPig.Actions.UriAction)actions[1]).Uri);
                }
            });
        }

        [Fact]
        public void PagesPastedFromAnotherFileOrUndoneAfterASaveAreSavedFromTheirOwnFile()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("from a"));
                Thumb(ui, 1);
                ui.Click("copyMenuItem");
                string b = Ui.MakePdf("b1", "b2");
                // The copied page comes from a file that is no longer open, so on save its content
                // has to be read from that first file.
                ui.Open(b);
                Thumb(ui, 1);
                ui.Click("pasteMenuItem");
                Assert.Equal("b1,from,b2", Pages(ui));
                // saved saves over b and reads it back with PdfPig, whose full page text shows
                // "from a" where Pages shows only "from".
                Func<string> saved = () =>
                {
                    ui.Click("saveButton");
                    using (var d = UglyToad.PdfPig.PdfDocument.Open(b)) return string.Join(",", d.GetPages().Select(p => p.Text));
                };
                Assert.Equal("b1,from a,b2", saved());
                // Undoing the paste and saving again must give b1,b2, although b itself was
                // rewritten by the first save.
                ui.Click("undoMenuItem");
                Assert.Equal("b1,b2", saved());
            });
        }

        [Fact]
        public void RightClickOnThumbnailsShowsThePageMenu()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("p1", "p2"));
                Thumb(ui, 1);
                // A right-button mouse-up on the first thumbnail shows the private menu strip,
                // fetched here by reflection; its first item rotates the selected page 1 to 90.
                Mouse(ui, ui.Thumbs, "OnMouseUp", MouseButtons.Right, 20, 10);
                var menu = (ContextMenuStrip)typeof(PDFThumbnailCtrl).GetField("menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ui.Thumbs);
                Assert.True(menu.Visible);
                menu.Items[0].PerformClick();
                Assert.Equal(90, ui.View.GetPageRotation(1));
            });
        }

        /// <summary>
        /// Builds an encrypted copy of a one-page PDF: user is the open password, empty opening
        /// without one, the owner password is fixed, and permit grants or denies print, modify,
        /// annotate and assemble together, while print can grant printing alone on top. Each call
        /// writes a new temp file.
        /// </summary>
        static string Protected(string user, bool permit, bool print = false)
        {
            string path = Ui.TempFile(".pdf");
            using (var doc = PdfSharp.Pdf.IO.PdfReader.Open(Ui.MakePdf("secret"), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
            {
                var s = doc.SecuritySettings;
                s.UserPassword = user;
                s.OwnerPassword = "owner";
                s.PermitPrint = s.PermitModifyDocument = s.PermitAnnotations = s.PermitAssembleDocument = permit;
                s.PermitPrint |= print;
                doc.Save(path);
            }
            return path;
        }

        [Fact]
        public void RestrictedPdfOpensLockedAndTheMenusFollowItsPermissions()
        {
            Ui.Run(ui =>
            {
                // With an empty user password the file opens, but the owner permissions lock it:
                // print, annotation, rotation and save commands all stay disabled even with a page
                // selected.
                ui.Open(Protected("", false));
                Assert.True(ui.View.IsOpen);
                Assert.True(ui.View.IsLockedByOwnerPassword);
                Assert.False(ui.View.CanPrint || ui.View.CanModifyAnnotation || ui.View.CanModifyPage);
                Thumb(ui, 1);
                foreach (string item in new[] { "printMenuItem", "anNoteMenuItem", "anSquigglyButton", "rotRightMenuItem", "saveMenuItem" })
                    Assert.False(ui.Enabled(item), item);
                // Once OwnerPassword is set on the view, a fresh copy of the same kind opens
                // unlocked and print and annotation commands become enabled.
                ui.View.CloseDocument();
                ui.View.OwnerPassword = "owner";
                ui.Open(Protected("", false));
                Assert.False(ui.View.IsLockedByOwnerPassword);
                Assert.True(ui.Enabled("printMenuItem") && ui.Enabled("anNoteMenuItem"));
            });
        }

        [Fact]
        public void PdfWithAnUnknownUserPasswordDoesNotOpen()
        {
            Ui.Run(ui =>
            {
                // Without the matching UserPassword the open fails and IsOpen stays false; with it
                // set, a new copy opens with page edits allowed.
                ui.Open(Protected("user", true));
                Assert.False(ui.View.IsOpen);
                ui.View.UserPassword = "user";
                ui.Open(Protected("user", true));
                Assert.True(ui.View.IsOpen);
                Assert.False(ui.View.IsLockedByOwnerPassword);
                Assert.True(ui.View.CanModifyPage);
            });
        }
    
        [Fact]
        public void EachPermissionBitGovernsItsOwnCommands()
        {
            Ui.Run(ui =>
            {
                // Only print is granted, so the print command is enabled while annotation and page
                // edits stay denied.
                ui.Open(Protected("", false, print: true));
                Assert.True(ui.View.IsLockedByOwnerPassword);
                Assert.True(ui.Enabled("printMenuItem"));
                Assert.False(ui.View.CanModifyAnnotation || ui.View.CanModifyPage);
            });
        }
    }
}
