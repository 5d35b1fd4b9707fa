// Stand-in for the outside PDF control library AvsDotNetGuiCtl: the page view's dialogs, search,
// save (PDFsharp), print (System.Drawing.Printing) and image exports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace AvsDotNetGuiCtl
{
    public partial class PDFPageViewCtrl
    {
        // ---- dialogs ----
        /// <summary>A plain modal form of labelled rows with OK and Cancel.</summary>
        internal static Form DialogForm(string title, params Control[] rows)
        {
            Form f = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, MinimizeBox = false, MaximizeBox = false };
            TableLayoutPanel t = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            foreach (Control c in rows)
            {
                t.Controls.Add(new Label { Text = (string)c.Tag, AutoSize = true, Anchor = AnchorStyles.Left });
                if (c is TextBox || c is NumericUpDown) c.Width = 260;
                t.Controls.Add(c);
            }
            Button ok = new Button { Text = "OK", Name = "ok", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "キャンセル", Name = "cancel", DialogResult = DialogResult.Cancel };
            t.Controls.Add(ok);
            t.Controls.Add(cancel);
            f.Controls.Add(t);
            f.AcceptButton = ok;
            f.CancelButton = cancel;
            return f;
        }

        static Control Row(string name, string label, string text, bool editable)
        {
            return editable ? (Control)new TextBox { Name = name, Tag = label, Text = text } : new Label { Name = name, Tag = label, Text = text, AutoSize = true };
        }

        public void ShowDocumentPropertyDialog()
        {
            PdfPageData p = Page(current);
            if (p == null) return;
            var inv = CultureInfo.InvariantCulture;
            using (Form f = DialogForm("文書のプロパティ",
                Row("file", "ファイル", DocumentPath, false), Row("pages", "ページ数", PageCount.ToString(), false),
                Row("size", "ページサイズ", string.Format(inv, "{0:0.#} x {1:0.#} mm", p.DisplayWidth * 0.0254, p.DisplayHeight * 0.0254), false),
                Row("version", "PDFバージョン", doc.Version, false), Row("encryption", "暗号化", doc.Encrypted ? "あり" : "なし", false),
                Row("title", "タイトル", Title, true), Row("author", "作成者", Author, true),
                Row("subject", "サブタイトル", Subject, true), Row("keywords", "キーワード", Keywords, true)))
            {
                if (f.ShowDialog(this) != DialogResult.OK) return;
                Title = f.Controls.Find("title", true)[0].Text;
                Author = f.Controls.Find("author", true)[0].Text;
                Subject = f.Controls.Find("subject", true)[0].Text;
                Keywords = f.Controls.Find("keywords", true)[0].Text;
            }
        }

        public void ShowFontStyleDialog()
        {
            List<AvsObject> sel = SelectedObjects().Where(o => AvsObjectKinds.HasText(o.Type)).ToList();
            if (sel.Count == 0 || !CanModifyAnnotation) return;
            AvsObjectProperty pr = sel[0].Property;
            using (FontDialog d = new FontDialog { ShowColor = true, Color = ColorTranslator.FromWin32(pr.FontColor) })
            {
                d.Font = new Font(pr.FontName, Math.Max(1, pr.FontSize), (FontStyle)pr.FontStyle);
                if (d.ShowDialog(this) != DialogResult.OK) return;
                AvsObject o = new AvsObject();
                o.Property.FontName = d.Font.Name;
                o.Property.FontSize = d.Font.SizeInPoints;
                o.Property.FontStyle = (int)d.Font.Style;
                o.Property.FontColor = ColorTranslator.ToWin32(d.Color);
                ModifyObjects(new ArrayList(sel.Select(s => s.Id).ToList()), 0x80 | 0x100 | 0x200 | 0x400, o);
            }
        }

        public void ShowObjectPropertyDialog()
        {
            List<AvsObject> sel = SelectedObjects();
            if (sel.Count == 0 || !CanModifyAnnotation) return;
            AvsObject o = sel[0];
            NumericUpDown opacity = new NumericUpDown { Name = "opacity", Tag = "不透明度(%)", Maximum = 100, Value = (decimal)Math.Round(o.Property.Opacity * 100) };
            using (Form f = DialogForm("注釈のプロパティ", Row("type", "種類", o.Type.ToString(), false),
                Row("author", "作成者", o.Author, true), Row("subject", "タイトル", o.Subject, true), Row("text", "テキスト", o.Property.Text, true),
                Row("color", "色 (RRGGBB)", (o.Property.Color & 0xff).ToString("X2") + ((o.Property.Color >> 8) & 0xff).ToString("X2") + ((o.Property.Color >> 16) & 0xff).ToString("X2"), true), opacity))
            {
                if (f.ShowDialog(this) != DialogResult.OK) return;
                string hex = f.Controls.Find("color", true)[0].Text.Trim();
                int rgb;
                if (hex.Length != 6 || !int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
                {
                    MessageBox.Show(this, "色は RRGGBB の16進数で入力してください。", "注釈のプロパティ");
                    return;
                }
                doc.Record();
                o.Author = f.Controls.Find("author", true)[0].Text;
                o.Subject = f.Controls.Find("subject", true)[0].Text;
                o.Property.Text = f.Controls.Find("text", true)[0].Text;
                o.Property.Color = ColorTranslator.ToWin32(Color.FromArgb(rgb));
                o.Property.Opacity = (float)opacity.Value / 100;
                doc.RaiseChanged();
            }
        }

        // ---- search ----
        string searchText = "";
        List<KeyValuePair<int, PdfWord>> matches = new List<KeyValuePair<int, PdfWord>>();
        int matchIndex = -1;
        Form searchForm;

        void ClearSearch() { matches.Clear(); matchIndex = -1; }

        void AddSearchMarks(int n, PageMarks m)
        {
            m.Found.AddRange(matches.Where(kv => kv.Key == n).Select(kv => kv.Value.Box));
            if (matchIndex >= 0 && matches[matchIndex].Key == n) m.Current.Add(matches[matchIndex].Value.Box);
        }

        /// <summary>A modeless dialog: the words to find, and buttons for the next and previous match.</summary>
        public void ShowSearchDialog(string text, int a, int b)
        {
            // The a and b arguments are ignored in this stub. A null text falls back to the last
            // string searched.
            if (searchForm != null && !searchForm.IsDisposed) { searchForm.Activate(); return; }
            TextBox box = new TextBox { Name = "text", Tag = "検索する文字列", Text = text ?? searchText };
            searchForm = DialogForm("検索", box);
            Button next = (Button)searchForm.Controls.Find("ok", true)[0], prev = (Button)searchForm.Controls.Find("cancel", true)[0];
            next.Text = "次を検索"; prev.Text = "前を検索";
            next.DialogResult = prev.DialogResult = DialogResult.None;
            searchForm.CancelButton = null;
            next.Click += (s, e) => { SetSearchText(box.Text); SearchNext(); };
            prev.Click += (s, e) => { SetSearchText(box.Text); SearchPrevious(); };
            searchForm.Show(FindForm());
        }

        void SetSearchText(string text)
        {
            if (text == searchText && matches.Count > 0) return;
            searchText = text ?? "";
            ClearSearch();
            if (doc == null || searchText.Trim() == "") return;
            for (int n = 1; n <= PageCount; n++)
                foreach (PdfWord w in Page(n).Words)
                    if (w.Text.IndexOf(searchText.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0)
                        matches.Add(new KeyValuePair<int, PdfWord>(n, w));
        }

        public void SearchNext() { Search(1); }
        public void SearchPrevious() { Search(-1); }

        void Search(int step)
        {
            if (doc == null) return;
            SetSearchText(searchText);
            if (matches.Count == 0)
            {
                Invalidate();
                MessageBox.Show(FindForm(), searchText.Trim() == "" ? "検索する文字列がありません。" : "「" + searchText + "」は見つかりませんでした。", "検索");
                return;
            }
            if (matchIndex < 0)
            {
                int start = SearchStartPage > 0 ? SearchStartPage : current;
                matchIndex = step > 0 ? matches.FindIndex(kv => kv.Key >= start) : matches.FindLastIndex(kv => kv.Key <= start);
                if (matchIndex < 0) matchIndex = step > 0 ? 0 : matches.Count - 1;
            }
            else matchIndex = (matchIndex + step + matches.Count) % matches.Count;
            Jump(matches[matchIndex].Key, true);
            Invalidate();
        }

        // ---- save ----
        public int SaveDocument(string path)
        {
            // This stub returns only 1 (no document, or locked by an owner password) or 0, and
            // errors from PDFsharp or the file system reach the caller as exceptions. No security
            // is set on the output, so after a save the document is marked unencrypted with an
            // empty password and every page is re-pointed at the bytes just written.
            if (doc == null || IsLockedByOwnerPassword) return 1;
            var inv = CultureInfo.InvariantCulture;
            // each page is taken from its own file: a pasted page may come from another document, an undone one from before a save
            Dictionary<byte[], PdfSharp.Pdf.PdfDocument> sources = new Dictionary<byte[], PdfSharp.Pdf.PdfDocument>();
            using (PdfSharp.Pdf.PdfDocument outDoc = new PdfSharp.Pdf.PdfDocument())
            {
                foreach (PdfPageData pd in doc.Pages)
                {
                    PdfSharp.Pdf.PdfDocument src;
                    if (!sources.TryGetValue(pd.File, out src)) sources[pd.File] = src = PdfReader.Open(new MemoryStream(pd.File), pd.Password, PdfDocumentOpenMode.Import);
                    PdfPage page = outDoc.AddPage(src.Pages[pd.Source - 1]);
                    page.Rotate = pd.Rotation;
                    page.Elements.Remove("/Annots");
                }
                // annotations after all pages, so that a link can name any page
                for (int i = 0; i < doc.Pages.Count; i++)
                {
                    if (doc.Pages[i].Objects.Count == 0) continue;
                    PdfArray annots = new PdfArray(outDoc);
                    foreach (AvsObject o in doc.Pages[i].Objects) annots.Elements.Add(PdfAnnotationWriter.Write(outDoc, doc, doc.Pages[i], o));
                    outDoc.Pages[i].Elements["/Annots"] = annots;
                }
                outDoc.Info.Title = doc.Title; outDoc.Info.Author = doc.Author;
                outDoc.Info.Subject = doc.Subject; outDoc.Info.Keywords = doc.Keywords;
                outDoc.Save(path);
            }
            foreach (PdfSharp.Pdf.PdfDocument src in sources.Values) src.Dispose();
            doc.Path = Path.GetFullPath(path);
            doc.Bytes = File.ReadAllBytes(path);
            doc.Password = "";
            doc.Encrypted = false;
            for (int i = 0; i < doc.Pages.Count; i++) { doc.Pages[i].Source = i + 1; doc.Pages[i].File = doc.Bytes; doc.Pages[i].Password = ""; }
            doc.Modified = false;
            return 0;
        }

        // ---- print ----
        public int PrintDocument(bool showDialog, string printerName, int fromPage, int toPage, int copies, int paperSize, int paperSource,
            AvsPrintOrientation orientation, AvsPrintPageScaleMode scaleMode, bool autoRotate, int pagesPerSheet, bool grayscale, string jobName, int reserved)
        {
            // This stub reads only showDialog, printerName, the page range, copies, autoRotate and
            // jobName. It ignores paperSize, paperSource, orientation, scaleMode, pagesPerSheet,
            // grayscale and reserved, so each page prints in colour, one per sheet, scaled to fit
            // the margins.
            if (doc == null || !CanPrint) return 1;
            using (PrintDocument pd = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(printerName)) pd.PrinterSettings.PrinterName = printerName;
                pd.DocumentName = string.IsNullOrEmpty(jobName) ? Path.GetFileName(DocumentPath) : jobName;
                pd.PrinterSettings.MinimumPage = 1;
                pd.PrinterSettings.MaximumPage = PageCount;
                pd.PrinterSettings.FromPage = fromPage > 0 ? fromPage : 1;
                pd.PrinterSettings.ToPage = toPage > 0 ? toPage : PageCount;
                if (copies > 0) pd.PrinterSettings.Copies = (short)copies;
                // In this stub a cancelled print dialog also returns 1, the same code as no
                // document or no print permission.
                if (showDialog)
                    using (PrintDialog d = new PrintDialog { Document = pd, AllowSomePages = true, UseEXDialog = true })
                        if (d.ShowDialog(this) != DialogResult.OK) return 1;
                bool some = pd.PrinterSettings.PrintRange == PrintRange.SomePages || fromPage > 0;
                int n = some ? pd.PrinterSettings.FromPage : 1, last = some ? pd.PrinterSettings.ToPage : PageCount;
                pd.PrintPage += (s, e) =>
                {
                    PdfPageData p = Page(n);
                    // Mono hands every page of the job the same Graphics on the same portrait sheet
                    e.Graphics.ResetTransform();
                    // libgdiplus sizes and places a printer's text in points whatever the page unit, so the page is drawn in points
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    RectangleF m = e.MarginBounds;
                    m = new RectangleF(m.X * 0.72f, m.Y * 0.72f, m.Width * 0.72f, m.Height * 0.72f);
                    bool turn = autoRotate && p.DisplayWidth > p.DisplayHeight;
                    float w = turn ? p.DisplayHeight : p.DisplayWidth, h = turn ? p.DisplayWidth : p.DisplayHeight;
                    float sc = Math.Min(m.Width / w, m.Height / h);
                    if (turn)
                    {
                        // a wide page lies on the sheet as a landscape printout does: a quarter turn anticlockwise, its top on the left
                        e.Graphics.TranslateTransform(m.X, m.Bottom);
                        e.Graphics.RotateTransform(-90);
                        PageRenderer.Draw(e.Graphics, p, 0, 0, sc, null);
                    }
                    else PageRenderer.Draw(e.Graphics, p, m.X, m.Y, sc, null);
                    e.HasMorePages = ++n <= last;
                };
                pd.Print();
            }
            return 0;
        }

        // ---- image exports ----
        /// <summary>The page as drawn at dpi and an "N%" scale, cut to a clip in the unrotated frame (empty: whole page).</summary>
        internal Bitmap RenderPage(int pageNumber, int dpi, string scale, Rectangle clip)
        {
            PdfPageData p = Page(pageNumber);
            float pct = float.Parse((scale ?? "100").Trim().TrimEnd('%'), CultureInfo.InvariantCulture);
            float s = dpi / 1000f * pct / 100f;
            Rectangle area = new Rectangle(0, 0, Math.Max(1, (int)Math.Round(p.DisplayWidth * s)), Math.Max(1, (int)Math.Round(p.DisplayHeight * s)));
            if (!clip.IsEmpty)
                using (var m = PageRenderer.PageMatrix(p, 0, 0, s))
                    area.Intersect(Rectangle.Round(PageRenderer.PixelBounds(m, clip)));
            Bitmap bmp = new Bitmap(Math.Max(1, area.Width), Math.Max(1, area.Height), PixelFormat.Format24bppRgb);
            bmp.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                PageRenderer.Draw(g, p, -area.X, -area.Y, s, null);
            }
            return bmp;
        }

        int SaveImage(int pageNumber, int dpi, string scale, Rectangle clip, string file, ImageFormat format)
        {
            if (Page(pageNumber) == null) return 1;
            using (Bitmap b = RenderPage(pageNumber, dpi, scale, clip)) b.Save(file, format);
            return 0;
        }

        /// <summary>
        /// In this stub rotate and color are ignored: the bitmap is always 24-bit colour in the
        /// page's shown rotation.
        /// </summary>
        public int MakeBmpPage(int pageNumber, int dpi, string scale, int rotate, AvsImageColor color, Rectangle clip, string file)
        { return SaveImage(pageNumber, dpi, scale, clip, file, ImageFormat.Bmp); }

        /// <summary>
        /// In this stub quality, rotate and color are ignored. Bitmap.Save with no encoder
        /// parameters writes the JPEG at the encoder's default quality.
        /// </summary>
        public int MakeJpegPage(int pageNumber, int dpi, string scale, int rotate, AvsImageColor color, int quality, Rectangle clip, string file)
        { return SaveImage(pageNumber, dpi, scale, clip, file, ImageFormat.Jpeg); }

        /// <summary>
        /// In this stub rotate and color are ignored.
        /// </summary>
        public int MakePngPage(int pageNumber, int dpi, string scale, int rotate, AvsImageColor color, Rectangle clip, string file)
        { return SaveImage(pageNumber, dpi, scale, clip, file, ImageFormat.Png); }

        /// <summary>
        /// In this stub rotate, color, reserved and compression are ignored, and every page in the
        /// range is rendered with the same dpi, scale and clip.
        /// </summary>
        public int MakeTiffPage(int firstPage, int lastPage, int dpi, string scale, int rotate, AvsImageColor color, int reserved, Rectangle clip, AvsTiffCompression compression, string file)
        {
            if (Page(firstPage) == null || Page(lastPage) == null) return 1;
            List<Bitmap> pages = Enumerable.Range(firstPage, lastPage - firstPage + 1).Select(n => RenderPage(n, dpi, scale, clip)).ToList();
            ImageWriters.WriteTiff(pages, dpi, file);
            pages.ForEach(b => b.Dispose());
            return 0;
        }

        /// <summary>
        /// This stub always renders the EMF at 96 dpi, 100% and the whole page.
        /// </summary>
        public int MakeEmfPage(int pageNumber, string file)
        {
            if (Page(pageNumber) == null) return 1;
            using (Bitmap b = RenderPage(pageNumber, 96, "100%", Rectangle.Empty)) ImageWriters.WriteEmf(b, file);
            return 0;
        }

        /// <summary>An SVG of the page's size holding the page as drawn, as a PNG image.</summary>
        public int MakeSvgPage(int pageNumber, Rectangle clip, string file)
        {
            // In this stub the image is always rendered at 96 dpi and 100%, and only the clip is
            // taken from the caller.
            if (Page(pageNumber) == null) return 1;
            using (Bitmap b = RenderPage(pageNumber, 96, "100%", clip))
            using (MemoryStream png = new MemoryStream())
            {
                b.Save(png, ImageFormat.Png);
                File.WriteAllText(file, string.Format("<svg xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" width=\"{0}\" height=\"{1}\" viewBox=\"0 0 {0} {1}\">" +
                    "<image width=\"{0}\" height=\"{1}\" xlink:href=\"data:image/png;base64,{2}\"/></svg>\n", b.Width, b.Height, Convert.ToBase64String(png.ToArray())));
            }
            return 0;
        }
    }
}
