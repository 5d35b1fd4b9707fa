// Stand-in for the outside PDF control library AvsDotNetGuiCtl: the document that both controls show.
// PdfPig reads the pages, words, annotations, info and permissions; this class keeps what the user
// changed (page order and rotation, annotations, info) with its undo history.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Actions;
using UglyToad.PdfPig.Annotations;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.DocumentLayoutAnalysis.WordExtractor;
using UglyToad.PdfPig.Tokens;

namespace AvsDotNetGuiCtl
{
    internal class PdfWord
    {
        public string Text;
        public RectangleF Box;      // logical units, unrotated frame, y up (Y is the bottom)
        public int Baseline;
        public float FontSize;
        public string FontName;
    }

    internal class PdfPageData
    {
        public int Source;                      // page number in the file, from 1
        public byte[] File;                     // the file the page is read from, and its password
        public string Password;
        public int Key;                         // stays with the page through moves, undo and redo; jumps name it
        public int Width, Height;               // unrotated, logical units
        public double OffsetX, OffsetY;         // crop box origin in points
        public int Rotation;                    // clockwise, 0/90/180/270
        public List<PdfWord> Words;
        public List<AvsObject> Objects = new List<AvsObject>();   // coordinates in the unrotated frame

        public bool Swapped { get { return Rotation == 90 || Rotation == 270; } }
        public int DisplayWidth { get { return Swapped ? Height : Width; } }
        public int DisplayHeight { get { return Swapped ? Width : Height; } }

        public PdfPageData Clone(Func<string> newId)
        {
            PdfPageData p = (PdfPageData)MemberwiseClone();
            p.Objects = Objects.Select(o => { AvsObject c = o.Clone(); if (newId != null) c.Id = newId(); return c; }).ToList();
            return p;
        }

        /// <summary>Displayed frame to unrotated frame (Form1.AdjustRectangle's mapping).</summary>
        public Point ToUnrotated(Point d)
        {
            switch (Rotation)
            {
                case 90: return new Point(Width - d.Y, d.X);
                case 180: return new Point(Width - d.X, Height - d.Y);
                case 270: return new Point(d.Y, Height - d.X);
                default: return d;
            }
        }

        public Point ToDisplayed(Point u)
        {
            switch (Rotation)
            {
                case 90: return new Point(u.Y, Width - u.X);
                case 180: return new Point(Width - u.X, Height - u.Y);
                case 270: return new Point(Height - u.Y, u.X);
                default: return u;
            }
        }
    }

    internal class PdfDoc
    {
        static readonly Dictionary<int, PdfDoc> handles = new Dictionary<int, PdfDoc>();
        static int nextHandle = 1;
        static int nextPageKey = 1;
        internal static List<AvsObject> ObjectClipboard = new List<AvsObject>();
        internal static List<PdfPageData> PageClipboard = new List<PdfPageData>();

        public int Handle;
        public string Path;
        public byte[] Bytes;
        public string Password = "";
        public string Version;
        public bool Encrypted;
        public int Permissions = -1;
        public bool OwnerUnlocked = true;
        public string Title = "", Author = "", Subject = "", Keywords = "";
        public List<PdfPageData> Pages = new List<PdfPageData>();
        public bool Modified;
        public bool IsClosed;
        int nextId = 1;
        readonly Stack<List<PdfPageData>> undo = new Stack<List<PdfPageData>>();
        readonly Stack<List<PdfPageData>> redo = new Stack<List<PdfPageData>>();

        /// <summary>Raised after any change of pages or objects, and on close.</summary>
        public event Action Changed;

        public static PdfDoc FromHandle(int handle)
        {
            PdfDoc d;
            return handles.TryGetValue(handle, out d) ? d : null;
        }

        public string NewId() { return "A" + (nextId++); }

        /// <summary>A key no page of any document has had.</summary>
        public static int NewPageKey() { return nextPageKey++; }

        public int PageNumberOfKey(int key) { return Pages.FindIndex(p => p.Key == key) + 1; }

        public bool CanUndo { get { return undo.Count > 0; } }
        public bool CanRedo { get { return redo.Count > 0; } }

        List<PdfPageData> Snapshot() { return Pages.Select(p => p.Clone(null)).ToList(); }

        /// <summary>Call before a change: keeps the state for Undo and marks the document modified.</summary>
        public void Record()
        {
            undo.Push(Snapshot());
            redo.Clear();
            Modified = true;
        }

        public void Undo() { if (CanUndo) { redo.Push(Snapshot()); Pages = undo.Pop(); Modified = true; RaiseChanged(); } }
        public void Redo() { if (CanRedo) { undo.Push(Snapshot()); Pages = redo.Pop(); Modified = true; RaiseChanged(); } }

