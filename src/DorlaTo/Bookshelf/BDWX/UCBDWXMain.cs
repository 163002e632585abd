/*
 * Hosts the chapter catalog on the left and the video groups on the right for one commodity.
 * InitanlControl reads chapter.xml beside the user's current chapter file, shows the level-1
 * chapters in a UCCatalogBDWX, and displays the groups under the first of them. Selecting another
 * catalog entry clears the right panel and rebuilds it through GetVideoDatatoPage. The full
 * chapter list _cps is kept and filtered again on each rebuild by matching parentid against a pid
 * or a chapter name, and the groups are stacked vertically by a running y offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Bookshelf.MicroClassroomTeacher;
namespace DorlaTo.Bookshelf.BDWX
{
    public class UCBDWXMain : UCPanertMain
    {
        private CurrentCommidity m_CurrentCommidity;
        List<Charpter> _cps;
        private string _CurrentPid = string.Empty;

        VideoPlayConfig videplayconfig;
        public UCBDWXMain(CurrentCommidity currentCommidity)
        {
            this.InitializeComponent();
            this.m_CurrentCommidity = currentCommidity;
            
            videplayconfig = new VideoPlayConfig();

            this.SetStyle(ControlStyles.Selectable, true);
            // A zero-width text box gives keyboard focus a target; the cell lists focus it through
            // the inherited txt field when clicked.
            txt = new TextBox();
            txt.Size = new System.Drawing.Size(0, 1);
            this.Controls.Add(txt);
            txt.Focus();
            this.Disposed += new System.EventHandler(UCWeiKeTangMain_Disposed);
        }

        IEnumerable<Charpter> linq;
        /// <summary>
        /// 初始化控件
        /// </summary>
        public override void InitanlControl(FormWindowState _FrmWindowState, ToolTip tiptitle)
        {
            _TitleTip = tiptitle;
            string path = m_CurrentCommidity.ExcResourceModel.UserCurrentChapter.Substring(0, m_CurrentCommidity.ExcResourceModel.UserCurrentChapter.LastIndexOf("\\")) + @"\chapter.xml";
            _cps = CatelogHelper.GetInstance().LoadBookCatelogEx(path);
            int width = 0;
            if (_FrmWindowState == FormWindowState.Maximized) width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 31;
            if (_FrmWindowState == FormWindowState.Normal) width = 995;

            linq = _cps;
            // Only level-1 chapters become catalog entries.
            linq = linq.Where(item => (item.level == 1));
            List<Charpter> tempcps = linq.ToList();
            AddVideoCatelog(tempcps);
        }

        /// <summary>
        /// 加载目录
        /// </summary>
        private void AddVideoCatelog(List<Charpter> childcps)
        {
            UCCatalogBDWX vc = new UCCatalogBDWX(childcps);
            vc.OnClick += catelog_OnClick;
            vc.Dock = DockStyle.Fill;
            pnlCatelog.Controls.Add(vc);
            // The first entry's pid is shown initially, matching the entry that UCCatalogBDWX
            // marks as selected; the list must not be empty.
            _CurrentPid = childcps[0].pid;
            GetVideoDatatoPage(_CurrentPid);

        }


        /// <summary>
        /// 根据上级Id获取视频列表集合
        /// </summary>
        private void GetVideoDatatoPage(string id)
        {
            // Each cell takes 181 pixels, so a 712-pixel panel fits 3 per row, and the leftover
            // (712 − 543 − 30) / 3 = 46 becomes extra left margin per cell.
            int rowcount = pnlcontentVideo.Width / 181;
            int padding = (pnlcontentVideo.Width - 181 * rowcount - 30) / rowcount;
            int heightcelllist = 0;
            linq = _cps;
            linq = linq.Where(item => (item.parentid == id));
            List<Charpter> tempcps = linq.ToList();
            foreach (Charpter cp in tempcps)
            {
                linq = _cps;
                linq = linq.Where(item => (item.parentid == cp.name));
                List<Charpter> childcps = linq.ToList();
                int count = childcps.Count;
                int t = count / rowcount;
                // Rows per group are the ceiling of count / rowcount with a minimum of one: 7
                // cells at 3 per row give 2 rows plus 1 for the remainder, so 3 rows, while 0 to 3
                // cells give 1 row.
                if (t == 0) t = 1;
                else
                {
                    if (count % rowcount > 0)
                    {
                        t++;
                    }
                }
                // Each group is 175 pixels per row plus 60; the total, plus 93, is used only to
                // decide the group width.
                heightcelllist += 175 * t + 60;
            }
            heightcelllist += 93;
            int tempy = 0;
            int tempx = 0;
            // Nothing is added when the selected entry has no children.
            if (tempcps.Count == 0) return;
            //此处加入单元名字显示
            linq = _cps;
            linq = linq.Where(item => (item.parentid == tempcps[0].name));
            List<Charpter> dycps = linq.ToList();
            // Only the first child is checked. If it has no children of its own, all children form
            // one untitled group; otherwise each child becomes a titled group holding its own
            // children.
            if (dycps.Count == 0)
            {
                AddVideoGroup(tempcps, padding, "", rowcount, heightcelllist, pnlcontentVideo.Width, ref tempy);
            }
            else
            {
                foreach (Charpter cp in tempcps)
                {
                    linq = _cps;
                    linq = linq.Where(item => (item.parentid == cp.name));
                    List<Charpter> childcps = linq.ToList();
                    AddVideoGroup(childcps, padding, cp.label, rowcount, heightcelllist, pnlcontentVideo.Width, ref tempy);
                    tempx++;
                }
            }

        }
        /// <summary>
        /// 加载视频列表
        /// </summary>
        private void AddVideoGroup(List<Charpter> childcps, int padding, string nametitle, int rowcount, int heightcelllist, int screenwidth, ref int tempy)
        {
            int count = childcps.Count;
            UCBDWXCellList vg = new UCBDWXCellList(padding, childcps, m_CurrentCommidity, nametitle, videplayconfig, this);
            int t = count / rowcount;
            if (t == 0) t = 1;
            else
            {
                if (count % rowcount > 0)
                {
                    t++;
                }
            }
            // When the estimated total height exceeds the screen height minus 145, groups are made
            // 17 pixels narrower than the panel.
            if (heightcelllist > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 145)
                vg.Size = new System.Drawing.Size(screenwidth - 17, 175 * t + 60);
            else
                vg.Size = new System.Drawing.Size(screenwidth, 175 * t + 60);
            vg.Location = new System.Drawing.Point(0, tempy);
            // tempy is advanced through the ref parameter so the next group starts directly below
            // this one.
            tempy += 175 * t + 60;
            pnlcontentVideo.Controls.Add(vg);
        }

        private void catelog_OnClick(object sender, EventArgs e)
        {
            UCCatalogBDWX uc = (UCCatalogBDWX)sender;
            UCCateLogItem item = (UCCateLogItem)uc.Tag;
            // The clicked item is read from the catalog's Tag, and the panel is rebuilt only when
            // its pid differs from the one shown, so clicking the current entry does nothing.
            if (_CurrentPid != item.Tag.ToString())
            {
                pnlcontentVideo.Controls.Clear();
                _CurrentPid = item.Tag.ToString();
                GetVideoDatatoPage(_CurrentPid);
            }
            uc.Enabled = true;
        }

        #region 资源处理相关

        private void InitialImage()
        {
        }

        private void DisposeImage()
        {
        }

        private void UnRegisterEvents()
        {
            this.Disposed -= new System.EventHandler(UCWeiKeTangMain_Disposed);
        }

        private void UCWeiKeTangMain_Disposed(object sender, System.EventArgs e)
        {
            _cps = null;
            txt = null;
            videplayconfig = null;
            m_CurrentCommidity = null;
            UnRegisterEvents();
        }
        #endregion

        private System.Windows.Forms.Panel pnlCatelog;
        private System.Windows.Forms.Panel pnlcontentVideo;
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
            this.pnlCatelog = new System.Windows.Forms.Panel();
            this.pnlcontentVideo = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlCatelog
            // 
            this.pnlCatelog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCatelog.Location = new System.Drawing.Point(0, 0);
            this.pnlCatelog.Name = "pnlCatelog";
            this.pnlCatelog.Size = new System.Drawing.Size(254, 292);
            this.pnlCatelog.TabIndex = 0;
            // 
            // pnlcontentVideo
            // 
            this.pnlcontentVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlcontentVideo.AutoScroll = true;
            this.pnlcontentVideo.Location = new System.Drawing.Point(254, 0);
            this.pnlcontentVideo.Name = "pnlcontentVideo";
            this.pnlcontentVideo.Size = new System.Drawing.Size(712, 292);
            this.pnlcontentVideo.TabIndex = 1;
            // 
            // UCBDWXMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(233, 233, 233);
            this.Controls.Add(this.pnlcontentVideo);
            this.Controls.Add(this.pnlCatelog);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "UCBDWXMain";
            this.Size = new System.Drawing.Size(966, 292);
            this.ResumeLayout(false);
        }

    }
}
