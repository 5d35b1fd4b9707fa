/*
 * Drives the sample viewer's annotation features end to end through Ui, opening generated PDFs and
 * feeding the view synthetic mouse events through its protected handlers. Mouse, Drag and
 * RightClick build gestures from reflected OnMouse* calls, each followed by ui.Pump. Find and
 * WordPoint locate text or objects by scanning the client area with HitTest. Each test reads
 * results back through the view's object API (GetObjectCount, chained GetNextObjectId,
 * GetObjectInfo) and through menu and button state via ui.Enabled and ui.Get. Dialogs are answered
 * inside ui.Modal callbacks, and the strings Modal returns are checked for expected messages.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AvsDotNetGuiCtl;
using Xunit;

namespace AvsDotNetGuiCtlSample.Tests
{
    public class AnnotationTests
    {
        /// <summary>
        /// Calls the control's non-public instance handler named by what (OnMouseDown, OnMouseMove,
        /// OnMouseUp or OnMouseDoubleClick) through reflection, with a MouseEventArgs at client
        /// point x, y and wheel delta 0, so no real input is needed; a name that matches no such
        /// method makes GetMethod return null and the Invoke throw.
        /// </summary>
        internal static void Mouse(Ui ui, Control c, string what, MouseButtons b, int x, int y, int clicks = 1)
        {
            c.GetType().GetMethod(what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(b, clicks, x, y, 0) });
            ui.Pump();
        }

        /// <summary>
        /// A drag is exactly one left press at the start, one move straight to the end and a
        /// release there, so a tool sees only that single jump and no intermediate moves.
        /// </summary>
        internal static void Drag(Ui ui, int x1, int y1, int x2, int y2)
        {
            Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Left, x1, y1);
            Mouse(ui, ui.View, "OnMouseMove", MouseButtons.Left, x2, y2);
            Mouse(ui, ui.View, "OnMouseUp", MouseButtons.Left, x2, y2);
        }

        /// <summary>
        /// Press and release of the right button at one point; on empty page space this opens the
        /// sample's context menu in the tests below.
        /// </summary>
        internal static void RightClick(Ui ui, int x, int y)
        {
            Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Right, x, y);
            Mouse(ui, ui.View, "OnMouseUp", MouseButtons.Right, x, y);
        }

        /// <summary>
        /// Tool names in the order the loop creates them; each name builds both the menu item
        /// "an"+name+"MenuItem" and the button "an"+name+"Button", and the per-iteration counts
        /// assume exactly one annotation per entry.
        /// </summary>
        static readonly string[] tools = { "Note", "Link", "File", "TextBox", "Callout", "Typewriter", "Line", "Arrow", "Rect", "Oval", "Polygon", "Polyline", "Highlight", "Underline", "Crossout", "Squiggly" };

        [Fact]
        public void EachToolDrawsItsAnnotationAndRaisesObjectAdded()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("tools"));
                string attached = Ui.TempFile(".txt");
                System.IO.File.WriteAllText(attached, "attached");
                int added = 0;
                ui.View.ObjectAdded += id => added++;
                for (int i = 0; i < tools.Length; i++)
                {
                    // Even indexes go through the menu item and odd ones through the button, while
                    // the next assert always reads the menu item's Checked, so both paths must
                    // keep the menu in step with the chosen tool.
                    ui.Click((i % 2 == 0 ? "an" + tools[i] + "MenuItem" : "an" + tools[i] + "Button"));
                    // Captured right after choosing the tool, before drawing may reset SelectMode,
                    // so it can later be compared with the created object's Type.
                    AvsSelectMode mode = ui.View.SelectMode;
                    Assert.True(ui.Get<ToolStripMenuItem>("an" + tools[i] + "MenuItem").Checked, tools[i]);
                    // Polygon and Polyline take vertices from three presses and finish with a
                    // double-click on the last one; Link and File drags open a modal form,
                    // answered with target "1" and OK for Link and by Ui.SaveAs with the attached
                    // file for File.
                    if (tools[i].StartsWith("Poly"))
                    {
                        foreach (Point p in new[] { new Point(100, 300), new Point(150, 250), new Point(200, 320) })
                            Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Left, p.X, p.Y);
                        Mouse(ui, ui.View, "OnMouseDoubleClick", MouseButtons.Left, 200, 320, 2);
                    }
                    else if (tools[i] == "Link") ui.Modal(() => Drag(ui, 100, 300, 180, 340), f => { f.Controls.Find("target", true)[0].Text = "1"; f.DialogResult = DialogResult.OK; });
                    else if (tools[i] == "File") ui.Modal(() => Drag(ui, 100, 300, 180, 340), Ui.SaveAs(attached, 0, "Open"));
                    else Drag(ui, 100, 300, 180, 340);
                    // ObjectAdded fires once per tool and every object lands on page 1, so after
                    // tool i both counts are i + 1; after Link at i = 1 both are 2.
                    Assert.Equal(i + 1, added);
                    Assert.Equal(i + 1, ui.View.GetObjectCount(1));
                    // Walking GetNextObjectId i times from "" reaches the (i + 1)th object, which
                    // is the one just drawn only because ids on a page follow creation order.
                    string id = ui.View.GetNextObjectId(1, "");
                    for (int k = 0; k < i; k++) id = ui.View.GetNextObjectId(1, id);
                    Assert.Equal(mode, ui.View.GetObjectInfo(id, -1).Type);
                    // The file holds the 8 ASCII characters of "attached", which File.WriteAllText
                    // writes as UTF-8 without a byte-order mark, so the stored FileBin must be 8
                    // bytes long.
                    if (tools[i] == "File") Assert.Equal(System.IO.Path.GetFileName(attached) + ":8", ui.View.GetObjectInfo(id, -1).FileName + ":" + ui.View.GetObjectInfo(id, -1).FileBin.Length);
                    // Line and the four text-markup tools keep their mode after one use; every
                    // other tool falls back to text selection.
                    bool stays = new[] { "Line", "Highlight", "Underline", "Crossout", "Squiggly" }.Contains(tools[i]);
                    Assert.Equal(stays ? mode : AvsSelectMode.AVS_SELECT_MODE_TEXTSELECT, ui.View.SelectMode);
                }
                // Adding annotations counts as a document change, so saving becomes possible.
                Assert.True(ui.Enabled("saveMenuItem"));
            });
        }

        [Fact]
        public void RightClickMenuCreatesEachAnnotationAtThePoint()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("menu"));
                ContextMenuStrip menu = ui.Get<ContextMenuStrip>("contextMenuStrip1");
                // Items in the order their objects are read back as objs[0] to objs[14]; there is
                // no link item, so Note is 0, File 1, TextBox 2, Callout 3, Polygon 9 and Squiggly
                // 14.
                string[] items = { "andNote", "andFileAttach", "andTextBox", "andCallout", "andTypewriter", "andLine", "andArrow", "andRect", "andOval", "andPolygon", "andPolyline", "andHighlight", "andUnderline", "andCrossout", "andSquiggly" };
                // The right-click lands on empty space, so the menu opens; it is closed again
                // because the items are clicked through ui.Click, and they still create at this
                // remembered point.
                RightClick(ui, 150, 400);
                Assert.True(menu.Visible);
                menu.Close();
                foreach (string item in items) ui.Click(item);
                Assert.Equal(15, ui.View.GetObjectCount(1));
                LogicalPoint at = ui.View.ClientToLogical(new Point(150, 400));
                string id = "";
                // Select is lazy and ToList enumerates it in order, so each step assigns id before
                // the next GetNextObjectId call, chaining the page's 15 ids starting from "".
                var objs = Enumerable.Range(0, 15).Select(i => ui.View.GetObjectInfo(id = ui.View.GetNextObjectId(1, id), -1)).ToList();
                Assert.Equal(at.Point(), objs[0].Coordinates[0]);
                Assert.Equal("test.txt", objs[1].FileName);
                Assert.Equal(54, objs[1].FileBin.Length);
                AvsObject box = objs[2];
                Assert.Equal(AvsSelectMode.AVS_SELECT_MODE_ANNOT_TEXTBOX, box.Type);
                // The text box's second corner sits 4000 and 1000 logical units from the clicked
                // point, which is 4 and 1 inches at 1/1000 inch per unit.
                Assert.Equal(new Point(at.X + 4000, at.Y + 1000), box.Coordinates[1]);
                Assert.Equal("Direct creation test.\nCase : TextBox", box.Property.Text);
                Assert.Equal(0x00ff0000, box.Property.FontColor);
                Assert.Equal("ＭＳ ゴシック", box.Property.FontName);
                Assert.Equal(16f, box.Property.FontSize);
                Assert.Equal(6, box.Property.FontStyle);
                Assert.Equal(5, objs[3].Coordinates.Count);
                Assert.Equal("Direct creation test.\nCase : Callout", objs[3].Property.Text);
                Assert.Equal("Arial", objs[3].Property.FontName); // FontName's flag is off: the kind's default stays
                // The polygon's fifth vertex is offset by +2000 in X and -500 in Y from the
                // clicked point.
                Assert.Equal(new Point(at.X + 2000, at.Y - 500), objs[9].Coordinates[4]);
                Assert.Equal(AvsSelectMode.AVS_SELECT_MODE_ANNOT_SQUIGGLY, objs[14].Type);

                // on an annotation or on text the control's own menu comes instead
                RightClick(ui, 150, 400);
                // The same point now holds the note, so the right-click hits an annotation and the
                // sample's menu stays hidden; the same is expected on body text.
                Assert.False(menu.Visible);
                Point word = WordPoint(ui);
                RightClick(ui, word.X, word.Y);
                Assert.False(menu.Visible);
            });
        }

        /// <summary>The client point of the first word of page 1.</summary>
        internal static Point WordPoint(Ui ui) { return Find(ui, (hit, id) => hit == AvsHitTestResult.AVS_HIT_RESULT_TEXT); }

        /// <summary>A client point inside the first thing the hit test finds that matches, scanning from the top.</summary>
        internal static Point Find(Ui ui, Func<AvsHitTestResult, string, bool> match)
        {
            // Scans rows 2 pixels apart from the top and, within each row, columns 4 pixels apart
            // from the left, so the first match is the topmost and then leftmost sampled point; an
            // 800 by 600 client means up to 300 rows of 200 hit tests.
            for (int y = 0; y < ui.View.ClientSize.Height; y += 2)
                for (int x = 0; x < ui.View.ClientSize.Width; x += 4)
                {
                    string id;
                    // The returned point is moved 4 right and 3 down from the matching sample, so
                    // a hit sampled at (40, 120) gives (44, 123).
                    if (match(ui.View.HitTest(new Point(x, y), out id), id)) return new Point(x + 4, y + 3);
                }
            // Reached only when no sampled point matched; something narrower than 4 or shorter
            // than 2 pixels can fall between samples.
            throw new Exception("not found");
        }

        [Fact]
        public void DeleteAllAndRecolourAllActOnTheCurrentPage()
        {
            Ui.Run(ui =>
            {
                // Two pages are generated, but objects are placed only on page 1 here.
                ui.Open(Ui.MakePdf("a", "b"));
                foreach (string item in new[] { "andTextBox", "andRect" })
                {
                    // The text box goes at (150, 400) and the rectangle 100 pixels lower at (150,
                    // 500), both through the context menu.
                    RightClick(ui, 150, 400 + (item == "andRect" ? 100 : 0));
                    ui.Click(item);
                }
                ui.Click("andAllEdit");
                // The first id on page 1 is the text box, created first, whose colours, opacity
                // and font show what All Edit applied.
                AvsObject box = ui.View.GetObjectInfo(ui.View.GetNextObjectId(1, ""), -1);
                Assert.Equal(0x00ff00ff, box.Property.Color);
                Assert.Equal(0.5f, box.Property.Opacity);
                Assert.Equal(0x00ffff00, box.Property.FillColor);
                Assert.Equal("ＭＳ ゴシック", box.Property.FontName);
                Assert.Equal(16f, box.Property.FontSize);
                ui.Click("andAllDelete");
                Assert.Equal(0, ui.View.GetObjectCount(1));
                // One undo brings back both objects, so deleting all is recorded as a single step.
                ui.Click("undoMenuItem");
                Assert.Equal(2, ui.View.GetObjectCount(1));
            });
        }

        [Fact]
        public void InspectModeDumpsTheObjectOrSaysBodyText()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("inspect"));
                RightClick(ui, 150, 400);
                // Creates a file attachment at (150, 400); the info click below at (155, 405)
                // lands 5 pixels inside it.
                ui.Click("andFileAttach");
                ui.Click("infoModeButton");
                Assert.True(ui.Get<ToolStripMenuItem>("infoModeMenuItem").Checked);
                // The dump must report the object kind, the file name test.txt and its size 54.
                var texts = ui.Modal(() => Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Left, 155, 405));
                Assert.Contains(texts, t => t.Contains("タイプ = オブジェクト（AVS_SELECT_MODE_ANNOT_FILE）") && t.Contains("ファイル名 = test.txt") && t.Contains("ファイルサイズ = 54"));
                Point word = WordPoint(ui);
                texts = ui.Modal(() => Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Left, word.X, word.Y));
                Assert.Contains(texts, t => t.Contains("タイプ = 本文テキスト"));
                // A click on empty page space at (300, 600) shows no form or message at all.
                texts = ui.Modal(() => Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Left, 300, 600));
                Assert.Empty(texts);
            });
        }

        [Fact]
        public void EditModeSelectsMovesAndEditsObjects()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("edit"));
                // Rectangle at (100, 400) and oval at (300, 400); edit mode later picks them by
                // pressing 3 pixels right of and above these points.
                RightClick(ui, 100, 400); ui.Click("andRect");
                RightClick(ui, 300, 400); ui.Click("andOval");
                ui.Click("editModeMenuItem");
                ui.View.Focus();
                Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Left, 103, 397);
                Mouse(ui, ui.View, "OnMouseUp", MouseButtons.Left, 103, 397);
                // A press and release on the rectangle selects only it and enables Property and
                // Delete.
                Assert.Equal(1, ui.View.SelectedObjectCount);
                Assert.True(ui.Enabled("propertyMenuItem") && ui.Enabled("deleteMenuItem"));
                string rect = ui.View.GetNextObjectId(1, "");
                Point before = ui.View.GetObjectInfo(rect, -1).Coordinates[0];
                // Dragging from (103, 397) to (133, 377) moves 30 pixels right and 20 up on
                // screen; with logical y pointing up, both X and Y of the first coordinate grow.
                Drag(ui, 103, 397, 133, 377);
                Point after = ui.View.GetObjectInfo(rect, -1).Coordinates[0];
                Assert.True(after.X > before.X && after.Y > before.Y);
                // Undo restores the exact starting point and redo the exact moved one, so the move
                // is a single undoable step.
                ui.Click("undoButton");
                Assert.Equal(before, ui.View.GetObjectInfo(rect, -1).Coordinates[0]);
                ui.Click("redoMenuItem");
                Assert.Equal(after, ui.View.GetObjectInfo(rect, -1).Coordinates[0]);

                ui.Click("selectAllMenuItem");
                Assert.Equal(2, ui.View.SelectedObjectCount);
                ui.Click("copyMenuItem");
                Assert.True(ui.Enabled("pasteMenuItem"));
                ui.Click("pasteButton");
                Assert.Equal(4, ui.View.GetObjectCount(1));
                // Paste doubled the page to 4 objects, and the cut removes 2 of them.
                ui.Click("cutMenuItem");
                Assert.Equal(2, ui.View.GetObjectCount(1));
                // A press at (303, 397) selects what lies at the oval's spot, and Delete removes
                // it, leaving one object.
                Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Left, 303, 397);
                ui.Click("deleteMenuItem");
                Assert.Equal(1, ui.View.GetObjectCount(1));
                Assert.True(ui.Enabled("saveButton"));
            });
        }

        [Fact]
        public void PropertyAndFontStyleDialogsChangeTheSelection()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("props"));
                RightClick(ui, 150, 400); ui.Click("andTextBox");
                ui.Click("editModeMenuItem");
                // With nothing selected Font Style is disabled; selecting the text box at (155,
                // 395) enables it.
                Assert.False(ui.Enabled("fontStyleMenuItem"));
                Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Left, 155, 395);
                Assert.True(ui.Enabled("fontStyleMenuItem"));
                // The property form's controls are looked up by name (text, author, ok) and OK is
                // clicked, so the form's own OK handling applies the text and author.
                ui.Modal(() => ui.Click("propertyMenuItem"), f =>
                {
                    f.Controls.Find("text", true)[0].Text = "changed";
                    f.Controls.Find("author", true)[0].Text = "tester";
                    ((Button)f.Controls.Find("ok", true)[0]).PerformClick();
                });
                AvsObject o = ui.View.GetObjectInfo(ui.View.GetNextObjectId(1, ""), -1);
                Assert.Equal("changed", o.Property.Text);
                Assert.Equal("tester", o.Author);
                ui.Modal(() => ui.Click("fontStyleButton"), f =>
                {
                    // The font form's FontDialog is found by reflecting over its instance fields
                    // and taking the first value that is a FontDialog; setting its Font and Color
                    // and returning OK stands in for a user choosing them.
                    FontDialog d = (FontDialog)f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                        .Select(x => x.GetValue(f)).First(v => v is FontDialog);
                    d.Font = new Font(FontFamily.GenericSerif, 20, FontStyle.Bold);
                    d.Color = Color.Green;
                    f.DialogResult = DialogResult.OK;
                });
                o = ui.View.GetObjectInfo(o.Id, -1);
                Assert.Equal(20f, o.Property.FontSize);
                Assert.Equal((int)FontStyle.Bold, o.Property.FontStyle);
                // FontColor is kept as a Win32 COLORREF, so Color.Green, with R 0, G 128 and B 0,
                // is expected as 0x00008000.
                Assert.Equal(ColorTranslator.ToWin32(Color.Green), o.Property.FontColor);

                // a colour that is not RRGGBB is refused, and neither the object nor the undo history changes
                var texts = ui.Modal(() => ui.Click("propertyMenuItem"), f =>
                {
                    // Any form without a colour field is closed untouched, so only the property
                    // form gets the bad input.
                    if (f.Controls.Find("color", true).Length == 0) { f.Close(); return; }
                    f.Controls.Find("text", true)[0].Text = "refused";
                    f.Controls.Find("color", true)[0].Text = "zz";
                    ((Button)f.Controls.Find("ok", true)[0]).PerformClick();
                });
                // The refusal message mentions 16進数, and the text set in the same attempt must not
                // have reached the object.
                Assert.Contains(texts, t => t.Contains("16進数"));
                Assert.Equal("changed", ui.View.GetObjectInfo(o.Id, -1).Property.Text);
                ui.View.Focus();
                // Because the refused edit left no undo step, this undo reverts the font change,
                // so the size is no longer 20.
                ui.Click("undoMenuItem");
                Assert.NotEqual(20f, ui.View.GetObjectInfo(o.Id, -1).Property.FontSize);
            });
        }
    
        [Fact]
        public void LinksAskBeforeLeavingAndJumpInsideTheDocumentButEditModeOnlySelectsThem()
        {
            Ui.Run(ui =>
            {
                string pdf = Ui.TempFile(".pdf");
                // Builds a two-page PDF with PdfSharp whose first page has a 200 by 30 point web
                // link at y 600 and a link to page 2 at y 400.
                using (var doc = new PdfSharp.Pdf.PdfDocument())
                {
                    var p1 = doc.AddPage();
                    doc.AddPage();
                    p1.AddWebLink(new PdfSharp.Pdf.PdfRectangle(new PdfSharp.Drawing.XRect(72, 600, 200, 30)), "http://localhost/none");
                    p1.AddDocumentLink(new PdfSharp.Pdf.PdfRectangle(new PdfSharp.Drawing.XRect(72, 400, 200, 30)), 2);
                    doc.Save(pdf);
                }
                ui.Open(pdf);
                // Because > binds tighter than ==, the check reads (Y > 7000) == (kind == "web"):
                // the web link is the one whose first point is above 7000 logical units and the
                // document link the one below; 400 and 600 points are about 5556 and 8333
                // thousandths of an inch.
                Func<string, Point> link = kind => Find(ui, (hit, id) => id != "" && ui.View.GetObjectInfo(id, -1).Type == AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINK &&
                    ui.View.GetObjectInfo(id, -1).Coordinates[0].Y > 7000 == (kind == "web"));
                Point web = link("web");
                Point inner = link("doc");
                // edit mode only selects a link
                int actions = 0;
                // Counts every DoAction raised and returns 0.
                PDFPageViewCtrl.DoActionEventHandler count = (type, data) => { actions++; return 0; };
                ui.View.DoAction += count;
                ui.Click("editModeMenuItem");
                foreach (Point at in new[] { web, inner })
                    Assert.Empty(ui.Modal(() => { Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Left, at.X, at.Y); Mouse(ui, ui.View, "OnMouseUp", MouseButtons.Left, at.X, at.Y); }));
                // In edit mode, clicking both links shows no form and raises no action; one object
                // ends up selected and the page stays 1.
                Assert.Equal(0, actions);
                Assert.Equal(1, ui.View.SelectedObjectCount);
                Assert.Equal(1, ui.View.CurrentPageNumber);
                ui.View.DoAction -= count;
                ui.Click("normalModeMenuItem");
                // In normal mode the web link first asks, with a message naming its target, and
                // answering No keeps page 1.
                var texts = ui.Modal(() => { Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Left, web.X, web.Y); Mouse(ui, ui.View, "OnMouseUp", MouseButtons.Left, web.X, web.Y); },
                    f => f.DialogResult = DialogResult.No);
                Assert.Contains(texts, t => t.Contains("http://localhost/none"));
                Assert.Equal(1, ui.View.CurrentPageNumber);
                // The document link jumps to page 2 without asking.
                texts = ui.Modal(() => { Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Left, inner.X, inner.Y); Mouse(ui, ui.View, "OnMouseUp", MouseButtons.Left, inner.X, inner.Y); });
                Assert.Empty(texts);
                Assert.Equal(2, ui.View.CurrentPageNumber);
            });
        }
    
        [Fact]
        public void ObjectIdsFollowPageOrderAndANewChangeClearsRedo()
        {
            Ui.Run(ui =>
            {
                ui.Open(Ui.MakePdf("ids", "two"));
                // One template with a single point at (1000, 1000) is passed to all three
                // CreateObject calls, which return the new ids.
                var o = new AvsObject();
                o.Coordinates.Add(new Point(1000, 1000));
                string a = ui.View.CreateObject(AvsSelectMode.AVS_SELECT_MODE_ANNOT_NOTE, 1, 0, o);
                string b = ui.View.CreateObject(AvsSelectMode.AVS_SELECT_MODE_ANNOT_RECT, 2, 0, o);
                string c = ui.View.CreateObject(AvsSelectMode.AVS_SELECT_MODE_ANNOT_OVAL, 1, 0, o);
                // Page 1's ids come in creation order, a then c, skipping b on page 2; after the
                // last id, or for an id from another page, GetNextObjectId gives "".
                Assert.Equal(a, ui.View.GetNextObjectId(1, ""));
                Assert.Equal(c, ui.View.GetNextObjectId(1, a));
                Assert.Equal("", ui.View.GetNextObjectId(1, c));
                Assert.Equal("", ui.View.GetNextObjectId(1, b));
                ui.View.DeleteObjects(new ArrayList { a });
                Assert.Equal(c, ui.View.GetNextObjectId(1, ""));
                Mouse(ui, ui.View, "OnMouseDown", MouseButtons.Left, 300, 700);
                // The first undo reverses the delete and puts a back ahead of c, so its place in
                // the order is kept.
                ui.Click("undoMenuItem");
                Assert.Equal(a, ui.View.GetNextObjectId(1, ""));
                // The second undo reverses c's creation, leaving one object on page 1, so each
                // CreateObject is its own undo step.
                ui.Click("undoMenuItem");
                Assert.Equal(1, ui.View.GetObjectCount(1));
                Assert.True(ui.Enabled("redoMenuItem"));
                // A new creation after an undo empties the redo history.
                ui.View.CreateObject(AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINE, 1, 0, o);
                Assert.False(ui.Enabled("redoMenuItem"));
            });
        }
    }
}
