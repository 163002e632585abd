/*
 * Builds one titled group of chapter cells: a dark header panel with an icon and a title sits
 * above a scrolling flow panel that gets one cell per chapter. The constructor stores its inputs.
 * It then picks the cell type from the commodity's content type, queries the user's bookmarks, and
 * marks the cell whose chapter name matches the first bookmark. Clicks on the header or the list
 * background move focus to the parent's hidden text box. The Disposed handler drops the held
 * references and releases the title image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Common.Extension;
using DorlaTo.Common;
using DorlaTo.Common.Global;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Common.Res;
using DorlaTo.Read.Dao;
using DorlaTo.Common.CharHelper;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Common.Controls.CustomButton;
using System.Drawing.Drawing2D;
using DorlaTo.Common.Controls;
using DorlaTo.ModelService.Service;

namespace DorlaTo.Bookshelf.MicroClassroomTeacher
{
    public class UCCelllist : UserControl
    {
        private List<Charpter> _cps;
        private CurrentCommidity _BookId;
        private DorlaTo.Bookshelf.BDWX.UCPanertMain _parentControl;
        private DalBookMark dalmark;
        private List<DorlaTo.Model.Database.book_mark> _ls;
        private VideoPlayConfig _videplayconfig;
        private Panel panel1;
        private PictureBox pboxTitle;
        private Label lblTitle;
        private FixedBackgroundFlowLayoutPanel FFblCellList;
        /// <summary>
        /// Extra left margin added to every cell. UCWeiKeTangMain computes it so that a row of
        /// cells spreads across the available width.
        /// </summary>
        private int _padding = 0;
        private System.ComponentModel.IContainer components = null;

        public UCCelllist(int padding,List<Charpter> cps, CurrentCommidity bookid, string nametitle, VideoPlayConfig videplayconfig
            ,DorlaTo.Bookshelf.BDWX.UCPanertMain usec)
        {
            _padding = padding;
            _parentControl = usec;
            // The child controls must exist before the font, image and title below are set on
            // them.
            this.InitializeComponent();

            //设置字体
            SetFontForControl();
            //初始化图片
            InitialImage();

            _cps = cps;
            _BookId = bookid;
            lblTitle.Text = nametitle;
            _videplayconfig = videplayconfig;

            dalmark = new DalBookMark();
            // An empty title hides the header. UCWeiKeTangMain passes an empty title when it shows
            // the top-level units themselves as one untitled list.
            if (nametitle == "") panel1.Visible = false;

            // Content type 198 builds the smaller BDWX cells, and every other type builds the
            // standard cells. Both builders call GetMark first because _ls must be filled before
            // their loops read it.
            if (bookid.ExcResourceModel.commidity.content_type == 198) InitanlControlBDWX();
            else InitanlControl();

            this.Disposed += new EventHandler(UCCelllist_Disposed);
        }

        private void SetFontForControl()
        {
            this.lblTitle.Font = FontHelper.Instance.SongTiFont(28F, System.Drawing.FontStyle.Regular);
        }
        private void InitanlControl()
        {
            GetMark();
            foreach (Charpter temp in _cps)
            {
                UCCell uc = new UCCell(temp, _BookId, _videplayconfig,_parentControl._TitleTip);
                // The 235 width plus the 20 left margin gives the 255 per column that
                // UCWeiKeTangMain uses. The 245 height plus the 15 and 5 margins gives its 265 per
                // row.
                uc.Size = new System.Drawing.Size(235, 245);
                uc.Margin = new Padding(20 + _padding, 15, 0, 5);
                // Only the first returned bookmark is checked. Its third '&'-separated field is
                // compared with the chapter name to decide which cell shows the mark icon.
                if (_ls.Count > 0)
                {
                    string[] valuels =  _ls[0].label.Split(new char[] { '&' });
                    if (temp.name == valuels[2])
                    {
                        uc.pboxMark.Visible = true;
                    }
                }

                this.FFblCellList.Controls.Add(uc);
            }
        }
        private void InitanlControlBDWX()
        {
            GetMark();
            foreach (Charpter temp in _cps)
            {
                DorlaTo.Bookshelf.BDWX.UCCellBDWX uc = new DorlaTo.Bookshelf.BDWX.UCCellBDWX(temp, _BookId, _videplayconfig,_parentControl._TitleTip);
                uc.Size = new Size(161, 155);
                uc.Margin = new Padding(20 + _padding, 15, 0, 5);
                if (_ls.Count > 0)
                {
                    string[] valuels = _ls[0].label.Split(new char[] { '&' });
                    if (temp.name == valuels[2])
                    {
                        uc.pboxMark.Visible = true;
                    }
                }

                this.FFblCellList.Controls.Add(uc);
            }
        }
        private void GetMark()
        {
            // Fetches the signed-in user's bookmarks for this commodity, passing 1 and 999 as
            // given. The result feeds both cell builders.
            _ls = dalmark.QueryMarks(GlobalVariant.Instance.User.id, _BookId.ExcResourceModel.commidity.id, 1, 999);
        }

        private void FFblCellList_Click(object sender, EventArgs e)
        {
            // Runs for clicks on both the header panel and the cell list, and moves focus to the
            // zero-size text box that UCWeiKeTangMain creates.
            _parentControl.txt.Focus();
        }

        #region "设置图片资源"

        /// <summary>
        /// 初始化图片资源
        /// </summary>
        private void InitialImage()
        {
            pboxTitle.SetImage(t => t.Image, ImageResource.bookshelf_MicroCTeacher_title);
        }
        /// <summary>
        /// 消除所有图片资源
        /// </summary>
        private void DisposeImage()
        {
            pboxTitle.SetImage(t => t.Image, null);
        }
        #endregion
        private void UnRegisterEvents()
        {
            this.Disposed -= new EventHandler(UCCelllist_Disposed);
            this.FFblCellList.Click -= new EventHandler(FFblCellList_Click);
        }

        private void UCCelllist_Disposed(object sender, EventArgs e)
        {
            // Clears every held reference, including the parent, then releases the title image and
            // detaches the handlers.
            _cps = null;
            dalmark = null;
            _BookId = null;
            _ls = null;
            _videplayconfig = null;
            _parentControl = null;

            DisposeImage();
            UnRegisterEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pboxTitle = new System.Windows.Forms.PictureBox();
            this.FFblCellList = new FixedBackgroundFlowLayoutPanel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.pboxTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(886, 60);
            this.panel1.TabIndex = 0;
            this.panel1.Click += new System.EventHandler(this.FFblCellList_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblTitle.Location = new System.Drawing.Point(73, 12);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(275, 36);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "第一单元 大叔的认识";
            // 
            // pboxTitle
            // 
            this.pboxTitle.BackColor = System.Drawing.Color.Transparent;
            this.pboxTitle.Location = new System.Drawing.Point(36, 13);
            this.pboxTitle.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pboxTitle.Name = "pboxTitle";
            this.pboxTitle.Size = new System.Drawing.Size(32, 32);
            this.pboxTitle.TabIndex = 0;
            this.pboxTitle.TabStop = false;
            // 
            // FFblCellList
            // 
            this.FFblCellList.AutoScroll = true;
            this.FFblCellList.AutoScrollMinSize = new System.Drawing.Size(100, 120);
            this.FFblCellList.BackColor = System.Drawing.Color.FromArgb(233, 233, 233);
            this.FFblCellList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FFblCellList.DrawLineImage = null;
            this.FFblCellList.Location = new System.Drawing.Point(0, 60);
            this.FFblCellList.LogonImage = null;
            this.FFblCellList.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.FFblCellList.Name = "FFblCellList";
            this.FFblCellList.Size = new System.Drawing.Size(886, 268);
            this.FFblCellList.TabIndex = 1;
            this.FFblCellList.Click += new System.EventHandler(this.FFblCellList_Click);
            // 
            // UCCelllist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FFblCellList);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "UCCelllist";
            this.Size = new System.Drawing.Size(886, 328);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTitle)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
