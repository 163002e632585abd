/*
 * Builds one titled group of chapter cells. The constructor trims the group title, loads the
 * current user's bookmarks for the commodity, and fills the flow panel with one cell per chapter,
 * flagging the cell whose name matches the first bookmark. The content type chooses between the
 * large UCCell layout and the small UCCellBDWX layout. The parent UCPanertMain supplies the
 * tooltip handed to every cell and the text box that takes focus when the header or panel is
 * clicked. On Disposed, references and images are released and handlers are detached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.Bookshelf.MicroClassroomTeacher;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Read.Dao;
using DorlaTo.Model.Database;
using DorlaTo.Common.Global;
namespace DorlaTo.Bookshelf.BDWX
{
    public class UCBDWXCellList : UserControl
    {

        /// <summary>
        /// 章节集合
        /// </summary>
        private List<Charpter> _cps;
        private CurrentCommidity _BookId;
        private int _padding = 0;
        private UCPanertMain _parentControl;
        DalBookMark dalmark;
        List<book_mark> _ls;
        VideoPlayConfig _videplayconfig;
        /// <param name="padding">左间距</param>
        public UCBDWXCellList(int padding, List<Charpter> cps, CurrentCommidity bookid, string nametitle, VideoPlayConfig videplayconfig, UCPanertMain usec)
        {
            _padding = padding;
            _parentControl = usec;
            InitializeComponent();
            lblTitle.Font = FontHelper.Instance.SongTiFont(16, System.Drawing.FontStyle.Regular);
            InitialImage();
            _cps = cps;
            _BookId = bookid;
            string title = string.Empty;
            // Outside the "英语" subject, only the part after the first separator is shown; for the
            // designer's sample "第一单元 大叔的认识" the space split gives "大叔的认识". Separators are tried
            // in the order space, "、", ".", and any text after a second separator is dropped, so
            // "1.2.3" shows as "2".
            if (_BookId.ExcResourceModel.commidity.subject != "英语")
            {
                if (nametitle.Contains(" ")) title = nametitle.Split(' ')[1];
                else if (nametitle.Contains("、")) title = nametitle.Split('、')[1];
                else if (nametitle.Contains(".")) title = nametitle.Split('.')[1];
                else title = nametitle;
            }
            else
            {
                title = nametitle;
            }
            lblTitle.Text = title;
            _videplayconfig = videplayconfig;
            dalmark = new DalBookMark();

            // An empty title, which UCBDWXMain passes for an untitled flat group, hides the whole
            // header strip.
            if (nametitle == "") panel1.Visible = false;
            // A content_type of 198 selects the compact 161x155 cells; any other value uses
            // 235x245 cells.
            if (bookid.ExcResourceModel.commidity.content_type == 198) InitanlControlBDWX();
            else InitanlControl();
            this.Disposed += new System.EventHandler(UCCelllist_Disposed);
        }

        private void InitanlControl()
        {
            // _ls must be loaded before the loop reads it. Only its first entry is consulted, and
            // the third '&'-separated field of that entry's label is compared with each chapter
            // name to decide whether the mark icon shows.
            GetMark();
            foreach (Charpter cp in _cps)
            {
                UCCell uc = new UCCell(cp, _BookId, _videplayconfig, this._parentControl._TitleTip);
                uc.Size = new System.Drawing.Size(235, 245);
                // The left margin adds the spacing computed by UCBDWXMain so the cells spread
                // across the row width.
                uc.Margin = new Padding(20 + _padding, 15, 0, 5);
                if (_ls.Count > 0)
                {
                    string[] code = _ls[0].label.Split('&');
                    if (cp.name == code[2])
                    {
                        uc.pboxMark.Visible = true;
                    }
                }
                FFblCellList.Controls.Add(uc);

            }
        }

        private void InitanlControlBDWX()
        {
            GetMark();
            foreach (Charpter cp in _cps)
            {
                UCCellBDWX uc = new UCCellBDWX(cp, _BookId, _videplayconfig, this._parentControl._TitleTip);
                uc.Size = new System.Drawing.Size(161, 155);
                uc.Margin = new Padding(20 + _padding, 15, 0, 5);
                if (_ls.Count > 0)
                {
                    string[] code = _ls[0].label.Split('&');
                    if (cp.name == code[2])
                    {
                        uc.pboxMark.Visible = true;
                    }
                }
                FFblCellList.Controls.Add(uc);

            }
        }

        private void GetMark()
        {
            // Bookmarks are queried for the logged-in user and the current commodity id.
            _ls = dalmark.QueryMarks(GlobalVariant.Instance.User.id, _BookId.ExcResourceModel.commidity.id, 1, 999);
        }

        private void FFblCellList_Click(object sender, EventArgs e)
        {
            // Clicking the header or the empty panel area moves focus to the parent's hidden text
            // box.
            _parentControl.txt.Focus();
        }

        #region 资源处理相关

        private void InitialImage()
        {
            pboxTitle.SetImage(t => t.Image, DorlaTo.Common.Res.ImageResource.bookshelf_MicroCTeacher_ttitle);
            panel1.SetImage(t => t.BackgroundImage, DorlaTo.Common.Res.ImageResource.bookshelf_MicroCTeacher_listtitlebg);
        }

        private void DisposeImage()
        {
            pboxTitle.SetImage(t => t.Image, null);
            panel1.SetImage(t => t.BackgroundImage, null);
        }

        private void UnRegisterEvents()
        {
            this.Disposed -= new System.EventHandler(UCCelllist_Disposed);
            FFblCellList.Click -= new System.EventHandler(FFblCellList_Click);
        }

        private void UCCelllist_Disposed(object sender, System.EventArgs e)
        {
            // Clearing the fields and images on Disposed drops this control's references to the
            // shared parent, config and bookmark data.
            _cps = null;
            dalmark = null;
            _BookId = null;
            _ls = null;
            _videplayconfig = null;
            _parentControl = null;
            DisposeImage();
            UnRegisterEvents();
        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pboxTitle;
        private System.Windows.Forms.Label lblTitle;
        private FixedBackgroundFlowLayoutPanel FFblCellList;
        private System.ComponentModel.IContainer components = null;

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
            this.panel1.Size = new System.Drawing.Size(886, 38);
            this.panel1.TabIndex = 0;
            this.panel1.Click += new System.EventHandler(this.FFblCellList_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblTitle.Location = new System.Drawing.Point(43, 7);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(159, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "第一单元 大叔的认识";
            // 
            // pboxTitle
            // 
            this.pboxTitle.BackColor = System.Drawing.Color.Transparent;
            this.pboxTitle.Location = new System.Drawing.Point(16, 6);
            this.pboxTitle.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pboxTitle.Name = "pboxTitle";
            this.pboxTitle.Size = new System.Drawing.Size(24, 24);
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
            this.FFblCellList.Location = new System.Drawing.Point(0, 38);
            this.FFblCellList.LogonImage = null;
            this.FFblCellList.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.FFblCellList.Name = "FFblCellList";
            this.FFblCellList.Size = new System.Drawing.Size(886, 290);
            this.FFblCellList.TabIndex = 1;
            this.FFblCellList.Click += new System.EventHandler(this.FFblCellList_Click);
            // 
            // UCBDWXCellList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FFblCellList);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "UCBDWXCellList";
            this.Size = new System.Drawing.Size(886, 328);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTitle)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