        public void RaiseChanged() { if (Changed != null) Changed(); }

        public void Close()
        {
            IsClosed = true;
            handles.Remove(Handle);
            RaiseChanged();
        }

        public AvsObject FindObject(string id, out PdfPageData page)
        {
            foreach (PdfPageData p in Pages)
                foreach (AvsObject o in p.Objects)
                    if (o.Id == id) { page = p; return o; }
            page = null;
            return null;
        }

        public int PageNumberOf(PdfPageData page) { return Pages.IndexOf(page) + 1; }

        /// <summary>Opens a PDF; returns null when the file is no PDF or the password does not open it.</summary>
        public static PdfDoc Open(string path, params string[] passwords)
        {
            byte[] bytes;
            try { bytes = File.ReadAllBytes(path); }
            catch (Exception) { return null; }
            foreach (string pw in passwords.Distinct())
            {
                try
                {
                    PdfDoc doc = new PdfDoc { Path = System.IO.Path.GetFullPath(path), Bytes = bytes, Password = pw ?? "" };
                    doc.Read(passwords);
                    doc.Handle = nextHandle++;
                    handles[doc.Handle] = doc;
                    return doc;
                }
                catch (Exception) { }
            }
            return null;
        }

        void Read(string[] passwords)
        {
            using (PdfDocument pdf = PdfDocument.Open(Bytes, new ParsingOptions { Password = Password }))
            {
                Version = pdf.Version.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
                Encrypted = pdf.IsEncrypted;
                Title = pdf.Information.Title ?? ""; Author = pdf.Information.Author ?? "";
                Subject = pdf.Information.Subject ?? ""; Keywords = pdf.Information.Keywords ?? "";
                if (Encrypted) ReadPermissions(pdf, passwords);
                Dictionary<int, int> pageOfSource = new Dictionary<int, int>();
                for (int i = 1; i <= pdf.NumberOfPages; i++)
                {
                    var page = pdf.GetPage(i);
                    var box = page.CropBox.Bounds;
                    PdfPageData pd = new PdfPageData
                    {
                        Source = i, File = Bytes, Password = Password, Key = NewPageKey(), Width = ToLogical(box.Width), Height = ToLogical(box.Height),
                        OffsetX = box.Left, OffsetY = box.Bottom, Rotation = ((page.Rotation.Value % 360) + 360) % 360,
                    };
                    // PdfPig gives letters in the displayed frame from the crop box's corner; words are kept unrotated
                    Func<PdfPoint, Point> unrotated = q => pd.ToUnrotated(new Point(ToLogical(q.X), ToLogical(q.Y)));
                    pd.Words = page.GetWords(NearestNeighbourWordExtractor.Instance).Where(w => w.Letters.Count > 0 && w.Text.Trim() != "").Select(w =>
                    {
                        var b = w.BoundingBox;
                        Point[] c = new[] { b.BottomLeft, b.BottomRight, b.TopLeft, b.TopRight }.Select(unrotated).ToArray();
                        return new PdfWord
                        {
                            Text = w.Text,
                            Box = RectangleF.FromLTRB(c.Min(q => q.X), c.Min(q => q.Y), c.Max(q => q.X), c.Max(q => q.Y)),
                            Baseline = unrotated(w.Letters[0].StartBaseLine).Y,
                            FontSize = (float)Math.Round(w.Letters[0].PointSize, 1),
                            FontName = w.Letters[0].FontName ?? "",
                        };
                    }).ToList();
                    foreach (Annotation a in page.GetAnnotations())
                    {
                        AvsObject o = ReadAnnotation(pdf, a, pd);
                        if (o != null) { o.Id = NewId(); pd.Objects.Add(o); }
                    }
                    Pages.Add(pd);
                }
            }
        }

        void ReadPermissions(PdfDocument pdf, string[] passwords)
        {
            IToken t = pdf.Structure.Trailer.EncryptionToken;
            DictionaryToken enc = Resolve(pdf, t) as DictionaryToken;
            NumericToken p;
            if (enc != null && enc.TryGet(NameToken.Create("P"), out p)) Permissions = p.Int;
            OwnerUnlocked = false;
            foreach (string pw in passwords)
            {
                if (string.IsNullOrEmpty(pw)) continue;
                try
                {
                    using (var ms = new MemoryStream(Bytes))
                        PdfSharp.Pdf.IO.PdfReader.Open(ms, pw, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify).Dispose();
                    OwnerUnlocked = true;
                }
                catch (Exception) { }
            }
        }

