/*
 * Lays out the teacher micro-classroom page. It reads the chapter catalogue stored beside the
 * user's current chapter file, splits it into parent units and their children, and stacks one
 * UCCelllist per unit vertically. Player settings are read once from app settings in the
 * constructor and shared with every cell. InitanlControl must be called after construction because
 * it stores the tooltip that cells read from _TitleTip and builds all of the content.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common;
using System.Drawing;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.Res;
using DorlaTo.Common.Extension;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Common.CharHelper;

namespace DorlaTo.Bookshelf.MicroClassroomTeacher
{
    public class UCWeiKeTangMain : DorlaTo.Bookshelf.BDWX.UCPanertMain
    {
        private CurrentCommidity m_CurrentCommidity;
        private List<Charpter> _cps;
        VideoPlayConfig videplayconfig;
        private IContainer components = null;
        public UCWeiKeTangMain(CurrentCommidity currentCommidity)
        {
            this.InitializeComponent();
            m_CurrentCommidity = currentCommidity;

            videplayconfig = new VideoPlayConfig();
            videplayconfig.playerexepath = ConfigAppSettingsHelper.GetInstance().GetStringValue("netPlayer", "");
            videplayconfig.localvidePath = ConfigAppSettingsHelper.GetInstance().GetStringValue("localVideo", "");
            // IsUseMyPlay and IsOnlinePlay become true only when their setting is "0". IsOpenMode
            // is the reverse: it is true for any other value, including a missing one.
            videplayconfig.IsUseMyPlay = ((ConfigAppSettingsHelper.GetInstance().GetStringValue("IsUseMyPlay", "")) == "0" ? 1 : 0) == 1;
            videplayconfig.IsOnlinePlay = ((ConfigAppSettingsHelper.GetInstance().GetStringValue("IsOnlinePlay", "")) == "0" ? 1 : 0) == 1;
            videplayconfig.IsOpenMode = ((ConfigAppSettingsHelper.GetInstance().GetStringValue("IsOpenMode", "")) == "0" ? 0 : 1) == 1;
            

            this.SetStyle(ControlStyles.Selectable, true);
            // At 0 by 1 pixels the text box can take focus without showing. Clicks in UCCelllist
            // call its Focus.
            txt = new TextBox();
            txt.Size = new System.Drawing.Size(0, 1);
            this.Controls.Add(txt);
            txt.Focus();

            this.Disposed += new EventHandler(UCWeiKeTangMain_Disposed);
        }

        public override void InitanlControl(FormWindowState _FrmWindowState, ToolTip tiptitle)
        {
            _TitleTip = tiptitle;
            // Swaps the last path segment for chapter.xml; for example, a\b\c becomes
            // a\b\chapter.xml.
            string _chapterName = m_CurrentCommidity.ExcResourceModel.UserCurrentChapter.Substring(0, m_CurrentCommidity.ExcResourceModel.UserCurrentChapter.LastIndexOf("\\")) + "\\chapter.xml";
            _cps = CatelogHelper.GetInstance().LoadBookCatelogEx(_chapterName);
            int _listheight = 0;//单元集合总高度
            int screenwidth = 0;
            // Any state other than Maximized uses the Normal width.
            if (_FrmWindowState == FormWindowState.Maximized) screenwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 31;
            else screenwidth = 995;
            // Each cell takes 255 pixels across. At the normal width of 995, RowCount is 3 and
            // headPadding is ((995 - 765) - 30) / 3 = 66, which UCCelllist adds to each cell's
            // left margin.
            int RowCount = screenwidth / 255;//每行显示几个
            int headPadding = ((screenwidth - (255 * RowCount)) - 30) / RowCount;//左边空白
            // Items whose parentid is "-1" are units. Every other item belongs to the unit whose
            // name equals its parentid.
            List<Charpter> tempcps = _cps.Where(item => item.parentid == "-1").ToList();//父标题
            foreach (Charpter cp in tempcps)
            {
                List<Charpter> childcps = _cps.Where(item => item.parentid == cp.name).ToList();//子集
                int colcount = childcps.Count;
                // Ceiling division with a floor of one row: 7 children at 3 per row give 3 rows,
                // and 0 children still reserve 1 row. Each row takes 265 pixels, plus 60 for the
                // header.
                int rowcount = colcount / RowCount;//行数
                if (rowcount == 0) rowcount = 1;
                else
                {
                    if (colcount % RowCount > 0)
                    {
                        rowcount++;
                    }
                }
                _listheight = _listheight + (265 * rowcount + 60);
            }
            _listheight = _listheight + 93;//控件自有，未知原因。

            //如果单元集合没有子集，则单元集合集合中就只有这一个单元集合
            int tempy = 0;//控件开始计算高度
            int count = 0;//有多少个单元集合

            // Only the first unit is tested. If it has no children, the units themselves become
            // the cells in one list with no header; otherwise each unit becomes its own titled
            // list.
            if (_cps.Where(item => item.parentid == tempcps[0].name).ToList().Count == 0)
            {
                this.AddVideoGroup(tempcps, headPadding, "", RowCount, _listheight, screenwidth, ref tempy);
            }
            else
            {
                foreach (Charpter cp in tempcps)
                {
                    List<Charpter> childcps = _cps.Where(item => item.parentid == cp.name).ToList();//子集
                    this.AddVideoGroup(childcps, headPadding, cp.label, RowCount, _listheight, screenwidth, ref tempy);
                    count = count + 1;
                }
            }
        }

        /// <summary>
        /// Creates one UCCelllist for a group and sizes it by its own row count. It places the list
        /// at tempy and advances tempy, so the next group starts directly below.
        /// </summary>
        private void AddVideoGroup(List<Charpter> childcps,int padding, string nametitle,int rowcount,int heightcelllist,int screenwidth ,ref int tempy)
        {
            //colcount：该范围下标题总数
            int colcount = childcps.Count;
            //padding 每行左右留白
            //nametitle 显示的标题
            //rowcount 每行显示个数
            //heightcelllist 产品列表总高度
            //screenwidth 屏幕宽度
            UCCelllist celllist = new UCCelllist(padding,childcps, m_CurrentCommidity, nametitle,videplayconfig,this);
            //行数
            int rowcount1 = colcount / rowcount;
            if (rowcount1 == 0) rowcount1 = 1;
            else
            {
                if (colcount % rowcount > 0)
                {
                    rowcount1++;
                }
            }
            #region "设置控件大小和位置"
            // The list gets 17 extra pixels of width only when the total height computed in
            // InitanlControl fits within the primary screen's height.
            if (heightcelllist > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height) celllist.Size = new Size(screenwidth, 265 * rowcount1 + 60);
            else celllist.Size = new Size(screenwidth + 17, 265 * rowcount1 + 60);

            celllist.Location = new Point(0, tempy);
            tempy = tempy + (265 * rowcount1 + 60);
            #endregion
            this.Controls.Add(celllist);
        }

        #region "设置图片资源"

        /// <summary>
        /// 初始化图片资源
        /// </summary>
        private void InitialImage()
        {
        }
        /// <summary>
        /// 消除所有图片资源
        /// </summary>
        private void DisposeImage()
        {
        }
        #endregion
        private void UnRegisterEvents()
        {
            this.Disposed -= new EventHandler(UCWeiKeTangMain_Disposed);
        }

        private void UCWeiKeTangMain_Disposed(object sender, EventArgs e)
        {
            _cps = null;
            txt = null;
            videplayconfig = null;
            m_CurrentCommidity = null;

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
            this.SuspendLayout();
            // 
            // UCWeiKeTangMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(233, 233, 233);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "UCWeiKeTangMain";
            this.Size = new System.Drawing.Size(629, 269);
            this.ResumeLayout(false);
        }
    }
}
