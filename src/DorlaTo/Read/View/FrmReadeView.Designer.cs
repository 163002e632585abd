using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Read.Book;
using System.Drawing;
using System.Runtime.InteropServices;
using DorlaTo.ICore.IReader;
using DorlaTo.ModelService;
using EmitMapper;
using System.Threading;
using DorlaTo.DataAccess;
using DorlaTo.Model.ResModel;
using DorlaTo.Read.Delegate;
using AxShockwaveFlashObjects;
using System.IO.Compression;
using DorlaTo.Common.Controls;
using DorlaTo.Read.Controls;


namespace DorlaTo.Read.View
{
    public partial class FrmReadeView : FrmViewBase, IReaderData
    {
        //临时路径：点击上一次最后所在路径
        private static string _lastPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Static, so one lock is shared by every reader window.
        /// </summary>
        private static object _lockobj = new object();

        // 结构COPYDATASTRUCT是怎么组织数据发送给对端的完全取决于发送方和接受方
        // 只要共同遵守一个双方都认可的格式即可
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// IntPtr is pointer-sized, so the field layout changes between 32- and 64-bit
            /// processes; the sender and receiver must agree on it.
            /// </summary>
            public IntPtr dwData;
            public int cbData;
            /// <summary>
            /// lpData is marshaled as an ANSI null-terminated string, so characters outside the
            /// current code page are lost, and cbData must count ANSI bytes rather than the string
            /// Length.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }


        /// <summary>
        /// Each SetChildIndex(..., 0) moves a control to the front, so the last one called ends on
        /// top. That puts lblTitle over everything and resourceTabBar beneath the others.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.loadBook = new System.Windows.Forms.Button();
            this.prePage = new System.Windows.Forms.Button();
            this.nextPage = new System.Windows.Forms.Button();
            this.oprateState = new System.Windows.Forms.Button();
            this.drawState = new System.Windows.Forms.Button();
            this.drawParam = new System.Windows.Forms.Button();
            this.loadResBtn = new System.Windows.Forms.Button();
            this.btnpagemod = new System.Windows.Forms.Button();
            this.pnltop = new System.Windows.Forms.Panel();
            this.contextreader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tlshot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsdelres = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonNewMbook = new System.Windows.Forms.Button();
            this.buttonPack = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.displaytoolbtn = new System.Windows.Forms.Button();
            this.picBarOpener = new System.Windows.Forms.PictureBox();
            this.pnlQuestion = new System.Windows.Forms.Panel();
            this.resourceTabBar = new DorlaTo.Read.Controls.ResourceTabBar();
            this.bookCtrl = new DorlaTo.Read.Book.BookCtrl();
            this.barPreparation = new DorlaTo.Read.Controls.BottomPreparationToolBar();
            this.barTeaching = new DorlaTo.Read.Controls.BottomToolBar();
            this.barSystem = new DorlaTo.Read.Controls.SystemBar();
            this.barNavigationLeft = new DorlaTo.Read.Controls.NavigationBar();
            this.barNavigationRight = new DorlaTo.Read.Controls.NavigationBar();
            this.titleBar = new DorlaTo.Read.Controls.TitleBar();
            this.btnZoomwinMax = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.contextreader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBarOpener)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(234, 12);
            this.lblTitle.Visible = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Visible = false;
            // 
            // loadBook
            // 
            this.loadBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.loadBook.Location = new System.Drawing.Point(29, 398);
            this.loadBook.Name = "loadBook";
            this.loadBook.Size = new System.Drawing.Size(75, 23);
            this.loadBook.TabIndex = 2;
            this.loadBook.UseVisualStyleBackColor = true;
            this.loadBook.Visible = false;
            this.loadBook.Click += new System.EventHandler(this.button1_Click);
            // 
            // prePage
            // 
            this.prePage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.prePage.Location = new System.Drawing.Point(29, 224);
            this.prePage.Name = "prePage";
            this.prePage.Size = new System.Drawing.Size(75, 23);
            this.prePage.TabIndex = 3;
            this.prePage.UseVisualStyleBackColor = true;
            this.prePage.Visible = false;
            this.prePage.Click += new System.EventHandler(this.prePage_Click);
            // 
            // nextPage
            // 
            this.nextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nextPage.Location = new System.Drawing.Point(29, 195);
            this.nextPage.Name = "nextPage";
            this.nextPage.Size = new System.Drawing.Size(75, 23);
            this.nextPage.TabIndex = 4;
            this.nextPage.UseVisualStyleBackColor = true;
            this.nextPage.Visible = false;
            this.nextPage.Click += new System.EventHandler(this.button2_Click);
            // 
            // oprateState
            // 
            this.oprateState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.oprateState.Location = new System.Drawing.Point(29, 340);
            this.oprateState.Name = "oprateState";
            this.oprateState.Size = new System.Drawing.Size(75, 23);
            this.oprateState.TabIndex = 5;
            this.oprateState.UseVisualStyleBackColor = true;
            this.oprateState.Visible = false;
            this.oprateState.Click += new System.EventHandler(this.oprateState_Click);
            // 
            // drawState
            // 
            this.drawState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.drawState.Location = new System.Drawing.Point(29, 311);
            this.drawState.Name = "drawState";
            this.drawState.Size = new System.Drawing.Size(75, 23);
            this.drawState.TabIndex = 6;
            this.drawState.UseVisualStyleBackColor = true;
            this.drawState.Visible = false;
            this.drawState.Click += new System.EventHandler(this.drawState_Click);
            // 
            // drawParam
            // 
            this.drawParam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.drawParam.Location = new System.Drawing.Point(29, 282);
            this.drawParam.Name = "drawParam";
            this.drawParam.Size = new System.Drawing.Size(75, 23);
            this.drawParam.TabIndex = 7;
            this.drawParam.UseVisualStyleBackColor = true;
            this.drawParam.Visible = false;
            this.drawParam.Click += new System.EventHandler(this.drawParam_Click);
            // 
            // loadResBtn
            // 
            this.loadResBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.loadResBtn.Location = new System.Drawing.Point(29, 369);
            this.loadResBtn.Name = "loadResBtn";
            this.loadResBtn.Size = new System.Drawing.Size(75, 23);
            this.loadResBtn.TabIndex = 15;
            this.loadResBtn.UseVisualStyleBackColor = true;
            this.loadResBtn.Visible = false;
            this.loadResBtn.Click += new System.EventHandler(this.loadResBtn_Click);
            // 
            // btnpagemod
            // 
            this.btnpagemod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnpagemod.Location = new System.Drawing.Point(29, 253);
            this.btnpagemod.Name = "btnpagemod";
            this.btnpagemod.Size = new System.Drawing.Size(75, 23);
            this.btnpagemod.TabIndex = 16;
            this.btnpagemod.UseVisualStyleBackColor = true;
            this.btnpagemod.Visible = false;
            // 
            // pnltop
            // 
            this.pnltop.BackColor = System.Drawing.Color.White;
            this.pnltop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnltop.Location = new System.Drawing.Point(0, 0);
            this.pnltop.Name = "pnltop";
            this.pnltop.Size = new System.Drawing.Size(878, 37);
            this.pnltop.TabIndex = 47;
            this.pnltop.Visible = false;
            // 
            // contextreader
            // 
            this.contextreader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlshot,
            this.toolStripSeparator1,
            this.tlsdelres});
            this.contextreader.Name = "contextreader";
            this.contextreader.Size = new System.Drawing.Size(69, 54);
            // 
            // tlshot
            // 
            this.tlshot.Name = "tlshot";
            this.tlshot.Size = new System.Drawing.Size(68, 22);
            this.tlshot.Tag = "hots";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(65, 6);
            // 
            // tlsdelres
            // 
            this.tlsdelres.Name = "tlsdelres";
            this.tlsdelres.Size = new System.Drawing.Size(68, 22);
            this.tlsdelres.Tag = "delres";
            // 
            // buttonNewMbook
            // 
            this.buttonNewMbook.Location = new System.Drawing.Point(29, 407);
            this.buttonNewMbook.Name = "buttonNewMbook";
            this.buttonNewMbook.Size = new System.Drawing.Size(125, 23);
            this.buttonNewMbook.TabIndex = 49;
            this.buttonNewMbook.UseVisualStyleBackColor = true;
            this.buttonNewMbook.Click += new System.EventHandler(this.buttonNewMbook_Click);
            // 
            // buttonPack
            // 
            this.buttonPack.Location = new System.Drawing.Point(29, 369);
            this.buttonPack.Name = "buttonPack";
            this.buttonPack.Size = new System.Drawing.Size(125, 23);
            this.buttonPack.TabIndex = 50;
            this.buttonPack.UseVisualStyleBackColor = true;
            this.buttonPack.Click += new System.EventHandler(this.buttonPack_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(29, 341);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(125, 23);
            this.button1.TabIndex = 51;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // displaytoolbtn
            // 
            this.displaytoolbtn.FlatAppearance.BorderSize = 0;
            this.displaytoolbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.displaytoolbtn.Location = new System.Drawing.Point(29, 453);
            this.displaytoolbtn.Name = "displaytoolbtn";
            this.displaytoolbtn.Size = new System.Drawing.Size(50, 50);
            this.displaytoolbtn.TabIndex = 53;
            this.displaytoolbtn.UseVisualStyleBackColor = true;
            this.displaytoolbtn.Click += new System.EventHandler(this.displaytoolbtn_Click);
            // 
            // picBarOpener
            // 
            this.picBarOpener.BackColor = System.Drawing.Color.Transparent;
            this.picBarOpener.ErrorImage = null;
            this.picBarOpener.InitialImage = null;
            this.picBarOpener.Location = new System.Drawing.Point(0, 0);
            this.picBarOpener.Name = "picBarOpener";
            this.picBarOpener.Size = new System.Drawing.Size(50, 18);
            this.picBarOpener.TabIndex = 54;
            this.picBarOpener.TabStop = false;
            // 
            // pnlQuestion
            // 
            this.pnlQuestion.BackColor = System.Drawing.Color.Transparent;
            this.pnlQuestion.Location = new System.Drawing.Point(269, 180);
            this.pnlQuestion.Name = "pnlQuestion";
            this.pnlQuestion.Size = new System.Drawing.Size(200, 100);
            this.pnlQuestion.TabIndex = 61;
            // 
            // resourceTabBar
            // 
            this.resourceTabBar.BackColor = this.bookCtrl.BackColor;
            this.resourceTabBar.Location = new System.Drawing.Point(0, 0);
            this.resourceTabBar.Name = "resourceTabBar";
            this.resourceTabBar.Size = new System.Drawing.Size(36, 280);
            this.resourceTabBar.TabIndex = 60;
            this.resourceTabBar.Visible = false;
            // 
            // bookCtrl
            // 
            this.bookCtrl.AllowDrop = true;
            this.bookCtrl.Location = new System.Drawing.Point(0, 37);
            this.bookCtrl.Margin = new System.Windows.Forms.Padding(4);
            this.bookCtrl.MinimumSize = new System.Drawing.Size(290, 200);
            this.bookCtrl.Name = "bookCtrl";
            this.bookCtrl.OpreateState = DorlaTo.Read.Book.BookOpreateState.BOOK_OPRATE_ZOOM;
            this.bookCtrl.Size = new System.Drawing.Size(1160, 800);
            this.bookCtrl.TabIndex = 48;
            this.bookCtrl.AddHotZone += new DorlaTo.Read.Delegate.AddHotzoneEventHandler(this.bookCtrl_AddHotZone);
            this.bookCtrl.DeleteShape += new DorlaTo.Read.Delegate.DeleteShapeEventHandler(this.bookCtrl_DeleteShape);
            this.bookCtrl.DrawChanged += new DorlaTo.Read.Delegate.DrawChangeEventHandler(this.bookCtrl_DrawChanged);
            this.bookCtrl.DrawComplete += new DorlaTo.Read.Delegate.DrawCompleteEventHandler(this.bookCtrl_DrawComplete);
            this.bookCtrl.ExportResource += new System.EventHandler(this.bookCtrl_ExportResource);
            this.bookCtrl.GetResourceList += new DorlaTo.Read.Delegate.GetResourceListEventHandler(this.bookCtrl_GetResourceList);
            this.bookCtrl.HideToolbar += new System.EventHandler(this.bookCtrl_HideToolbar);
            this.bookCtrl.ImportResource += new System.EventHandler(this.bookCtrl_ImportResource);
            this.bookCtrl.LoadPageCompleteEvent += new DorlaTo.Read.Delegate.LoadPageCompleteEventHandler(this.bookCtrl_LoadPageCompleteEvent);
            this.bookCtrl.MinWindow += new System.EventHandler(this.bookCtrl_MinWindow);
            this.bookCtrl.MoveToIcongroup += new DorlaTo.Read.Delegate.MoveToIconGroupEventHandler(this.bookCtrl_MoveToIcongroup);
            this.bookCtrl.OpenProcessWindow += new System.EventHandler(this.bookCtrl_OpenProcessWindow);
            this.bookCtrl.PageIndexChangeEvent += new DorlaTo.Common.Controls.PageIndexChangeEventHandler(this.bookCtrl_PageIndexChangeEvent);
            this.bookCtrl.ResourceChanged += new DorlaTo.Read.Delegate.ResourceChangeEventHandler(this.bookCtrl_ResourceChanged);
            this.bookCtrl.DragDrop += new System.Windows.Forms.DragEventHandler(this.bookCtrl_DragDrop);
            this.bookCtrl.DragEnter += new System.Windows.Forms.DragEventHandler(this.bookCtrl_DragEnter);
            // 
            // barPreparation
            // 
            this.barPreparation.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.barPreparation.BackColor = System.Drawing.Color.Transparent;
            this.barPreparation.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.barPreparation.Location = new System.Drawing.Point(169, 369);
            this.barPreparation.Margin = new System.Windows.Forms.Padding(2);
            this.barPreparation.Name = "barPreparation";
            this.barPreparation.ShowSubjectButton = false;
            this.barPreparation.ShowSubjectButtonEx = false;
            this.barPreparation.Size = new System.Drawing.Size(630, 64);
            this.barPreparation.TabIndex = 53;
            this.barPreparation.Visible = false;
            // 
            // barTeaching
            // 
            this.barTeaching.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.barTeaching.BackColor = System.Drawing.Color.Transparent;
            this.barTeaching.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.barTeaching.Location = new System.Drawing.Point(169, 369);
            this.barTeaching.Margin = new System.Windows.Forms.Padding(2);
            this.barTeaching.Name = "barTeaching";
            this.barTeaching.ShowCoursewareButton = false;
            this.barTeaching.ShowMesurementButton = false;
            this.barTeaching.ShowPrintButton = false;
            this.barTeaching.ShowSubjectButton = false;
            this.barTeaching.Size = new System.Drawing.Size(600, 55);
            this.barTeaching.TabIndex = 52;
            this.barTeaching.Visible = false;
            // 
            // barSystem
            // 
            this.barSystem.BackColor = System.Drawing.Color.Transparent;
            this.barSystem.Location = new System.Drawing.Point(0, 0);
            this.barSystem.Name = "barSystem";
            this.barSystem.Size = new System.Drawing.Size(70, 32);
            this.barSystem.TabIndex = 55;
            this.barSystem.Visible = false;
            // 
            // barNavigationLeft
            // 
            this.barNavigationLeft.BackColor = System.Drawing.Color.Transparent;
            this.barNavigationLeft.Location = new System.Drawing.Point(0, 0);
            this.barNavigationLeft.Name = "barNavigationLeft";
            this.barNavigationLeft.Size = new System.Drawing.Size(30, 70);
            this.barNavigationLeft.TabIndex = 56;
            this.barNavigationLeft.Visible = false;
            // 
            // barNavigationRight
            // 
            this.barNavigationRight.BackColor = System.Drawing.Color.Transparent;
            this.barNavigationRight.Location = new System.Drawing.Point(0, 0);
            this.barNavigationRight.Name = "barNavigationRight";
            this.barNavigationRight.Size = new System.Drawing.Size(30, 70);
            this.barNavigationRight.TabIndex = 57;
            this.barNavigationRight.Visible = false;
            // 
            // titleBar
            // 
            this.titleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleBar.Location = new System.Drawing.Point(0, 37);
            this.titleBar.Name = "titleBar";
            this.titleBar.Size = new System.Drawing.Size(878, 28);
            this.titleBar.TabIndex = 58;
            this.titleBar.Visible = false;
            // 
            // btnZoomwinMax
            // 
            this.btnZoomwinMax.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnZoomwinMax.FlatAppearance.BorderSize = 0;
            this.btnZoomwinMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZoomwinMax.Location = new System.Drawing.Point(29, 469);
            this.btnZoomwinMax.Name = "btnZoomwinMax";
            this.btnZoomwinMax.Size = new System.Drawing.Size(50, 50);
            this.btnZoomwinMax.TabIndex = 50;
            this.btnZoomwinMax.UseVisualStyleBackColor = false;
            this.btnZoomwinMax.Click += new System.EventHandler(this.btnZoomwinMax_Click);
            // 
            // FrmReadeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(878, 433);
            this.Controls.Add(this.pnlQuestion);
            this.Controls.Add(this.displaytoolbtn);
            this.Controls.Add(this.barPreparation);
            this.Controls.Add(this.barTeaching);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonPack);
            this.Controls.Add(this.buttonNewMbook);
            this.Controls.Add(this.btnpagemod);
            this.Controls.Add(this.prePage);
            this.Controls.Add(this.oprateState);
            this.Controls.Add(this.nextPage);
            this.Controls.Add(this.loadResBtn);
            this.Controls.Add(this.drawParam);
            this.Controls.Add(this.drawState);
            this.Controls.Add(this.loadBook);
            this.Controls.Add(this.picBarOpener);
            this.Controls.Add(this.barSystem);
            this.Controls.Add(this.barNavigationLeft);
            this.Controls.Add(this.barNavigationRight);
            this.Controls.Add(this.titleBar);
            this.Controls.Add(this.bookCtrl);
            this.Controls.Add(this.pnltop);
            this.Controls.Add(this.resourceTabBar);
            this.Controls.Add(this.btnZoomwinMax);
            this.Name = "FrmReadeView";
            this.ShowInTaskbar = false;
            this.Text = "FrmReadeView";
            this.Load += new System.EventHandler(this.FrmReadeView_Load_1);
            this.Controls.SetChildIndex(this.resourceTabBar, 0);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnltop, 0);
            this.Controls.SetChildIndex(this.bookCtrl, 0);
            this.Controls.SetChildIndex(this.titleBar, 0);
            this.Controls.SetChildIndex(this.barNavigationRight, 0);
            this.Controls.SetChildIndex(this.barNavigationLeft, 0);
            this.Controls.SetChildIndex(this.barSystem, 0);
            this.Controls.SetChildIndex(this.picBarOpener, 0);
            this.Controls.SetChildIndex(this.loadBook, 0);
            this.Controls.SetChildIndex(this.drawState, 0);
            this.Controls.SetChildIndex(this.drawParam, 0);
            this.Controls.SetChildIndex(this.loadResBtn, 0);
            this.Controls.SetChildIndex(this.nextPage, 0);
            this.Controls.SetChildIndex(this.oprateState, 0);
            this.Controls.SetChildIndex(this.prePage, 0);
            this.Controls.SetChildIndex(this.btnpagemod, 0);
            this.Controls.SetChildIndex(this.buttonNewMbook, 0);
            this.Controls.SetChildIndex(this.buttonPack, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.barTeaching, 0);
            this.Controls.SetChildIndex(this.barPreparation, 0);
            this.Controls.SetChildIndex(this.displaytoolbtn, 0);
            this.Controls.SetChildIndex(this.pnlQuestion, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.pnlButtons.ResumeLayout(false);
            this.contextreader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBarOpener)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
