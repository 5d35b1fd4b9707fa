// Stand-in for the outside PDF control library AvsDotNetGuiCtl: the page view control. It shows the
// document's pages plainly, pages and zooms through them, and edits their annotations.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace AvsDotNetGuiCtl
{
    public partial class PDFPageViewCtrl : PdfControlBase
    {
        public delegate int ContextMenuCEventHandler(ValueType point);
        public delegate int MouseCEventHandler(AvsMouseBtnType btnType, int nFlags, ValueType point);
        public delegate int DoActionEventHandler(AvsActionType actionType, string data);
        public delegate void ObjectAddedEventHandler(string objectId);
        public delegate void ZoomEventHandler(float ratio);
        public delegate void PageTurnedEventHandler(int pageNumber);
        public delegate void DocumentOpenedEventHandler(int hPDFDocument);

        public event ContextMenuCEventHandler ContextMenuC;
        public event MouseCEventHandler MouseDownC;
        public event MouseCEventHandler MouseUpC;
        public event DoActionEventHandler DoAction;
        public event ObjectAddedEventHandler ObjectAdded;
        public event ZoomEventHandler Zoom;
        public event PageTurnedEventHandler PageTurned;
        /// <summary>
        /// In this stub only OpenDocument raises DocumentOpened, passing the handle of the new
        /// document. Attaching a handle raises nothing.
        /// </summary>
        public event DocumentOpenedEventHandler DocumentOpened;

        const int Gap = 10;
        static readonly float[] zoomSteps = { 10, 25, 50, 75, 100, 125, 150, 200, 300, 400, 800, 1600 };

        PdfDoc doc;
        int current;
        float zoom = 100;
        AvsViewMode viewMode = AvsViewMode.AVS_VIEW_MODE_NORMAL;
        AvsPageLayout layout = AvsPageLayout.AVS_PAGE_LAYOUT_CONTINUOUS;
        bool cover;
        AvsDirectionType direction = AvsDirectionType.AVS_DIRECTION_TYPE_RIGHT;
        AvsSelectMode selectMode = AvsSelectMode.AVS_SELECT_MODE_TEXTSELECT;
        readonly Dictionary<int, RectangleF> pageRects = new Dictionary<int, RectangleF>();
        readonly HashSet<string> selIds = new HashSet<string>();
        int selTextPage;
        readonly List<PdfWord> selWords = new List<PdfWord>();
        readonly List<float[]> viewBack = new List<float[]>(), viewForward = new List<float[]>();
        bool restoringView;
        // mouse state
        bool dragging, pressedOnObject;
        Point dragStart, dragNow, scrollAtPress;
        readonly List<Point> polyPoints = new List<Point>();
        int polyPage;

        public PDFPageViewCtrl()
        {
            BackgroundColor = Color.Gray;
            HilightTextColor = Color.Orange;
            SearchedAllColor = Color.Yellow;
            TextSelectedColor = Color.LightBlue;
        }

        // ---- plain settings ----
        public Color HilightTextColor { get; set; }
        public Color SearchedAllColor { get; set; }
        public Color TextSelectedColor { get; set; }
        public bool PageShadow { get; set; } = true;
        public int SearchStartPage { get; set; }
        /// <summary>
        /// In this stub SetSelectModeEx sets this value and nothing else reads it, so the option
        /// changes no behaviour.
        /// </summary>
        public int SelectModeOption { get; private set; }

        // ---- document ----
        public bool IsOpen { get { return doc != null; } }
        public string DocumentPath { get { return doc == null ? "" : doc.Path; } }
        public int PageCount { get { return doc == null ? 0 : doc.Pages.Count; } }
        public bool IsModified { get { return doc != null && doc.Modified; } }
        /// <summary>
        /// In this stub this is the version of the stub's own assembly.
        /// </summary>
        public string SDKVersion { get { return typeof(PDFPageViewCtrl).Assembly.GetName().Version.ToString(); } }
        public bool IsLockedByOwnerPassword { get { return doc != null && doc.IsLocked; } }
        public bool CanPrint { get { return doc != null && doc.CanPrint; } }
        public bool CanModifyAnnotation { get { return doc != null && doc.CanModifyAnnotation; } }
        public bool CanModifyPage { get { return doc != null && doc.CanModifyPage; } }
        public string Title { get { return doc == null ? "" : doc.Title; } set { SetInfo(Title, value, v => doc.Title = v); } }
        public string Author { get { return doc == null ? "" : doc.Author; } set { SetInfo(Author, value, v => doc.Author = v); } }
        public string Subject { get { return doc == null ? "" : doc.Subject; } set { SetInfo(Subject, value, v => doc.Subject = v); } }
        public string Keywords { get { return doc == null ? "" : doc.Keywords; } set { SetInfo(Keywords, value, v => doc.Keywords = v); } }

        void SetInfo(string old, string value, Action<string> set)
        {
            if (doc == null || old == (value ?? "")) return;
            set(value ?? "");
            doc.Modified = true;
        }

        public int OpenDocument(string path, string password)
        {
            PdfDoc d = PdfDoc.Open(path, password, UserPassword, OwnerPassword);
            if (d == null) return 1;
            CloseDocument();
            Attach(d);
            if (DocumentOpened != null) DocumentOpened(d.Handle);
            return 0;
        }

        /// <summary>
        /// Unlike OpenDocument, attaching in this stub neither closes the document shown before nor
        /// raises DocumentOpened.
        /// </summary>
        public void AttachPDFDocument(int handle) { Attach(PdfDoc.FromHandle(handle)); }

        public void CloseDocument() { if (doc != null) doc.Close(); }

        void Attach(PdfDoc d)
        {
            if (doc != null) doc.Changed -= OnDocChanged;
            doc = d;
            current = d == null ? 0 : 1;
            selIds.Clear(); selWords.Clear(); polyPoints.Clear();
            viewBack.Clear(); viewForward.Clear();
            ClearSearch();
            if (d != null) d.Changed += OnDocChanged;
            AutoScrollPosition = Point.Empty;
            Relayout();
            ApplyFit();
            if (d != null && PageTurned != null) PageTurned(current);
        }

        void OnDocChanged()
        {
            if (doc.IsClosed) { Attach(null); return; }
            current = Math.Max(1, Math.Min(current, doc.Pages.Count));
            PdfPageData pg;
            selIds.RemoveWhere(id => doc.FindObject(id, out pg) == null);
            Relayout();
            ApplyFit();
        }

        PdfPageData Page(int n) { return doc == null || n < 1 || n > doc.Pages.Count ? null : doc.Pages[n - 1]; }

        // ---- layout and scrolling ----
        public AvsPageLayout PageLayout
        {
            get { return layout; }
            set { layout = value; Relayout(); ApplyFit(); ScrollToPage(current); }
        }
        public bool ShowCoverPageDuringTwoUp
        {
            get { return cover; }
            set { cover = value; Relayout(); ScrollToPage(current); }
        }
        public AvsDirectionType Direction
        {
            get { return direction; }
            set { direction = value; Relayout(); }
        }
        bool Continuous { get { return layout == AvsPageLayout.AVS_PAGE_LAYOUT_CONTINUOUS || layout == AvsPageLayout.AVS_PAGE_LAYOUT_CONTINUOUS_TWO; } }
        bool TwoUp { get { return layout == AvsPageLayout.AVS_PAGE_LAYOUT_TWO || layout == AvsPageLayout.AVS_PAGE_LAYOUT_CONTINUOUS_TWO; } }
        float PixelScale { get { return zoom / 100f * 96f / 1000f; } }

        /// <summary>Groups of pages shown side by side: pairs in two-up (page 1 alone with the cover option).</summary>
        List<int[]> Spreads()
        {
            List<int[]> spreads = new List<int[]>();
            for (int n = 1; n <= PageCount;)
            {
                int size = TwoUp && !(cover && n == 1) ? Math.Min(2, PageCount - n + 1) : 1;
                spreads.Add(Enumerable.Range(n, size).ToArray());
                n += size;
            }
            return spreads;
        }

        void Relayout()
        {
            pageRects.Clear();
            float s = PixelScale, y = Gap, width = 0;
            List<KeyValuePair<int[], float>> rows = new List<KeyValuePair<int[], float>>();
            foreach (int[] spread in Spreads().Where(sp => Continuous || sp.Contains(current)))
            {
                int[] order = direction == AvsDirectionType.AVS_DIRECTION_TYPE_RIGHT ? spread.Reverse().ToArray() : spread;
                float w = order.Sum(n => Page(n).DisplayWidth * s) + Gap * (order.Length - 1);
                width = Math.Max(width, w);
                rows.Add(new KeyValuePair<int[], float>(order, w));
            }
            foreach (var row in rows)
            {
                float x = Gap + (width - row.Value) / 2, h = 0;
                foreach (int n in row.Key)
                {
                    PdfPageData p = Page(n);
                    pageRects[n] = new RectangleF(x, y, p.DisplayWidth * s, p.DisplayHeight * s);
                    x += p.DisplayWidth * s + Gap;
                    h = Math.Max(h, p.DisplayHeight * s);
                }
                y += h + Gap;
            }
            AutoScrollMinSize = doc == null ? Size.Empty : new Size((int)(width + 2 * Gap), (int)y);
            Invalidate();
        }

        /// <summary>A page's rectangle in client pixels; empty when it is not laid out.</summary>
        RectangleF ClientRectOf(int n)
        {
            RectangleF r;
            if (!pageRects.TryGetValue(n, out r)) return RectangleF.Empty;
            float ox = Math.Max(0, (ClientSize.Width - AutoScrollMinSize.Width) / 2f);
            r.Offset(ox + AutoScrollPosition.X, AutoScrollPosition.Y);
            return r;
        }

        Matrix MatrixOf(int n)
        {
            RectangleF r = ClientRectOf(n);
            return PageRenderer.PageMatrix(Page(n), r.X, r.Y, PixelScale);
        }

        int PageAt(Point client)
        {
            foreach (int n in pageRects.Keys)
                if (ClientRectOf(n).Contains(client)) return n;
            return 0;
        }

        Point ClientToUnrotated(int n, PointF client)
        {
            using (Matrix m = MatrixOf(n))
            {
                m.Invert();
                PointF[] a = { client };
                m.TransformPoints(a);
                return Point.Round(a[0]);
            }
        }

        PointF UnrotatedToClient(int n, PointF u)
        {
            using (Matrix m = MatrixOf(n)) return PageRenderer.Map(m, new[] { u })[0];
        }

        void ScrollToPage(int n)
        {
            if (!pageRects.ContainsKey(n)) return;
            AutoScrollPosition = new Point(-AutoScrollPosition.X, (int)pageRects[n].Y - Gap);
            Invalidate();
        }

        void UpdateCurrentFromScroll()
        {
            if (doc == null || !Continuous) return;
            float probe = -AutoScrollPosition.Y + ClientSize.Height / 3f;
            int best = current;
            foreach (var kv in pageRects.OrderBy(k => k.Key))
                if (kv.Value.Top - Gap <= probe) best = kv.Key;
            SetCurrent(best, true);
        }

        void SetCurrent(int n, bool raise)
        {
            if (n == current) return;
            current = n;
            if (!Continuous) Relayout();
            if (raise && PageTurned != null) PageTurned(n);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            UpdateCurrentFromScroll();
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (doc == null) return;
            if (Continuous)
            {
                AutoScrollPosition = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y - e.Delta / 120 * 60);
                UpdateCurrentFromScroll();
                Invalidate();
            }
            else if (e.Delta < 0) GotoNextPage();
            else GotoPreviousPage();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ApplyFit();
        }

        // ---- pages ----
        public int CurrentPageNumber { get { return doc == null ? 0 : current; } }

        void Jump(int n, bool raise)
        {
            if (doc == null) return;
            n = Math.Max(1, Math.Min(n, PageCount));
            RecordView();
            SetCurrent(n, raise);
            ScrollToPage(n);
        }

        int SpreadStep(int dir)
        {
            List<int[]> spreads = Spreads();
            int i = spreads.FindIndex(sp => sp.Contains(current)) + dir;
            return i < 0 || i >= spreads.Count ? current : spreads[i][0];
        }

        /// <summary>
        /// GotoPage passes raise as false, so in this stub it never raises PageTurned. The first,
        /// last, next and previous moves do raise it.
        /// </summary>
        public void GotoPage(int pageNumber) { Jump(pageNumber, false); }
        public void GotoFirstPage() { Jump(1, true); }
        public void GotoLastPage() { Jump(PageCount, true); }
        public void GotoNextPage() { Jump(SpreadStep(1), true); }
        public void GotoPreviousPage() { Jump(SpreadStep(-1), true); }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: case Keys.Home: case Keys.End: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Control) return;
            switch (e.KeyCode)
            {
                case Keys.Home: GotoFirstPage(); break;
                case Keys.End: GotoLastPage(); break;
                case Keys.Left: case Keys.PageUp: GotoPreviousPage(); break;
                case Keys.Right: case Keys.PageDown: GotoNextPage(); break;
                default: return;
            }
            e.Handled = true;
        }

        // ---- zoom and view modes ----
        public float ZoomRatioLimit { get { return zoomSteps[zoomSteps.Length - 1]; } }

        public float ZoomRatio
        {
            get { return zoom; }
            set
            {
                if (value == zoom) return;
                RecordView();
                viewMode = AvsViewMode.AVS_VIEW_MODE_NORMAL;
                SetZoom(value);
            }
        }

        public AvsViewMode ViewMode
        {
            get { return viewMode; }
            set { RecordView(); viewMode = value; ApplyFit(); }
        }

        public float GetNextZoomRatio(bool zoomIn)
        {
            float next = zoomIn ? zoomSteps.FirstOrDefault(z => z > zoom + 0.01f) : zoomSteps.LastOrDefault(z => z < zoom - 0.01f);
            return next == 0 ? (zoomIn ? ZoomRatioLimit : 10) : next;
        }

        void SetZoom(float z)
        {
            z = Math.Max(10, Math.Min(ZoomRatioLimit, z));
            if (z == zoom) return;
            zoom = z;
            Relayout();
            ScrollToPage(current);
            if (Zoom != null) Zoom(zoom);
        }

        void ApplyFit()
        {
            if (doc == null || viewMode == AvsViewMode.AVS_VIEW_MODE_NORMAL || PageCount == 0) return;
            int[] spread = Spreads().First(sp => sp.Contains(current));
            float w = spread.Sum(n => Page(n).DisplayWidth) * 0.096f, h = spread.Max(n => Page(n).DisplayHeight) * 0.096f;
            float byWidth = (ClientSize.Width - SystemInformation.VerticalScrollBarWidth - Gap * (spread.Length + 1)) / w * 100;
            float byHeight = (ClientSize.Height - 2 * Gap) / h * 100;
            SetZoom(viewMode == AvsViewMode.AVS_VIEW_MODE_PAGEWIDTH ? byWidth : viewMode == AvsViewMode.AVS_VIEW_MODE_PAGEHEIGHT ? byHeight : Math.Min(byWidth, byHeight));
            // rows share one centre line, put in the middle of the view (Mono's client area takes in the scroll bar),
            // so that a wider row elsewhere does not push the current one out of sight
            AutoScrollPosition = new Point((AutoScrollMinSize.Width - ClientSize.Width + SystemInformation.VerticalScrollBarWidth) / 2, -AutoScrollPosition.Y);
        }

        // ---- view history ----
        public bool CanUndoView { get { return viewBack.Count > 0; } }
        public bool CanRedoView { get { return viewForward.Count > 0; } }

        float[] ViewState() { return new float[] { current, zoom, (float)viewMode }; }

        void RecordView()
        {
            if (doc == null || restoringView) return;
            float[] st = ViewState();
            if (viewBack.Count > 0 && viewBack.Last().SequenceEqual(st)) return;
            viewBack.Add(st);
            viewForward.Clear();
        }

        void MoveView(List<float[]> from, List<float[]> to)
        {
            if (from.Count == 0) return;
            to.Add(ViewState());
            float[] st = from.Last();
            from.RemoveAt(from.Count - 1);
            restoringView = true;
            viewMode = (AvsViewMode)(int)st[2];
            SetZoom(st[1]);
            Jump((int)st[0], true);
            restoringView = false;
        }

        public void UndoView() { MoveView(viewBack, viewForward); }
        public void RedoView() { MoveView(viewForward, viewBack); }

        // ---- coordinates ----
        public LogicalPoint ClientToLogical(Point point)
        {
            int n = PageAt(point);
            if (n == 0) return new LogicalPoint(0, 0, 0);
            Point d = Page(n).ToDisplayed(ClientToUnrotated(n, point));
            return new LogicalPoint(d.X, d.Y, n);
        }

        /// <summary>The pointer's place on a page; page 0 while it is not over the shown view.</summary>
        public LogicalPoint GetCursorPosition()
        {
            Point p = PointToClient(Cursor.Position);
            return Visible && ClientRectangle.Contains(p) ? ClientToLogical(p) : new LogicalPoint(0, 0, 0);
        }

        /// <summary>A client rectangle in page n's displayed frame, cut to the page.</summary>
        public object ClientToLogicalRect(int pageNumber, Rectangle rect)
        {
            // In this stub the returned object is always a boxed Rectangle. It is Rectangle.Empty
            // when the page does not exist or is not laid out in the current view.
            PdfPageData p = Page(pageNumber);
            if (p == null || !pageRects.ContainsKey(pageNumber)) return Rectangle.Empty;
            Point a = p.ToDisplayed(ClientToUnrotated(pageNumber, rect.Location));
            Point b = p.ToDisplayed(ClientToUnrotated(pageNumber, new Point(rect.Right, rect.Bottom)));
            Rectangle r = Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
            return Rectangle.Intersect(r, new Rectangle(0, 0, p.DisplayWidth, p.DisplayHeight));
        }

        public int GetPageRotation(int pageNumber) { PdfPageData p = Page(pageNumber); return p == null ? 0 : p.Rotation; }
        public int GetPageWidth(int pageNumber) { PdfPageData p = Page(pageNumber); return p == null ? 0 : p.DisplayWidth; }
        public int GetPageHeight(int pageNumber) { PdfPageData p = Page(pageNumber); return p == null ? 0 : p.DisplayHeight; }

        // ---- painting ----
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (doc == null) return;
            foreach (int n in pageRects.Keys)
            {
                RectangleF r = ClientRectOf(n);
                if (!r.IntersectsWith(e.ClipRectangle)) continue;
                if (PageShadow) e.Graphics.FillRectangle(Brushes.DimGray, r.X + 4, r.Y + 4, r.Width, r.Height);
                PageRenderer.Draw(e.Graphics, Page(n), r.X, r.Y, PixelScale, MarksFor(n));
            }
            if (dragging && (IsAnnotMode || selectMode == AvsSelectMode.AVS_SELECT_MODE_MQZOOM || selectMode == AvsSelectMode.AVS_SELECT_MODE_INFO_REGION))
                using (Pen p = new Pen(Color.Black) { DashStyle = DashStyle.Dot })
                    e.Graphics.DrawRectangle(p, Rectangle.FromLTRB(Math.Min(dragStart.X, dragNow.X), Math.Min(dragStart.Y, dragNow.Y), Math.Max(dragStart.X, dragNow.X), Math.Max(dragStart.Y, dragNow.Y)));
            if (polyPoints.Count > 1)
                e.Graphics.DrawLines(Pens.Red, polyPoints.Select(u => UnrotatedToClient(polyPage, u)).ToArray());
        }

        PageMarks MarksFor(int n)
        {
            PageMarks m = new PageMarks { SelectedColor = TextSelectedColor, FoundColor = SearchedAllColor, CurrentColor = HilightTextColor };
            m.SelectedIds.UnionWith(selIds);
            if (n == selTextPage) m.Selected.AddRange(selWords.Select(w => w.Box));
            AddSearchMarks(n, m);
            return m;
        }

        // ---- objects ----
        bool IsAnnotMode { get { return selectMode >= AvsSelectMode.AVS_SELECT_MODE_ANNOT_NOTE; } }

        public AvsSelectMode SelectMode
        {
            get { return selectMode; }
            set { SetSelectModeEx(value, 0); }
        }

        public void SetSelectModeEx(AvsSelectMode mode, int option)
        {
            selectMode = mode;
            SelectModeOption = option;
            polyPoints.Clear();
            Invalidate();
        }

        public string CreateObject(AvsSelectMode kind, int pageNumber, int flags, AvsObject obj)
        {
            PdfPageData p = Page(pageNumber);
            if (p == null || !CanModifyAnnotation || obj.Coordinates.Count == 0) return "";
            AvsObject o = AvsObjectKinds.Create(kind);
            o.Coordinates = obj.Coordinates.Select(p.ToUnrotated).ToList();
            AvsObjectKinds.Apply(o, flags, obj);
            doc.Record();
            o.Id = doc.NewId();
            p.Objects.Add(o);
            doc.RaiseChanged();
            return o.Id;
        }

        public int GetObjectCount(int pageNumber) { PdfPageData p = Page(pageNumber); return p == null ? 0 : p.Objects.Count; }

        public string GetNextObjectId(int pageNumber, string objectId)
        {
            PdfPageData p = Page(pageNumber);
            if (p == null) return "";
            int i = string.IsNullOrEmpty(objectId) ? 0 : p.Objects.FindIndex(o => o.Id == objectId) + 1;
            return i > 0 || string.IsNullOrEmpty(objectId) ? (i < p.Objects.Count ? p.Objects[i].Id : "") : "";
        }

        public void DeleteObjects(ArrayList ids)
        {
            if (doc == null || ids.Count == 0 || !CanModifyAnnotation) return;
            doc.Record();
            foreach (PdfPageData p in doc.Pages) p.Objects.RemoveAll(o => ids.Contains(o.Id));
            doc.RaiseChanged();
        }

        public void ModifyObjects(ArrayList ids, int mask, AvsObject obj)
        {
            if (doc == null || ids.Count == 0 || !CanModifyAnnotation) return;
            doc.Record();
            foreach (PdfPageData p in doc.Pages)
                foreach (AvsObject o in p.Objects)
                    if (ids.Contains(o.Id)) AvsObjectKinds.Apply(o, mask, obj);
            doc.RaiseChanged();
        }

        /// <summary>
        /// In this stub the status argument is ignored, and State is only ever 0x01 for a selected
        /// annotation or 0 otherwise.
        /// </summary>
        public AvsObject GetObjectInfo(string objectId, int status)
        {
            PdfPageData p = null;
            AvsObject o = doc == null ? null : doc.FindObject(objectId, out p);
            if (o == null) return null;
            AvsObject c = o.Clone();
            c.Coordinates = o.Coordinates.Select(p.ToDisplayed).ToList();
            c.State = selIds.Contains(o.Id) ? 0x01 : 0;
            return c;
        }

        public int SelectedObjectCount { get { return selIds.Count; } }

        /// <summary>The topmost annotation under a client point.</summary>
        AvsObject ObjectAt(Point client, out int pageNumber)
        {
            pageNumber = PageAt(client);
            PdfPageData p = Page(pageNumber);
            if (p == null) return null;
            using (Matrix m = MatrixOf(pageNumber))
                for (int i = p.Objects.Count - 1; i >= 0; i--)
                {
                    RectangleF r = PageRenderer.PixelBounds(m, AvsObjectKinds.Bounds(p.Objects[i]));
                    r.Inflate(3, 3);
                    if (r.Contains(client)) return p.Objects[i];
                }
            return null;
        }

        PdfWord WordAt(Point client)
        {
            int n = PageAt(client);
            if (n == 0) return null;
            Point u = ClientToUnrotated(n, client);
            return Page(n).Words.FirstOrDefault(w => w.Box.Contains(u));
        }

        /// <summary>
        /// This stub reports only four results: an annotation with text, another annotation, a word
        /// of the page's text, or nothing.
        /// </summary>
        public AvsHitTestResult HitTest(Point point, out string objectId)
        {
            int n;
            AvsObject o = ObjectAt(point, out n);
            objectId = o == null ? "" : o.Id;
            if (o != null) return AvsObjectKinds.HasText(o.Type) ? AvsHitTestResult.AVS_HIT_RESULT_ANOTEXT : AvsHitTestResult.AVS_HIT_RESULT_ANNOT;
            return WordAt(point) != null ? AvsHitTestResult.AVS_HIT_RESULT_TEXT : AvsHitTestResult.AVS_HIT_RESULT_NOTHING;
        }

        // ---- mouse ----
        static AvsMouseBtnType ButtonOf(MouseButtons b)
        {
            return b == MouseButtons.Right ? AvsMouseBtnType.AVS_MOUSE_BTN_RIGHT : b == MouseButtons.Middle ? AvsMouseBtnType.AVS_MOUSE_BTN_MIDDLE : AvsMouseBtnType.AVS_MOUSE_BTN_LEFT;
        }

        /// <summary>
        /// In this stub only Shift (4) and Control (8) are set in the flags. Other modifier keys
        /// and mouse buttons add nothing.
        /// </summary>
        static int KeyFlags { get { return ((ModifierKeys & Keys.Shift) != 0 ? 4 : 0) | ((ModifierKeys & Keys.Control) != 0 ? 8 : 0); } }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (MouseDownC != null && MouseDownC(ButtonOf(e.Button), KeyFlags, e.Location) == 0) return;
            if (e.Button != MouseButtons.Left || doc == null) return;
            dragging = true;
            dragStart = dragNow = e.Location;
            scrollAtPress = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            pressedOnObject = false;
            int n;
            if (selectMode == AvsSelectMode.AVS_SELECT_MODE_EDIT || selectMode == AvsSelectMode.AVS_SELECT_MODE_NORMAL)
            {
                AvsObject o = ObjectAt(e.Location, out n);
                pressedOnObject = o != null;
                if (o == null) selIds.Clear();
                else if ((ModifierKeys & Keys.Control) != 0) { if (!selIds.Remove(o.Id)) selIds.Add(o.Id); }
                else if (!selIds.Contains(o.Id)) { selIds.Clear(); selIds.Add(o.Id); }
            }
            if (selectMode == AvsSelectMode.AVS_SELECT_MODE_TEXTSELECT || (selectMode == AvsSelectMode.AVS_SELECT_MODE_NORMAL && !pressedOnObject))
                selWords.Clear();
            if ((selectMode == AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYGON || selectMode == AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYLINE) && PageAt(e.Location) != 0)
            {
                if (polyPoints.Count == 0) polyPage = PageAt(e.Location);
                Point u = ClientToUnrotated(polyPage, e.Location);
                if (polyPoints.Count == 0 || polyPoints.Last() != u) polyPoints.Add(u);
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!dragging) return;
            dragNow = e.Location;
            if (selectMode == AvsSelectMode.AVS_SELECT_MODE_HAND)
                AutoScrollPosition = new Point(scrollAtPress.X - (e.X - dragStart.X), scrollAtPress.Y - (e.Y - dragStart.Y));
            else if (selectMode == AvsSelectMode.AVS_SELECT_MODE_TEXTSELECT || (selectMode == AvsSelectMode.AVS_SELECT_MODE_NORMAL && !pressedOnObject))
                SelectTextIn(dragStart, dragNow);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool wasDragging = dragging;
            dragging = false;
            if (MouseUpC != null && MouseUpC(ButtonOf(e.Button), KeyFlags, e.Location) == 0) { Invalidate(); return; }
            if (e.Button == MouseButtons.Right)
            {
                if (ContextMenuC == null || ContextMenuC(e.Location) != 0) ShowOwnMenu(e.Location);
                return;
            }
            if (!wasDragging || doc == null) return;
            bool click = Math.Abs(e.X - dragStart.X) < 3 && Math.Abs(e.Y - dragStart.Y) < 3;
            int startPage = PageAt(dragStart);
            switch (selectMode)
            {
                case AvsSelectMode.AVS_SELECT_MODE_NORMAL:
                case AvsSelectMode.AVS_SELECT_MODE_EDIT:
                    if (pressedOnObject && !click && CanModifyAnnotation) MoveSelected(startPage, e.Location);
                    if (click && selectMode == AvsSelectMode.AVS_SELECT_MODE_NORMAL) FollowLink(e.Location);
                    break;
                case AvsSelectMode.AVS_SELECT_MODE_TEXTSELECT:
                case AvsSelectMode.AVS_SELECT_MODE_HAND:
                    if (click) FollowLink(e.Location);
                    UpdateCurrentFromScroll();
                    break;
                case AvsSelectMode.AVS_SELECT_MODE_MQZOOM:
                    MarqueeZoom(click, e.Location);
                    break;
                case AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYGON:
                case AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYLINE:
                    break;
                default:
                    if (IsAnnotMode && startPage != 0)
                    {
                        // a click with the note or attachment tool places its icon at one point
                        bool icon = click && (selectMode == AvsSelectMode.AVS_SELECT_MODE_ANNOT_NOTE || selectMode == AvsSelectMode.AVS_SELECT_MODE_ANNOT_FILE);
                        AddDrawn(startPage, new List<Point> { ClientToUnrotated(startPage, dragStart), ClientToUnrotated(startPage, e.Location) }.Take(icon ? 1 : 2).ToList());
                    }
                    break;
            }
            Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if ((selectMode == AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYGON || selectMode == AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYLINE) && polyPoints.Count >= 2)
            {
                List<Point> pts = new List<Point>(polyPoints);
                polyPoints.Clear();
                AddDrawn(polyPage, pts);
            }
        }

        /// <summary>Adds an annotation of the current tool from unrotated points and raises ObjectAdded; a link asks for
        /// its target first, an attachment for its file.</summary>
        void AddDrawn(int pageNumber, List<Point> unrotated)
        {
            PdfPageData p = Page(pageNumber);
            if (AvsObjectKinds.IsMarkup(selectMode))
            {
                Rectangle r = AvsObjectKinds.Bounds(new AvsObject { Coordinates = unrotated });
                unrotated = new List<Point> { new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom), new Point(r.Left, r.Top), new Point(r.Right, r.Top) };
            }
            AvsObject o = new AvsObject { Coordinates = unrotated.Select(p.ToDisplayed).ToList() };
            if (AvsObjectKinds.HasText(selectMode)) o.Property.Text = "Text";
            string target = "";
            if (selectMode == AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINK)
                using (Form f = DialogForm("リンク", Row("target", "リンク先 (ページ番号または URI)", "", true)))
                {
                    if (f.ShowDialog(this) != DialogResult.OK || (target = f.Controls.Find("target", true)[0].Text.Trim()) == "") return;
                }
            if (selectMode == AvsSelectMode.AVS_SELECT_MODE_ANNOT_FILE)
                using (OpenFileDialog d = new OpenFileDialog())
                {
                    if (d.ShowDialog(this) != DialogResult.OK) return;
                    o.FileName = System.IO.Path.GetFileName(d.FileName);
                    byte[] data = System.IO.File.ReadAllBytes(d.FileName);
                    o.FileBin.Write(data, 0, data.Length);
                }
            string id = CreateObject(selectMode, pageNumber, 0x800 | 0x40000, o);
            if (id == "") return;
            if (target != "")
            {
                // a page number makes a jump to that page, anything else a link to a URI
                int n;
                PdfPageData on;
                AvsObject link = doc.FindObject(id, out on);
                bool jump = int.TryParse(target, out n) && Page(n) != null;
                link.ActionType = jump ? AvsActionType.AVS_ACTION_TYPE_GOTO : AvsActionType.AVS_ACTION_TYPE_RLINKOTHER;
                link.ActionTarget = jump ? Page(n).Key.ToString() : target;
            }
            if (ObjectAdded != null) ObjectAdded(id);
        }

        void MoveSelected(int pageNumber, Point to)
        {
            if (pageNumber == 0) return;
            Point a = ClientToUnrotated(pageNumber, dragStart), b = ClientToUnrotated(pageNumber, to);
            doc.Record();
            foreach (PdfPageData p in doc.Pages)
                foreach (AvsObject o in p.Objects.Where(o => selIds.Contains(o.Id)))
                    o.Coordinates = o.Coordinates.Select(c => new Point(c.X + b.X - a.X, c.Y + b.Y - a.Y)).ToList();
            doc.RaiseChanged();
        }

        void MarqueeZoom(bool click, Point end)
        {
            if (click) { ZoomRatio = GetNextZoomRatio(true); return; }
            int n = PageAt(dragStart);
            if (n == 0) return;
            Rectangle box = Rectangle.FromLTRB(Math.Min(dragStart.X, end.X), Math.Min(dragStart.Y, end.Y), Math.Max(dragStart.X, end.X), Math.Max(dragStart.Y, end.Y));
            Point centre = ClientToUnrotated(n, new Point(box.X + box.Width / 2, box.Y + box.Height / 2));
            ZoomRatio = zoom * Math.Min(ClientSize.Width / (float)box.Width, ClientSize.Height / (float)box.Height);
            PointF c = UnrotatedToClient(n, centre);
            AutoScrollPosition = new Point((int)(-AutoScrollPosition.X + c.X - ClientSize.Width / 2), (int)(-AutoScrollPosition.Y + c.Y - ClientSize.Height / 2));
            UpdateCurrentFromScroll();
        }

        void FollowLink(Point client)
        {
            int n;
            AvsObject o = ObjectAt(client, out n);
            if (o == null || o.Type != AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINK || o.ActionTarget == "") return;
            bool jump = o.ActionType == AvsActionType.AVS_ACTION_TYPE_GOTO;
            int page = jump ? doc.PageNumberOfKey(int.Parse(o.ActionTarget)) : 0;
            if ((jump && page == 0) || (DoAction != null && DoAction(o.ActionType, jump ? page.ToString() : o.ActionTarget) == 0)) return;
            if (jump) Jump(page, true);
            // Mono's shell execute does not reach xdg-open: it is started as a program
            else using (Process.Start(new ProcessStartInfo("xdg-open", "\"" + o.ActionTarget.Replace("\"", "\\\"") + "\"") { UseShellExecute = false })) { }
        }

        // ---- text selection ----
        void SelectTextIn(Point a, Point b)
        {
            selWords.Clear();
            selTextPage = PageAt(a);
            if (selTextPage == 0) return;
            Point ua = ClientToUnrotated(selTextPage, a), ub = ClientToUnrotated(selTextPage, b);
            RectangleF r = RectangleF.FromLTRB(Math.Min(ua.X, ub.X), Math.Min(ua.Y, ub.Y), Math.Max(ua.X, ub.X), Math.Max(ua.Y, ub.Y));
            selWords.AddRange(Page(selTextPage).Words.Where(w => w.Box.IntersectsWith(r)));
        }

        public ArrayList GetTextInfoInRect(int pageNumber, Rectangle rect)
        {
            ArrayList list = new ArrayList();
            PdfPageData p = Page(pageNumber);
            if (p == null) return list;
            foreach (PdfWord w in p.Words)
                if (rect.IsEmpty || rect.Contains(Point.Round(new PointF(w.Box.X + w.Box.Width / 2, w.Box.Y + w.Box.Height / 2))))
                    list.Add(new AvsTextInfo { Text = w.Text, Rect = Rectangle.Round(w.Box), Baseline = w.Baseline, FontSize = w.FontSize, FontName = w.FontName });
            return list;
        }

        // ---- edit commands ----
        public bool CanUndo { get { return doc != null && doc.CanUndo; } }
        public bool CanRedo { get { return doc != null && doc.CanRedo; } }
        public bool CanCut { get { return selIds.Count > 0 && CanModifyAnnotation; } }
        public bool CanDelete { get { return CanCut; } }
        public bool CanCopy { get { return selIds.Count > 0 || selWords.Count > 0; } }
        public bool CanPaste { get { return PdfDoc.ObjectClipboard.Count > 0 && CanModifyAnnotation; } }
        public bool CanModifyFontStyle { get { return SelectedObjects().Any(o => AvsObjectKinds.HasText(o.Type)) && CanModifyAnnotation; } }

        List<AvsObject> SelectedObjects()
        {
            return doc == null ? new List<AvsObject>() : doc.Pages.SelectMany(p => p.Objects).Where(o => selIds.Contains(o.Id)).ToList();
        }

        public void Undo() { if (doc != null) doc.Undo(); }
        public void Redo() { if (doc != null) doc.Redo(); }

        public void Copy()
        {
            if (selWords.Count > 0) Clipboard.SetText(string.Join(" ", selWords.Select(w => w.Text)));
            if (selIds.Count > 0) PdfDoc.ObjectClipboard = SelectedObjects().Select(o => o.Clone()).ToList();
        }

        public void Cut() { if (CanCut) { Copy(); Delete(); } }

        public void Delete() { if (CanDelete) DeleteObjects(new ArrayList(selIds.ToList())); }

        /// <summary>Pastes the copied annotations onto the current page, 10 points right of and below where they were.</summary>
        public void Paste()
        {
            PdfPageData p = Page(current);
            if (p == null || !CanPaste) return;
            doc.Record();
            selIds.Clear();
            foreach (AvsObject src in PdfDoc.ObjectClipboard)
            {
                AvsObject o = src.Clone();
                o.Id = doc.NewId();
                o.Coordinates = o.Coordinates.Select(c => new Point(c.X + 139, c.Y - 139)).ToList();
                p.Objects.Add(o);
                selIds.Add(o.Id);
            }
            doc.RaiseChanged();
        }

        public void SelectAll(bool select)
        {
            PdfPageData p = Page(current);
            selIds.Clear(); selWords.Clear();
            if (p == null || !select) { Invalidate(); return; }
            if (selectMode == AvsSelectMode.AVS_SELECT_MODE_EDIT) selIds.UnionWith(p.Objects.Select(o => o.Id));
            else { selTextPage = current; selWords.AddRange(p.Words); }
            Invalidate();
        }

        void ShowOwnMenu(Point at)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("コピー", null, (s, e) => Copy()).Enabled = CanCopy;
            menu.Items.Add("切り取り", null, (s, e) => Cut()).Enabled = CanCut;
            menu.Items.Add("貼り付け", null, (s, e) => Paste()).Enabled = CanPaste;
            menu.Items.Add("削除", null, (s, e) => Delete()).Enabled = CanDelete;
            menu.Items.Add("プロパティ", null, (s, e) => ShowObjectPropertyDialog()).Enabled = selIds.Count == 1;
            menu.Show(this, at);
        }

        /// <summary>
        /// This stub opens a dropped file with an empty password and ignores the result. A file
        /// that fails to open leaves the current document shown and gives no message.
        /// </summary>
        protected override void OpenDroppedFile(string path) { OpenDocument(path, ""); }
    }
}
