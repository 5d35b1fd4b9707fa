// Stand-in for the outside PDF control library AvsDotNetGuiCtl: the thumbnail control. One small
// drawing of each page with its number; selects pages and edits them (rotate, cut, copy, paste,
// delete, undo, redo) in the document it shares with the page view.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AvsDotNetGuiCtl
{
    /// <summary>
    /// Keeps its page selection, current page and scroll height in step with the attached PdfDoc by
    /// clamping them whenever the document raises Changed, and detaches itself once that document
    /// is closed; each page edit first calls doc.Record(), then changes doc.Pages, then raises
    /// Changed, so the thumbnails repaint and any other view of the same document updates too.
    /// </summary>
    public class PDFThumbnailCtrl : PdfControlBase
    {
        public delegate int ContextMenuCEventHandler(ValueType point);
        public delegate void PageTurnedEventHandler(int pageNumber);
        public delegate void DocumentOpenedEventHandler(int hPDFDocument);

        public event ContextMenuCEventHandler ContextMenuC;
        public event PageTurnedEventHandler PageTurned;
        public event DocumentOpenedEventHandler DocumentOpened;

        PdfDoc doc;
        int current, anchor;
        readonly SortedSet<int> selected = new SortedSet<int>();
        ContextMenuStrip menu;

        public Color TextColor { get; set; } = Color.Black;
        public int ThumbnailSize { get; set; } = 82;
        public int SelectedPageCount { get { return selected.Count; } }
        int PageCount { get { return doc == null ? 0 : doc.Pages.Count; } }
        int CellHeight { get { return ThumbnailSize + 24; } }

        public void AttachPDFDocument(int handle) { Attach(PdfDoc.FromHandle(handle)); }

        void Attach(PdfDoc d)
        {
            if (doc != null) doc.Changed -= OnDocChanged;
            doc = d;
            current = anchor = d == null ? 0 : 1;
            selected.Clear();
            if (d != null) d.Changed += OnDocChanged;
            OnDocChanged();
        }

        void OnDocChanged()
        {
            if (doc != null && doc.IsClosed) { Attach(null); return; }
            selected.RemoveWhere(n => n > PageCount);
            current = Math.Min(current, PageCount);
            AutoScrollMinSize = new Size(0, PageCount * CellHeight);
            Invalidate();
        }

        Rectangle CellOf(int n) { return new Rectangle(0, (n - 1) * CellHeight + AutoScrollPosition.Y, ClientSize.Width, CellHeight); }

        int PageAt(Point p)
        {
            int n = (p.Y - AutoScrollPosition.Y) / CellHeight + 1;
            return n >= 1 && n <= PageCount ? n : 0;
        }

        public void GotoPage(int pageNumber)
        {
            if (pageNumber < 1 || pageNumber > PageCount) return;
            current = pageNumber;
            Rectangle c = CellOf(pageNumber);
            if (c.Top < 0 || c.Bottom > ClientSize.Height) AutoScrollPosition = new Point(0, (pageNumber - 1) * CellHeight);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            for (int n = 1; n <= PageCount; n++)
            {
                Rectangle cell = CellOf(n);
                if (!cell.IntersectsWith(e.ClipRectangle)) continue;
                if (selected.Contains(n)) e.Graphics.FillRectangle(SystemBrushes.Highlight, cell);
                PdfPageData p = doc.Pages[n - 1];
                float s = ThumbnailSize / (float)Math.Max(p.DisplayWidth, p.DisplayHeight);
                float x = cell.X + (cell.Width - p.DisplayWidth * s) / 2, y = cell.Y + 4;
                PageRenderer.Draw(e.Graphics, p, x, y, s, null);
                e.Graphics.DrawRectangle(n == current ? new Pen(Color.Red, 2) : Pens.Gray, x, y, p.DisplayWidth * s, p.DisplayHeight * s);
                using (Brush b = new SolidBrush(TextColor))
                    e.Graphics.DrawString(n.ToString(), Font, b, new RectangleF(cell.X, cell.Y + ThumbnailSize + 6, cell.Width, 18), new StringFormat { Alignment = StringAlignment.Center });
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int n = PageAt(e.Location);
            if (e.Button != MouseButtons.Left || n == 0) return;
            if ((ModifierKeys & Keys.Shift) != 0 && anchor > 0)
            {
                selected.Clear();
                for (int i = Math.Min(anchor, n); i <= Math.Max(anchor, n); i++) selected.Add(i);
            }
            else if ((ModifierKeys & Keys.Control) != 0) { if (!selected.Remove(n)) selected.Add(n); anchor = n; }
            else
            {
                selected.Clear();
                selected.Add(n);
                anchor = current = n;
                if (PageTurned != null) PageTurned(n);
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right || (ContextMenuC != null && ContextMenuC(e.Location) == 0)) return;
            if (menu != null) menu.Dispose();
            menu = new ContextMenuStrip();
            menu.Items.Add("右に回転", null, (s, a) => RotatePages(90)).Enabled = selected.Count > 0 && CanModifyPage;
            menu.Items.Add("左に回転", null, (s, a) => RotatePages(270)).Enabled = selected.Count > 0 && CanModifyPage;
            menu.Items.Add("切り取り", null, (s, a) => Cut()).Enabled = CanCut;
            menu.Items.Add("コピー", null, (s, a) => Copy()).Enabled = CanCopy;
            menu.Items.Add("貼り付け", null, (s, a) => Paste()).Enabled = CanPaste;
            menu.Items.Add("削除", null, (s, a) => Delete()).Enabled = CanDelete;
            menu.Items.Add("すべて選択", null, (s, a) => SelectAll(true)).Enabled = doc != null;
            menu.Show(this, e.Location);
        }

        protected override void OpenDroppedFile(string path)
        {
            PdfDoc d = PdfDoc.Open(path, "", UserPassword, OwnerPassword);
            if (d == null) return;
            if (doc != null) doc.Close();
            Attach(d);
            if (DocumentOpened != null) DocumentOpened(d.Handle);
        }

        // ---- page commands ----
        bool CanModifyPage { get { return doc != null && doc.CanModifyPage; } }
        public bool CanUndo { get { return doc != null && doc.CanUndo; } }
        public bool CanRedo { get { return doc != null && doc.CanRedo; } }
        public bool CanCopy { get { return selected.Count > 0; } }
        public bool CanCut { get { return CanDelete; } }
        public bool CanDelete { get { return selected.Count > 0 && selected.Count < PageCount && CanModifyPage; } }
        public bool CanPaste { get { return PdfDoc.PageClipboard.Count > 0 && CanModifyPage; } }

        public void Undo() { if (doc != null) doc.Undo(); }
        public void Redo() { if (doc != null) doc.Redo(); }

        public void RotatePages(int degrees)
        {
            if (selected.Count == 0 || !CanModifyPage) return;
            doc.Record();
            foreach (int n in selected) doc.Pages[n - 1].Rotation = (doc.Pages[n - 1].Rotation + degrees % 360 + 360) % 360;
            doc.RaiseChanged();
        }

        public void Copy() { if (CanCopy) PdfDoc.PageClipboard = selected.Select(n => doc.Pages[n - 1].Clone(null)).ToList(); }

        public void Cut() { if (CanCut) { Copy(); Delete(); } }

        public void Delete()
        {
            if (!CanDelete) return;
            doc.Record();
            foreach (int n in selected.Reverse()) doc.Pages.RemoveAt(n - 1);
            selected.Clear();
            doc.RaiseChanged();
        }

        /// <summary>Inserts the copied pages after the current page and selects them.</summary>
        public void Paste()
        {
            if (!CanPaste) return;
            doc.Record();
            int at = Math.Max(current, 0);
            selected.Clear();
            foreach (PdfPageData p in PdfDoc.PageClipboard)
            {
                PdfPageData c = p.Clone(doc.NewId);
                // a moved page stays the page that jumps name; a copy of one still here is another page
                if (doc.PageNumberOfKey(c.Key) > 0) c.Key = PdfDoc.NewPageKey();
                doc.Pages.Insert(at++, c);
                selected.Add(at);
            }
            doc.RaiseChanged();
        }

        public void SelectAll(bool select)
        {
            selected.Clear();
            if (select) for (int n = 1; n <= PageCount; n++) selected.Add(n);
            Invalidate();
        }
    }
}
