// Stand-in for the outside PDF control library AvsDotNetGuiCtl: writes the model's annotations into
// the saved file as PDF annotation dictionaries (PDFsharp), in the form PdfDoc reads back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace AvsDotNetGuiCtl
{
    internal static class PdfAnnotationWriter
    {
        static readonly Dictionary<AvsSelectMode, string> subtypes = new Dictionary<AvsSelectMode, string>
        {
            { AvsSelectMode.AVS_SELECT_MODE_ANNOT_NOTE, "/Text" }, { AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINK, "/Link" },
            { AvsSelectMode.AVS_SELECT_MODE_ANNOT_FILE, "/FileAttachment" }, { AvsSelectMode.AVS_SELECT_MODE_ANNOT_TEXTBOX, "/FreeText" },
            { AvsSelectMode.AVS_SELECT_MODE_ANNOT_CALLOUT, "/FreeText" }, { AvsSelectMode.AVS_SELECT_MODE_ANNOT_TYPEWRITER, "/FreeText" },
            { AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINE, "/Line" }, { AvsSelectMode.AVS_SELECT_MODE_ANNOT_ARROW, "/Line" },
            { AvsSelectMode.AVS_SELECT_MODE_ANNOT_RECT, "/Square" }, { AvsSelectMode.AVS_SELECT_MODE_ANNOT_OVAL, "/Circle" },
            { AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYGON, "/Polygon" }, { AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYLINE, "/PolyLine" },
            { AvsSelectMode.AVS_SELECT_MODE_ANNOT_HIGHLIGHT, "/Highlight" }, { AvsSelectMode.AVS_SELECT_MODE_ANNOT_UNDERLINE, "/Underline" },
            { AvsSelectMode.AVS_SELECT_MODE_ANNOT_CROSSOUT, "/StrikeOut" }, { AvsSelectMode.AVS_SELECT_MODE_ANNOT_SQUIGGLY, "/Squiggly" },
        };

        static PdfArray Numbers(PdfDocument d, IEnumerable<double> values)
        {
            return new PdfArray(d, values.Select(v => (PdfItem)new PdfReal(Math.Round(v, 3))).ToArray());
        }

        static PdfArray Rgb(PdfDocument d, int colorRef)
        {
            Color c = ColorTranslator.FromWin32(colorRef);
            return Numbers(d, new double[] { c.R / 255.0, c.G / 255.0, c.B / 255.0 });
        }

        public static PdfReference Write(PdfDocument d, PdfDoc doc, PdfPageData page, AvsObject o)
        {
            Func<int, double> px = x => x * 72.0 / 1000 + page.OffsetX, py = y => y * 72.0 / 1000 + page.OffsetY;
            PdfDictionary a = new PdfDictionary(d);
            PdfDictionary.DictionaryElements e = a.Elements;
            e["/Type"] = new PdfName("/Annot");
            e["/Subtype"] = new PdfName(subtypes[o.Type]);
            Rectangle r = AvsObjectKinds.Bounds(o);
            e["/Rect"] = Numbers(d, new[] { px(r.Left), py(r.Top), px(r.Right), py(r.Bottom) });
            e["/Contents"] = new PdfString(o.Property.Text ?? "", PdfStringEncoding.Unicode);
            e["/T"] = new PdfString(o.Author ?? "", PdfStringEncoding.Unicode);
            e["/Subj"] = new PdfString(o.Subject ?? "", PdfStringEncoding.Unicode);
            e["/C"] = Rgb(d, o.Property.Color);
            if (o.Property.FillColor != -1) e["/IC"] = Rgb(d, o.Property.FillColor);
            e["/CA"] = new PdfReal(o.Property.Opacity);
            PdfArray pts = Numbers(d, o.Coordinates.SelectMany(c => new[] { px(c.X), py(c.Y) }));
            switch (o.Type)
            {
                case AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINE: e["/L"] = pts; break;
                case AvsSelectMode.AVS_SELECT_MODE_ANNOT_ARROW:
                    e["/L"] = pts;
                    e["/LE"] = new PdfArray(d, new PdfName("/None"), new PdfName("/OpenArrow"));
                    break;
                case AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYGON: case AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYLINE: e["/Vertices"] = pts; break;
                case AvsSelectMode.AVS_SELECT_MODE_ANNOT_CALLOUT:
                    e["/IT"] = new PdfName("/FreeTextCallout");
                    e["/CL"] = Numbers(d, o.Coordinates.Take(1).Concat(o.Coordinates.Skip(3)).SelectMany(c => new[] { px(c.X), py(c.Y) }));
                    break;
                case AvsSelectMode.AVS_SELECT_MODE_ANNOT_TYPEWRITER: e["/IT"] = new PdfName("/FreeTextTypeWriter"); break;
                case AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINK: WriteAction(d, doc, e, o); break;
                case AvsSelectMode.AVS_SELECT_MODE_ANNOT_FILE:
                    PdfDictionary file = new PdfDictionary(d);
                    file.Elements["/Type"] = new PdfName("/EmbeddedFile");
                    file.CreateStream(o.FileBin.ToArray());
                    d.Internals.AddObject(file);
                    PdfDictionary spec = new PdfDictionary(d), ef = new PdfDictionary(d);
                    ef.Elements["/F"] = file.Reference;
                    spec.Elements["/Type"] = new PdfName("/Filespec");
                    spec.Elements["/F"] = new PdfString(o.FileName ?? "");
                    spec.Elements["/UF"] = new PdfString(o.FileName ?? "", PdfStringEncoding.Unicode);
                    spec.Elements["/EF"] = ef;
                    e["/FS"] = spec;
                    break;
                default:
                    if (AvsObjectKinds.IsMarkup(o.Type)) e["/QuadPoints"] = pts;
                    break;
            }
            if (AvsObjectKinds.HasText(o.Type))
            {
                Color c = ColorTranslator.FromWin32(o.Property.FontColor);
                e["/DA"] = new PdfString(string.Format(CultureInfo.InvariantCulture, "/{0} {1} Tf {2:0.###} {3:0.###} {4:0.###} rg",
                    (o.Property.FontName ?? "Helvetica").Replace(" ", "#20"), o.Property.FontSize, c.R / 255.0, c.G / 255.0, c.B / 255.0), PdfStringEncoding.Unicode);
            }
            d.Internals.AddObject(a);
            return a.Reference;
        }

        static void WriteAction(PdfDocument d, PdfDoc doc, PdfDictionary.DictionaryElements e, AvsObject o)
        {
            if (string.IsNullOrEmpty(o.ActionTarget)) return;
            PdfDictionary act = new PdfDictionary(d);
            switch (o.ActionType)
            {
                case AvsActionType.AVS_ACTION_TYPE_RLINKOTHER:
                    act.Elements["/S"] = new PdfName("/URI");
                    act.Elements["/URI"] = new PdfString(o.ActionTarget);
                    break;
                case AvsActionType.AVS_ACTION_TYPE_LAUNCH:
                    act.Elements["/S"] = new PdfName("/Launch");
                    act.Elements["/F"] = new PdfString(o.ActionTarget);
                    break;
                case AvsActionType.AVS_ACTION_TYPE_RLINKPDF:
                    act.Elements["/S"] = new PdfName("/GoToR");
                    act.Elements["/F"] = new PdfString(o.ActionTarget);
                    act.Elements["/D"] = new PdfArray(d, new PdfInteger(0), new PdfName("/Fit"));
                    break;
                default:
                    int n = doc.PageNumberOfKey(int.Parse(o.ActionTarget));
                    if (n < 1) return;
                    act.Elements["/S"] = new PdfName("/GoTo");
                    act.Elements["/D"] = new PdfArray(d, d.Pages[n - 1].Reference, new PdfName("/Fit"));
                    break;
            }
            e["/A"] = act;
        }
    }
}