        public bool Allows(int bit) { return !Encrypted || OwnerUnlocked || (Permissions & bit) != 0; }
        public bool CanPrint { get { return Allows(4); } }
        public bool CanModifyAnnotation { get { return Allows(32); } }
        public bool CanModifyPage { get { return Allows(8) || Allows(1024); } }
        public bool IsLocked { get { return Encrypted && !OwnerUnlocked && (Permissions & (4 | 8 | 32 | 1024)) != (4 | 8 | 32 | 1024); } }

        internal static int ToLogical(double points) { return (int)Math.Round(points * 1000 / 72); }

        static IToken Resolve(PdfDocument pdf, IToken t)
        {
            IndirectReferenceToken r = t as IndirectReferenceToken;
            return r != null ? pdf.Structure.GetObject(r.Data).Data : t;
        }

        static string Str(PdfDocument pdf, DictionaryToken d, string key)
        {
            IToken t;
            if (!d.TryGet(NameToken.Create(key), out t)) return null;
            t = Resolve(pdf, t);
            if (t is StringToken) return ((StringToken)t).Data;
            if (t is HexToken) return ((HexToken)t).Data;
            if (t is NameToken) return ((NameToken)t).Data;
            return null;
        }

        static double[] Nums(PdfDocument pdf, DictionaryToken d, string key)
        {
            IToken t;
            if (!d.TryGet(NameToken.Create(key), out t)) return null;
            ArrayToken a = Resolve(pdf, t) as ArrayToken;
            return a == null ? null : a.Data.Select(x => Resolve(pdf, x)).OfType<NumericToken>().Select(n => n.Double).ToArray();
        }

        static int ColorRef(double[] rgb, int fallback)
        {
            if (rgb == null || rgb.Length < 3) return rgb != null && rgb.Length == 0 ? -1 : fallback;
            return (int)Math.Round(rgb[0] * 255) | ((int)Math.Round(rgb[1] * 255) << 8) | ((int)Math.Round(rgb[2] * 255) << 16);
        }

        static readonly Dictionary<AnnotationType, AvsSelectMode> kinds = new Dictionary<AnnotationType, AvsSelectMode>
        {
            { AnnotationType.Text, AvsSelectMode.AVS_SELECT_MODE_ANNOT_NOTE }, { AnnotationType.Link, AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINK },
            { AnnotationType.FileAttachment, AvsSelectMode.AVS_SELECT_MODE_ANNOT_FILE }, { AnnotationType.FreeText, AvsSelectMode.AVS_SELECT_MODE_ANNOT_TEXTBOX },
            { AnnotationType.Line, AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINE }, { AnnotationType.Square, AvsSelectMode.AVS_SELECT_MODE_ANNOT_RECT },
            { AnnotationType.Circle, AvsSelectMode.AVS_SELECT_MODE_ANNOT_OVAL }, { AnnotationType.Polygon, AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYGON },
            { AnnotationType.PolyLine, AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYLINE }, { AnnotationType.Highlight, AvsSelectMode.AVS_SELECT_MODE_ANNOT_HIGHLIGHT },
            { AnnotationType.Underline, AvsSelectMode.AVS_SELECT_MODE_ANNOT_UNDERLINE }, { AnnotationType.StrikeOut, AvsSelectMode.AVS_SELECT_MODE_ANNOT_CROSSOUT },
            { AnnotationType.Squiggly, AvsSelectMode.AVS_SELECT_MODE_ANNOT_SQUIGGLY },
        };

