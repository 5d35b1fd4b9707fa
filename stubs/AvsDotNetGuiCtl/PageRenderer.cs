// Stand-in for the outside PDF control library AvsDotNetGuiCtl: plain drawing of a page (white page,
// its words where the PDF puts them, annotations as simple shapes) and the annotation kinds' rules.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace AvsDotNetGuiCtl
{
    internal static class AvsObjectKinds
    {
        public static bool IsMarkup(AvsSelectMode k)
        {
            return k == AvsSelectMode.AVS_SELECT_MODE_ANNOT_HIGHLIGHT || k == AvsSelectMode.AVS_SELECT_MODE_ANNOT_UNDERLINE ||
                   k == AvsSelectMode.AVS_SELECT_MODE_ANNOT_CROSSOUT || k == AvsSelectMode.AVS_SELECT_MODE_ANNOT_SQUIGGLY;
        }

        public static bool HasText(AvsSelectMode k)
        {
            return k == AvsSelectMode.AVS_SELECT_MODE_ANNOT_TEXTBOX || k == AvsSelectMode.AVS_SELECT_MODE_ANNOT_CALLOUT ||
                   k == AvsSelectMode.AVS_SELECT_MODE_ANNOT_TYPEWRITER;
        }

        /// <summary>A new annotation of the kind with the kind's default properties.</summary>
        public static AvsObject Create(AvsSelectMode kind)
        {
            AvsObject o = new AvsObject { Type = kind, Author = Environment.UserName };
            if (kind == AvsSelectMode.AVS_SELECT_MODE_ANNOT_HIGHLIGHT) { o.Property.Color = 0x0000ffff; o.Property.Opacity = 0.5f; }
            if (HasText(kind)) o.Property.Color = 0;
            if (kind != AvsSelectMode.AVS_SELECT_MODE_ANNOT_TEXTBOX && kind != AvsSelectMode.AVS_SELECT_MODE_ANNOT_CALLOUT) o.Property.FillColor = -1;
            return o;
        }

        /// <summary>Copies the properties whose flags are set in mask from src to dst.</summary>
        public static void Apply(AvsObject dst, int mask, AvsObject src)
        {
            AvsObjectProperty d = dst.Property, s = src.Property;
            if ((mask & 0x01) != 0) d.Color = s.Color;
            if ((mask & 0x02) != 0) d.Opacity = s.Opacity;
            if ((mask & 0x04) != 0) d.FillColor = s.FillColor;
            if ((mask & 0x80) != 0) d.FontColor = s.FontColor;
            if ((mask & 0x100) != 0) d.FontName = s.FontName;
            if ((mask & 0x200) != 0) d.FontSize = s.FontSize;
            if ((mask & 0x400) != 0) d.FontStyle = s.FontStyle;
            if ((mask & 0x800) != 0) d.Text = s.Text;
            if ((mask & 0x40000) != 0) { dst.FileName = src.FileName; dst.FileBin = new System.IO.MemoryStream(src.FileBin.ToArray()); }
        }

        /// <summary>The rectangle a note or attachment icon takes: 20 by 20 points from its first point.</summary>
        public static Rectangle Bounds(AvsObject o)
        {
            List<Point> c = o.Coordinates;
            if (o.Type == AvsSelectMode.AVS_SELECT_MODE_ANNOT_CALLOUT && c.Count >= 3) c = c.Skip(1).Take(2).ToList();
            if (c.Count == 0) return Rectangle.Empty;
            if (c.Count == 1) return new Rectangle(c[0].X, c[0].Y - 278, 278, 278);
            int l = c.Min(p => p.X), b = c.Min(p => p.Y);
            return new Rectangle(l, b, Math.Max(1, c.Max(p => p.X) - l), Math.Max(1, c.Max(p => p.Y) - b));
        }

        public static Color ToColor(int colorRef, float opacity)
        {
            return Color.FromArgb((int)(Math.Max(0, Math.Min(1, opacity)) * 255), ColorTranslator.FromWin32(colorRef));
        }
    }

    /// <summary>What to mark on a page besides its content.</summary>
    internal class PageMarks
    {
        public HashSet<string> SelectedIds = new HashSet<string>();
        public List<RectangleF> Selected = new List<RectangleF>();     // unrotated logical rects
        public Color SelectedColor = Color.LightBlue;
        public List<RectangleF> Found = new List<RectangleF>();
        public Color FoundColor = Color.Yellow;
        public List<RectangleF> Current = new List<RectangleF>();
        public Color CurrentColor = Color.Orange;
    }

    internal static class PageRenderer
    {
        /// <summary>Maps the page's unrotated logical frame to pixels, the displayed page's top-left at (left, top).</summary>
        public static Matrix PageMatrix(PdfPageData p, float left, float top, float s)
        {
            switch (p.Rotation)
            {
                case 90: return new Matrix(0, s, s, 0, left, top);
                case 180: return new Matrix(-s, 0, 0, s, left + p.Width * s, top);
                case 270: return new Matrix(0, -s, -s, 0, left + p.Height * s, top + p.Width * s);
                default: return new Matrix(s, 0, 0, -s, left, top + p.Height * s);
            }
        }

        public static PointF[] Map(Matrix m, IEnumerable<PointF> pts)
        {
            PointF[] a = pts.ToArray();
            m.TransformPoints(a);
            return a;
        }

        public static PointF[] Corners(RectangleF r)
        {
            return new[] { new PointF(r.Left, r.Top), new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) };
        }

        /// <summary>The pixel bounds of a logical rectangle of the page's unrotated frame.</summary>
        public static RectangleF PixelBounds(Matrix m, RectangleF logical)
        {
            PointF[] c = Map(m, Corners(logical));
            return RectangleF.FromLTRB(c.Min(q => q.X), c.Min(q => q.Y), c.Max(q => q.X), c.Max(q => q.Y));
        }

        /// <summary>Draws the page with its top-left at (left, top), s pixels per logical unit.</summary>
        public static void Draw(Graphics g, PdfPageData p, float left, float top, float s, PageMarks marks)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Matrix m = PageMatrix(p, left, top, s))
            {
                g.FillRectangle(Brushes.White, left, top, p.DisplayWidth * s, p.DisplayHeight * s);
                if (marks != null)
                {
                    Fill(g, m, marks.Found, marks.FoundColor);
                    Fill(g, m, marks.Current, marks.CurrentColor);
                    Fill(g, m, marks.Selected, marks.SelectedColor);
                }
                foreach (PdfWord w in p.Words)
                {
                    float px = w.FontSize * 1000f / 72 * s;
                    if (px < 1) continue;
                    PointF[] at = Map(m, new[] { new PointF(w.Box.Left, w.Baseline) });
                    GraphicsState st = g.Save();
                    g.TranslateTransform(at[0].X, at[0].Y);
                    g.RotateTransform(p.Rotation);
                    using (Font f = new Font(FontFamily.GenericSansSerif, px, GraphicsUnit.World))
                    {
                        // the substitute font is not as wide as the PDF's: its letters are spaced so that the last one
                        // ends at the word box's right edge (libgdiplus does not stretch drawn text)
                        StringFormat t = StringFormat.GenericTypographic;
                        float[] advance = w.Text.Select(c => g.MeasureString(c.ToString(), f, PointF.Empty, t).Width).ToArray();
                        float last = advance[advance.Length - 1], before = advance.Sum() - last, x = 0;
                        float spread = before > 0 ? (w.Box.Width * s - last) / before : 1;
                        for (int i = 0; i < advance.Length; x += advance[i++])
                            g.DrawString(w.Text[i].ToString(), f, Brushes.Black, x * spread, -px * 0.9f, t);
                    }
                    g.Restore(st);
                }
                foreach (AvsObject o in p.Objects)
                    DrawObject(g, m, o, s, marks != null && marks.SelectedIds.Contains(o.Id));
            }
        }

        static void Fill(Graphics g, Matrix m, List<RectangleF> rects, Color c)
        {
            using (Brush b = new SolidBrush(Color.FromArgb(128, c)))
                foreach (RectangleF r in rects)
                    g.FillPolygon(b, Map(m, Corners(r)));
        }

        static void DrawObject(Graphics g, Matrix m, AvsObject o, float s, bool selected)
        {
            AvsObjectProperty pr = o.Property;
            Color color = AvsObjectKinds.ToColor(pr.Color, pr.Opacity);
            PointF[] pts = Map(m, o.Coordinates.Select(c => (PointF)c));
            RectangleF pix = PixelBounds(m, AvsObjectKinds.Bounds(o));
            using (Pen pen = new Pen(color, Math.Max(1, 14 * s)))
            using (Brush fill = new SolidBrush(AvsObjectKinds.ToColor(pr.FillColor, pr.Opacity)))
            {
                switch (o.Type)
                {
                    case AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINE:
                    case AvsSelectMode.AVS_SELECT_MODE_ANNOT_ARROW:
                        if (pts.Length < 2) break;
                        if (o.Type == AvsSelectMode.AVS_SELECT_MODE_ANNOT_ARROW) pen.CustomEndCap = new AdjustableArrowCap(4, 4);
                        g.DrawLine(pen, pts[0], pts[1]);
                        break;
                    case AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYGON:
                        if (pr.FillColor != -1) g.FillPolygon(fill, pts);
                        g.DrawPolygon(pen, pts);
                        break;
                    case AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYLINE:
                        g.DrawLines(pen, pts);
                        break;
                    case AvsSelectMode.AVS_SELECT_MODE_ANNOT_OVAL:
                        if (pr.FillColor != -1) g.FillEllipse(fill, pix);
                        g.DrawEllipse(pen, pix.X, pix.Y, pix.Width, pix.Height);
                        break;
                    case AvsSelectMode.AVS_SELECT_MODE_ANNOT_HIGHLIGHT:
                        using (Brush hb = new SolidBrush(color)) g.FillRectangle(hb, pix);
                        break;
                    case AvsSelectMode.AVS_SELECT_MODE_ANNOT_UNDERLINE:
                        g.DrawLine(pen, pix.Left, pix.Bottom, pix.Right, pix.Bottom);
                        break;
                    case AvsSelectMode.AVS_SELECT_MODE_ANNOT_CROSSOUT:
                        g.DrawLine(pen, pix.Left, pix.Top + pix.Height / 2, pix.Right, pix.Top + pix.Height / 2);
                        break;
                    case AvsSelectMode.AVS_SELECT_MODE_ANNOT_SQUIGGLY:
                        List<PointF> wave = new List<PointF>();
                        for (float x = pix.Left, i = 0; x <= pix.Right; x += 3, i++) wave.Add(new PointF(x, pix.Bottom - (i % 2) * 3));
                        if (wave.Count > 1) g.DrawLines(pen, wave.ToArray());
                        break;
                    default:
                        if (pr.FillColor != -1) g.FillRectangle(fill, pix);
                        if (o.Type != AvsSelectMode.AVS_SELECT_MODE_ANNOT_TYPEWRITER) g.DrawRectangle(pen, pix.X, pix.Y, pix.Width, pix.Height);
                        if (o.Type == AvsSelectMode.AVS_SELECT_MODE_ANNOT_CALLOUT && pts.Length >= 5)
                            g.DrawLines(pen, new[] { pts[0], pts[4], pts[3] });
                        if (AvsObjectKinds.HasText(o.Type) && pr.FontSize * s > 0.5f)
                            using (Font f = new Font(pr.FontName ?? "", pr.FontSize * 1000f / 72 * s, (FontStyle)pr.FontStyle, GraphicsUnit.World))
                            using (Brush tb = new SolidBrush(ColorTranslator.FromWin32(pr.FontColor)))
                                g.DrawString(pr.Text, f, tb, pix);
                        break;
                }
            }
            if (selected)
                using (Pen sp = new Pen(Color.Blue, 1) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(sp, pix.X - 2, pix.Y - 2, pix.Width + 4, pix.Height + 4);
        }
    }
}
