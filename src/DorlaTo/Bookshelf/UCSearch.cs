/*
 * Builds a search bar for the bookshelf. It has a keyword box with grey hint text, a search
 * button, a sort drop-down with its arrow button, and view toggle buttons, all drawn over a theme
 * image pinned to the bottom edge. The constructor creates the designer controls, turns on
 * buffered self-painting, puts in the images and the hint, and hides the subject and grade
 * filters. The hint string is shared state: the designer, InitialCon, ShowOrigion and the Enter
 * and Leave handlers all use it as the empty-box marker. Pressing Enter goes through pbxSearch's
 * click, and disposal detaches the handlers and releases the images.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls.CustomTextbox;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.Model.CommidityModel;
using System.Linq.Expressions;

namespace DorlaTo.Bookshelf
{
    public partial class UCSearch : UserControl
    {
        /////////////////////////////        函  数        ////////////////////////////

        #region 初始化

        public UCSearch()
        {
            
            // Creates every child control and sets its layout; every later line in the constructor
            // works on those controls.
            InitializeComponent();

            // Because ResizeRedraw is set, each size change invalidates the whole surface, so
            // UCSearch_Paint runs again and keeps the image pinned to the new bottom edge.
            SetStyle(ControlStyles.UserPaint | // 控件将自己绘制，而不是通过操作系统来绘制 
                     ControlStyles.ResizeRedraw | // 在调整控件大小时重绘控件 
                     ControlStyles.Selectable | // 控件可接受焦点 
                     ControlStyles.AllPaintingInWmPaint | // 控件忽略 WM_ERASEBKGND 窗口消息以减少闪烁 
                     ControlStyles.OptimizedDoubleBuffer, // 在缓冲区上绘制,绘制到缓冲区上,然后再绘制到屏幕上
                     true);
            // Applies the style bits set just above to the control.
            UpdateStyles();
            // This must run after InitializeComponent, because it replaces the designer's text and
            // colour and puts images on controls that only exist from that point.
            InitialCon();
            
            
            // Only the sort drop-down stays visible. The subject and grade drop-downs, their
            // backgrounds and their arrow buttons stay hidden.
            pbxBg1.Visible = false;
            pbxbg2.Visible = false;
            pbxcbxGrade_level.Visible = false;
            pbxcbxSubject.Visible = false;
            cbxGrade_level.Visible = false;
            cbxSubject.Visible = false;
            // Read once here. The paint handler draws this field and UCSearch_Disposed releases
            // it, so it is the only image this class calls Dispose on directly.
            myBgImage = BackgroundImageHelper.TopImage;
            // Both handlers are attached in code rather than in InitializeComponent, and
            // UCSearch_Disposed detaches them again.
            this.Paint += UCSearch_Paint;
            this.Disposed += UCSearch_Disposed;
        }

        //背景上图片
        Image myBgImage;

        /// <summary>
        /// Draws the image at its natural size, starting at x = 0. A narrower image leaves
        /// BackColor showing to its right, and a wider one is clipped at the right edge.
        /// </summary>
        void UCSearch_Paint(object sender, PaintEventArgs e)
        {
            // With no theme image, only BackColor shows behind the child controls.
            if (myBgImage == null) return;

            // The image is pinned to the bottom edge, so a taller image loses its top rows. With
            // the control's height of 39 and an image 60 pixels high, y = 39 - 60 = -21, and 21
            // rows are drawn above the visible area.
            RectangleF destRect = new RectangleF(0, ClientSize.Height - myBgImage.Height, myBgImage.Width, myBgImage.Height);
            // The source is the whole image, and source and destination are the same size, so
            // DrawImage copies pixels one to one with no scaling.
            RectangleF sourceRect = new RectangleF(0, 0, myBgImage.Width, myBgImage.Height);
            GraphicsUnit unit = GraphicsUnit.Pixel;
            e.Graphics.DrawImage(myBgImage, destRect, sourceRect, unit);
            
        }

        /// <summary>
        /// 初始化书架视图
        /// </summary>
        public void InitialData(List<BookModel> bookList)
        {
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitialCon()
        {
            if (!DesignMode)
            {
                InitialImage();
                // The hint is the box's real Text. Code that reads tbxSearchKey.Text must treat
                // this exact string as an empty keyword. It must also match the string in the
                // Enter, Leave and ShowOrigion handlers and in the designer.
                this.tbxSearchKey.Text = "请输入关键字";
                // Grey marks the text as a hint. tbxSearchKey_Enter turns it black, and
                // tbxSearchKey_Leave and ShowOrigion set it back to grey.
                this.tbxSearchKey.ForeColor = FontColorHelper.GrayLittleColor;
            }
        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitialImage()
        {
            if (!DesignMode)
            {
                // Each ButtonEx gets four state images through the SetImage extension with a
                // property selector. The pressed image also serves as the selected image.
                pbxSearch.SetImage(t => t.HoverImage, ImageResource.bookshelf_newsearch_search_over);
                pbxSearch.SetImage(t => t.DownImage, ImageResource.bookshelf_newsearch_search_down);
                pbxSearch.SetImage(t => t.NormalImage, ImageResource.bookshelf_newsearch_search_up);
                pbxSearch.SetImage(t => t.SelectedImage, ImageResource.bookshelf_newsearch_search_down);

                pbxOpenDelet.SetImage(t => t.HoverImage, ImageResource.bookshelf_searchcon_setup_over);
                pbxOpenDelet.SetImage(t => t.DownImage, ImageResource.bookshelf_searchcon_setup_down);
                pbxOpenDelet.SetImage(t => t.NormalImage, ImageResource.bookshelf_searchcon_setup_up);
                pbxOpenDelet.SetImage(t => t.SelectedImage, ImageResource.bookshelf_searchcon_setup_down);

                pbxList.SetImage(t => t.HoverImage, ImageResource.bookshelf_searchcon_list_over);
                pbxList.SetImage(t => t.DownImage, ImageResource.bookshelf_searchcon_list_down);
                pbxList.SetImage(t => t.NormalImage, ImageResource.bookshelf_searchcon_list_up);
                pbxList.SetImage(t => t.SelectedImage, ImageResource.bookshelf_searchcon_list_down);

                pbxListThumb.SetImage(t => t.HoverImage, ImageResource.bookshelf_searchcon_displayed_over);
                pbxListThumb.SetImage(t => t.DownImage, ImageResource.bookshelf_searchcon_displayed_down);
                pbxListThumb.SetImage(t => t.NormalImage, ImageResource.bookshelf_searchcon_displayed_up);
                pbxListThumb.SetImage(t => t.SelectedImage, ImageResource.bookshelf_searchcon_displayed_down);


                // This panel's background frames the borderless text box, which sits inside the
                // panel at (7, 8).
                pnltbxSearchKeybg.SetImage(t => t.BackgroundImage, ImageResource.bookshelf_newsearch_search_bg);

                // These are plain property assignments rather than SetImage calls. Each chained
                // statement gives all three arrow buttons the same image for that state.
                pbxcbxSubject.HoverImage = pbxcbxGrade_level.HoverImage = pbxcbxSort.HoverImage = ImageResource.bookshelf_searchcon_DownArrow_over;
                pbxcbxSubject.DownImage = pbxcbxGrade_level.DownImage = pbxcbxSort.DownImage = ImageResource.bookshelf_searchcon_DownArrow_down;
                pbxcbxSubject.NormalImage = pbxcbxGrade_level.NormalImage = pbxcbxSort.NormalImage = ImageResource.bookshelf_searchcon_DownArrow_up;
                pbxcbxSubject.SelectedImage = pbxcbxGrade_level.SelectedImage = pbxcbxSort.SelectedImage = ImageResource.bookshelf_searchcon_DownArrow_down;

                // The three filter backgrounds share one image instance, and only pbxbg3 is still
                // visible after the constructor hides the other two.
                pbxBg1.BackgroundImage = pbxbg2.BackgroundImage = pbxbg3.BackgroundImage = ImageResource.bookshelf_searchcon_searchcbxBg;

                pbxSearch.Mode = true;
                pbxList.Mode = false;
                pbxOpenDelet.Mode = false;
                pbxListThumb.Mode = false;
                pbxcbxSubject.Mode = pbxcbxGrade_level.Mode = pbxcbxSort.Mode = true;

                pbxcbxSort.BackColor = pbxcbxGrade_level.BackColor = pbxcbxSubject.BackColor = Color.White;
            }
        }

        /// <summary>
        /// 搜索框获得焦点
        /// </summary>
        private void tbxSearchKey_Enter(object sender, EventArgs e)
        {
            // Only the exact hint is cleared, so text the user typed survives refocusing. The
            // colour turns black either way.
            if (this.tbxSearchKey.Text == "请输入关键字")
            {
                this.tbxSearchKey.Text = "";
            }
            this.tbxSearchKey.ForeColor = FontColorHelper.BlackColor;
        }

        /// <summary>
        /// 搜索框失去焦点
        /// </summary>
        private void tbxSearchKey_Leave(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty and brings the hint back. Trimmed text is only
            // compared here; what the user typed is not changed.
            if (this.tbxSearchKey.Text.Trim() == "")
            {
                this.tbxSearchKey.Text = "请输入关键字";
                this.tbxSearchKey.ForeColor = FontColorHelper.GrayLittleColor;
            }
        }

        /// <summary>
        /// 列表、设置、列表缩略图的点击函数
        /// </summary>
        private void pbxListThumb_Click(object sender, EventArgs e)
        {
            // One handler serves all three view buttons. It clears the other two, so at most one
            // of them stays selected. The clicked button's own Selected state is not set here.
            if (sender == this.pbxListThumb)
            {
                this.pbxList.Selected = this.pbxOpenDelet.Selected = false;
            }
            else if (sender == this.pbxOpenDelet)
            {
                // pbxOpenDelet is created hidden and sits at the same spot as pbxListThumb, (896,
                // 5), so this branch runs only if it is made visible.
                this.pbxList.Selected = this.pbxListThumb.Selected = false;
            }
            else if (sender == this.pbxList)
            {
                this.pbxOpenDelet.Selected = this.pbxListThumb.Selected = false;
            }
        }

        /// <summary>
        /// 显示初始时候界面(自己重写的函数)
        /// </summary>
        public void ShowOrigion()
        {
            // Puts the box back into the same hint state that InitialCon leaves it in, so the
            // Enter and Leave handlers still recognise the hint afterwards.
            this.tbxSearchKey.Text = "请输入关键字";
            this.tbxSearchKey.ForeColor = FontColorHelper.GrayLittleColor;

            // The other two are cleared before the thumbnail button is selected, which keeps the
            // same at-most-one-selected rule that pbxListThumb_Click keeps.
            this.pbxList.Selected = this.pbxOpenDelet.Selected = false;
            // On reset, the thumbnail view is the one shown as selected.
            this.pbxListThumb.Selected = true;
        }


        /// <summary>
        /// 下三角点击事件
        /// </summary>
        private void pbxcbxSubject_Click(object sender, EventArgs e)
        {
            // One handler serves all three arrow buttons and tells them apart by sender. The
            // subject and grade branches matter only if those hidden controls are shown again.
            if (sender == this.pbxcbxSubject)
            {
                // Each arrow button covers the right end of its combo box. For example, cbxSort
                // spans 780 to 870, and pbxcbxSort spans 846 to 869. Clicking the arrow therefore
                // has to open the list itself.
                this.cbxSubject.DroppedDown = true;
            }
            else if (sender == this.pbxcbxGrade_level)
            {
                this.cbxGrade_level.DroppedDown = true;
            }
            else if (sender == this.pbxcbxSort)
            {
                this.cbxSort.DroppedDown = true;
            }
        }

        /// <summary>
        /// 升降序控件
        /// </summary>
        private void cbxSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moving focus off the combo box means later mouse-wheel or arrow-key input no longer
            // changes the sort choice.
            pbxcbxSort.Focus();
        }

        /// <summary>
        /// 文本框回车按下按钮
        /// </summary>
        private void tbxSearchKey_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // PreviewKeyDown fires before the text box's own KeyDown, and Keys.Return has the same
            // value as Keys.Enter. Every other key passes through untouched.
            if (e.KeyCode == Keys.Return)
            {
                // Enter goes through the search button's own click path, so anything attached to
                // pbxSearch.Click handles keyboard and mouse searches alike.
                this.pbxSearch.PerformClick();
            }
        }


        /// <summary>
        /// 释放资源
        /// </summary>
        private void UCSearch_Disposed(object sender, EventArgs e)
        {
            // The handlers are detached first, so nothing paints with the background image while
            // it is being released.
            this.Paint -= UCSearch_Paint;
            this.Disposed -= UCSearch_Disposed;
            // Clears the button and panel images before the background image below is released.
            DisposeImage();
            if (myBgImage != null) myBgImage.Dispose();
            // Set to null so that a later paint returns early instead of drawing a released image.
            myBgImage = null;
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        private void DisposeImage()
        {
            // Passing null through the same SetImage selectors that InitialImage used empties each
            // image slot listed here.
            this.pbxSearch.SetImage(t => t.HoverImage, null);
            this.pbxSearch.SetImage(t => t.DownImage, null);
            this.pbxSearch.SetImage(t => t.NormalImage, null);
            this.pbxSearch.SetImage(t => t.SelectedImage, null);

            this.pbxOpenDelet.SetImage(t => t.HoverImage, null);
            this.pbxOpenDelet.SetImage(t => t.DownImage, null);
            this.pbxOpenDelet.SetImage(t => t.NormalImage, null);
            this.pbxOpenDelet.SetImage(t => t.SelectedImage, null);

            this.pbxList.SetImage(t => t.HoverImage, null);
            this.pbxList.SetImage(t => t.DownImage, null);
            this.pbxList.SetImage(t => t.NormalImage, null);
            this.pbxList.SetImage(t => t.SelectedImage, null);

            this.pbxListThumb.SetImage(t => t.HoverImage, null);
            this.pbxListThumb.SetImage(t => t.DownImage, null);
            this.pbxListThumb.SetImage(t => t.NormalImage, null);
            this.pbxListThumb.SetImage(t => t.SelectedImage, null);


            this.pnltbxSearchKeybg.SetImage(t => t.BackgroundImage, null);

            this.pbxcbxSubject.SetImage(t => t.HoverImage, null);
            this.pbxcbxSubject.SetImage(t => t.DownImage, null);
            this.pbxcbxSubject.SetImage(t => t.NormalImage, null);
            this.pbxcbxSubject.SetImage(t => t.SelectedImage, null);

            this.pbxbg3.SetImage(t => t.BackgroundImage, null);
        }


        #endregion

        #region 控件的初始化

        /// <summary>
        /// When disposing is true, base.Dispose raises the Disposed event, which runs
        /// UCSearch_Disposed. The images are therefore released after the components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计部分代码
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and the check in Dispose
        /// skips the container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //这个方法的内容可以使用代码编辑器修改。

        private void InitializeComponent()
        {
            this.tbxSearchKey = new TextBoxTransparent();
            this.cbxSubject = new ComboBox();
            this.pbxBg1 = new PictureBox();
            this.cbxGrade_level = new ComboBox();
            this.pbxbg2 = new PictureBox();
            this.cbxSort = new ComboBox();
            this.pbxbg3 = new PictureBox();
            this.pnltbxSearchKeybg = new Panel();
            this.pbxSearch = new ButtonEx();
            this.pbxcbxSort = new ButtonEx();
            this.pbxcbxGrade_level = new ButtonEx();
            this.pbxcbxSubject = new ButtonEx();
            this.pbxList = new ButtonEx();
            this.pbxOpenDelet = new ButtonEx();
            this.pbxListThumb = new ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxbg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxbg3)).BeginInit();
            this.pnltbxSearchKeybg.SuspendLayout();
            this.SuspendLayout();

            // 
            // tbxSearchKey
            // 
            this.tbxSearchKey.BackColor = System.Drawing.Color.White;
            this.tbxSearchKey.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxSearchKey.ForeColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.tbxSearchKey.Location = new System.Drawing.Point(7, 8);
            this.tbxSearchKey.Name = "tbxSearchKey";
            this.tbxSearchKey.Size = new System.Drawing.Size(163, 16);
            this.tbxSearchKey.TabIndex = 0;
            this.tbxSearchKey.Text = "请输入关键字";
            this.tbxSearchKey.Enter += new System.EventHandler(this.tbxSearchKey_Enter);
            this.tbxSearchKey.Leave += new System.EventHandler(this.tbxSearchKey_Leave);
            this.tbxSearchKey.PreviewKeyDown += new PreviewKeyDownEventHandler(tbxSearchKey_PreviewKeyDown);
            // 
            // pbxSearch
            // 
            this.pbxSearch.BackColor = System.Drawing.Color.Transparent;
            this.pbxSearch.DownFontColor = System.Drawing.Color.Black;
            this.pbxSearch.DownImage = null;
            this.pbxSearch.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.pbxSearch.FlatAppearance.BorderSize = 0;
            this.pbxSearch.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.pbxSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.pbxSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.pbxSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbxSearch.ForeColor = System.Drawing.Color.Black;
            this.pbxSearch.HandleEvent = true;
            this.pbxSearch.HoverFontColor = System.Drawing.Color.Black;
            this.pbxSearch.HoverImage = null;
            this.pbxSearch.IsDefault1 = false;
            this.pbxSearch.Location = new System.Drawing.Point(169, 4);
            this.pbxSearch.Mode = false;
            this.pbxSearch.Name = "pbxSearch";
            this.pbxSearch.NormalFontColor = System.Drawing.Color.Black;
            this.pbxSearch.NormalImage = null;
            this.pbxSearch.Selected = false;
            this.pbxSearch.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxSearch.SelectedImage = null;
            this.pbxSearch.Size = new System.Drawing.Size(33, 31);
            this.pbxSearch.TabIndex = 1;
            this.pbxSearch.TabStop = false;
            this.pbxSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.pbxSearch.UseVisualStyleBackColor = false;
            // 
            // cbxSubject
            // 
            this.cbxSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSubject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxSubject.FormattingEnabled = true;
            this.cbxSubject.Items.AddRange(new object[] {
            "排序",
            "学科",
            "出版社",
            "年级",
            "下载时间"});
            this.cbxSubject.Location = new System.Drawing.Point(582, 8);
            this.cbxSubject.Name = "cbxSubject";
            this.cbxSubject.Size = new System.Drawing.Size(90, 22);
            this.cbxSubject.TabIndex = 5;
            // 
            // pbxBg1
            // 
            this.pbxBg1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxBg1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbxBg1.Location = new System.Drawing.Point(579, 6);
            this.pbxBg1.Name = "pbxBg1";
            this.pbxBg1.Size = new System.Drawing.Size(96, 27);
            this.pbxBg1.TabIndex = 8;
            this.pbxBg1.TabStop = false;
            // 
            // cbxGrade_level
            // 
            this.cbxGrade_level.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxGrade_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGrade_level.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxGrade_level.FormattingEnabled = true;
            this.cbxGrade_level.Items.AddRange(new object[] {
            "排序",
            "学科",
            "出版社",
            "年级",
            "下载时间"});
            this.cbxGrade_level.Location = new System.Drawing.Point(681, 8);
            this.cbxGrade_level.Name = "cbxGrade_level";
            this.cbxGrade_level.Size = new System.Drawing.Size(90, 22);
            this.cbxGrade_level.TabIndex = 10;
            // 
            // pbxbg2
            // 
            this.pbxbg2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxbg2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbxbg2.Location = new System.Drawing.Point(678, 6);
            this.pbxbg2.Name = "pbxbg2";
            this.pbxbg2.Size = new System.Drawing.Size(96, 27);
            this.pbxbg2.TabIndex = 11;
            this.pbxbg2.TabStop = false;
            // 
            // cbxSort
            // 
            this.cbxSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxSort.FormattingEnabled = true;
            this.cbxSort.Items.AddRange(new object[] {
            "排序",
            "名称",
            "大小",
            "时间"});
            this.cbxSort.Location = new System.Drawing.Point(780, 7);
            this.cbxSort.Name = "cbxSort";
            this.cbxSort.Size = new System.Drawing.Size(90, 22);
            this.cbxSort.TabIndex = 13;
            this.cbxSort.SelectedIndexChanged += new System.EventHandler(this.cbxSort_SelectedIndexChanged);
            // 
            // pbxbg3
            // 
            this.pbxbg3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxbg3.BackColor = System.Drawing.Color.Transparent;
            this.pbxbg3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbxbg3.Location = new System.Drawing.Point(777, 5);
            this.pbxbg3.Name = "pbxbg3";
            this.pbxbg3.Size = new System.Drawing.Size(96, 27);
            this.pbxbg3.TabIndex = 14;
            this.pbxbg3.TabStop = false;
            // 
            // pbxcbxSort
            // 
            this.pbxcbxSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxcbxSort.DownFontColor = System.Drawing.Color.Black;
            this.pbxcbxSort.DownImage = null;
            this.pbxcbxSort.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.pbxcbxSort.FlatAppearance.BorderSize = 0;
            this.pbxcbxSort.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ButtonFace;
            this.pbxcbxSort.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ButtonFace;
            this.pbxcbxSort.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.pbxcbxSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbxcbxSort.ForeColor = System.Drawing.Color.Black;
            this.pbxcbxSort.HandleEvent = true;
            this.pbxcbxSort.HoverFontColor = System.Drawing.Color.Black;
            this.pbxcbxSort.HoverImage = null;
            this.pbxcbxSort.IsDefault1 = false;
            this.pbxcbxSort.Location = new System.Drawing.Point(846, 8);
            this.pbxcbxSort.Mode = false;
            this.pbxcbxSort.Name = "pbxcbxSort";
            this.pbxcbxSort.NormalFontColor = System.Drawing.Color.Black;
            this.pbxcbxSort.NormalImage = null;
            this.pbxcbxSort.Selected = false;
            this.pbxcbxSort.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxcbxSort.SelectedImage = null;
            this.pbxcbxSort.Size = new System.Drawing.Size(23, 20);
            this.pbxcbxSort.TabIndex = 15;
            this.pbxcbxSort.TabStop = false;
            this.pbxcbxSort.Click += new System.EventHandler(this.pbxcbxSubject_Click);
            // 
            // pbxcbxGrade_level
            // 
            this.pbxcbxGrade_level.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxcbxGrade_level.DownFontColor = System.Drawing.Color.Black;
            this.pbxcbxGrade_level.DownImage = null;
            this.pbxcbxGrade_level.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.pbxcbxGrade_level.FlatAppearance.BorderSize = 0;
            this.pbxcbxGrade_level.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ButtonFace;
            this.pbxcbxGrade_level.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ButtonFace;
            this.pbxcbxGrade_level.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.pbxcbxGrade_level.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbxcbxGrade_level.ForeColor = System.Drawing.Color.Black;
            this.pbxcbxGrade_level.HandleEvent = true;
            this.pbxcbxGrade_level.HoverFontColor = System.Drawing.Color.Black;
            this.pbxcbxGrade_level.HoverImage = null;
            this.pbxcbxGrade_level.IsDefault1 = false;
            this.pbxcbxGrade_level.Location = new System.Drawing.Point(747, 9);
            this.pbxcbxGrade_level.Mode = false;
            this.pbxcbxGrade_level.Name = "pbxcbxGrade_level";
            this.pbxcbxGrade_level.NormalFontColor = System.Drawing.Color.Black;
            this.pbxcbxGrade_level.NormalImage = null;
            this.pbxcbxGrade_level.Selected = false;
            this.pbxcbxGrade_level.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxcbxGrade_level.SelectedImage = null;
            this.pbxcbxGrade_level.Size = new System.Drawing.Size(23, 20);
            this.pbxcbxGrade_level.TabIndex = 12;
            this.pbxcbxGrade_level.TabStop = false;
            this.pbxcbxGrade_level.Click += new System.EventHandler(this.pbxcbxSubject_Click);
            // 
            // pbxcbxSubject
            // 
            this.pbxcbxSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxcbxSubject.DownFontColor = System.Drawing.Color.Black;
            this.pbxcbxSubject.DownImage = null;
            this.pbxcbxSubject.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.pbxcbxSubject.FlatAppearance.BorderSize = 0;
            this.pbxcbxSubject.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ButtonFace;
            this.pbxcbxSubject.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ButtonFace;
            this.pbxcbxSubject.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.pbxcbxSubject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbxcbxSubject.ForeColor = System.Drawing.Color.Black;
            this.pbxcbxSubject.HandleEvent = true;
            this.pbxcbxSubject.HoverFontColor = System.Drawing.Color.Black;
            this.pbxcbxSubject.HoverImage = null;
            this.pbxcbxSubject.IsDefault1 = false;
            this.pbxcbxSubject.Location = new System.Drawing.Point(648, 9);
            this.pbxcbxSubject.Mode = false;
            this.pbxcbxSubject.Name = "pbxcbxSubject";
            this.pbxcbxSubject.NormalFontColor = System.Drawing.Color.Black;
            this.pbxcbxSubject.NormalImage = null;
            this.pbxcbxSubject.Selected = false;
            this.pbxcbxSubject.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxcbxSubject.SelectedImage = null;
            this.pbxcbxSubject.Size = new System.Drawing.Size(23, 20);
            this.pbxcbxSubject.TabIndex = 9;
            this.pbxcbxSubject.TabStop = false;
            this.pbxcbxSubject.Click += new System.EventHandler(this.pbxcbxSubject_Click);
            // 
            // pbxList
            // 
            this.pbxList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxList.BackColor = System.Drawing.Color.Transparent;
            this.pbxList.DownFontColor = System.Drawing.Color.Black;
            this.pbxList.DownImage = null;
            this.pbxList.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.pbxList.FlatAppearance.BorderSize = 0;
            this.pbxList.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.pbxList.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.pbxList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.pbxList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbxList.ForeColor = System.Drawing.Color.Black;
            this.pbxList.HandleEvent = true;
            this.pbxList.HoverFontColor = System.Drawing.Color.Black;
            this.pbxList.HoverImage = null;
            this.pbxList.IsDefault1 = false;
            this.pbxList.Location = new System.Drawing.Point(921, 5);
            this.pbxList.Mode = false;
            this.pbxList.Name = "pbxList";
            this.pbxList.NormalFontColor = System.Drawing.Color.Black;
            this.pbxList.NormalImage = null;
            this.pbxList.Selected = false;
            this.pbxList.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxList.SelectedImage = null;
            this.pbxList.Size = new System.Drawing.Size(25, 25);
            this.pbxList.TabIndex = 7;
            this.pbxList.TabStop = false;
            this.pbxList.UseVisualStyleBackColor = false;
            this.pbxList.Click += new System.EventHandler(this.pbxListThumb_Click);
            // 
            // pbxOpenDelet
            // 
            this.pbxOpenDelet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxOpenDelet.BackColor = System.Drawing.Color.Transparent;
            this.pbxOpenDelet.DownFontColor = System.Drawing.Color.Black;
            this.pbxOpenDelet.DownImage = null;
            this.pbxOpenDelet.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.pbxOpenDelet.FlatAppearance.BorderSize = 0;
            this.pbxOpenDelet.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.pbxOpenDelet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.pbxOpenDelet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.pbxOpenDelet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbxOpenDelet.ForeColor = System.Drawing.Color.Black;
            this.pbxOpenDelet.HandleEvent = true;
            this.pbxOpenDelet.HoverFontColor = System.Drawing.Color.Black;
            this.pbxOpenDelet.HoverImage = null;
            this.pbxOpenDelet.IsDefault1 = false;
            this.pbxOpenDelet.Location = new System.Drawing.Point(896, 5);
            this.pbxOpenDelet.Mode = false;
            this.pbxOpenDelet.Name = "pbxOpenDelet";
            this.pbxOpenDelet.NormalFontColor = System.Drawing.Color.Black;
            this.pbxOpenDelet.NormalImage = null;
            this.pbxOpenDelet.Selected = false;
            this.pbxOpenDelet.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxOpenDelet.SelectedImage = null;
            this.pbxOpenDelet.Size = new System.Drawing.Size(25, 25);
            this.pbxOpenDelet.TabIndex = 4;
            this.pbxOpenDelet.TabStop = false;
            this.pbxOpenDelet.UseVisualStyleBackColor = false;
            this.pbxOpenDelet.Visible = false;
            this.pbxOpenDelet.Click += new System.EventHandler(this.pbxListThumb_Click);
            // 
            // pbxListThumb
            // 
            this.pbxListThumb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxListThumb.BackColor = System.Drawing.Color.Transparent;
            this.pbxListThumb.DownFontColor = System.Drawing.Color.Black;
            this.pbxListThumb.DownImage = null;
            this.pbxListThumb.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.pbxListThumb.FlatAppearance.BorderSize = 0;
            this.pbxListThumb.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.pbxListThumb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.pbxListThumb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.pbxListThumb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbxListThumb.ForeColor = System.Drawing.Color.Black;
            this.pbxListThumb.HandleEvent = true;
            this.pbxListThumb.HoverFontColor = System.Drawing.Color.Black;
            this.pbxListThumb.HoverImage = null;
            this.pbxListThumb.IsDefault1 = false;
            this.pbxListThumb.Location = new System.Drawing.Point(896, 5);
            this.pbxListThumb.Mode = false;
            this.pbxListThumb.Name = "pbxListThumb";
            this.pbxListThumb.NormalFontColor = System.Drawing.Color.Black;
            this.pbxListThumb.NormalImage = null;
            this.pbxListThumb.Selected = false;
            this.pbxListThumb.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxListThumb.SelectedImage = null;
            this.pbxListThumb.Size = new System.Drawing.Size(25, 25);
            this.pbxListThumb.TabIndex = 2;
            this.pbxListThumb.TabStop = false;
            this.pbxListThumb.UseVisualStyleBackColor = false;
            this.pbxListThumb.Click += new System.EventHandler(this.pbxListThumb_Click);
            // 
            // pnltbxSearchKeybg
            // 
            this.pnltbxSearchKeybg.BackColor = System.Drawing.Color.Transparent;
            this.pnltbxSearchKeybg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnltbxSearchKeybg.Controls.Add(this.tbxSearchKey);
            this.pnltbxSearchKeybg.Location = new System.Drawing.Point(4, 5);
            this.pnltbxSearchKeybg.Name = "pnltbxSearchKeybg";
            this.pnltbxSearchKeybg.Size = new System.Drawing.Size(170, 31);
            this.pnltbxSearchKeybg.TabIndex = 16;
            // 
            // UCSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.pnltbxSearchKeybg);
            this.Controls.Add(this.pbxcbxSort);
            this.Controls.Add(this.cbxSort);
            this.Controls.Add(this.pbxbg3);
            this.Controls.Add(this.pbxcbxGrade_level);
            this.Controls.Add(this.cbxGrade_level);
            this.Controls.Add(this.pbxbg2);
            this.Controls.Add(this.pbxcbxSubject);
            this.Controls.Add(this.pbxList);
            this.Controls.Add(this.cbxSubject);
            this.Controls.Add(this.pbxOpenDelet);
            this.Controls.Add(this.pbxListThumb);
            this.Controls.Add(this.pbxBg1);
            this.Controls.Add(this.pbxSearch);
            this.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UCSearch";
            this.Size = new System.Drawing.Size(956, 39);
            ((System.ComponentModel.ISupportInitialize)(this.pbxBg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxbg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxbg3)).EndInit();
            this.pnltbxSearchKeybg.ResumeLayout(false);
            this.pnltbxSearchKeybg.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        ///////////////////////////        变  量       /////////////////////////

        #region 窗体内部控件变量
        //搜索图标
        public ButtonEx pbxSearch;
        //搜索内容
        public TextBoxTransparent tbxSearchKey;
        //列表缩略图切换按钮
        public ButtonEx pbxListThumb;
        //设置列表收回按钮
        public ButtonEx pbxOpenDelet;
        //筛选条件 学科
        public ComboBox cbxSubject;
        //列表切换按钮
        public ButtonEx pbxList;
        //筛选图片背景
        private PictureBox pbxBg1;
        //筛选条件 年级
        private ButtonEx pbxcbxGrade_level;
        /// <summary>
        /// Public, so code outside this control can read or fill it. It gets the same five items as
        /// cbxSubject in InitializeComponent, and the constructor hides it.
        /// </summary>
        public ComboBox cbxGrade_level;
        //筛选图片背景
        private PictureBox pbxbg2;
        //筛选条件 排序
        private ButtonEx pbxcbxSort;
        /// <summary>
        /// Public, and the only drop-down left visible. Its four items are added in
        /// InitializeComponent, and choosing one moves focus to pbxcbxSort through
        /// cbxSort_SelectedIndexChanged.
        /// </summary>
        public ComboBox cbxSort;
        //筛选图片背景
        private PictureBox pbxbg3;
        //搜索框背景
        private Panel pnltbxSearchKeybg;
        //筛选条件 学科
        private ButtonEx pbxcbxSubject;
        #endregion


    }
}