        AvsObject ReadAnnotation(PdfDocument pdf, Annotation a, PdfPageData pd)
        {
            AvsSelectMode kind;
            if (!kinds.TryGetValue(a.Type, out kind)) return null;
            DictionaryToken d = a.AnnotationDictionary;
            string it = Str(pdf, d, "IT");
            if (it == "FreeTextCallout") kind = AvsSelectMode.AVS_SELECT_MODE_ANNOT_CALLOUT;
            if (it == "FreeTextTypeWriter") kind = AvsSelectMode.AVS_SELECT_MODE_ANNOT_TYPEWRITER;
            string[] le = null;
            IToken let;
            if (kind == AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINE && d.TryGet(NameToken.Create("LE"), out let) && Resolve(pdf, let) is ArrayToken)
                le = ((ArrayToken)Resolve(pdf, let)).Data.OfType<NameToken>().Select(n => n.Data).ToArray();
            if (le != null && le.Any(n => n != "None")) kind = AvsSelectMode.AVS_SELECT_MODE_ANNOT_ARROW;

            AvsObject o = AvsObjectKinds.Create(kind);
            Func<double, double, Point> pt = (x, y) => new Point(ToLogical(x - pd.OffsetX), ToLogical(y - pd.OffsetY));
            var r = a.Rectangle;
            double[] pts = kind == AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINE || kind == AvsSelectMode.AVS_SELECT_MODE_ANNOT_ARROW ? Nums(pdf, d, "L")
                : kind == AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYGON || kind == AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYLINE ? Nums(pdf, d, "Vertices")
                : AvsObjectKinds.IsMarkup(kind) ? Nums(pdf, d, "QuadPoints") : null;
            if (pts != null && pts.Length >= 4)
                for (int i = 0; i + 1 < pts.Length; i += 2) o.Coordinates.Add(pt(pts[i], pts[i + 1]));
            else
            {
                o.Coordinates.Add(pt(r.Left, r.Bottom));
                o.Coordinates.Add(pt(r.Right, r.Top));
            }
            o.Property.Text = a.Content ?? "";
            o.Author = Str(pdf, d, "T") ?? "";
            o.Subject = Str(pdf, d, "Subj") ?? "";
            o.Property.Color = ColorRef(Nums(pdf, d, "C"), o.Property.Color);
            o.Property.FillColor = ColorRef(Nums(pdf, d, "IC"), o.Property.FillColor);
            IToken cat;
            if (d.TryGet(NameToken.Create("CA"), out cat) && Resolve(pdf, cat) is NumericToken) o.Property.Opacity = (float)((NumericToken)Resolve(pdf, cat)).Double;
            string da = Str(pdf, d, "DA");
            if (da != null) ReadAppearanceString(da, o.Property);
            if (a.Action is UriAction) { o.ActionType = AvsActionType.AVS_ACTION_TYPE_RLINKOTHER; o.ActionTarget = ((UriAction)a.Action).Uri; }
            else if (a.Action is LaunchAction) { o.ActionType = AvsActionType.AVS_ACTION_TYPE_LAUNCH; o.ActionTarget = ((LaunchAction)a.Action).FileName; }
            else if (a.Action is GoToRAction) { o.ActionType = AvsActionType.AVS_ACTION_TYPE_RLINKPDF; o.ActionTarget = ((GoToRAction)a.Action).Filename; }
            // a jump names its page's key: the file's pages get consecutive keys as they are read
            else if (a.Action is AbstractGoToAction && ((AbstractGoToAction)a.Action).Destination != null) o.ActionTarget = (pd.Key - pd.Source + ((AbstractGoToAction)a.Action).Destination.PageNumber).ToString();
            IToken fst;
            if (kind == AvsSelectMode.AVS_SELECT_MODE_ANNOT_FILE && d.TryGet(NameToken.Create("FS"), out fst) && Resolve(pdf, fst) is DictionaryToken)
            {
                DictionaryToken fs = (DictionaryToken)Resolve(pdf, fst);
                o.FileName = Str(pdf, fs, "UF") ?? Str(pdf, fs, "F") ?? "";
                IToken eft;
                if (fs.TryGet(NameToken.Create("EF"), out eft) && Resolve(pdf, eft) is DictionaryToken)
                {
                    IToken ft;
                    if (((DictionaryToken)Resolve(pdf, eft)).TryGet(NameToken.Create("F"), out ft) && Resolve(pdf, ft) is StreamToken)
                    {
                        StreamToken s = (StreamToken)Resolve(pdf, ft);
                        byte[] data = s.Data.ToArray();
                        if (Str(pdf, s.StreamDictionary, "Filter") == "FlateDecode")
                            using (var outp = new MemoryStream())
                            using (var z = new DeflateStream(new MemoryStream(data, 2, data.Length - 2), CompressionMode.Decompress))
                            { z.CopyTo(outp); data = outp.ToArray(); }
                        o.FileBin = new MemoryStream();
                        o.FileBin.Write(data, 0, data.Length);
                    }
                }
            }
            return o;
        }

        /// <summary>Reads "/Font 12 Tf r g b rg" of a /DA string.</summary>
        static void ReadAppearanceString(string da, AvsObjectProperty prop)
        {
            string[] t = da.Split(new[] { ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            for (int i = 0; i < t.Length; i++)
            {
                if (t[i] == "Tf" && i >= 2)
                {
                    prop.FontName = t[i - 2].TrimStart('/').Replace("#20", " ");
                    prop.FontSize = float.Parse(t[i - 1], inv);
                }
                if (t[i] == "rg" && i >= 3)
                    prop.FontColor = ColorRef(new[] { double.Parse(t[i - 3], inv), double.Parse(t[i - 2], inv), double.Parse(t[i - 1], inv) }, 0);
            }
        }
    }
}
