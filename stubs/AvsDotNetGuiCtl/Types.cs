// Stand-in for the outside PDF control library AvsDotNetGuiCtl: its value types and enums.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace AvsDotNetGuiCtl
{
    public enum AvsPageLayout { AVS_PAGE_LAYOUT_SINGLE = 0, AVS_PAGE_LAYOUT_CONTINUOUS = 1, AVS_PAGE_LAYOUT_TWO = 2, AVS_PAGE_LAYOUT_CONTINUOUS_TWO = 3 }
    public enum AvsViewMode { AVS_VIEW_MODE_NORMAL, AVS_VIEW_MODE_PAGEWIDTH, AVS_VIEW_MODE_PAGEHEIGHT, AVS_VIEW_MODE_PAGEFIT }
    public enum AvsDirectionType { AVS_DIRECTION_TYPE_LEFT, AVS_DIRECTION_TYPE_RIGHT }
    public enum AvsSelectMode
    {
        AVS_SELECT_MODE_NORMAL = 0, AVS_SELECT_MODE_TEXTSELECT = 1, AVS_SELECT_MODE_HAND = 2, AVS_SELECT_MODE_MQZOOM = 3,
        AVS_SELECT_MODE_EDIT = 4, AVS_SELECT_MODE_INFO = 5, AVS_SELECT_MODE_INFO_REGION = 12,
        AVS_SELECT_MODE_ANNOT_NOTE = 20, AVS_SELECT_MODE_ANNOT_LINK, AVS_SELECT_MODE_ANNOT_FILE, AVS_SELECT_MODE_ANNOT_TEXTBOX,
        AVS_SELECT_MODE_ANNOT_CALLOUT, AVS_SELECT_MODE_ANNOT_TYPEWRITER, AVS_SELECT_MODE_ANNOT_LINE, AVS_SELECT_MODE_ANNOT_ARROW,
        AVS_SELECT_MODE_ANNOT_RECT, AVS_SELECT_MODE_ANNOT_OVAL, AVS_SELECT_MODE_ANNOT_POLYGON, AVS_SELECT_MODE_ANNOT_POLYLINE,
        AVS_SELECT_MODE_ANNOT_HIGHLIGHT, AVS_SELECT_MODE_ANNOT_UNDERLINE, AVS_SELECT_MODE_ANNOT_CROSSOUT, AVS_SELECT_MODE_ANNOT_SQUIGGLY
    }
    public enum AvsHitTestResult { AVS_HIT_RESULT_NOTHING, AVS_HIT_RESULT_TEXT, AVS_HIT_RESULT_ANOTEXT, AVS_HIT_RESULT_ANNOT }
    public enum AvsMouseBtnType { AVS_MOUSE_BTN_LEFT, AVS_MOUSE_BTN_RIGHT, AVS_MOUSE_BTN_MIDDLE }
    public enum AvsActionType { AVS_ACTION_TYPE_GOTO, AVS_ACTION_TYPE_LAUNCH, AVS_ACTION_TYPE_RLINKPDF, AVS_ACTION_TYPE_RLINKOTHER }
    public enum AvsImageColor { AVS_IMAGE_COLOR_24RGB }
    public enum AvsTiffCompression { AVS_TIFF_COMPRESSION_NONE }
    public enum AvsPrintOrientation { AVS_PRINT_ORIENTATION_AUTO_SEL }
    public enum AvsPrintPageScaleMode { AVS_PRINT_PAGESCALE_FITTING }

    /// <summary>A point in logical units (1/1000 inch, y up) on a page; page 0 is no page.</summary>
    public class LogicalPoint
    {
        public int X;
        public int Y;
        public int PageNumber;
        public LogicalPoint(int x, int y, int pageNumber) { X = x; Y = y; PageNumber = pageNumber; }
        public Point Point() { return new Point(X, Y); }
    }

    public class AvsObjectProperty
    {
        public string Text = "";
        public string FontName = "Arial";
        public int FontColor = 0;
        public float FontSize = 12;
        public int FontStyle = 0;
        public int Color = 0x000000ff;
        public int FillColor = 0x00ffffff;
        public float Opacity = 1f;

        public AvsObjectProperty Clone() { return (AvsObjectProperty)MemberwiseClone(); }
    }

    /// <summary>An annotation. Coordinates are logical points in the page's displayed frame.</summary>
    public class AvsObject
    {
        public AvsSelectMode Type;
        public string Id = "";
        public int State;
        public string Author = "";
        public string Subject = "";
        public string FileName = "";
        public MemoryStream FileBin = new MemoryStream();
        public List<Point> Coordinates = new List<Point>();
        public AvsObjectProperty Property = new AvsObjectProperty();
        /// <summary>The target of a link: a page's key (PdfPageData.Key), or a /URI, /Launch or /GoToR target.</summary>
        internal AvsActionType ActionType;
        internal string ActionTarget = "";

        internal AvsObject Clone()
        {
            AvsObject o = (AvsObject)MemberwiseClone();
            o.FileBin = new MemoryStream(FileBin.ToArray());
            o.Coordinates = new List<Point>(Coordinates);
            o.Property = Property.Clone();
            return o;
        }
    }

    public class AvsTextInfo
    {
        public string Text;
        public object Rect;
        public int Baseline;
        public float FontSize;
        public string FontName;
    }
}
