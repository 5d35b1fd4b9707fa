/*
 * Hosts a PDF page-view control and a thumbnail control in one window, with the thumbnail pane on
 * the left of a split container and the page view on the right. Menus, two toolbars and a context
 * menu drive both controls, and every toolbar button shares a Click handler with its menu item.
 * The Application.Idle handler rereads the controls' state on each idle pass to set Enabled and
 * Checked on those items, so the click handlers never update the UI themselves. The two controls
 * share one document handle through their DocumentOpened events and mirror each other's page
 * turns. Right-clicking empty page area stores a logical point that the context-menu handlers use
 * to create annotations at fixed offsets. In region mode, the stored mouse-down point and the
 * mouse-up point are passed to SaveRegionToFile, which exports that rectangle from each page in
 * the range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Text;

namespace AvsDotNetGuiCtlSample
{
    /// <summary>
    /// Main window. Nearly all behaviour is delegated to pdfPageViewCtrl1 and pdfThumbnailCtrl1.
    /// The form itself holds only two pieces of state: the region-mode press point and the logical
    /// point of the last context-menu request.
    /// </summary>
    public class Form1 : Form
    {
        // コンテキストメニュー（右メニュー）の左端の座標
        private Point buttonDownPoint = new Point();
        // コンテキストメニュー（右メニュー）を表示した時のPDFドキュメントの座標
        private AvsDotNetGuiCtl.LogicalPoint m_lpContextMenu = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定します。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is the container passed to the ContextMenuStrip constructor in
            // InitializeComponent, so disposing it releases the context menu. Controls added to
            // this.Controls are released by base.Dispose instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose must run even when disposing is false, so it sits outside the if.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.docPropertyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.findMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findNextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findPrevMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.fontStyleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pane1MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pane2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pane3MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.continuousMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.twoupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCoverPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.firstPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prevPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomInMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fitWidthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fitHeightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fitPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.rotRightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotLeftMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.handModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mqZoomModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.imageOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.annotMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anNoteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anLinkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.anTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anCalloutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anTypewriterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.anLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anArrowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anRectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anOvalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anPolygonMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anPolylineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.anHighlightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anUnderlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anCrossoutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anSquigglyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hlpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hlpVersionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pdfPageViewCtrl1 = new AvsDotNetGuiCtl.PDFPageViewCtrl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pageStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.zoomStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.openButton = new System.Windows.Forms.ToolStripButton();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cutButton = new System.Windows.Forms.ToolStripButton();
            this.copyButton = new System.Windows.Forms.ToolStripButton();
            this.pasteButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.undoButton = new System.Windows.Forms.ToolStripButton();
            this.redoButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.fontStyleButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.continuousButton = new System.Windows.Forms.ToolStripButton();
            this.twoupButton = new System.Windows.Forms.ToolStripButton();
            this.showCoverPageButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.firstPageButton = new System.Windows.Forms.ToolStripButton();
            this.prevPageButton = new System.Windows.Forms.ToolStripButton();
            this.nextPageButton = new System.Windows.Forms.ToolStripButton();
            this.lastPageButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.undoViewButton = new System.Windows.Forms.ToolStripButton();
            this.redoViewButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.fitWidthButton = new System.Windows.Forms.ToolStripButton();
            this.fitHeightButton = new System.Windows.Forms.ToolStripButton();
            this.fitPageButton = new System.Windows.Forms.ToolStripButton();
            this.zoomOutButton = new System.Windows.Forms.ToolStripButton();
            this.zoomInButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.pane1Button = new System.Windows.Forms.ToolStripButton();
            this.pane2Button = new System.Windows.Forms.ToolStripButton();
            this.pane3Button = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pdfThumbnailCtrl1 = new AvsDotNetGuiCtl.PDFThumbnailCtrl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.normalModeButton = new System.Windows.Forms.ToolStripButton();
            this.textModeButton = new System.Windows.Forms.ToolStripButton();
            this.handModeButton = new System.Windows.Forms.ToolStripButton();
            this.mqZoomModeButton = new System.Windows.Forms.ToolStripButton();
            this.editModeButton = new System.Windows.Forms.ToolStripButton();
            this.infoModeButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.anNoteButton = new System.Windows.Forms.ToolStripButton();
            this.anLinkButton = new System.Windows.Forms.ToolStripButton();
            this.anFileButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.anTextBoxButton = new System.Windows.Forms.ToolStripButton();
            this.anCalloutButton = new System.Windows.Forms.ToolStripButton();
            this.anTypewriterButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.anLineButton = new System.Windows.Forms.ToolStripButton();
            this.anArrowButton = new System.Windows.Forms.ToolStripButton();
            this.anRectButton = new System.Windows.Forms.ToolStripButton();
            this.anOvalButton = new System.Windows.Forms.ToolStripButton();
            this.anPolygonButton = new System.Windows.Forms.ToolStripButton();
            this.anPolylineButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.anHighlightButton = new System.Windows.Forms.ToolStripButton();
            this.anUnderlineButton = new System.Windows.Forms.ToolStripButton();
            this.anCrossoutButton = new System.Windows.Forms.ToolStripButton();
            this.anSquigglyButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.selectRegionModeButton = new System.Windows.Forms.ToolStripButton();
            this.toggleDirectionButton = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.andNote = new System.Windows.Forms.ToolStripMenuItem();
            this.andFileAttach = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.andTextBox = new System.Windows.Forms.ToolStripMenuItem();
            this.andCallout = new System.Windows.Forms.ToolStripMenuItem();
            this.andTypewriter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.andLine = new System.Windows.Forms.ToolStripMenuItem();
            this.andArrow = new System.Windows.Forms.ToolStripMenuItem();
            this.andRect = new System.Windows.Forms.ToolStripMenuItem();
            this.andOval = new System.Windows.Forms.ToolStripMenuItem();
            this.andPolygon = new System.Windows.Forms.ToolStripMenuItem();
            this.andPolyline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.andHighlight = new System.Windows.Forms.ToolStripMenuItem();
            this.andUnderline = new System.Windows.Forms.ToolStripMenuItem();
            this.andCrossout = new System.Windows.Forms.ToolStripMenuItem();
            this.andSquiggly = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.andAllDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.andAllEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.editMenuItem,
            this.viewMenuItem,
            this.toolMenuItem,
            this.annotMenuItem,
            this.hlpMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(734, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMenuItem,
            this.closeMenuItem,
            this.toolStripSeparator19,
            this.saveMenuItem,
            this.saveAsMenuItem,
            this.toolStripSeparator21,
            this.printMenuItem,
            this.toolStripSeparator25,
            this.docPropertyMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(67, 20);
            this.fileMenuItem.Text = "ファイル(&F)";
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Size = new System.Drawing.Size(177, 22);
            this.openMenuItem.Text = "開く(&O)...";
            this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.Size = new System.Drawing.Size(177, 22);
            this.closeMenuItem.Text = "閉じる(&C)";
            this.closeMenuItem.Click += new System.EventHandler(this.closeMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(174, 6);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.Size = new System.Drawing.Size(177, 22);
            this.saveMenuItem.Text = "上書き保存(&S)";
            this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            this.saveAsMenuItem.Size = new System.Drawing.Size(177, 22);
            this.saveAsMenuItem.Text = "名前を付けて保存(&A)";
            this.saveAsMenuItem.Click += new System.EventHandler(this.saveAsMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(174, 6);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Name = "printMenuItem";
            this.printMenuItem.Size = new System.Drawing.Size(177, 22);
            this.printMenuItem.Text = "印刷(&P)...";
            this.printMenuItem.Click += new System.EventHandler(this.printMenuItem_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(174, 6);
            // 
            // docPropertyMenuItem
            // 
            this.docPropertyMenuItem.Name = "docPropertyMenuItem";
            this.docPropertyMenuItem.Size = new System.Drawing.Size(177, 22);
            this.docPropertyMenuItem.Text = "プロパティ(&D)...";
            this.docPropertyMenuItem.Click += new System.EventHandler(this.docPropertyMenuItem_Click);
            // 
            // editMenuItem
            // 
            this.editMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.redoMenuItem,
            this.undoMenuItem,
            this.toolStripSeparator14,
            this.cutMenuItem,
            this.copyMenuItem,
            this.pasteMenuItem,
            this.deleteMenuItem,
            this.toolStripSeparator15,
            this.selectAllMenuItem,
            this.toolStripSeparator1,
            this.findMenuItem,
            this.findNextMenuItem,
            this.findPrevMenuItem,
            this.toolStripSeparator20,
            this.fontStyleMenuItem,
            this.propertyMenuItem});
            this.editMenuItem.Name = "editMenuItem";
            this.editMenuItem.Size = new System.Drawing.Size(57, 20);
            this.editMenuItem.Text = "編集(&E)";
            // 
            // redoMenuItem
            // 
            this.redoMenuItem.Name = "redoMenuItem";
            this.redoMenuItem.Size = new System.Drawing.Size(191, 22);
            this.redoMenuItem.Text = "やり直し(&R)";
            this.redoMenuItem.Click += new System.EventHandler(this.redoMenuItem_Click);
            // 
            // undoMenuItem
            // 
            this.undoMenuItem.Name = "undoMenuItem";
            this.undoMenuItem.Size = new System.Drawing.Size(191, 22);
            this.undoMenuItem.Text = "元に戻す(&U)";
            this.undoMenuItem.Click += new System.EventHandler(this.undoMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(188, 6);
            // 
            // cutMenuItem
            // 
            this.cutMenuItem.Name = "cutMenuItem";
            this.cutMenuItem.Size = new System.Drawing.Size(191, 22);
            this.cutMenuItem.Text = "切り取り(&T)";
            this.cutMenuItem.Click += new System.EventHandler(this.cutMenuItem_Click);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Size = new System.Drawing.Size(191, 22);
            this.copyMenuItem.Text = "コピー(&C)";
            this.copyMenuItem.Click += new System.EventHandler(this.copyMenuItem_Click);
            // 
            // pasteMenuItem
            // 
            this.pasteMenuItem.Name = "pasteMenuItem";
            this.pasteMenuItem.Size = new System.Drawing.Size(191, 22);
            this.pasteMenuItem.Text = "貼り付け(&P)";
            this.pasteMenuItem.Click += new System.EventHandler(this.pasteMenuItem_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Size = new System.Drawing.Size(191, 22);
            this.deleteMenuItem.Text = "削除(&D)";
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(188, 6);
            // 
            // selectAllMenuItem
            // 
            this.selectAllMenuItem.Name = "selectAllMenuItem";
            this.selectAllMenuItem.Size = new System.Drawing.Size(191, 22);
            this.selectAllMenuItem.Text = "すべて選択(&A)";
            this.selectAllMenuItem.Click += new System.EventHandler(this.selectAllMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);
            // 
            // findMenuItem
            // 
            this.findMenuItem.Name = "findMenuItem";
            this.findMenuItem.Size = new System.Drawing.Size(191, 22);
            this.findMenuItem.Text = "検索(&F)...";
            this.findMenuItem.Click += new System.EventHandler(this.findMenuItem_Click);
            // 
            // findNextMenuItem
            // 
            this.findNextMenuItem.Name = "findNextMenuItem";
            this.findNextMenuItem.Size = new System.Drawing.Size(191, 22);
            this.findNextMenuItem.Text = "次を検索(&N)";
            this.findNextMenuItem.Click += new System.EventHandler(this.findNextMenuItem_Click);
            // 
            // findPrevMenuItem
            // 
            this.findPrevMenuItem.Name = "findPrevMenuItem";
            this.findPrevMenuItem.Size = new System.Drawing.Size(191, 22);
            this.findPrevMenuItem.Text = "前を検索(&P)";
            this.findPrevMenuItem.Click += new System.EventHandler(this.findPrevMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(188, 6);
            // 
            // fontStyleMenuItem
            // 
            this.fontStyleMenuItem.Name = "fontStyleMenuItem";
            this.fontStyleMenuItem.Size = new System.Drawing.Size(191, 22);
            this.fontStyleMenuItem.Text = "フォントスタイル変更(&S)...";
            this.fontStyleMenuItem.Click += new System.EventHandler(this.fontStyleMenuItem_Click);
            // 
            // propertyMenuItem
            // 
            this.propertyMenuItem.Name = "propertyMenuItem";
            this.propertyMenuItem.Size = new System.Drawing.Size(191, 22);
            this.propertyMenuItem.Text = "プロパティ(&Y)...";
            this.propertyMenuItem.Click += new System.EventHandler(this.propertyMenuItem_Click);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pane1MenuItem,
            this.pane2MenuItem,
            this.pane3MenuItem,
            this.toolStripSeparator30,
            this.continuousMenuItem,
            this.twoupMenuItem,
            this.showCoverPageMenuItem,
            this.toolStripSeparator2,
            this.firstPageMenuItem,
            this.prevPageMenuItem,
            this.nextPageMenuItem,
            this.lastPageMenuItem,
            this.undoViewMenuItem,
            this.redoViewMenuItem,
            this.toolStripSeparator3,
            this.zoomOutMenuItem,
            this.zoomInMenuItem,
            this.fitWidthMenuItem,
            this.fitHeightMenuItem,
            this.fitPageMenuItem,
            this.toolStripSeparator4,
            this.rotRightMenuItem,
            this.rotLeftMenuItem});
            this.viewMenuItem.Name = "viewMenuItem";
            this.viewMenuItem.Size = new System.Drawing.Size(58, 20);
            this.viewMenuItem.Text = "表示(&V)";
            // 
            // pane1MenuItem
            // 
            this.pane1MenuItem.Name = "pane1MenuItem";
            this.pane1MenuItem.Size = new System.Drawing.Size(243, 22);
            this.pane1MenuItem.Text = "サムネイル＆メインビュー スタイル(&W)";
            this.pane1MenuItem.Click += new System.EventHandler(this.pane1MenuItem_Click);
            // 
            // pane2MenuItem
            // 
            this.pane2MenuItem.Name = "pane2MenuItem";
            this.pane2MenuItem.Size = new System.Drawing.Size(243, 22);
            this.pane2MenuItem.Text = "メインビュー スタイル(&M)";
            this.pane2MenuItem.Click += new System.EventHandler(this.pane2MenuItem_Click);
            // 
            // pane3MenuItem
            // 
            this.pane3MenuItem.Name = "pane3MenuItem";
            this.pane3MenuItem.Size = new System.Drawing.Size(243, 22);
            this.pane3MenuItem.Text = "サムネイルビュー スタイル(&S)";
            this.pane3MenuItem.Click += new System.EventHandler(this.pane3MenuItem_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(240, 6);
            // 
            // continuousMenuItem
            // 
            this.continuousMenuItem.Name = "continuousMenuItem";
            this.continuousMenuItem.Size = new System.Drawing.Size(243, 22);
            this.continuousMenuItem.Text = "連続ページ表示(&C)";
            this.continuousMenuItem.Click += new System.EventHandler(this.continuousMenuItem_Click);
            // 
            // twoupMenuItem
            // 
            this.twoupMenuItem.Name = "twoupMenuItem";
            this.twoupMenuItem.Size = new System.Drawing.Size(243, 22);
            this.twoupMenuItem.Text = "見開きページ表示(&T)";
            this.twoupMenuItem.Click += new System.EventHandler(this.twoupMenuItem_Click);
            // 
            // showCoverPageMenuItem
            // 
            this.showCoverPageMenuItem.Name = "showCoverPageMenuItem";
            this.showCoverPageMenuItem.Size = new System.Drawing.Size(243, 22);
            this.showCoverPageMenuItem.Text = "見開きで表紙を独立して表示(&Y)";
            this.showCoverPageMenuItem.Click += new System.EventHandler(this.showCoverPageMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(240, 6);
            // 
            // firstPageMenuItem
            // 
            this.firstPageMenuItem.Name = "firstPageMenuItem";
            this.firstPageMenuItem.Size = new System.Drawing.Size(243, 22);
            this.firstPageMenuItem.Text = "先頭ページ(&F)";
            this.firstPageMenuItem.Click += new System.EventHandler(this.firstPageMenuItem_Click);
            // 
            // prevPageMenuItem
            // 
            this.prevPageMenuItem.Name = "prevPageMenuItem";
            this.prevPageMenuItem.Size = new System.Drawing.Size(243, 22);
            this.prevPageMenuItem.Text = "前ページ(&P)";
            this.prevPageMenuItem.Click += new System.EventHandler(this.prevPageMenuItem_Click);
            // 
            // nextPageMenuItem
            // 
            this.nextPageMenuItem.Name = "nextPageMenuItem";
            this.nextPageMenuItem.Size = new System.Drawing.Size(243, 22);
            this.nextPageMenuItem.Text = "次ページ(&N)";
            this.nextPageMenuItem.Click += new System.EventHandler(this.nextPageMenuItem_Click);
            // 
            // lastPageMenuItem
            // 
            this.lastPageMenuItem.Name = "lastPageMenuItem";
            this.lastPageMenuItem.Size = new System.Drawing.Size(243, 22);
            this.lastPageMenuItem.Text = "最終ページ(&L)";
            this.lastPageMenuItem.Click += new System.EventHandler(this.lastPageMenuItem_Click);
            // 
            // undoViewMenuItem
            // 
            this.undoViewMenuItem.Name = "undoViewMenuItem";
            this.undoViewMenuItem.Size = new System.Drawing.Size(243, 22);
            this.undoViewMenuItem.Text = "前の画面に戻る(&U)";
            this.undoViewMenuItem.Click += new System.EventHandler(this.undoViewMenuItem_Click);
            // 
            // redoViewMenuItem
            // 
            this.redoViewMenuItem.Name = "redoViewMenuItem";
            this.redoViewMenuItem.Size = new System.Drawing.Size(243, 22);
            this.redoViewMenuItem.Text = "次の画面(&R)";
            this.redoViewMenuItem.Click += new System.EventHandler(this.redoViewMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(240, 6);
            // 
            // zoomOutMenuItem
            // 
            this.zoomOutMenuItem.Name = "zoomOutMenuItem";
            this.zoomOutMenuItem.Size = new System.Drawing.Size(243, 22);
            this.zoomOutMenuItem.Text = "縮小(&O)";
            this.zoomOutMenuItem.Click += new System.EventHandler(this.zoomOutMenuItem_Click);
            // 
            // zoomInMenuItem
            // 
            this.zoomInMenuItem.Name = "zoomInMenuItem";
            this.zoomInMenuItem.Size = new System.Drawing.Size(243, 22);
            this.zoomInMenuItem.Text = "拡大(&I)";
            this.zoomInMenuItem.Click += new System.EventHandler(this.zoomInMenuItem_Click);
            // 
            // fitWidthMenuItem
            // 
            this.fitWidthMenuItem.Name = "fitWidthMenuItem";
            this.fitWidthMenuItem.Size = new System.Drawing.Size(243, 22);
            this.fitWidthMenuItem.Text = "ページ幅に合わせる(&W)";
            this.fitWidthMenuItem.Click += new System.EventHandler(this.fitWidthMenuItem_Click);
            // 
            // fitHeightMenuItem
            // 
            this.fitHeightMenuItem.Name = "fitHeightMenuItem";
            this.fitHeightMenuItem.Size = new System.Drawing.Size(243, 22);
            this.fitHeightMenuItem.Text = "ページ高さに合わせる(&H)";
            this.fitHeightMenuItem.Click += new System.EventHandler(this.fitHeightMenuItem_Click);
            // 
            // fitPageMenuItem
            // 
            this.fitPageMenuItem.Name = "fitPageMenuItem";
            this.fitPageMenuItem.Size = new System.Drawing.Size(243, 22);
            this.fitPageMenuItem.Text = "全体表示(&A)";
            this.fitPageMenuItem.Click += new System.EventHandler(this.fitPageMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(240, 6);
            // 
            // rotRightMenuItem
            // 
            this.rotRightMenuItem.Name = "rotRightMenuItem";
            this.rotRightMenuItem.Size = new System.Drawing.Size(243, 22);
            this.rotRightMenuItem.Text = "右90度回転";
            this.rotRightMenuItem.Click += new System.EventHandler(this.rotRightMenuItem_Click);
            // 
            // rotLeftMenuItem
            // 
            this.rotLeftMenuItem.Name = "rotLeftMenuItem";
            this.rotLeftMenuItem.Size = new System.Drawing.Size(243, 22);
            this.rotLeftMenuItem.Text = "左90度回転";
            this.rotLeftMenuItem.Click += new System.EventHandler(this.rotLeftMenuItem_Click);
            // 
            // toolMenuItem
            // 
            this.toolMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.normalModeMenuItem,
            this.textModeMenuItem,
            this.handModeMenuItem,
            this.mqZoomModeMenuItem,
            this.editModeMenuItem,
            this.infoModeMenuItem,
            this.toolStripSeparator5,
            this.imageOutMenuItem});
            this.toolMenuItem.Name = "toolMenuItem";
            this.toolMenuItem.Size = new System.Drawing.Size(60, 20);
            this.toolMenuItem.Text = "ツール(&T)";
            // 
            // normalModeMenuItem
            // 
            this.normalModeMenuItem.Name = "normalModeMenuItem";
            this.normalModeMenuItem.Size = new System.Drawing.Size(192, 22);
            this.normalModeMenuItem.Text = "通常モード(&N)";
            this.normalModeMenuItem.Click += new System.EventHandler(this.normalModeMenuItem_Click);
            // 
            // textModeMenuItem
            // 
            this.textModeMenuItem.Name = "textModeMenuItem";
            this.textModeMenuItem.Size = new System.Drawing.Size(192, 22);
            this.textModeMenuItem.Text = "テキスト選択モード(&S)";
            this.textModeMenuItem.Click += new System.EventHandler(this.textModeMenuItem_Click);
            // 
            // handModeMenuItem
            // 
            this.handModeMenuItem.Name = "handModeMenuItem";
            this.handModeMenuItem.Size = new System.Drawing.Size(192, 22);
            this.handModeMenuItem.Text = "ハンドモード(&H)";
            this.handModeMenuItem.Click += new System.EventHandler(this.handModeMenuItem_Click);
            // 
            // mqZoomModeMenuItem
            // 
            this.mqZoomModeMenuItem.Name = "mqZoomModeMenuItem";
            this.mqZoomModeMenuItem.Size = new System.Drawing.Size(192, 22);
            this.mqZoomModeMenuItem.Text = "マーキーズームモード(&H)";
            this.mqZoomModeMenuItem.Click += new System.EventHandler(this.mqZoomModeMenuItem_Click);
            // 
            // editModeMenuItem
            // 
            this.editModeMenuItem.Name = "editModeMenuItem";
            this.editModeMenuItem.Size = new System.Drawing.Size(192, 22);
            this.editModeMenuItem.Text = "オブジェクト編集モード(&O)";
            this.editModeMenuItem.Click += new System.EventHandler(this.editModeMenuItem_Click);
            // 
            // infoModeMenuItem
            // 
            this.infoModeMenuItem.Name = "infoModeMenuItem";
            this.infoModeMenuItem.Size = new System.Drawing.Size(192, 22);
            this.infoModeMenuItem.Text = "オブジェクト調査モード(&A)";
            this.infoModeMenuItem.Click += new System.EventHandler(this.infoModeMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(189, 6);
            // 
            // imageOutMenuItem
            // 
            this.imageOutMenuItem.Name = "imageOutMenuItem";
            this.imageOutMenuItem.Size = new System.Drawing.Size(192, 22);
            this.imageOutMenuItem.Text = "画像出力(&B)...";
            this.imageOutMenuItem.Click += new System.EventHandler(this.imageOutMenuItem_Click);
            // 
            // annotMenuItem
            // 
            this.annotMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anNoteMenuItem,
            this.anLinkMenuItem,
            this.anFileMenuItem,
            this.toolStripSeparator16,
            this.anTextBoxMenuItem,
            this.anCalloutMenuItem,
            this.anTypewriterMenuItem,
            this.toolStripSeparator17,
            this.anLineMenuItem,
            this.anArrowMenuItem,
            this.anRectMenuItem,
            this.anOvalMenuItem,
            this.anPolygonMenuItem,
            this.anPolylineMenuItem,
            this.toolStripSeparator18,
            this.anHighlightMenuItem,
            this.anUnderlineMenuItem,
            this.anCrossoutMenuItem,
            this.anSquigglyMenuItem});
            this.annotMenuItem.Name = "annotMenuItem";
            this.annotMenuItem.Size = new System.Drawing.Size(59, 20);
            this.annotMenuItem.Text = "注釈(&A)";
            // 
            // anNoteMenuItem
            // 
            this.anNoteMenuItem.Name = "anNoteMenuItem";
            this.anNoteMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anNoteMenuItem.Text = "ノート注釈(&N)";
            this.anNoteMenuItem.Click += new System.EventHandler(this.anNoteMenuItem_Click);
            // 
            // anLinkMenuItem
            // 
            this.anLinkMenuItem.Name = "anLinkMenuItem";
            this.anLinkMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anLinkMenuItem.Text = "リンク(&L)";
            this.anLinkMenuItem.Click += new System.EventHandler(this.anLinkMenuItem_Click);
            // 
            // anFileMenuItem
            // 
            this.anFileMenuItem.Name = "anFileMenuItem";
            this.anFileMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anFileMenuItem.Text = "ファイル添付(&F)";
            this.anFileMenuItem.Click += new System.EventHandler(this.anFileMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(156, 6);
            // 
            // anTextBoxMenuItem
            // 
            this.anTextBoxMenuItem.Name = "anTextBoxMenuItem";
            this.anTextBoxMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anTextBoxMenuItem.Text = "テキストボックス(&T)";
            this.anTextBoxMenuItem.Click += new System.EventHandler(this.anTextBoxMenuItem_Click);
            // 
            // anCalloutMenuItem
            // 
            this.anCalloutMenuItem.Name = "anCalloutMenuItem";
            this.anCalloutMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anCalloutMenuItem.Text = "引出線(&C)";
            this.anCalloutMenuItem.Click += new System.EventHandler(this.anCalloutMenuItem_Click);
            // 
            // anTypewriterMenuItem
            // 
            this.anTypewriterMenuItem.Name = "anTypewriterMenuItem";
            this.anTypewriterMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anTypewriterMenuItem.Text = "タイプライター(&W)";
            this.anTypewriterMenuItem.Click += new System.EventHandler(this.anTypewriterMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(156, 6);
            // 
            // anLineMenuItem
            // 
            this.anLineMenuItem.Name = "anLineMenuItem";
            this.anLineMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anLineMenuItem.Text = "線(&N)";
            this.anLineMenuItem.Click += new System.EventHandler(this.anLineMenuItem_Click);
            // 
            // anArrowMenuItem
            // 
            this.anArrowMenuItem.Name = "anArrowMenuItem";
            this.anArrowMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anArrowMenuItem.Text = "矢印(&A)";
            this.anArrowMenuItem.Click += new System.EventHandler(this.anArrowMenuItem_Click);
            // 
            // anRectMenuItem
            // 
            this.anRectMenuItem.Name = "anRectMenuItem";
            this.anRectMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anRectMenuItem.Text = "長方形(&R)";
            this.anRectMenuItem.Click += new System.EventHandler(this.anRectMenuItem_Click);
            // 
            // anOvalMenuItem
            // 
            this.anOvalMenuItem.Name = "anOvalMenuItem";
            this.anOvalMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anOvalMenuItem.Text = "楕円(&O)";
            this.anOvalMenuItem.Click += new System.EventHandler(this.anOvalMenuItem_Click);
            // 
            // anPolygonMenuItem
            // 
            this.anPolygonMenuItem.Name = "anPolygonMenuItem";
            this.anPolygonMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anPolygonMenuItem.Text = "多角形(&P)";
            this.anPolygonMenuItem.Click += new System.EventHandler(this.anPolygonMenuItem_Click);
            // 
            // anPolylineMenuItem
            // 
            this.anPolylineMenuItem.Name = "anPolylineMenuItem";
            this.anPolylineMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anPolylineMenuItem.Text = "折れ線(&Y)";
            this.anPolylineMenuItem.Click += new System.EventHandler(this.anPolylineMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(156, 6);
            // 
            // anHighlightMenuItem
            // 
            this.anHighlightMenuItem.Name = "anHighlightMenuItem";
            this.anHighlightMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anHighlightMenuItem.Text = "ハイライト(&H)";
            this.anHighlightMenuItem.Click += new System.EventHandler(this.anHighlightMenuItem_Click);
            // 
            // anUnderlineMenuItem
            // 
            this.anUnderlineMenuItem.Name = "anUnderlineMenuItem";
            this.anUnderlineMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anUnderlineMenuItem.Text = "下線(&U)";
            this.anUnderlineMenuItem.Click += new System.EventHandler(this.anUnderlineMenuItem_Click);
            // 
            // anCrossoutMenuItem
            // 
            this.anCrossoutMenuItem.Name = "anCrossoutMenuItem";
            this.anCrossoutMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anCrossoutMenuItem.Text = "取消線(&S)";
            this.anCrossoutMenuItem.Click += new System.EventHandler(this.anCrossoutMenuItem_Click);
            // 
            // anSquigglyMenuItem
            // 
            this.anSquigglyMenuItem.Name = "anSquigglyMenuItem";
            this.anSquigglyMenuItem.Size = new System.Drawing.Size(159, 22);
            this.anSquigglyMenuItem.Text = "波線(&Q)";
            this.anSquigglyMenuItem.Click += new System.EventHandler(this.anSquigglyMenuItem_Click);
            // 
            // hlpMenuItem
            // 
            this.hlpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hlpVersionMenuItem});
            this.hlpMenuItem.Name = "hlpMenuItem";
            this.hlpMenuItem.Size = new System.Drawing.Size(65, 20);
            this.hlpMenuItem.Text = "ヘルプ(&H)";
            // 
            // hlpVersionMenuItem
            // 
            this.hlpVersionMenuItem.Name = "hlpVersionMenuItem";
            this.hlpVersionMenuItem.Size = new System.Drawing.Size(158, 22);
            this.hlpVersionMenuItem.Text = "バージョン情報(&A)";
            this.hlpVersionMenuItem.Click += new System.EventHandler(this.hlpVersionMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "PDFファイル(*.pdf)|*.pdf";
            // 
            // pdfPageViewCtrl1
            // 
            this.pdfPageViewCtrl1.AllowDrop = true;
            this.pdfPageViewCtrl1.Author = "";
            this.pdfPageViewCtrl1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.pdfPageViewCtrl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pdfPageViewCtrl1.CtrlStyle = 0;
            this.pdfPageViewCtrl1.Direction = AvsDotNetGuiCtl.AvsDirectionType.AVS_DIRECTION_TYPE_RIGHT;
            this.pdfPageViewCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfPageViewCtrl1.HilightTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(186)))), ((int)(((byte)(125)))));
            this.pdfPageViewCtrl1.Keywords = "";
            this.pdfPageViewCtrl1.Location = new System.Drawing.Point(0, 0);
            this.pdfPageViewCtrl1.Name = "pdfPageViewCtrl1";
            this.pdfPageViewCtrl1.OwnerPassword = "";
            this.pdfPageViewCtrl1.PageLayout = AvsDotNetGuiCtl.AvsPageLayout.AVS_PAGE_LAYOUT_CONTINUOUS;
            this.pdfPageViewCtrl1.PageShadow = true;
            this.pdfPageViewCtrl1.SearchedAllColor = System.Drawing.Color.Yellow;
            this.pdfPageViewCtrl1.SearchStartPage = 0;
            this.pdfPageViewCtrl1.SecurityPermissionFlag = 0;
            this.pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_TEXTSELECT;
            this.pdfPageViewCtrl1.ShowCoverPageDuringTwoUp = false;
            this.pdfPageViewCtrl1.Size = new System.Drawing.Size(590, 569);
            this.pdfPageViewCtrl1.Subject = "";
            this.pdfPageViewCtrl1.TabIndex = 0;
            this.pdfPageViewCtrl1.TextSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(202)))), ((int)(((byte)(234)))));
            this.pdfPageViewCtrl1.Title = "";
            this.pdfPageViewCtrl1.UserPassword = "";
            this.pdfPageViewCtrl1.ViewMode = AvsDotNetGuiCtl.AvsViewMode.AVS_VIEW_MODE_PAGEWIDTH;
            this.pdfPageViewCtrl1.ZoomRatio = 100F;
            this.pdfPageViewCtrl1.ContextMenuC += new AvsDotNetGuiCtl.PDFPageViewCtrl.ContextMenuCEventHandler(this.pdfPageViewCtrl1_ContextMenuC);
            this.pdfPageViewCtrl1.MouseUpC += new AvsDotNetGuiCtl.PDFPageViewCtrl.MouseCEventHandler(this.pdfPageViewCtrl1_MouseUpC);
            this.pdfPageViewCtrl1.MouseDownC += new AvsDotNetGuiCtl.PDFPageViewCtrl.MouseCEventHandler(this.pdfPageViewCtrl1_MouseDownC);
            this.pdfPageViewCtrl1.DoAction += new AvsDotNetGuiCtl.PDFPageViewCtrl.DoActionEventHandler(this.pdfPageViewCtrl1_DoAction);
            this.pdfPageViewCtrl1.ObjectAdded += new AvsDotNetGuiCtl.PDFPageViewCtrl.ObjectAddedEventHandler(this.pdfPageViewCtrl1_ObjectAdded);
            this.pdfPageViewCtrl1.Zoom += new AvsDotNetGuiCtl.PDFPageViewCtrl.ZoomEventHandler(this.pdfPageViewCtrl1_Zoom);
            this.pdfPageViewCtrl1.PageTurned += new AvsDotNetGuiCtl.PDFPageViewCtrl.PageTurnedEventHandler(this.pdfPageViewCtrl1_PageTurned);
            this.pdfPageViewCtrl1.DocumentOpened += new AvsDotNetGuiCtl.PDFPageViewCtrl.DocumentOpenedEventHandler(this.pdfPageViewCtrl1_DocumentOpened);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageStatusLabel,
            this.zoomStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 643);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(734, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pageStatusLabel
            // 
            this.pageStatusLabel.Name = "pageStatusLabel";
            this.pageStatusLabel.Size = new System.Drawing.Size(82, 17);
            this.pageStatusLabel.Text = " ページ： 0 / 0  ";
            // 
            // zoomStatusLabel
            // 
            this.zoomStatusLabel.Name = "zoomStatusLabel";
            this.zoomStatusLabel.Size = new System.Drawing.Size(74, 17);
            this.zoomStatusLabel.Text = "    倍率： 0%";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openButton,
            this.saveButton,
            this.printButton,
            this.toolStripSeparator6,
            this.cutButton,
            this.copyButton,
            this.pasteButton,
            this.toolStripSeparator11,
            this.undoButton,
            this.redoButton,
            this.toolStripSeparator12,
            this.fontStyleButton,
            this.toolStripSeparator13,
            this.continuousButton,
            this.twoupButton,
            this.showCoverPageButton,
            this.toolStripSeparator7,
            this.firstPageButton,
            this.prevPageButton,
            this.nextPageButton,
            this.lastPageButton,
            this.toolStripSeparator8,
            this.undoViewButton,
            this.redoViewButton,
            this.toolStripSeparator9,
            this.fitWidthButton,
            this.fitHeightButton,
            this.fitPageButton,
            this.zoomOutButton,
            this.zoomInButton,
            this.toolStripSeparator10,
            this.pane1Button,
            this.pane2Button,
            this.pane3Button});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(734, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // openButton
            // 
            this.openButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openButton.Image = ((System.Drawing.Image)(resources.GetObject("openButton.Image")));
            this.openButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(23, 22);
            this.openButton.Text = "toolStripButton1";
            this.openButton.ToolTipText = "開く";
            this.openButton.Click += new System.EventHandler(this.openMenuItem_Click);
            // 
            // saveButton
            // 
            this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.Image")));
            this.saveButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(23, 22);
            this.saveButton.Text = "toolStripButton1";
            this.saveButton.ToolTipText = "上書き保存";
            this.saveButton.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // printButton
            // 
            this.printButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("printButton.Image")));
            this.printButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(23, 22);
            this.printButton.Text = "toolStripButton2";
            this.printButton.ToolTipText = "印刷";
            this.printButton.Click += new System.EventHandler(this.printMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // cutButton
            // 
            this.cutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cutButton.Image = ((System.Drawing.Image)(resources.GetObject("cutButton.Image")));
            this.cutButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.cutButton.Name = "cutButton";
            this.cutButton.Size = new System.Drawing.Size(23, 22);
            this.cutButton.Text = "toolStripButton2";
            this.cutButton.ToolTipText = "切り取り";
            this.cutButton.Click += new System.EventHandler(this.cutMenuItem_Click);
            // 
            // copyButton
            // 
            this.copyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyButton.Image = ((System.Drawing.Image)(resources.GetObject("copyButton.Image")));
            this.copyButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(23, 22);
            this.copyButton.Text = "toolStripButton3";
            this.copyButton.ToolTipText = "コピー";
            this.copyButton.Click += new System.EventHandler(this.copyMenuItem_Click);
            // 
            // pasteButton
            // 
            this.pasteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pasteButton.Image = ((System.Drawing.Image)(resources.GetObject("pasteButton.Image")));
            this.pasteButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.pasteButton.Name = "pasteButton";
            this.pasteButton.Size = new System.Drawing.Size(23, 22);
            this.pasteButton.Text = "toolStripButton4";
            this.pasteButton.ToolTipText = "貼り付け";
            this.pasteButton.Click += new System.EventHandler(this.pasteMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // undoButton
            // 
            this.undoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoButton.Image = ((System.Drawing.Image)(resources.GetObject("undoButton.Image")));
            this.undoButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.undoButton.Name = "undoButton";
            this.undoButton.Size = new System.Drawing.Size(23, 22);
            this.undoButton.Text = "toolStripButton5";
            this.undoButton.ToolTipText = "元に戻す";
            this.undoButton.Click += new System.EventHandler(this.undoMenuItem_Click);
            // 
            // redoButton
            // 
            this.redoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.redoButton.Image = ((System.Drawing.Image)(resources.GetObject("redoButton.Image")));
            this.redoButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.redoButton.Name = "redoButton";
            this.redoButton.Size = new System.Drawing.Size(23, 22);
            this.redoButton.Text = "toolStripButton6";
            this.redoButton.ToolTipText = "やり直し";
            this.redoButton.Click += new System.EventHandler(this.redoMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // fontStyleButton
            // 
            this.fontStyleButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fontStyleButton.Image = ((System.Drawing.Image)(resources.GetObject("fontStyleButton.Image")));
            this.fontStyleButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.fontStyleButton.Name = "fontStyleButton";
            this.fontStyleButton.Size = new System.Drawing.Size(23, 22);
            this.fontStyleButton.Text = "toolStripButton7";
            this.fontStyleButton.ToolTipText = "フォントスタイル変更";
            this.fontStyleButton.Click += new System.EventHandler(this.fontStyleMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // continuousButton
            // 
            this.continuousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.continuousButton.Image = ((System.Drawing.Image)(resources.GetObject("continuousButton.Image")));
            this.continuousButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.continuousButton.Name = "continuousButton";
            this.continuousButton.Size = new System.Drawing.Size(23, 22);
            this.continuousButton.Text = "toolStripButton3";
            this.continuousButton.ToolTipText = "連続ページ表示";
            this.continuousButton.Click += new System.EventHandler(this.continuousMenuItem_Click);
            // 
            // twoupButton
            // 
            this.twoupButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.twoupButton.Image = ((System.Drawing.Image)(resources.GetObject("twoupButton.Image")));
            this.twoupButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.twoupButton.Name = "twoupButton";
            this.twoupButton.Size = new System.Drawing.Size(23, 22);
            this.twoupButton.Text = "toolStripButton4";
            this.twoupButton.ToolTipText = "見開きページ表示";
            this.twoupButton.Click += new System.EventHandler(this.twoupMenuItem_Click);
            // 
            // showCoverPageButton
            // 
            this.showCoverPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showCoverPageButton.Image = ((System.Drawing.Image)(resources.GetObject("showCoverPageButton.Image")));
            this.showCoverPageButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.showCoverPageButton.Name = "showCoverPageButton";
            this.showCoverPageButton.Size = new System.Drawing.Size(23, 22);
            this.showCoverPageButton.Text = "toolStripButton5";
            this.showCoverPageButton.ToolTipText = "見開きで表紙を独立して表示";
            this.showCoverPageButton.Click += new System.EventHandler(this.showCoverPageMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // firstPageButton
            // 
            this.firstPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.firstPageButton.Image = ((System.Drawing.Image)(resources.GetObject("firstPageButton.Image")));
            this.firstPageButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.firstPageButton.Name = "firstPageButton";
            this.firstPageButton.Size = new System.Drawing.Size(23, 22);
            this.firstPageButton.Text = "toolStripButton6";
            this.firstPageButton.ToolTipText = "先頭ページ";
            this.firstPageButton.Click += new System.EventHandler(this.firstPageMenuItem_Click);
            // 
            // prevPageButton
            // 
            this.prevPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.prevPageButton.Image = ((System.Drawing.Image)(resources.GetObject("prevPageButton.Image")));
            this.prevPageButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.prevPageButton.Name = "prevPageButton";
            this.prevPageButton.Size = new System.Drawing.Size(23, 22);
            this.prevPageButton.Text = "toolStripButton7";
            this.prevPageButton.ToolTipText = "前ページ";
            this.prevPageButton.Click += new System.EventHandler(this.prevPageMenuItem_Click);
            // 
            // nextPageButton
            // 
            this.nextPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextPageButton.Image = ((System.Drawing.Image)(resources.GetObject("nextPageButton.Image")));
            this.nextPageButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.nextPageButton.Name = "nextPageButton";
            this.nextPageButton.Size = new System.Drawing.Size(23, 22);
            this.nextPageButton.Text = "toolStripButton8";
            this.nextPageButton.ToolTipText = "次ページ";
            this.nextPageButton.Click += new System.EventHandler(this.nextPageMenuItem_Click);
            // 
            // lastPageButton
            // 
            this.lastPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lastPageButton.Image = ((System.Drawing.Image)(resources.GetObject("lastPageButton.Image")));
            this.lastPageButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.lastPageButton.Name = "lastPageButton";
            this.lastPageButton.Size = new System.Drawing.Size(23, 22);
            this.lastPageButton.Text = "toolStripButton9";
            this.lastPageButton.ToolTipText = "最終ページ";
            this.lastPageButton.Click += new System.EventHandler(this.lastPageMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // undoViewButton
            // 
            this.undoViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoViewButton.Image = ((System.Drawing.Image)(resources.GetObject("undoViewButton.Image")));
            this.undoViewButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.undoViewButton.Name = "undoViewButton";
            this.undoViewButton.Size = new System.Drawing.Size(23, 22);
            this.undoViewButton.Text = "toolStripButton10";
            this.undoViewButton.ToolTipText = "前の画面に戻る";
            this.undoViewButton.Click += new System.EventHandler(this.undoViewMenuItem_Click);
            // 
            // redoViewButton
            // 
            this.redoViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.redoViewButton.Image = ((System.Drawing.Image)(resources.GetObject("redoViewButton.Image")));
            this.redoViewButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.redoViewButton.Name = "redoViewButton";
            this.redoViewButton.Size = new System.Drawing.Size(23, 22);
            this.redoViewButton.Text = "toolStripButton11";
            this.redoViewButton.ToolTipText = "次の画面";
            this.redoViewButton.Click += new System.EventHandler(this.redoViewMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // fitWidthButton
            // 
            this.fitWidthButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitWidthButton.Image = ((System.Drawing.Image)(resources.GetObject("fitWidthButton.Image")));
            this.fitWidthButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.fitWidthButton.Name = "fitWidthButton";
            this.fitWidthButton.Size = new System.Drawing.Size(23, 22);
            this.fitWidthButton.Text = "toolStripButton12";
            this.fitWidthButton.ToolTipText = "ページ幅に合わせる";
            this.fitWidthButton.Click += new System.EventHandler(this.fitWidthMenuItem_Click);
            // 
            // fitHeightButton
            // 
            this.fitHeightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitHeightButton.Image = ((System.Drawing.Image)(resources.GetObject("fitHeightButton.Image")));
            this.fitHeightButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.fitHeightButton.Name = "fitHeightButton";
            this.fitHeightButton.Size = new System.Drawing.Size(23, 22);
            this.fitHeightButton.Text = "toolStripButton12";
            this.fitHeightButton.ToolTipText = "ページ高さに合わせる";
            this.fitHeightButton.Click += new System.EventHandler(this.fitHeightMenuItem_Click);
            // 
            // fitPageButton
            // 
            this.fitPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitPageButton.Image = ((System.Drawing.Image)(resources.GetObject("fitPageButton.Image")));
            this.fitPageButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.fitPageButton.Name = "fitPageButton";
            this.fitPageButton.Size = new System.Drawing.Size(23, 22);
            this.fitPageButton.Text = "toolStripButton13";
            this.fitPageButton.ToolTipText = "全体表示";
            this.fitPageButton.Click += new System.EventHandler(this.fitPageMenuItem_Click);
            // 
            // zoomOutButton
            // 
            this.zoomOutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutButton.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutButton.Image")));
            this.zoomOutButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.zoomOutButton.Name = "zoomOutButton";
            this.zoomOutButton.Size = new System.Drawing.Size(23, 22);
            this.zoomOutButton.Text = "toolStripButton14";
            this.zoomOutButton.ToolTipText = "縮小";
            this.zoomOutButton.Click += new System.EventHandler(this.zoomOutMenuItem_Click);
            // 
            // zoomInButton
            // 
            this.zoomInButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInButton.Image = ((System.Drawing.Image)(resources.GetObject("zoomInButton.Image")));
            this.zoomInButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.zoomInButton.Name = "zoomInButton";
            this.zoomInButton.Size = new System.Drawing.Size(23, 22);
            this.zoomInButton.Text = "toolStripButton15";
            this.zoomInButton.ToolTipText = "拡大";
            this.zoomInButton.Click += new System.EventHandler(this.zoomInMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // pane1Button
            // 
            this.pane1Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pane1Button.Image = ((System.Drawing.Image)(resources.GetObject("pane1Button.Image")));
            this.pane1Button.ImageTransparentColor = System.Drawing.Color.Silver;
            this.pane1Button.Name = "pane1Button";
            this.pane1Button.Size = new System.Drawing.Size(23, 22);
            this.pane1Button.Text = "toolStripButton1";
            this.pane1Button.ToolTipText = "サムネイル＆メインビュー スタイル";
            this.pane1Button.Click += new System.EventHandler(this.pane1MenuItem_Click);
            // 
            // pane2Button
            // 
            this.pane2Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pane2Button.Image = ((System.Drawing.Image)(resources.GetObject("pane2Button.Image")));
            this.pane2Button.ImageTransparentColor = System.Drawing.Color.Silver;
            this.pane2Button.Name = "pane2Button";
            this.pane2Button.Size = new System.Drawing.Size(23, 22);
            this.pane2Button.Text = "toolStripButton1";
            this.pane2Button.ToolTipText = "メインビュー スタイル";
            this.pane2Button.Click += new System.EventHandler(this.pane2MenuItem_Click);
            // 
            // pane3Button
            // 
            this.pane3Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pane3Button.Image = ((System.Drawing.Image)(resources.GetObject("pane3Button.Image")));
            this.pane3Button.ImageTransparentColor = System.Drawing.Color.Silver;
            this.pane3Button.Name = "pane3Button";
            this.pane3Button.Size = new System.Drawing.Size(23, 22);
            this.pane3Button.Text = "toolStripButton1";
            this.pane3Button.ToolTipText = "サムネイルビュー スタイル";
            this.pane3Button.Click += new System.EventHandler(this.pane3MenuItem_Click);
            // 
            // pdfThumbnailCtrl1
            // 
            this.pdfThumbnailCtrl1.AllowDrop = true;
            this.pdfThumbnailCtrl1.BackColor = System.Drawing.Color.White;
            this.pdfThumbnailCtrl1.BackgroundColor = System.Drawing.Color.White;
            this.pdfThumbnailCtrl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pdfThumbnailCtrl1.CtrlStyle = 0;
            this.pdfThumbnailCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfThumbnailCtrl1.Location = new System.Drawing.Point(0, 0);
            this.pdfThumbnailCtrl1.Name = "pdfThumbnailCtrl1";
            this.pdfThumbnailCtrl1.OwnerPassword = "";
            this.pdfThumbnailCtrl1.SecurityPermissionFlag = 0;
            this.pdfThumbnailCtrl1.Size = new System.Drawing.Size(140, 569);
            this.pdfThumbnailCtrl1.TabIndex = 4;
            this.pdfThumbnailCtrl1.TextColor = System.Drawing.Color.Black;
            this.pdfThumbnailCtrl1.ThumbnailSize = 82;
            this.pdfThumbnailCtrl1.UserPassword = "";
            this.pdfThumbnailCtrl1.ContextMenuC += new AvsDotNetGuiCtl.PDFThumbnailCtrl.ContextMenuCEventHandler(this.pdfThumbnailCtrl1_ContextMenuC);
            this.pdfThumbnailCtrl1.PageTurned += new AvsDotNetGuiCtl.PDFThumbnailCtrl.PageTurnedEventHandler(this.pdfThumbnailCtrl1_PageTurned);
            this.pdfThumbnailCtrl1.DocumentOpened += new AvsDotNetGuiCtl.PDFThumbnailCtrl.DocumentOpenedEventHandler(this.pdfThumbnailCtrl1_DocumentOpened);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 74);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pdfThumbnailCtrl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pdfPageViewCtrl1);
            this.splitContainer1.Size = new System.Drawing.Size(734, 569);
            this.splitContainer1.SplitterDistance = 140;
            this.splitContainer1.TabIndex = 5;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.normalModeButton,
            this.textModeButton,
            this.handModeButton,
            this.mqZoomModeButton,
            this.editModeButton,
            this.infoModeButton,
            this.toolStripSeparator31,
            this.anNoteButton,
            this.anLinkButton,
            this.anFileButton,
            this.toolStripSeparator22,
            this.anTextBoxButton,
            this.anCalloutButton,
            this.anTypewriterButton,
            this.toolStripSeparator23,
            this.anLineButton,
            this.anArrowButton,
            this.anRectButton,
            this.anOvalButton,
            this.anPolygonButton,
            this.anPolylineButton,
            this.toolStripSeparator24,
            this.anHighlightButton,
            this.anUnderlineButton,
            this.anCrossoutButton,
            this.anSquigglyButton,
            this.toolStripSeparator32,
            this.selectRegionModeButton,
            this.toggleDirectionButton});
            this.toolStrip2.Location = new System.Drawing.Point(0, 49);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(734, 25);
            this.toolStrip2.TabIndex = 6;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // normalModeButton
            // 
            this.normalModeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.normalModeButton.Image = ((System.Drawing.Image)(resources.GetObject("normalModeButton.Image")));
            this.normalModeButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.normalModeButton.Name = "normalModeButton";
            this.normalModeButton.Size = new System.Drawing.Size(23, 22);
            this.normalModeButton.Text = "toolStripButton16";
            this.normalModeButton.ToolTipText = "通常選択モード";
            this.normalModeButton.Click += new System.EventHandler(this.normalModeMenuItem_Click);
            // 
            // textModeButton
            // 
            this.textModeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.textModeButton.Image = ((System.Drawing.Image)(resources.GetObject("textModeButton.Image")));
            this.textModeButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.textModeButton.Name = "textModeButton";
            this.textModeButton.Size = new System.Drawing.Size(23, 22);
            this.textModeButton.Text = "toolStripButton8";
            this.textModeButton.ToolTipText = "テキスト選択モード";
            this.textModeButton.Click += new System.EventHandler(this.textModeMenuItem_Click);
            // 
            // handModeButton
            // 
            this.handModeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.handModeButton.Image = ((System.Drawing.Image)(resources.GetObject("handModeButton.Image")));
            this.handModeButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.handModeButton.Name = "handModeButton";
            this.handModeButton.Size = new System.Drawing.Size(23, 22);
            this.handModeButton.Text = "toolStripButton17";
            this.handModeButton.ToolTipText = "ハンドモード";
            this.handModeButton.Click += new System.EventHandler(this.handModeMenuItem_Click);
            // 
            // mqZoomModeButton
            // 
            this.mqZoomModeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mqZoomModeButton.Image = ((System.Drawing.Image)(resources.GetObject("mqZoomModeButton.Image")));
            this.mqZoomModeButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.mqZoomModeButton.Name = "mqZoomModeButton";
            this.mqZoomModeButton.Size = new System.Drawing.Size(23, 22);
            this.mqZoomModeButton.Text = "toolStripButton18";
            this.mqZoomModeButton.ToolTipText = "マーキーズームモード";
            this.mqZoomModeButton.Click += new System.EventHandler(this.mqZoomModeMenuItem_Click);
            // 
            // editModeButton
            // 
            this.editModeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editModeButton.Image = ((System.Drawing.Image)(resources.GetObject("editModeButton.Image")));
            this.editModeButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.editModeButton.Name = "editModeButton";
            this.editModeButton.Size = new System.Drawing.Size(23, 22);
            this.editModeButton.Text = "toolStripButton9";
            this.editModeButton.ToolTipText = "オブジェクト編集モード";
            this.editModeButton.Click += new System.EventHandler(this.editModeMenuItem_Click);
            // 
            // infoModeButton
            // 
            this.infoModeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.infoModeButton.Image = ((System.Drawing.Image)(resources.GetObject("infoModeButton.Image")));
            this.infoModeButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.infoModeButton.Name = "infoModeButton";
            this.infoModeButton.Size = new System.Drawing.Size(23, 22);
            this.infoModeButton.Text = "toolStripButton1";
            this.infoModeButton.ToolTipText = "オブジェクト調査モード";
            this.infoModeButton.Click += new System.EventHandler(this.infoModeMenuItem_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(6, 25);
            // 
            // anNoteButton
            // 
            this.anNoteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anNoteButton.Image = ((System.Drawing.Image)(resources.GetObject("anNoteButton.Image")));
            this.anNoteButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anNoteButton.Name = "anNoteButton";
            this.anNoteButton.Size = new System.Drawing.Size(23, 22);
            this.anNoteButton.Text = "toolStripButton1";
            this.anNoteButton.ToolTipText = "ノート注釈";
            this.anNoteButton.Click += new System.EventHandler(this.anNoteMenuItem_Click);
            // 
            // anLinkButton
            // 
            this.anLinkButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anLinkButton.Image = ((System.Drawing.Image)(resources.GetObject("anLinkButton.Image")));
            this.anLinkButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anLinkButton.Name = "anLinkButton";
            this.anLinkButton.Size = new System.Drawing.Size(23, 22);
            this.anLinkButton.Text = "toolStripButton2";
            this.anLinkButton.ToolTipText = "リンク";
            this.anLinkButton.Click += new System.EventHandler(this.anLinkMenuItem_Click);
            // 
            // anFileButton
            // 
            this.anFileButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anFileButton.Image = ((System.Drawing.Image)(resources.GetObject("anFileButton.Image")));
            this.anFileButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anFileButton.Name = "anFileButton";
            this.anFileButton.Size = new System.Drawing.Size(23, 22);
            this.anFileButton.Text = "toolStripButton3";
            this.anFileButton.ToolTipText = "ファイル添付";
            this.anFileButton.Click += new System.EventHandler(this.anFileMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(6, 25);
            // 
            // anTextBoxButton
            // 
            this.anTextBoxButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anTextBoxButton.Image = ((System.Drawing.Image)(resources.GetObject("anTextBoxButton.Image")));
            this.anTextBoxButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anTextBoxButton.Name = "anTextBoxButton";
            this.anTextBoxButton.Size = new System.Drawing.Size(23, 22);
            this.anTextBoxButton.Text = "toolStripButton4";
            this.anTextBoxButton.ToolTipText = "テキストボックス";
            this.anTextBoxButton.Click += new System.EventHandler(this.anTextBoxMenuItem_Click);
            // 
            // anCalloutButton
            // 
            this.anCalloutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anCalloutButton.Image = ((System.Drawing.Image)(resources.GetObject("anCalloutButton.Image")));
            this.anCalloutButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anCalloutButton.Name = "anCalloutButton";
            this.anCalloutButton.Size = new System.Drawing.Size(23, 22);
            this.anCalloutButton.Text = "toolStripButton5";
            this.anCalloutButton.ToolTipText = "引出線";
            this.anCalloutButton.Click += new System.EventHandler(this.anCalloutMenuItem_Click);
            // 
            // anTypewriterButton
            // 
            this.anTypewriterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anTypewriterButton.Image = ((System.Drawing.Image)(resources.GetObject("anTypewriterButton.Image")));
            this.anTypewriterButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anTypewriterButton.Name = "anTypewriterButton";
            this.anTypewriterButton.Size = new System.Drawing.Size(23, 22);
            this.anTypewriterButton.Text = "toolStripButton6";
            this.anTypewriterButton.ToolTipText = "タイプライター";
            this.anTypewriterButton.Click += new System.EventHandler(this.anTypewriterMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(6, 25);
            // 
            // anLineButton
            // 
            this.anLineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anLineButton.Image = ((System.Drawing.Image)(resources.GetObject("anLineButton.Image")));
            this.anLineButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anLineButton.Name = "anLineButton";
            this.anLineButton.Size = new System.Drawing.Size(23, 22);
            this.anLineButton.Text = "toolStripButton7";
            this.anLineButton.ToolTipText = "直線";
            this.anLineButton.Click += new System.EventHandler(this.anLineMenuItem_Click);
            // 
            // anArrowButton
            // 
            this.anArrowButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anArrowButton.Image = ((System.Drawing.Image)(resources.GetObject("anArrowButton.Image")));
            this.anArrowButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anArrowButton.Name = "anArrowButton";
            this.anArrowButton.Size = new System.Drawing.Size(23, 22);
            this.anArrowButton.Text = "toolStripButton8";
            this.anArrowButton.ToolTipText = "矢印";
            this.anArrowButton.Click += new System.EventHandler(this.anArrowMenuItem_Click);
            // 
            // anRectButton
            // 
            this.anRectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anRectButton.Image = ((System.Drawing.Image)(resources.GetObject("anRectButton.Image")));
            this.anRectButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anRectButton.Name = "anRectButton";
            this.anRectButton.Size = new System.Drawing.Size(23, 22);
            this.anRectButton.Text = "toolStripButton9";
            this.anRectButton.ToolTipText = "長方形";
            this.anRectButton.Click += new System.EventHandler(this.anRectMenuItem_Click);
            // 
            // anOvalButton
            // 
            this.anOvalButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anOvalButton.Image = ((System.Drawing.Image)(resources.GetObject("anOvalButton.Image")));
            this.anOvalButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anOvalButton.Name = "anOvalButton";
            this.anOvalButton.Size = new System.Drawing.Size(23, 22);
            this.anOvalButton.Text = "toolStripButton10";
            this.anOvalButton.ToolTipText = "楕円";
            this.anOvalButton.Click += new System.EventHandler(this.anOvalMenuItem_Click);
            // 
            // anPolygonButton
            // 
            this.anPolygonButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anPolygonButton.Image = ((System.Drawing.Image)(resources.GetObject("anPolygonButton.Image")));
            this.anPolygonButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anPolygonButton.Name = "anPolygonButton";
            this.anPolygonButton.Size = new System.Drawing.Size(23, 22);
            this.anPolygonButton.Text = "toolStripButton11";
            this.anPolygonButton.ToolTipText = "多角形";
            this.anPolygonButton.Click += new System.EventHandler(this.anPolygonMenuItem_Click);
            // 
            // anPolylineButton
            // 
            this.anPolylineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anPolylineButton.Image = ((System.Drawing.Image)(resources.GetObject("anPolylineButton.Image")));
            this.anPolylineButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anPolylineButton.Name = "anPolylineButton";
            this.anPolylineButton.Size = new System.Drawing.Size(23, 22);
            this.anPolylineButton.Text = "toolStripButton12";
            this.anPolylineButton.ToolTipText = "折れ線";
            this.anPolylineButton.Click += new System.EventHandler(this.anPolylineMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(6, 25);
            // 
            // anHighlightButton
            // 
            this.anHighlightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anHighlightButton.Image = ((System.Drawing.Image)(resources.GetObject("anHighlightButton.Image")));
            this.anHighlightButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anHighlightButton.Name = "anHighlightButton";
            this.anHighlightButton.Size = new System.Drawing.Size(23, 22);
            this.anHighlightButton.Text = "toolStripButton13";
            this.anHighlightButton.ToolTipText = "ハイライト";
            this.anHighlightButton.Click += new System.EventHandler(this.anHighlightMenuItem_Click);
            // 
            // anUnderlineButton
            // 
            this.anUnderlineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anUnderlineButton.Image = ((System.Drawing.Image)(resources.GetObject("anUnderlineButton.Image")));
            this.anUnderlineButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anUnderlineButton.Name = "anUnderlineButton";
            this.anUnderlineButton.Size = new System.Drawing.Size(23, 22);
            this.anUnderlineButton.Text = "toolStripButton15";
            this.anUnderlineButton.ToolTipText = "下線";
            this.anUnderlineButton.Click += new System.EventHandler(this.anUnderlineMenuItem_Click);
            // 
            // anCrossoutButton
            // 
            this.anCrossoutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anCrossoutButton.Image = ((System.Drawing.Image)(resources.GetObject("anCrossoutButton.Image")));
            this.anCrossoutButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anCrossoutButton.Name = "anCrossoutButton";
            this.anCrossoutButton.Size = new System.Drawing.Size(23, 22);
            this.anCrossoutButton.Text = "toolStripButton14";
            this.anCrossoutButton.ToolTipText = "取消線";
            this.anCrossoutButton.Click += new System.EventHandler(this.anCrossoutMenuItem_Click);
            // 
            // anSquigglyButton
            // 
            this.anSquigglyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anSquigglyButton.Image = ((System.Drawing.Image)(resources.GetObject("anSquigglyButton.Image")));
            this.anSquigglyButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.anSquigglyButton.Name = "anSquigglyButton";
            this.anSquigglyButton.Size = new System.Drawing.Size(23, 22);
            this.anSquigglyButton.Text = "toolStripButton16";
            this.anSquigglyButton.ToolTipText = "波線";
            this.anSquigglyButton.Click += new System.EventHandler(this.anSquigglyMenuItem_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(6, 25);
            // 
            // selectRegionModeButton
            // 
            this.selectRegionModeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.selectRegionModeButton.Image = ((System.Drawing.Image)(resources.GetObject("selectRegionModeButton.Image")));
            this.selectRegionModeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectRegionModeButton.Name = "selectRegionModeButton";
            this.selectRegionModeButton.Size = new System.Drawing.Size(23, 22);
            this.selectRegionModeButton.Text = "toolStripButton1";
            this.selectRegionModeButton.ToolTipText = "範囲指定";
            this.selectRegionModeButton.Click += new System.EventHandler(this.selectRegionModeButton_Click);
            // 
            // toggleDirectionButton
            // 
            this.toggleDirectionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toggleDirectionButton.Image = ((System.Drawing.Image)(resources.GetObject("toggleDirectionButton.Image")));
            this.toggleDirectionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleDirectionButton.Name = "toggleDirectionButton";
            this.toggleDirectionButton.Size = new System.Drawing.Size(23, 22);
            this.toggleDirectionButton.Text = "toolStripButton1";
            this.toggleDirectionButton.ToolTipText = "綴じ方";
            this.toggleDirectionButton.Click += new System.EventHandler(this.toggleDirectionButton_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.andNote,
            this.andFileAttach,
            this.toolStripSeparator26,
            this.andTextBox,
            this.andCallout,
            this.andTypewriter,
            this.toolStripSeparator27,
            this.andLine,
            this.andArrow,
            this.andRect,
            this.andOval,
            this.andPolygon,
            this.andPolyline,
            this.toolStripSeparator28,
            this.andHighlight,
            this.andUnderline,
            this.andCrossout,
            this.andSquiggly,
            this.toolStripSeparator29,
            this.andAllDelete,
            this.andAllEdit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(223, 402);
            // 
            // andNote
            // 
            this.andNote.Name = "andNote";
            this.andNote.Size = new System.Drawing.Size(222, 22);
            this.andNote.Text = "ノート注釈(&N)";
            this.andNote.Click += new System.EventHandler(this.andNote_Click);
            // 
            // andFileAttach
            // 
            this.andFileAttach.Name = "andFileAttach";
            this.andFileAttach.Size = new System.Drawing.Size(222, 22);
            this.andFileAttach.Text = "ファイル添付(&F)";
            this.andFileAttach.Click += new System.EventHandler(this.andFileAttach_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(219, 6);
            // 
            // andTextBox
            // 
            this.andTextBox.Name = "andTextBox";
            this.andTextBox.Size = new System.Drawing.Size(222, 22);
            this.andTextBox.Text = "テキストボックス(&T)";
            this.andTextBox.Click += new System.EventHandler(this.andTextBox_Click);
            // 
            // andCallout
            // 
            this.andCallout.Name = "andCallout";
            this.andCallout.Size = new System.Drawing.Size(222, 22);
            this.andCallout.Text = "引出線(&C)";
            this.andCallout.Click += new System.EventHandler(this.andCallout_Click);
            // 
            // andTypewriter
            // 
            this.andTypewriter.Name = "andTypewriter";
            this.andTypewriter.Size = new System.Drawing.Size(222, 22);
            this.andTypewriter.Text = "タイプライター(&W)";
            this.andTypewriter.Click += new System.EventHandler(this.andTypewriter_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(219, 6);
            // 
            // andLine
            // 
            this.andLine.Name = "andLine";
            this.andLine.Size = new System.Drawing.Size(222, 22);
            this.andLine.Text = "線(&N)";
            this.andLine.Click += new System.EventHandler(this.andLine_Click);
            // 
            // andArrow
            // 
            this.andArrow.Name = "andArrow";
            this.andArrow.Size = new System.Drawing.Size(222, 22);
            this.andArrow.Text = "矢印(&A)";
            this.andArrow.Click += new System.EventHandler(this.andArrow_Click);
            // 
            // andRect
            // 
            this.andRect.Name = "andRect";
            this.andRect.Size = new System.Drawing.Size(222, 22);
            this.andRect.Text = "長方形(&R)";
            this.andRect.Click += new System.EventHandler(this.andRect_Click);
            // 
            // andOval
            // 
            this.andOval.Name = "andOval";
            this.andOval.Size = new System.Drawing.Size(222, 22);
            this.andOval.Text = "楕円(&O)";
            this.andOval.Click += new System.EventHandler(this.andOval_Click);
            // 
            // andPolygon
            // 
            this.andPolygon.Name = "andPolygon";
            this.andPolygon.Size = new System.Drawing.Size(222, 22);
            this.andPolygon.Text = "多角形(&P)";
            this.andPolygon.Click += new System.EventHandler(this.andPolygon_Click);
            // 
            // andPolyline
            // 
            this.andPolyline.Name = "andPolyline";
            this.andPolyline.Size = new System.Drawing.Size(222, 22);
            this.andPolyline.Text = "折れ線(&Y)";
            this.andPolyline.Click += new System.EventHandler(this.andPolyline_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(219, 6);
            // 
            // andHighlight
            // 
            this.andHighlight.Name = "andHighlight";
            this.andHighlight.Size = new System.Drawing.Size(222, 22);
            this.andHighlight.Text = "ハイライト(&H)";
            this.andHighlight.Click += new System.EventHandler(this.andHighlight_Click);
            // 
            // andUnderline
            // 
            this.andUnderline.Name = "andUnderline";
            this.andUnderline.Size = new System.Drawing.Size(222, 22);
            this.andUnderline.Text = "下線(&U)";
            this.andUnderline.Click += new System.EventHandler(this.andUnderline_Click);
            // 
            // andCrossout
            // 
            this.andCrossout.Name = "andCrossout";
            this.andCrossout.Size = new System.Drawing.Size(222, 22);
            this.andCrossout.Text = "取消線(&S)";
            this.andCrossout.Click += new System.EventHandler(this.andCrossout_Click);
            // 
            // andSquiggly
            // 
            this.andSquiggly.Name = "andSquiggly";
            this.andSquiggly.Size = new System.Drawing.Size(222, 22);
            this.andSquiggly.Text = "波線(&Q)";
            this.andSquiggly.Click += new System.EventHandler(this.andSquiggly_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(219, 6);
            // 
            // andAllDelete
            // 
            this.andAllDelete.Name = "andAllDelete";
            this.andAllDelete.Size = new System.Drawing.Size(222, 22);
            this.andAllDelete.Text = "ページ上の注釈をすべて削除";
            this.andAllDelete.Click += new System.EventHandler(this.andAllDelete_Click);
            // 
            // andAllEdit
            // 
            this.andAllEdit.Name = "andAllEdit";
            this.andAllEdit.Size = new System.Drawing.Size(222, 22);
            this.andAllEdit.Text = "ページ上の注釈をすべて色変更";
            this.andAllEdit.Click += new System.EventHandler(this.andAllEdit_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 665);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "AvsDotNetGuiCtlSample";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Receives contextMenuStrip1 at construction. That is why Dispose releases it through this
        /// container and not through the Controls collection.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Main page view, docked in splitContainer1.Panel2. OnIdle reads most of its state from
        /// this control, and the edit handlers call it when it has focus.
        /// </summary>
        private AvsDotNetGuiCtl.PDFPageViewCtrl pdfPageViewCtrl1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        /// <summary>
        /// Used only by Open. Its SafeFileName is reused later as the suggested name in Save As,
        /// image export and region export.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// Written in three places: both PageTurned handlers (page only) and OnIdle (page plus
        /// cursor x/y). The last writer wins.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel pageStatusLabel;
        /// <summary>
        /// Updated only by the page view's Zoom event, so it shows the designer text until the
        /// first zoom notification.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel zoomStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem findMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findNextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findPrevMenuItem;
        private System.Windows.Forms.ToolStripMenuItem continuousMenuItem;
        private System.Windows.Forms.ToolStripMenuItem twoupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showCoverPageMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem firstPageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prevPageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextPageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lastPageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoViewMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem zoomOutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomInMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fitWidthMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fitHeightMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fitPageMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem rotRightMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rotLeftMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalModeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem handModeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mqZoomModeMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem imageOutMenuItem;
        private System.Windows.Forms.ToolStripButton openButton;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton continuousButton;
        private System.Windows.Forms.ToolStripButton twoupButton;
        private System.Windows.Forms.ToolStripButton showCoverPageButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton firstPageButton;
        private System.Windows.Forms.ToolStripButton prevPageButton;
        private System.Windows.Forms.ToolStripButton nextPageButton;
        private System.Windows.Forms.ToolStripButton lastPageButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton undoViewButton;
        private System.Windows.Forms.ToolStripButton redoViewButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton fitWidthButton;
        private System.Windows.Forms.ToolStripButton fitHeightButton;
        private System.Windows.Forms.ToolStripButton fitPageButton;
        private System.Windows.Forms.ToolStripButton zoomOutButton;
        private System.Windows.Forms.ToolStripButton zoomInButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        /// <summary>
        /// One dialog instance shared by Save As, image export and region export. Each caller
        /// resets FileName, AddExtension, OverwritePrompt and Filter before showing it, so settings
        /// carry over between callers only where a caller leaves a property untouched.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Thumbnail pane in splitContainer1.Panel1. It holds its own undo/clipboard state, and its
        /// page selection decides whether rotation is enabled.
        /// </summary>
        private AvsDotNetGuiCtl.PDFThumbnailCtrl pdfThumbnailCtrl1;
        /// <summary>
        /// Panel1 (thumbnails) is the fixed panel, 140 pixels wide by default. The pane handlers
        /// switch between the three layouts only by toggling the two Collapsed flags, which OnIdle
        /// reads back for the check marks.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton saveButton;
        private System.Windows.Forms.ToolStripButton cutButton;
        private System.Windows.Forms.ToolStripButton copyButton;
        private System.Windows.Forms.ToolStripButton pasteButton;
        private System.Windows.Forms.ToolStripButton undoButton;
        private System.Windows.Forms.ToolStripButton redoButton;
        private System.Windows.Forms.ToolStripButton fontStyleButton;
        private System.Windows.Forms.ToolStripMenuItem textModeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editModeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem annotMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anNoteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anLinkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anFileMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem anTextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anCalloutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anTypewriterMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem anLineMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anArrowMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anRectMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anOvalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anPolygonMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anPolylineMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem anHighlightMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anUnderlineMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anCrossoutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anSquigglyMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem redoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem fontStyleMenuItem;
        private System.Windows.Forms.ToolStripButton anNoteButton;
        private System.Windows.Forms.ToolStripButton anLinkButton;
        private System.Windows.Forms.ToolStripButton anFileButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripButton anTextBoxButton;
        private System.Windows.Forms.ToolStripButton anCalloutButton;
        private System.Windows.Forms.ToolStripButton anTypewriterButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripButton anLineButton;
        private System.Windows.Forms.ToolStripButton anArrowButton;
        private System.Windows.Forms.ToolStripButton anRectButton;
        private System.Windows.Forms.ToolStripButton anOvalButton;
        private System.Windows.Forms.ToolStripButton anPolygonButton;
        private System.Windows.Forms.ToolStripButton anPolylineButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripButton anHighlightButton;
        private System.Windows.Forms.ToolStripButton anUnderlineButton;
        private System.Windows.Forms.ToolStripButton anCrossoutButton;
        private System.Windows.Forms.ToolStripButton anSquigglyButton;
        private System.Windows.Forms.ToolStripMenuItem propertyMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem docPropertyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hlpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hlpVersionMenuItem;
        /// <summary>
        /// Not assigned to any control's ContextMenuStrip property. It is shown by hand from
        /// pdfPageViewCtrl1_ContextMenuC, and only when the right-click hit nothing.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem andNote;
        private System.Windows.Forms.ToolStripMenuItem andFileAttach;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem andTextBox;
        private System.Windows.Forms.ToolStripMenuItem andCallout;
        private System.Windows.Forms.ToolStripMenuItem andTypewriter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripMenuItem andLine;
        private System.Windows.Forms.ToolStripMenuItem andArrow;
        private System.Windows.Forms.ToolStripMenuItem andRect;
        private System.Windows.Forms.ToolStripMenuItem andOval;
        private System.Windows.Forms.ToolStripMenuItem andPolygon;
        private System.Windows.Forms.ToolStripMenuItem andPolyline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripMenuItem andHighlight;
        private System.Windows.Forms.ToolStripMenuItem andUnderline;
        private System.Windows.Forms.ToolStripMenuItem andCrossout;
        private System.Windows.Forms.ToolStripMenuItem andSquiggly;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        /// <summary>
        /// Both of the "all" items act on pdfPageViewCtrl1.CurrentPageNumber, not on the page
        /// stored with the context-menu point.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem andAllDelete;
        private System.Windows.Forms.ToolStripMenuItem andAllEdit;
        private System.Windows.Forms.ToolStripMenuItem infoModeMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        private System.Windows.Forms.ToolStripMenuItem pane1MenuItem;
        private System.Windows.Forms.ToolStripMenuItem pane2MenuItem;
        private System.Windows.Forms.ToolStripMenuItem pane3MenuItem;
        private System.Windows.Forms.ToolStripButton normalModeButton;
        private System.Windows.Forms.ToolStripButton textModeButton;
        private System.Windows.Forms.ToolStripButton handModeButton;
        private System.Windows.Forms.ToolStripButton mqZoomModeButton;
        private System.Windows.Forms.ToolStripButton editModeButton;
        private System.Windows.Forms.ToolStripButton infoModeButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator31;
        private System.Windows.Forms.ToolStripButton pane1Button;
        private System.Windows.Forms.ToolStripButton pane2Button;
        private System.Windows.Forms.ToolStripButton pane3Button;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
        /// <summary>
        /// Toolbar-only: there is no matching menu item. It enters the region mode that MouseDownC
        /// and MouseUpC watch for.
        /// </summary>
        private System.Windows.Forms.ToolStripButton selectRegionModeButton;
        /// <summary>
        /// Toolbar-only, and its Checked state is tied to the page view's Direction property, not
        /// to a layout.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toggleDirectionButton;

        /// <summary>
        /// Builds the designer UI, then adds keyboard shortcuts and the idle hook that keeps every
        /// menu item and button in step with the controls.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Shortcut keys are set here, not in the designer. ShortcutKeyDisplayString only
            // changes the text shown in the menu, so each real binding needs its own ShortcutKeys
            // line.
            openMenuItem.ShortcutKeyDisplayString = "Ctrl+O";
            openMenuItem.ShortcutKeys = Keys.O | Keys.Control;
            printMenuItem.ShortcutKeyDisplayString = "Ctrl+P";
            printMenuItem.ShortcutKeys = Keys.P | Keys.Control;
            saveMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
            saveMenuItem.ShortcutKeys = Keys.S | Keys.Control;

            undoMenuItem.ShortcutKeyDisplayString = "Ctrl+Z";
            undoMenuItem.ShortcutKeys = Keys.Z | Keys.Control;
            redoMenuItem.ShortcutKeyDisplayString = "Ctrl+Y";
            redoMenuItem.ShortcutKeys = Keys.Y | Keys.Control;
            cutMenuItem.ShortcutKeyDisplayString = "Ctrl+X";
            cutMenuItem.ShortcutKeys = Keys.X | Keys.Control;
            copyMenuItem.ShortcutKeyDisplayString = "Ctrl+C";
            copyMenuItem.ShortcutKeys = Keys.C | Keys.Control;
            pasteMenuItem.ShortcutKeyDisplayString = "Ctrl+V";
            pasteMenuItem.ShortcutKeys = Keys.V | Keys.Control;
            deleteMenuItem.ShortcutKeyDisplayString = "Delete";
            deleteMenuItem.ShortcutKeys = Keys.Delete;
            selectAllMenuItem.ShortcutKeyDisplayString = "Ctrl+A";
            selectAllMenuItem.ShortcutKeys = Keys.A | Keys.Control;
            findMenuItem.ShortcutKeyDisplayString = "Ctrl+F";
            findMenuItem.ShortcutKeys = Keys.F | Keys.Control;
            findNextMenuItem.ShortcutKeyDisplayString = "F3";
            findNextMenuItem.ShortcutKeys = Keys.F3;
            findPrevMenuItem.ShortcutKeyDisplayString = "Shift+F3";
            findPrevMenuItem.ShortcutKeys = Keys.F3 | Keys.Shift;

            // These four items get display text only and no ShortcutKeys, so pressing Home, End or
            // an arrow key does not reach these menu handlers through the menu.
            firstPageMenuItem.ShortcutKeyDisplayString = "Home";
            prevPageMenuItem.ShortcutKeyDisplayString = "<-";
            nextPageMenuItem.ShortcutKeyDisplayString = "->";
            lastPageMenuItem.ShortcutKeyDisplayString = "End";
            undoViewMenuItem.ShortcutKeyDisplayString = "Ctrl+<-";
            // Ctrl+Left and Ctrl+Right move through the view history with UndoView and RedoView.
            // Plain arrows are not bound by the form.
            undoViewMenuItem.ShortcutKeys = Keys.Left | Keys.Control;
            redoViewMenuItem.ShortcutKeyDisplayString = "Ctrl+->";
            redoViewMenuItem.ShortcutKeys = Keys.Right | Keys.Control;

            // Application.Idle fires each time the message queue empties. OnIdle therefore runs
            // often, and everything it does has to stay cheap.
            Application.Idle += new EventHandler(this.OnIdle);
        }

        /// <summary>
        /// メニューバー/ツールバーのボタンの状態更新用イベントハンドラー
        /// </summary>
        private void OnIdle(object s, EventArgs e)
        {
            // Each flag is read once per idle pass. Most Enabled values below derive from whether
            // a document is open (bOk).
            bool bOk = pdfPageViewCtrl1.IsOpen;
            // Decides which control the undo/redo/cut/copy/delete states come from. This matches
            // the routing in the edit handlers further down.
            Boolean PageViewCtrlHasFocus = pdfPageViewCtrl1.HasFocus;

            bool bMod = pdfPageViewCtrl1.IsModified;
            bool bLocked = pdfPageViewCtrl1.IsLockedByOwnerPassword;
            bool bCanAnn = pdfPageViewCtrl1.CanModifyAnnotation;
            bool bCanPage = pdfPageViewCtrl1.CanModifyPage;
            // ファイル
            closeMenuItem.Enabled = bOk;
            // Save and Save As share one condition: a document is open, it is not owner-locked,
            // and it has been modified. For example, a freshly opened and unchanged file leaves
            // all three disabled.
            saveMenuItem.Enabled = saveAsMenuItem.Enabled = saveButton.Enabled = bOk&&(!bLocked)&&bMod;
            // Printing is gated only by the control's CanPrint, not by bOk.
            printMenuItem.Enabled = printButton.Enabled = pdfPageViewCtrl1.CanPrint;
            docPropertyMenuItem.Enabled = bOk;
            // 編集
            undoMenuItem.Enabled = undoButton.Enabled = PageViewCtrlHasFocus ? pdfPageViewCtrl1.CanUndo : pdfThumbnailCtrl1.CanUndo;
            redoMenuItem.Enabled = redoButton.Enabled = PageViewCtrlHasFocus ? pdfPageViewCtrl1.CanRedo : pdfThumbnailCtrl1.CanRedo;
            cutMenuItem.Enabled = cutButton.Enabled = PageViewCtrlHasFocus ? pdfPageViewCtrl1.CanCut : pdfThumbnailCtrl1.CanCut;
            copyMenuItem.Enabled = copyButton.Enabled = PageViewCtrlHasFocus ? pdfPageViewCtrl1.CanCopy : pdfThumbnailCtrl1.CanCopy;
            // Unlike the other edit commands, paste is enabled if either control can paste,
            // whichever has focus. The handler still sends Paste only to the focused control.
            pasteMenuItem.Enabled = pasteButton.Enabled = pdfPageViewCtrl1.CanPaste || pdfThumbnailCtrl1.CanPaste;
            // Delete has a menu item and a shortcut but no toolbar button, so only the menu item
            // is updated.
            deleteMenuItem.Enabled = PageViewCtrlHasFocus ? pdfPageViewCtrl1.CanDelete : pdfThumbnailCtrl1.CanDelete;
            selectAllMenuItem.Enabled = bOk;
            findMenuItem.Enabled = bOk;
            findNextMenuItem.Enabled = bOk;
            findPrevMenuItem.Enabled = bOk;
            fontStyleMenuItem.Enabled = fontStyleButton.Enabled = pdfPageViewCtrl1.CanModifyFontStyle;
            // Object properties need at least one selected object in the page view.
            propertyMenuItem.Enabled = (pdfPageViewCtrl1.SelectedObjectCount > 0) ? true : false;
            // 表示
            pane1MenuItem.Checked = pane1Button.Checked = (splitContainer1.Panel1Collapsed == false && splitContainer1.Panel2Collapsed == false);
            pane2MenuItem.Checked = pane2Button.Checked = (splitContainer1.Panel1Collapsed == true && splitContainer1.Panel2Collapsed == false);
            pane3MenuItem.Checked = pane3Button.Checked = (splitContainer1.Panel1Collapsed == false && splitContainer1.Panel2Collapsed == true);
            continuousMenuItem.Enabled = continuousButton.Enabled = bOk;
            twoupMenuItem.Enabled = twoupButton.Enabled = bOk;
            showCoverPageMenuItem.Enabled = showCoverPageButton.Enabled = bOk;
            // First and previous are enabled past page 1. For example, on page 1 of 10 both are
            // disabled, and on page 2 both are enabled.
            firstPageMenuItem.Enabled = firstPageButton.Enabled = (pdfPageViewCtrl1.CurrentPageNumber > 1) ? true : false;
            prevPageMenuItem.Enabled = prevPageButton.Enabled = firstPageMenuItem.Enabled;
            // Next and last are enabled while the current page is below PageCount. On page 10 of
            // 10 both are off.
            nextPageMenuItem.Enabled = nextPageButton.Enabled = (pdfPageViewCtrl1.CurrentPageNumber < pdfPageViewCtrl1.PageCount) ? true : false;
            lastPageMenuItem.Enabled = lastPageButton.Enabled = nextPageMenuItem.Enabled;
            undoViewMenuItem.Enabled = undoViewButton.Enabled = pdfPageViewCtrl1.CanUndoView;
            redoViewMenuItem.Enabled = redoViewButton.Enabled = pdfPageViewCtrl1.CanRedoView;
            // The ratio is truncated to int before the comparison. So 10.9 becomes 10 and disables
            // zoom out, while 11.2 becomes 11 and keeps it enabled.
            zoomOutMenuItem.Enabled = zoomOutButton.Enabled = (bOk && ((int)pdfPageViewCtrl1.ZoomRatio > 10)) ? true : false;
            // Zoom in stops at the control's own ZoomRatioLimit, with no cast.
            zoomInMenuItem.Enabled = zoomInButton.Enabled = (bOk && (pdfPageViewCtrl1.ZoomRatio < pdfPageViewCtrl1.ZoomRatioLimit)) ? true : false;
            fitWidthMenuItem.Enabled = fitWidthButton.Enabled = bOk;
            fitHeightMenuItem.Enabled = fitHeightButton.Enabled = bOk;
            fitPageMenuItem.Enabled = fitPageButton.Enabled = bOk;
            // Rotation acts on pages selected in the thumbnail pane. It needs page-modify rights
            // and at least one selected thumbnail, whichever control has focus.
            rotRightMenuItem.Enabled = (bCanPage && pdfThumbnailCtrl1.SelectedPageCount > 0) ? true : false;
            rotLeftMenuItem.Enabled = (bCanPage && pdfThumbnailCtrl1.SelectedPageCount > 0) ? true : false;
            // 連続表示
            continuousMenuItem.Checked = continuousButton.Checked = (pdfPageViewCtrl1.PageLayout == AvsDotNetGuiCtl.AvsPageLayout.AVS_PAGE_LAYOUT_CONTINUOUS) ||
                (pdfPageViewCtrl1.PageLayout == AvsDotNetGuiCtl.AvsPageLayout.AVS_PAGE_LAYOUT_CONTINUOUS_TWO);
            // PageLayout combines two independent switches. Continuous is checked for CONTINUOUS
            // or CONTINUOUS_TWO, and two-up for TWO or CONTINUOUS_TWO, so both can be checked at
            // once.
            twoupMenuItem.Checked = twoupButton.Checked = (pdfPageViewCtrl1.PageLayout == AvsDotNetGuiCtl.AvsPageLayout.AVS_PAGE_LAYOUT_TWO) ||
               (pdfPageViewCtrl1.PageLayout == AvsDotNetGuiCtl.AvsPageLayout.AVS_PAGE_LAYOUT_CONTINUOUS_TWO);
            // Reflects the flag directly, so it can show as checked even when the layout is not
            // two-up.
            showCoverPageMenuItem.Checked = showCoverPageButton.Checked = pdfPageViewCtrl1.ShowCoverPageDuringTwoUp;
            // ビュー
            fitWidthMenuItem.Checked = fitWidthButton.Checked = (pdfPageViewCtrl1.ViewMode == AvsDotNetGuiCtl.AvsViewMode.AVS_VIEW_MODE_PAGEWIDTH);
            // The three fit modes are mutually exclusive values of ViewMode. AVS_VIEW_MODE_NORMAL
            // leaves all three unchecked.
            fitHeightMenuItem.Checked = fitHeightButton.Checked = (pdfPageViewCtrl1.ViewMode == AvsDotNetGuiCtl.AvsViewMode.AVS_VIEW_MODE_PAGEHEIGHT);
            fitPageMenuItem.Checked = fitPageButton.Checked = (pdfPageViewCtrl1.ViewMode == AvsDotNetGuiCtl.AvsViewMode.AVS_VIEW_MODE_PAGEFIT);
            // ツール
            normalModeMenuItem.Enabled = normalModeButton.Enabled = bOk;
            // All tool modes need an open document. Their Checked state comes from comparing
            // SelectMode, so at most one of them is checked at a time.
            textModeMenuItem.Enabled = textModeButton.Enabled = bOk;
            handModeMenuItem.Enabled = handModeButton.Enabled = bOk;
            mqZoomModeMenuItem.Enabled = mqZoomModeButton.Enabled = bOk;
            editModeMenuItem.Enabled = editModeButton.Enabled = bOk;
            infoModeMenuItem.Enabled = infoModeButton.Enabled = bOk;
            // SelectMode holds one value shared by the tool modes, the annotation modes and the
            // region mode. Every Checked assignment below tests the same property.
            normalModeMenuItem.Checked = normalModeButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_NORMAL);
            textModeMenuItem.Checked = textModeButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_TEXTSELECT);
            handModeMenuItem.Checked = handModeButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_HAND);
            mqZoomModeMenuItem.Checked = mqZoomModeButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_MQZOOM);
            editModeMenuItem.Checked = editModeButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_EDIT);
            infoModeMenuItem.Checked = infoModeButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_INFO);
            // Image output has no toolbar button; it is enabled whenever a document is open.
            imageOutMenuItem.Enabled = bOk;
            // 注釈
            anNoteMenuItem.Enabled = anNoteButton.Enabled = bCanAnn;
            // Each annotation tool depends only on CanModifyAnnotation, not on bOk.
            anLinkMenuItem.Enabled = anLinkButton.Enabled = bCanAnn;
            anFileMenuItem.Enabled = anFileButton.Enabled = bCanAnn;
            anTextBoxMenuItem.Enabled = anTextBoxButton.Enabled = bCanAnn;
            anCalloutMenuItem.Enabled = anCalloutButton.Enabled = bCanAnn;
            anTypewriterMenuItem.Enabled = anTypewriterButton.Enabled = bCanAnn;
            anLineMenuItem.Enabled = anLineButton.Enabled = bCanAnn;
            anArrowMenuItem.Enabled = anArrowButton.Enabled = bCanAnn;
            anRectMenuItem.Enabled = anRectButton.Enabled = bCanAnn;
            anOvalMenuItem.Enabled = anOvalButton.Enabled = bCanAnn;
            anPolygonMenuItem.Enabled = anPolygonButton.Enabled = bCanAnn;
            anPolylineMenuItem.Enabled = anPolylineButton.Enabled = bCanAnn;
            anHighlightMenuItem.Enabled = anHighlightButton.Enabled = bCanAnn;
            anUnderlineMenuItem.Enabled = anUnderlineButton.Enabled = bCanAnn;
            anCrossoutMenuItem.Enabled = anCrossoutButton.Enabled = bCanAnn;
            anSquigglyMenuItem.Enabled = anSquigglyButton.Enabled = bCanAnn;
            // Annotation checks use the same SelectMode property as the tool modes. After
            // ObjectAdded switches most of these modes back to text selection, their check marks
            // clear on the next idle pass.
            anNoteMenuItem.Checked = anNoteButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_NOTE);
            anLinkMenuItem.Checked = anLinkButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINK);
            anFileMenuItem.Checked = anFileButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_FILE);
            anTextBoxMenuItem.Checked = anTextBoxButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_TEXTBOX);
            anCalloutMenuItem.Checked = anCalloutButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_CALLOUT);
            anTypewriterMenuItem.Checked = anTypewriterButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_TYPEWRITER);
            anLineMenuItem.Checked = anLineButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINE);
            anArrowMenuItem.Checked = anArrowButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_ARROW);
            anRectMenuItem.Checked = anRectButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_RECT);
            anOvalMenuItem.Checked = anOvalButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_OVAL);
            anPolygonMenuItem.Checked = anPolygonButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYGON);
            anPolylineMenuItem.Checked = anPolylineButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYLINE);
            anHighlightMenuItem.Checked = anHighlightButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_HIGHLIGHT);
            anUnderlineMenuItem.Checked = anUnderlineButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_UNDERLINE);
            anCrossoutMenuItem.Checked = anCrossoutButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_CROSSOUT);
            anSquigglyMenuItem.Checked = anSquigglyButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_SQUIGGLY);
            // ツールバーのみ
            selectRegionModeButton.Enabled = bOk;
            // 12モード以外になると、オンにしていたものはオフになるが、チェックはオンのままになるため追加
            selectRegionModeButton.Checked = (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_INFO_REGION);
            // The binding-direction toggle is usable only with a document open.
            toggleDirectionButton.Enabled = bOk;
            // Rewritten from Direction on every idle pass, so any Checked value set by the click
            // handler is replaced by what the control actually holds.
            toggleDirectionButton.Checked = (pdfPageViewCtrl1.Direction == AvsDotNetGuiCtl.AvsDirectionType.AVS_DIRECTION_TYPE_RIGHT);
            // ステータスバーの座標/ページ数の更新
            if (bOk)
            {
                // Runs only with a document open. The cursor position comes back as a logical
                // point with a page number.
                AvsDotNetGuiCtl.LogicalPoint lp = pdfPageViewCtrl1.GetCursorPosition();
                // Page number 0 means the cursor is not over a page; the label then keeps its
                // previous text. For example, page 3 of 10 with the cursor at 1200,800 shows "
                // ページ： 3 / 10  x= 1200 y= 800".
                if (lp.PageNumber != 0)
                    pageStatusLabel.Text = " ページ： " + pdfPageViewCtrl1.CurrentPageNumber +
                        " / " + pdfPageViewCtrl1.PageCount + "  x= " + lp.X + " y= " + lp.Y;
            }
        }

        #region イベントハンドラ
        /// <summary>
        /// Keeps the thumbnail pane on the page the main view just turned to. The label text set
        /// here lacks coordinates until the next idle pass adds them back.
        /// </summary>
        private void pdfPageViewCtrl1_PageTurned(int pageNumber)
        {
            // Mirrors the page into the thumbnail. pdfThumbnailCtrl1_PageTurned does the same in
            // the other direction.
            pdfThumbnailCtrl1.GotoPage(pageNumber);
            pageStatusLabel.Text = " ページ： " + pageNumber + " / " + pdfPageViewCtrl1.PageCount;
        }

        /// <summary>
        /// Receives the new ratio as a percentage value.
        /// </summary>
        private void pdfPageViewCtrl1_Zoom(float ratio)
        {
            // One decimal place, so 125 displays as "125.0" and 66.666 as "66.7".
            string strRatio = string.Format("{0:F1}", ratio);
            zoomStatusLabel.Text = "    倍率： " + strRatio + "%";
        }

        /// <summary>
        /// PDFで何らかのアクションが実行される時に発生します。
        /// </summary>
        /// <param name="actionType">アクションの種類</param>
        /// <param name="data">アクションの引数</param>
        /// <returns>0を返すとアクションは実行されません。1を返すと実行します。</returns>
        private int pdfPageViewCtrl1_DoAction(AvsDotNetGuiCtl.AvsActionType actionType, string data)
        {
            // Only launch actions and the two remote-link action types ask the user first. Every
            // other action type falls through and is allowed.
            if (actionType == AvsDotNetGuiCtl.AvsActionType.AVS_ACTION_TYPE_LAUNCH ||
                actionType == AvsDotNetGuiCtl.AvsActionType.AVS_ACTION_TYPE_RLINKPDF  ||
                actionType == AvsDotNetGuiCtl.AvsActionType.AVS_ACTION_TYPE_RLINKOTHER)
            {
                // data is shown as it is, so the user sees the raw target string the control
                // passed in.
                string strmsg = string.Format("{0}を開こうとしています。よろしいですか？", data);
                DialogResult re = MessageBox.Show(this, strmsg, "",
                                                  MessageBoxButtons.YesNo);
                if (re == DialogResult.No)
                {
                    return 0;
                }
            }
            // Reached both for unlisted action types and when the user answered Yes.
            return 1;
        }

        /// <summary>
        /// Called after the user finishes creating an object with an annotation tool.
        /// </summary>
        private void pdfPageViewCtrl1_ObjectAdded(string objectId)
        {
            // Line and the four text-markup modes stay active for repeated use. Every other mode
            // returns to text selection. For example, after drawing one rectangle the next drag
            // selects text, but after one highlight the highlight tool is still armed.
            if (pdfPageViewCtrl1.SelectMode != AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINE &&
                pdfPageViewCtrl1.SelectMode != AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_HIGHLIGHT &&
                pdfPageViewCtrl1.SelectMode != AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_UNDERLINE &&
                pdfPageViewCtrl1.SelectMode != AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_CROSSOUT &&
                pdfPageViewCtrl1.SelectMode != AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_SQUIGGLY)
            {
                // Setting SelectMode here also clears that tool's check mark on the next idle
                // pass.
                pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_TEXTSELECT;
            }
        }

        /// <summary>
        /// The reverse of pdfPageViewCtrl1_PageTurned: clicking a thumbnail moves the main view to
        /// that page.
        /// </summary>
        private void pdfThumbnailCtrl1_PageTurned(int pageNumber)
        {
            // Moves the main page view to the same page number.
            pdfPageViewCtrl1.GotoPage(pageNumber);
            pageStatusLabel.Text = " ページ： " + pageNumber + " / " + pdfPageViewCtrl1.PageCount;
        }

        /// <summary>
        /// Returns 1, the value pdfPageViewCtrl1_ContextMenuC uses when it does not replace the
        /// control's menu, so the thumbnail never shows the form's context menu.
        /// </summary>
        private int pdfThumbnailCtrl1_ContextMenuC(System.ValueType point)
        {
            return 1;
        }
        #endregion // イベントハンドラ

        #region ファイル操作
        /// <summary>
        /// Opens with an empty password argument. The DocumentOpened handlers then share the handle
        /// with the thumbnail control and set the title.
        /// </summary>
        private void OpenDocument(string filePath)
        {
            // A return value of 0 is treated as success. Any other value is ignored, with no
            // message.
            int ret = pdfPageViewCtrl1.OpenDocument(filePath, "");
            // Giving the page view focus makes the focus-based edit routing and the OnIdle states
            // follow the page view immediately after opening.
            if (ret == 0) // Success.
                pdfPageViewCtrl1.Focus();
        }

        private void openMenuItem_Click(object sender, EventArgs e)
        {
            // Only an OK result opens a file; the dialog is limited to *.pdf by its designer
            // filter.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                OpenDocument(openFileDialog1.FileName);
            }
        }

        private void printMenuItem_Click(object sender, EventArgs e)
        {
            // Prints through the control's own dialog path. Orientation is auto-selected and pages
            // are scaled to fit; the other positional arguments are passed as written.
            pdfPageViewCtrl1.PrintDocument(true, "", 0, 0, 0, 0, 0, AvsDotNetGuiCtl.AvsPrintOrientation.AVS_PRINT_ORIENTATION_AUTO_SEL, AvsDotNetGuiCtl.AvsPrintPageScaleMode.AVS_PRINT_PAGESCALE_FITTING, true, 1, false, "", 0);
        }

        private void closeMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.CloseDocument();
            this.Text = "AvsDotNetGuiCtlSample";
        }

        private void docPropertyMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the control's document property dialog; the form keeps no result.
            pdfPageViewCtrl1.ShowDocumentPropertyDialog();
        }

        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            // Overwrites the file at the control's current DocumentPath, without asking for
            // confirmation.
            pdfPageViewCtrl1.SaveDocument(pdfPageViewCtrl1.DocumentPath);
        }

        /// <summary>
        /// Configures the shared dialog fully for PDF before showing it, because image and region
        /// export leave it set up for image types.
        /// </summary>
        private void saveAsMenuItem_Click(object sender, EventArgs e)
        {
            // The suggested name is the file name last picked in the Open dialog, without its
            // folder.
            saveFileDialog1.FileName = openFileDialog1.SafeFileName;
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.DefaultExt = "pdf";
            // Turned on here, because the two export paths switch it off on the same shared
            // dialog.
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.Filter = "PDFファイル(*.pdf)|*.pdf";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Saves to the chosen path. DocumentPath is not read here, so the control decides
                // what it points to afterwards.
                pdfPageViewCtrl1.SaveDocument(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Exports the current page (or the whole document for TIFF) to an image file chosen by the
        /// user, then opens that file.
        /// </summary>
        private void imageOutMenuItem_Click(object sender, EventArgs e)
        {
            // Path.ChangeExtension with "" keeps the trailing dot, so "report.pdf" is suggested as
            // "report.".
            saveFileDialog1.FileName = Path.ChangeExtension(openFileDialog1.SafeFileName, "");
            saveFileDialog1.AddExtension = true;
            // saveFileDialog1 is shared by every save. OverwritePrompt stays false until Save As
            // turns it back on.
            saveFileDialog1.OverwritePrompt = false;
            // Filter order defines FilterIndex: 1 BMP, 2 JPEG, 3 PNG, 4 TIFF, 5 EMF. The switch
            // below depends on that order.
            saveFileDialog1.Filter = "BMPファイル (*.bmp)|*.bmp|JPEGファイル (*.jpg)|*.jpg" + 
                "|PNGファイル (*.png)|*.png|TIFFファイル (*.tiff)|*.tiff|EMFファイル (*.emf)|*.emf";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Shows a wait cursor while the synchronous export call runs.
                Cursor.Current = Cursors.WaitCursor;
                // An all-zero rectangle is passed as the clip argument to every export call here.
                // SaveRegionToFile passes a real region instead.
                Rectangle rctClip = new Rectangle(0, 0, 0, 0);
                // FilterIndex is 1-based and follows the Filter string, not the extension typed in
                // the file name. For example, "x.png" saved with the BMP filter is written through
                // MakeBmpPage.
                switch (saveFileDialog1.FilterIndex)
                {
                    case 1:
                        // Current page only, at 96 dpi, "100%" scale and 24-bit RGB.
                        pdfPageViewCtrl1.MakeBmpPage(pdfPageViewCtrl1.CurrentPageNumber, 96, "100%",
                            0, AvsDotNetGuiCtl.AvsImageColor.AVS_IMAGE_COLOR_24RGB, rctClip,
                            saveFileDialog1.FileName);
                        break;
                    case 2:
                        // Same as BMP with one extra argument passed as 0 before the clip
                        // rectangle.
                        pdfPageViewCtrl1.MakeJpegPage(pdfPageViewCtrl1.CurrentPageNumber, 96, "100%",
                            0, AvsDotNetGuiCtl.AvsImageColor.AVS_IMAGE_COLOR_24RGB, 0, rctClip,
                            saveFileDialog1.FileName);
                        break;
                    case 3:
                        pdfPageViewCtrl1.MakePngPage(pdfPageViewCtrl1.CurrentPageNumber, 96, "100%",
                            0, AvsDotNetGuiCtl.AvsImageColor.AVS_IMAGE_COLOR_24RGB, rctClip,
                            saveFileDialog1.FileName);
                        break;
                    case 4:
                        // TIFF is the only format here that spans pages: every page from 1 to
                        // PageCount goes into the one output file, uncompressed.
                        pdfPageViewCtrl1.MakeTiffPage(1, pdfPageViewCtrl1.PageCount, 96, "100%",
                            0, AvsDotNetGuiCtl.AvsImageColor.AVS_IMAGE_COLOR_24RGB, 0, rctClip,
                            AvsDotNetGuiCtl.AvsTiffCompression.AVS_TIFF_COMPRESSION_NONE, saveFileDialog1.FileName);
                        break;
                    case 5:
                        // EMF takes only a page number and a path, with no resolution, colour or
                        // clip arguments.
                        pdfPageViewCtrl1.MakeEmfPage(pdfPageViewCtrl1.CurrentPageNumber, saveFileDialog1.FileName);
                        break;
                }
                // Opens the exported file with the shell's default application. UseShellExecute
                // must be true to launch a document rather than an executable.
                Process prc = new Process();
                prc.StartInfo.UseShellExecute = true;
                prc.StartInfo.FileName = saveFileDialog1.FileName;
                prc.Start();
            }
        }
        #endregion // ファイル操作

        #region 編集
        /// <summary>
        /// The edit handlers from here to SelectAll send the command to whichever of the two
        /// controls has focus. If neither has focus, nothing happens.
        /// </summary>
        private void undoMenuItem_Click(object sender, EventArgs e)
        {
            if (pdfPageViewCtrl1.HasFocus == true)
                pdfPageViewCtrl1.Undo();
            else if (pdfThumbnailCtrl1.HasFocus == true)
                pdfThumbnailCtrl1.Undo();
        }

        private void redoMenuItem_Click(object sender, EventArgs e)
        {
            if (pdfPageViewCtrl1.HasFocus == true)
                pdfPageViewCtrl1.Redo();
            else if (pdfThumbnailCtrl1.HasFocus == true)
                pdfThumbnailCtrl1.Redo();
        }

        private void cutMenuItem_Click(object sender, EventArgs e)
        {
            if (pdfPageViewCtrl1.HasFocus == true)
                pdfPageViewCtrl1.Cut();
            else if (pdfThumbnailCtrl1.HasFocus == true)
                pdfThumbnailCtrl1.Cut();
        }

        private void copyMenuItem_Click(object sender, EventArgs e)
        {
            if (pdfPageViewCtrl1.HasFocus == true)
                pdfPageViewCtrl1.Copy();
            else if (pdfThumbnailCtrl1.HasFocus == true)
                pdfThumbnailCtrl1.Copy();
        }

        /// <summary>
        /// Routed by focus like the others, although OnIdle enables paste when either control can
        /// paste.
        /// </summary>
        private void pasteMenuItem_Click(object sender, EventArgs e)
        {
            if (pdfPageViewCtrl1.HasFocus == true)
                pdfPageViewCtrl1.Paste();
            else if (pdfThumbnailCtrl1.HasFocus == true)
                pdfThumbnailCtrl1.Paste();
        }

        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
            if (pdfPageViewCtrl1.HasFocus == true)
                pdfPageViewCtrl1.Delete();
            else if (pdfThumbnailCtrl1.HasFocus == true)
                pdfThumbnailCtrl1.Delete();
        }

        private void selectAllMenuItem_Click(object sender, EventArgs e)
        {
            // Passes true to SelectAll on both controls.
            if (pdfPageViewCtrl1.HasFocus == true)
                pdfPageViewCtrl1.SelectAll(true);
            else if (pdfThumbnailCtrl1.HasFocus == true)
                pdfThumbnailCtrl1.SelectAll(true);
        }

        private void fontStyleMenuItem_Click(object sender, EventArgs e)
        {
            // The font dialog is enabled by OnIdle only when CanModifyFontStyle is true.
            pdfPageViewCtrl1.ShowFontStyleDialog();
        }

        private void propertyMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the property dialog for the page view's current selection. OnIdle keeps the
            // item disabled when nothing is selected.
            pdfPageViewCtrl1.ShowObjectPropertyDialog();
        }

        private void findMenuItem_Click(object sender, EventArgs e)
        {
            // The null and the two 2 values are passed to the control as written.
            pdfPageViewCtrl1.ShowSearchDialog(null, 2, 2);
        }

        private void findNextMenuItem_Click(object sender, EventArgs e)
        {
            // Bound to F3 in the constructor.
            pdfPageViewCtrl1.SearchNext();
        }

        private void findPrevMenuItem_Click(object sender, EventArgs e)
        {
            // Bound to Shift+F3 in the constructor.
            pdfPageViewCtrl1.SearchPrevious();
        }
        #endregion // 編集

        #region ビュー
        /// <summary>
        /// Toggles the continuous switch with arithmetic on the enum: +1 turns SINGLE into
        /// CONTINUOUS and TWO into CONTINUOUS_TWO, and -1 undoes it. This relies on the four
        /// layouts having those consecutive values.
        /// </summary>
        private void continuousMenuItem_Click(object sender, EventArgs e)
        {
            if (pdfPageViewCtrl1.PageLayout == AvsDotNetGuiCtl.AvsPageLayout.AVS_PAGE_LAYOUT_SINGLE ||
                    pdfPageViewCtrl1.PageLayout == AvsDotNetGuiCtl.AvsPageLayout.AVS_PAGE_LAYOUT_TWO)
                pdfPageViewCtrl1.PageLayout += 1;
            else
                pdfPageViewCtrl1.PageLayout -= 1;
        }

        /// <summary>
        /// Toggles the two-up switch by adding or subtracting 2. SINGLE becomes TWO, CONTINUOUS
        /// becomes CONTINUOUS_TWO, and the reverse.
        /// </summary>
        private void twoupMenuItem_Click(object sender, EventArgs e)
        {
            if (pdfPageViewCtrl1.PageLayout == AvsDotNetGuiCtl.AvsPageLayout.AVS_PAGE_LAYOUT_SINGLE ||
                    pdfPageViewCtrl1.PageLayout == AvsDotNetGuiCtl.AvsPageLayout.AVS_PAGE_LAYOUT_CONTINUOUS)
                pdfPageViewCtrl1.PageLayout += 2;
            else
                pdfPageViewCtrl1.PageLayout -= 2;
        }

        /// <summary>
        /// Toggles ShowCoverPageDuringTwoUp; OnIdle shows the flag on both the menu item and the
        /// button.
        /// </summary>
        private void showCoverPageMenuItem_Click(object sender, EventArgs e)
        {
            // Turning the cover option on also forces two-up, because layouts below TWO (SINGLE and
            // CONTINUOUS) have no facing pages. Turning it off leaves the layout as it is.
            if (pdfPageViewCtrl1.ShowCoverPageDuringTwoUp == false)
            {
                pdfPageViewCtrl1.ShowCoverPageDuringTwoUp = true;
                // 見開きがオンになっていない場合は見開きページモードにする
                if (pdfPageViewCtrl1.PageLayout < AvsDotNetGuiCtl.AvsPageLayout.AVS_PAGE_LAYOUT_TWO)
                    pdfPageViewCtrl1.PageLayout += 2;
            }
            else
            {
                pdfPageViewCtrl1.ShowCoverPageDuringTwoUp = false;
            }
        }

        private void firstPageMenuItem_Click(object sender, EventArgs e)
        {
            // The navigation calls below rely on OnIdle to disable them at the first or last page,
            // and do no range check of their own.
            pdfPageViewCtrl1.GotoFirstPage();
        }

        private void prevPageMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.GotoPreviousPage();
        }

        private void nextPageMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.GotoNextPage();
        }

        private void lastPageMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.GotoLastPage();
        }

        private void undoViewMenuItem_Click(object sender, EventArgs e)
        {
            // Steps back through the control's view history; enabled only while CanUndoView is
            // true.
            pdfPageViewCtrl1.UndoView();
        }

        private void redoViewMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.RedoView();
        }

        private void zoomOutMenuItem_Click(object sender, EventArgs e)
        {
            // Asks the control for the next smaller preset ratio and applies it. Passing true in
            // zoomIn gives the next larger one.
            pdfPageViewCtrl1.ZoomRatio = pdfPageViewCtrl1.GetNextZoomRatio(false);
        }

        private void zoomInMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.ZoomRatio = pdfPageViewCtrl1.GetNextZoomRatio(true);
        }

        private void fitWidthMenuItem_Click(object sender, EventArgs e)
        {
            // Clicking the active fit mode turns it off, back to NORMAL. Clicking another fit mode
            // switches to that one. For example, PAGEWIDTH then fit width gives NORMAL, and
            // PAGEHEIGHT then fit width gives PAGEWIDTH.
            pdfPageViewCtrl1.ViewMode = (pdfPageViewCtrl1.ViewMode != AvsDotNetGuiCtl.AvsViewMode.AVS_VIEW_MODE_PAGEWIDTH) ?
                AvsDotNetGuiCtl.AvsViewMode.AVS_VIEW_MODE_PAGEWIDTH : AvsDotNetGuiCtl.AvsViewMode.AVS_VIEW_MODE_NORMAL;
        }

        private void fitHeightMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.ViewMode = (pdfPageViewCtrl1.ViewMode != AvsDotNetGuiCtl.AvsViewMode.AVS_VIEW_MODE_PAGEHEIGHT) ?
                AvsDotNetGuiCtl.AvsViewMode.AVS_VIEW_MODE_PAGEHEIGHT : AvsDotNetGuiCtl.AvsViewMode.AVS_VIEW_MODE_NORMAL;
        }

        private void fitPageMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.ViewMode = (pdfPageViewCtrl1.ViewMode != AvsDotNetGuiCtl.AvsViewMode.AVS_VIEW_MODE_PAGEFIT) ?
                AvsDotNetGuiCtl.AvsViewMode.AVS_VIEW_MODE_PAGEFIT : AvsDotNetGuiCtl.AvsViewMode.AVS_VIEW_MODE_NORMAL;
        }

        /// <summary>
        /// ページを右（時計回り方向）に90度回転します。
        /// </summary>
        private void rotRightMenuItem_Click(object sender, EventArgs e)
        {
            // Rotates the pages selected in the thumbnail pane, not the page shown in the main
            // view.
            pdfThumbnailCtrl1.RotatePages(90);
        }

        /// <summary>
        /// ページを左（反時計回り方向）に90度回転します。
        /// </summary>
        private void rotLeftMenuItem_Click(object sender, EventArgs e)
        {
            // 270度回転で左90度回転になります。
            pdfThumbnailCtrl1.RotatePages(270);
        }
        #endregion // ビュー


        #region ツール
        private void normalModeMenuItem_Click(object sender, EventArgs e)
        {
            // The mode handlers only set SelectMode; the check marks follow on the next idle pass.
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_NORMAL;
        }

        private void textModeMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_TEXTSELECT;
        }

        private void handModeMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_HAND;
        }

        private void mqZoomModeMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_MQZOOM;
        }

        private void editModeMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_EDIT;
        }

        private void infoModeMenuItem_Click(object sender, EventArgs e)
        {
            // Information mode is set through SetSelectModeEx, with an extra argument passed as
            // written. MouseDownC shows object or text details while this mode is active.
            pdfPageViewCtrl1.SetSelectModeEx(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_INFO, 34);
        }


        private void anNoteMenuItem_Click(object sender, EventArgs e)
        {
            // Annotation tools arm a SelectMode. After an object is created, ObjectAdded decides
            // whether the tool stays armed.
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_NOTE;
        }

        private void anLinkMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINK;
        }

        private void anFileMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_FILE;
        }

        private void anTextBoxMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_TEXTBOX;
        }

        private void anCalloutMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_CALLOUT;
        }

        private void anTypewriterMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_TYPEWRITER;
        }

        private void anLineMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINE;
        }

        private void anArrowMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_ARROW;
        }

        private void anRectMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_RECT;
        }

        private void anOvalMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_OVAL;
        }

        private void anPolygonMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYGON;
        }

        private void anPolylineMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYLINE;
        }

        private void anHighlightMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_HIGHLIGHT;
        }

        private void anUnderlineMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_UNDERLINE;
        }

        private void anCrossoutMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_CROSSOUT;
        }

        private void anSquigglyMenuItem_Click(object sender, EventArgs e)
        {
            pdfPageViewCtrl1.SelectMode = AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_SQUIGGLY;
        }

        /// <summary>
        /// Hands the opened document's handle to the thumbnail control, so both panes show one
        /// document. The title is built from the page view's DocumentPath.
        /// </summary>
        private void pdfPageViewCtrl1_DocumentOpened(int hPDFDocument)
        {
            // Attaching the same handle lets thumbnail edits and page-view edits act on one
            // document.
            pdfThumbnailCtrl1.AttachPDFDocument(hPDFDocument);
            this.Text = Path.GetFileName(pdfPageViewCtrl1.DocumentPath) + " - AvsDotNetGuiCtlSample";
        }

        /// <summary>
        /// The mirror case: a document opened by the thumbnail control is attached to the page
        /// view. The title is still read from the page view after attaching.
        /// </summary>
        private void pdfThumbnailCtrl1_DocumentOpened(int hPDFDocument)
        {
            pdfPageViewCtrl1.AttachPDFDocument(hPDFDocument);
            this.Text = Path.GetFileName(pdfPageViewCtrl1.DocumentPath) + " - AvsDotNetGuiCtlSample";
        }
        #endregion // ツール

        #region ヘルプ
        private void hlpVersionMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the fixed application name and the SDKVersion the control reports.
            string strMsg = "AvsDotNetGuiCtlSample" + "\n\n" +
                "SDKVersion: " + pdfPageViewCtrl1.SDKVersion;
            MessageBox.Show(this, strMsg, "バージョン情報", MessageBoxButtons.OK);
        }
        #endregion // ヘルプ


        #region コンテキストメニュー
        /// <summary>
        /// Every context-menu handler below reads m_lpContextMenu. It is set just before the menu
        /// is shown, so these handlers always see the point of the latest right-click on empty page
        /// area.
        /// </summary>
        private void andNote_Click(object sender, EventArgs e)
        {
            // Builds an object description in page coordinates and hands it to CreateObject with
            // the annotation type and the page of the right-click.
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            // A note needs only one coordinate, the clicked point itself.
            obj.Coordinates.Add(m_lpContextMenu.Point());          // 長方形/楕円が外接している矩形
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_NOTE, m_lpContextMenu.PageNumber, 0, obj);
        }

        private void andFileAttach_Click(object sender, EventArgs e)
        {
            // Creates a file-attachment annotation at the clicked point. Its embedded file is
            // built in memory, not read from disk.
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            obj.Coordinates.Add(m_lpContextMenu.Point());          // 長方形/楕円が外接している矩形
            obj.FileBin = new MemoryStream();
            // The attached content is a fixed ASCII test string, written into a MemoryStream
            // assigned to FileBin.
            byte[] filebin = System.Text.ASCIIEncoding.ASCII.GetBytes("Direct creation test.\nCase : FileAttachment annotation");
            obj.FileBin.Write(filebin, 0, filebin.Length);
            obj.FileName = "test.txt";
            // The flag value 0x00040000 is passed to CreateObject as written.
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_FILE, m_lpContextMenu.PageNumber, 0x00040000, obj);
        }

        private void andTextBox_Click(object sender, EventArgs e)
        {
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            obj.Coordinates.Add(m_lpContextMenu.Point());          // 長方形/楕円が外接している矩形
            // Two corners define the box, offset 4000 across and 1000 down from the click. For
            // example, a click at 1000,2000 gives a box from 1000,2000 to 5000,3000.
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 4000, m_lpContextMenu.Y + 1000));  // テキストボックスはこの座標そのものが矩形の範囲
            obj.Property.Text = "Direct creation test.\nCase : TextBox";
            obj.Property.FontColor = 0x00ff0000;
            obj.Property.FontName = "ＭＳ ゴシック";
            obj.Property.FontSize = 16;
            // Font name, size, style and colour are all fixed here. FontStyle 6 and the colour
            // value are passed to the control as they are.
            obj.Property.FontStyle = 6;
            // Uses a different flag value from the callout and typewriter handlers, which both
            // pass 0x00000800.
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_TEXTBOX, m_lpContextMenu.PageNumber, 0x00000f80, obj);
        }

        private void andCallout_Click(object sender, EventArgs e)
        {
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            // Five points are added in a fixed order that CreateObject reads positionally. With a
            // click at 1000,2000 they are 2400,3100; 5000,3900; 1000,2000; 2000,3500; 2400,3500.
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 1400, m_lpContextMenu.Y + 1100)); // 引出線の座標の指定
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 4000, m_lpContextMenu.Y + 1900)); // テキストボックスはこの座標そのものが矩形の範囲
            obj.Coordinates.Add(m_lpContextMenu.Point());            // 長方形/楕円が外接している矩形
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 1000, m_lpContextMenu.Y + 1500)); // 引出線の座標の指定
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 1400, m_lpContextMenu.Y + 1500)); // 引出線の座標の指定
            obj.Property.Text = "Direct creation test.\nCase : Callout";
            // Only Text is set in Property for the callout; font settings are left at the
            // AvsObject defaults.
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_CALLOUT, m_lpContextMenu.PageNumber, 0x00000800, obj);
        }

        private void andTypewriter_Click(object sender, EventArgs e)
        {
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            obj.Coordinates.Add(m_lpContextMenu.Point());          // 長方形/楕円が外接している矩形
            // Adds a second point 3000 across and 700 down from the click; the click point comes
            // first.
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 3000, m_lpContextMenu.Y + 700));   // オプション（UTF-8対応拡張オプション）有りの場合のみ指定が有効（座標指定なしの場合の幅、高さ）
            obj.Property.Text = "Direct creation test.\nCase : Typewriter";
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_TYPEWRITER, m_lpContextMenu.PageNumber, 0x00000800, obj);
        }

        private void andLine_Click(object sender, EventArgs e)
        {
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            // Line, arrow, rectangle and oval all take the click point and a point 1000 to the
            // right and 1000 down. A click at 1000,2000 therefore spans 1000,2000 to 2000,3000.
            obj.Coordinates.Add(m_lpContextMenu.Point());          
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 1000, m_lpContextMenu.Y + 1000));
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_LINE, m_lpContextMenu.PageNumber, 0, obj);
        }

        private void andArrow_Click(object sender, EventArgs e)
        {
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            obj.Coordinates.Add(m_lpContextMenu.Point());          
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 1000, m_lpContextMenu.Y + 1000));
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_ARROW, m_lpContextMenu.PageNumber, 0, obj);
        }

        private void andRect_Click(object sender, EventArgs e)
        {
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            obj.Coordinates.Add(m_lpContextMenu.Point());          
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 1000, m_lpContextMenu.Y + 1000));
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_RECT, m_lpContextMenu.PageNumber, 0, obj);
        }

        private void andOval_Click(object sender, EventArgs e)
        {
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            obj.Coordinates.Add(m_lpContextMenu.Point());          
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 1000, m_lpContextMenu.Y + 1000));
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_OVAL, m_lpContextMenu.PageNumber, 0, obj);
        }

        private void andPolygon_Click(object sender, EventArgs e)
        {
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            // Five vertices zigzag to the right in steps of 500. The last one is 500 in the
            // opposite vertical direction from the click: a click at 1000,2000 ends at 3000,1500.
            obj.Coordinates.Add(m_lpContextMenu.Point());
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 500, m_lpContextMenu.Y + 500));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 1000, m_lpContextMenu.Y));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 1500, m_lpContextMenu.Y + 500));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 2000, m_lpContextMenu.Y - 500));
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYGON, m_lpContextMenu.PageNumber, 0, obj);
        }

        private void andPolyline_Click(object sender, EventArgs e)
        {
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            // Same first four vertices as the polygon, but the last is 2000 across and 1000 down,
            // e.g. 3000,3000 for a click at 1000,2000. The shape is left open.
            obj.Coordinates.Add(m_lpContextMenu.Point());
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 500, m_lpContextMenu.Y + 500));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 1000, m_lpContextMenu.Y));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 1500, m_lpContextMenu.Y + 500));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 2000, m_lpContextMenu.Y + 1000));
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_POLYLINE, m_lpContextMenu.PageNumber, 0, obj);
        }

        private void andHighlight_Click(object sender, EventArgs e)
        {
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            // Text-markup annotations take four corners in the order top-left, top-right,
            // bottom-left, bottom-right, spanning 2000 by 300 from the click. Underline, crossout
            // and squiggly use the same quad.
            obj.Coordinates.Add(m_lpContextMenu.Point());
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 2000, m_lpContextMenu.Y));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X, m_lpContextMenu.Y + 300));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 2000, m_lpContextMenu.Y + 300));
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_HIGHLIGHT, m_lpContextMenu.PageNumber, 0, obj);
        }

        private void andUnderline_Click(object sender, EventArgs e)
        {
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            obj.Coordinates.Add(m_lpContextMenu.Point());
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 2000, m_lpContextMenu.Y));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X, m_lpContextMenu.Y + 300));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 2000, m_lpContextMenu.Y + 300));
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_UNDERLINE, m_lpContextMenu.PageNumber, 0, obj);
        }

        private void andCrossout_Click(object sender, EventArgs e)
        {
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            obj.Coordinates.Add(m_lpContextMenu.Point());
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 2000, m_lpContextMenu.Y));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X, m_lpContextMenu.Y + 300));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 2000, m_lpContextMenu.Y + 300));
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_CROSSOUT, m_lpContextMenu.PageNumber, 0, obj);
        }

        private void andSquiggly_Click(object sender, EventArgs e)
        {
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            obj.Coordinates.Add(m_lpContextMenu.Point());
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 2000, m_lpContextMenu.Y));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X, m_lpContextMenu.Y + 300));
            obj.Coordinates.Add(new Point(m_lpContextMenu.X + 2000, m_lpContextMenu.Y + 300));
            pdfPageViewCtrl1.CreateObject(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_ANNOT_SQUIGGLY, m_lpContextMenu.PageNumber, 0, obj);
        }

        /// <summary>
        /// Removes every object on CurrentPageNumber, which can differ from the page that was
        /// right-clicked.
        /// </summary>
        private void andAllDelete_Click(object sender, EventArgs e)
        {
            int PageNumber = pdfPageViewCtrl1.CurrentPageNumber;
            // The count fixes how many IDs are fetched; a page with no objects passes an empty
            // list to DeleteObjects.
            int ObjectCount = pdfPageViewCtrl1.GetObjectCount(PageNumber);
            string AnnotId = "";
            ArrayList ObjectIdList = new ArrayList();
            // Each call passes the previous ID to get the next one, starting from "". For 3
            // objects the chain is "" then id1, id1 then id2, id2 then id3. All IDs are collected
            // before anything is deleted, so the walk is not disturbed by removals.
            for (int i = 0; i < ObjectCount; i++)
            {
                AnnotId = pdfPageViewCtrl1.GetNextObjectId(PageNumber, AnnotId);
                ObjectIdList.Add(AnnotId);
            }
            // Deletes the whole list in one call.
            pdfPageViewCtrl1.DeleteObjects(ObjectIdList);
        }

        /// <summary>
        /// Collects every object ID on the current page the same way as andAllDelete_Click, then
        /// applies one colour change to all of them.
        /// </summary>
        private void andAllEdit_Click(object sender, EventArgs e)
        {
            int PageNumber = pdfPageViewCtrl1.CurrentPageNumber;
            int ObjectCount = pdfPageViewCtrl1.GetObjectCount(PageNumber);
            string AnnotId = "";
            ArrayList ObjectIdList = new ArrayList();
            for (int i = 0; i < ObjectCount; i++)
            {
                AnnotId = pdfPageViewCtrl1.GetNextObjectId(PageNumber, AnnotId);
                ObjectIdList.Add(AnnotId);
            }
            AvsDotNetGuiCtl.AvsObject obj = new AvsDotNetGuiCtl.AvsObject();
            obj.Property.Color = 0x00ff00ff;    // 紫
            obj.Property.Opacity = 0.5f;
            // Only Color, Opacity (0.5) and FillColor are set on the template object;
            // ModifyObjects receives it together with the ID list.
            obj.Property.FillColor = 0x00ffff00;
            // 紫に変更　既存オブジェクトの属性はそのままで、色属性を変更します。
            pdfPageViewCtrl1.ModifyObjects(ObjectIdList, 0x01 | 0x02 | 0x04, obj);
        }

        /// <summary>
        /// Called before the page view shows its own context menu. The point arrives boxed as a
        /// ValueType and is unboxed to Point, so any other boxed type would throw here.
        /// </summary>
        private int pdfPageViewCtrl1_ContextMenuC(System.ValueType point)
        {
            string strObjectId;
            Point p = (Point)point;
            // Hit-testing decides who owns the menu. Any hit on text or an object returns 1 and
            // leaves the control's handling in place.
            AvsDotNetGuiCtl.AvsHitTestResult hitresult = pdfPageViewCtrl1.HitTest(p, out strObjectId);
            if (hitresult == AvsDotNetGuiCtl.AvsHitTestResult.AVS_HIT_RESULT_NOTHING)
            {
                // Converted to a logical point on a page before the menu opens. The creation
                // handlers then place annotations relative to that page point, not to the client
                // pixel.
                m_lpContextMenu = pdfPageViewCtrl1.ClientToLogical(p);
                // Shown relative to the page-view control, at the same client point that was
                // clicked.
                contextMenuStrip1.Show(pdfPageViewCtrl1, p);
                return 0;  // デフォルトのメニューは通知しない
            }
            return 1;
        }

        /// <summary>
        /// Runs before the control handles a press. Returning 1 lets the control continue;
        /// returning 0 stops it.
        /// </summary>
        private int pdfPageViewCtrl1_MouseDownC(AvsDotNetGuiCtl.AvsMouseBtnType btnType, int nFlags, System.ValueType point)
        {
            string strObjectId;
            Point p = (Point)point;

            // 領域切り取りモード時マウスダウン
            if (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_INFO_REGION)
            {
                // 左クリック
                if (btnType == AvsDotNetGuiCtl.AvsMouseBtnType.AVS_MOUSE_BTN_LEFT)
                {
                    // Stores the client-pixel press point for MouseUpC. Returning 1 still lets the
                    // control draw its own region feedback.
                    buttonDownPoint = p;
                    return 1;
                }
            }

            // Hit-testing is skipped for left presses in region mode, because those return above.
            AvsDotNetGuiCtl.AvsHitTestResult hitresult = pdfPageViewCtrl1.HitTest(p, out strObjectId);
            // 情報調査モード時マウスダウン
            if (hitresult != AvsDotNetGuiCtl.AvsHitTestResult.AVS_HIT_RESULT_NOTHING &&
                pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_INFO)
            {
                // 左クリック
                if (btnType == AvsDotNetGuiCtl.AvsMouseBtnType.AVS_MOUSE_BTN_LEFT)
                {
                    // ステータス抽出（指定） 
                    int nStatus = -1;

                    // A non-empty object ID takes precedence over the text hit results below.
                    if (strObjectId != null && strObjectId != "")
                    {
                        // Queries the object's info with nStatus -1.
                        AvsDotNetGuiCtl.AvsObject pObject = pdfPageViewCtrl1.GetObjectInfo(strObjectId, nStatus);   // 第２引数にOR演算を渡すことはできません
                        // Only bit 0 of State is checked: set means "Selected", otherwise
                        // "Normal".
                        string strState = ((pObject.State & 0x01) != 0) ? "Selected" : "Normal";
                        string sDump = string.Format("タイプ = オブジェクト（{0}）\nID = {1}\n状態 = {2}\n作成者 = {3}\nタイトル = {4}\nファイル名 = {5}\nファイルサイズ = {6}",
                           pObject.Type, pObject.Id, strState, pObject.Author, pObject.Subject,
                           pObject.FileName, pObject.FileBin.Length);
                        MessageBox.Show(this, sDump, "", MessageBoxButtons.OK); // 戻り値チェック省略 
                    }
                    else if (hitresult == AvsDotNetGuiCtl.AvsHitTestResult.AVS_HIT_RESULT_TEXT || hitresult == AvsDotNetGuiCtl.AvsHitTestResult.AVS_HIT_RESULT_ANOTEXT)
                    {
                        string sDump = "タイプ = 本文テキスト\n";
                        MessageBox.Show(this, sDump, "", MessageBoxButtons.OK);  // 戻り値チェック省略
                    }
                    // Any left-click hit in information mode is consumed, including hits that are
                    // neither an object nor text and show no message.
                    return 0;
                }
            }
            return 1;
        }

        /// <summary>
        /// Completes a region drag. It always returns 1, so the control's own mouse-up handling is
        /// never blocked.
        /// </summary>
        private int pdfPageViewCtrl1_MouseUpC(AvsDotNetGuiCtl.AvsMouseBtnType btnType, int nFlags, System.ValueType point)
        {
            // 領域切り取りモード時マウスアップ
            if (pdfPageViewCtrl1.SelectMode == AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_INFO_REGION &&
                btnType == AvsDotNetGuiCtl.AvsMouseBtnType.AVS_MOUSE_BTN_LEFT)
            {
                // Runs on a left release in region mode. The left press supplies the other
                // corner.
                SaveRegionToFile(buttonDownPoint, (Point)point);
            }
            return 1;
        }
        #endregion // コンテキストメニュー

        #region 表示切替
        // サムネイルとメインビューの表示状態切り替え
        private void pane1MenuItem_Click(object sender, EventArgs e)
        {
            // Both panes visible. The three pane handlers only set these two flags, and OnIdle
            // derives the check marks from them.
            splitContainer1.Panel1Collapsed = false;
            splitContainer1.Panel2Collapsed = false;
        }
        private void pane2MenuItem_Click(object sender, EventArgs e)
        {
            // Hides the thumbnail panel so the page view fills the window.
            splitContainer1.Panel1Collapsed = true;
            splitContainer1.Panel2Collapsed = false;
        }
        private void pane3MenuItem_Click(object sender, EventArgs e)
        {
            // Hides the page view so the thumbnail panel fills the window.
            splitContainer1.Panel1Collapsed = false;
            splitContainer1.Panel2Collapsed = true;
        }
        #endregion // 表示切替

        private void selectRegionModeButton_Click(object sender, EventArgs e)
        {
            // Region mode is entered through SetSelectModeEx with an extra argument of 1. OnIdle
            // checks the button by comparing SelectMode with INFO_REGION.
            pdfPageViewCtrl1.SetSelectModeEx(AvsDotNetGuiCtl.AvsSelectMode.AVS_SELECT_MODE_INFO_REGION, 1);
        }

        private void toggleDirectionButton_Click(object sender, EventArgs e)
        {
            // Flips the check first and then derives Direction from it: checked means RIGHT,
            // unchecked means LEFT. OnIdle later rewrites Checked from Direction, so the two stay
            // equal.
            toggleDirectionButton.Checked = !toggleDirectionButton.Checked;
            pdfPageViewCtrl1.Direction = (toggleDirectionButton.Checked) ? AvsDotNetGuiCtl.AvsDirectionType.AVS_DIRECTION_TYPE_RIGHT :
                AvsDotNetGuiCtl.AvsDirectionType.AVS_DIRECTION_TYPE_LEFT;
        }

        #region 領域切り取り
        /// <summary>
        /// Writes one line per text item found in the rectangle, in the form
        /// index:text:(left,top)-(right,bottom):baseline:fontsize:fontname, for example
        /// "0:Total:(100,200)-(300,250):240:10:Gothic". An existing file is overwritten.
        /// </summary>
        private bool SaveTextInfo(int pageNo, Rectangle rc, string filename)
        {
            // rc is expected in the page's logical coordinates after rotation adjustment, as
            // SaveRegionToFile passes it.
            ArrayList textList = pdfPageViewCtrl1.GetTextInfoInRect(pageNo, rc);     // TextInfo配列
            using (StreamWriter sw = new StreamWriter(filename)){
                for (int i = 0; i < textList.Count; i++){
                    AvsDotNetGuiCtl.AvsTextInfo ti = (AvsDotNetGuiCtl.AvsTextInfo)textList[i];
                    // ti.Rect is unboxed to a Rectangle before its edges are read.
                    Rectangle rc_ti = (Rectangle)ti.Rect;
                    sw.Write( i + ":");
                    sw.Write(ti.Text + ":");
                    sw.Write("(" + rc_ti.Left + "," + rc_ti.Top + ")-("
                        + rc_ti.Right + "," + rc_ti.Bottom + "):");
                    sw.Write(ti.Baseline + ":");
                    sw.Write(ti.FontSize + ":");
                    sw.Write(ti.FontName);
                    sw.WriteLine();
                }
                sw.Flush();
            }
            // Returns true whenever no exception escapes; exceptions from the writer propagate to
            // the caller.
            return true;
        }

        /// <summary>
        /// Maps a logical rectangle through the page's rotation so it lines up with the unrotated
        /// page, using the page width and height. Values other than 0, 90, 180 and 270 leave both
        /// corners unchanged before normalisation.
        /// </summary>
        private Rectangle AdjustRectangle(int pageNo, Rectangle rect)
        {
            int nRotate = pdfPageViewCtrl1.GetPageRotation(pageNo);
            // 回転なし
            if (nRotate == 0) {
                // With no rotation the rectangle is returned as it is.
                return rect;
            }

            // 回転ありの場合
            int nWidth  = pdfPageViewCtrl1.GetPageWidth(pageNo);
            int nHeight = pdfPageViewCtrl1.GetPageHeight(pageNo);

            // 左上座標
            int nTemp = 0;
            int nTopLeftX = rect.Left;
            int nTopLeftY = rect.Top;

            nTemp = nTopLeftX;
            if (nRotate == 90)
            {            // 90度回転 
                // For 90 degrees the point is rotated using the page height. With height 800, the
                // top-left 100,50 becomes 750,100.
                nTopLeftX = nHeight - nTopLeftY;
                nTopLeftY = nTemp;
            }
            else if (nRotate == 180)
            { // 180度回転 
                // For 180 degrees both axes are mirrored. With width 600 and height 800, 100,50
                // becomes 500,750.
                nTopLeftX = nWidth - nTopLeftX;
                nTopLeftY = nHeight - nTopLeftY;
            }
            else if (nRotate == 270)
            { // 270度(－90度）回転 
                // For 270 degrees the point is rotated the other way using the page width. With
                // width 600, 100,50 becomes 50,500.
                nTopLeftX = nTopLeftY;
                nTopLeftY = nWidth - nTemp;
            }

            // 右下座標
            int nBottomRightX = rect.Right;
            int nBottomRightY = rect.Bottom;

            nTemp = nBottomRightX;
            if (nRotate == 90)
            { // 90度回転 
                // The bottom-right corner follows the same formulas. With height 800, 300,150
                // becomes 650,300 at 90 degrees.
                nBottomRightX = nHeight - nBottomRightY;
                nBottomRightY = nTemp;
            }
            else if (nRotate == 180)
            { // 180度回転 
                nBottomRightX = nWidth - nBottomRightX;
                nBottomRightY = nHeight - nBottomRightY;
            }
            else if (nRotate == 270)
            { // 270度(－90度）回転 
                nBottomRightX = nBottomRightY;
                nBottomRightY = nWidth - nTemp;
            }

            // Rotation can swap which corner is smaller, so the rectangle is rebuilt from minimums
            // and absolute differences. At 90 degrees with height 800, the source
            // (100,50)-(300,150) becomes left 650, top 100, width 100, height 200.
            int nLeft = Math.Min(nTopLeftX, nBottomRightX);
            int nTop = Math.Min(nTopLeftY, nBottomRightY);
            int nWidth1 = Math.Abs(nTopLeftX - nBottomRightX);
            int nHeight1 = Math.Abs(nTopLeftY - nBottomRightY);
            return new Rectangle(nLeft, nTop, nWidth1, nHeight1);
        }
        /// <summary>
        /// pt1 and pt2 are client pixels from the press and the release. The same client rectangle
        /// is cut from every page between the two points' pages, and one file is written and opened
        /// per page.
        /// </summary>
        private void SaveRegionToFile(Point pt1, Point pt2)
        {
            AvsDotNetGuiCtl.LogicalPoint lp1 = pdfPageViewCtrl1.ClientToLogical(pt1);
            AvsDotNetGuiCtl.LogicalPoint lp2 = pdfPageViewCtrl1.ClientToLogical(pt2);
            // The pages under the two corners set the range in either drag direction. For example,
            // a drag from page 4 up to page 2 exports pages 2, 3 and 4.
            int nPage1 = Math.Min(lp1.PageNumber, lp2.PageNumber);
            int nPage2 = Math.Max(lp1.PageNumber, lp2.PageNumber);
            // The client rectangle is normalised so drag direction does not matter: 300,200 to
            // 100,50 gives x 100, y 50, width 200, height 150.
            int nLeft = Math.Min(pt1.X, pt2.X);
            int nTop = Math.Min(pt1.Y, pt2.Y);
            int nWidth = Math.Abs(pt1.X - pt2.X);
            int nHeight = Math.Abs(pt1.Y - pt2.Y);

            saveFileDialog1.FileName = Path.ChangeExtension(openFileDialog1.SafeFileName, "");
            saveFileDialog1.AddExtension = true;
            // DefaultExt is reset to bmp here. The seven-entry filter below adds SVG and TXT to
            // the image-export list, so FilterIndex runs from 1 to 7.
            saveFileDialog1.DefaultExt = "bmp";
            saveFileDialog1.OverwritePrompt = false;
            saveFileDialog1.Filter = "BMPファイル (*.bmp)|*.bmp|JPEGファイル (*.jpg)|*.jpg" + 
                "|PNGファイル (*.png)|*.png|TIFFファイル (*.tiff)|*.tiff|EMFファイル (*.emf)|*.emf" +
                "|SVGファイル (*.svg)|*.svg|TXTファイル (*.txt)|*.txt";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // 確認ダイアログを表示
                string strFile = Path.Combine(Path.GetDirectoryName(saveFileDialog1.FileName), Path.GetFileNameWithoutExtension(saveFileDialog1.FileName));
                string strExtension = "";
                switch (saveFileDialog1.FilterIndex)
                {
                    case 1:
                        strExtension = ".bmp";
                        break;
                    case 2:
                        strExtension = ".jpg";
                        break;
                    case 3:
                        strExtension = ".png";
                        break;
                    case 4:
                        strExtension = ".tiff";
                        break;
                    case 5:
                        strExtension = ".emf";
                        break;
                    case 6:
                        strExtension = ".svg";
                        break;
                    case 7:
                        strExtension = ".txt";
                        break;
                }
                // The prompt shows the numbered naming pattern. MessageBoxDefaultButton.Button2
                // makes No the default answer.
                string strMessage = "以下の形式のファイル名で上書き保存します。よろしいですか？\n" +
                                    strFile + "_1" + strExtension + "\n" + 
                                    strFile + "_2" + strExtension + "\n...\n";
                DialogResult answer = MessageBox.Show(strMessage, "確認ダイアログ", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (answer == DialogResult.No)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                string strFileName;
                // One output file per page in the range, with the page number as suffix.
                for (int i = nPage1; i <= nPage2; i++)
                {
                    // The same client rectangle is reused for every page and converted separately,
                    // because each page maps it to its own logical coordinates.
                    Rectangle rect = new Rectangle(nLeft, nTop, nWidth, nHeight);
                    // The conversion result is unboxed to Rectangle before rotation adjustment.
                    Rectangle rctClip = (Rectangle)pdfPageViewCtrl1.ClientToLogicalRect(i, rect);
                    Rectangle rctClipFinal = AdjustRectangle(i, rctClip);
                    // For example, base "C:\out\cut", page 3 and the PNG filter give
                    // "C:\out\cut_3.png".
                    strFileName = strFile + "_" + i + strExtension;
                    switch (saveFileDialog1.FilterIndex)
                    {
                        case 1:
                            pdfPageViewCtrl1.MakeBmpPage(i, 96, "100%", 0,
                                AvsDotNetGuiCtl.AvsImageColor.AVS_IMAGE_COLOR_24RGB, rctClipFinal, strFileName);
                            break;
                        case 2:
                            pdfPageViewCtrl1.MakeJpegPage(i, 96, "100%", 0,
                                AvsDotNetGuiCtl.AvsImageColor.AVS_IMAGE_COLOR_24RGB, 0, rctClipFinal, strFileName);
                            break;
                        case 3:
                            pdfPageViewCtrl1.MakePngPage(i, 96, "100%", 0,
                                AvsDotNetGuiCtl.AvsImageColor.AVS_IMAGE_COLOR_24RGB, rctClipFinal, strFileName);
                            break;
                        case 4:
                            // Passing i as both first and last page writes a single-page TIFF for
                            // each page.
                            pdfPageViewCtrl1.MakeTiffPage(i, i, 96, "100%", 0,
                                AvsDotNetGuiCtl.AvsImageColor.AVS_IMAGE_COLOR_24RGB, 0, rctClipFinal,
                                AvsDotNetGuiCtl.AvsTiffCompression.AVS_TIFF_COMPRESSION_NONE, strFileName);
                            break;
                        case 5:
                            // EMF receives no clip rectangle, so the whole page is written even in
                            // region mode.
                            pdfPageViewCtrl1.MakeEmfPage(i, strFileName);
                            break;
                        case 6:
                            pdfPageViewCtrl1.MakeSvgPage(i, rctClipFinal, strFileName);
                            break;
                        case 7:
                            // The text export uses the same adjusted rectangle; its return value
                            // is not checked.
                            SaveTextInfo(i, rctClipFinal, strFileName);
                            break;
                    }

                    // Each file is opened with the shell's default application as soon as it is
                    // written, so a five-page range opens five files.
                    Process prc = new Process();
                    prc.StartInfo.UseShellExecute = true;
                    prc.StartInfo.FileName = strFileName;
                    prc.Start();
                }
            }
        }
        #endregion // 領域切り取り
    }
}
