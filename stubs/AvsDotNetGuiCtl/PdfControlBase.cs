// Stand-in for the outside PDF control library AvsDotNetGuiCtl: what the page view and the thumbnail
// control share (settings, focus, opening a dropped file).
using System.Drawing;
using System.Windows.Forms;

namespace AvsDotNetGuiCtl
{
    public abstract class PdfControlBase : UserControl
    {
        protected PdfControlBase()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            AutoScroll = true;
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
        }

        public string UserPassword { get; set; } = "";
        public string OwnerPassword { get; set; } = "";
        public int SecurityPermissionFlag { get; set; }
        public int CtrlStyle { get; set; }
        public Color BackgroundColor { get { return BackColor; } set { BackColor = value; } }
        public bool HasFocus { get { return ContainsFocus; } }

        protected abstract void OpenDroppedFile(string path);

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null && files.Length > 0) OpenDroppedFile(files[0]);
        }
    }
}
