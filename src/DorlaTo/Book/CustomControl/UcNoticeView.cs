using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.Model.Models.Model;
using DorlaTo.NoticeCenter;
using DorlaTo.NoticeCenter.Service;

namespace DorlaTo.Book.CustomControl
{
    /// <summary>
    /// The notice centre's page: the server's notices for the user's organisation, a page at a
    /// time, one UcSysMsgItem each; a click on a title fetches that notice's text and shows it
    /// below the list.
    /// </summary>
    public class UcNoticeView : UserControl
    {
        private const int PageSize = 10;
        private readonly Panel pnlList = new Panel();
        private readonly TextBox txtNotice = new TextBox();
        private readonly Label lblPage = new Label();
        private readonly Button btnPrev = new Button();
        private readonly Button btnNext = new Button();
        private int _page = 1;
        private int _total;

        public UcNoticeView()
        {
            BackColor = Color.White;
            pnlList.Dock = DockStyle.Fill;
            pnlList.AutoScroll = true;
            txtNotice.Dock = DockStyle.Bottom;
            txtNotice.Multiline = true;
            txtNotice.ReadOnly = true;
            txtNotice.ScrollBars = ScrollBars.Vertical;
            txtNotice.Height = 140;
            Panel pager = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            btnPrev.Text = "上一页";
            btnNext.Text = "下一页";
            btnPrev.SetBounds(10, 3, 70, 24);
            btnNext.SetBounds(170, 3, 70, 24);
            lblPage.SetBounds(85, 3, 80, 24);
            lblPage.TextAlign = ContentAlignment.MiddleCenter;
            btnPrev.Click += (s, e) => { if (_page > 1) { _page--; RefreshData(); } };
            btnNext.Click += (s, e) => { if (_page * PageSize < _total) { _page++; RefreshData(); } };
            pager.Controls.AddRange(new Control[] { btnPrev, lblPage, btnNext });
            Controls.Add(pnlList);
            Controls.Add(pager);
            Controls.Add(txtNotice);
            Load += (s, e) => RefreshData();
        }

        /// <summary>Loads the current page of notices in the background and lists it.</summary>
        public void RefreshData()
        {
            int page = _page;
            string orgid = GlobalVariant.Instance.User == null ? "" : GlobalVariant.Instance.User.org_id;
            string usertype = GlobalVariant.Instance.User == null ? "" : Convert.ToString(GlobalVariant.Instance.User.user_type);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                NoticeCenterInfo info = GetNoticeService.GetInstance().GetNoticeList(orgid, PageSize, page, usertype);
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(new Action(() => ShowList(info)));
                }
            });
        }

        private void ShowList(NoticeCenterInfo info)
        {
            pnlList.SuspendLayout();
            foreach (Control c in pnlList.Controls)
            {
                c.Dispose();
            }
            pnlList.Controls.Clear();
            List<SysNotice> notices = info == null || info.result == null ? new List<SysNotice>() : info.result;
            _total = info == null ? 0 : info.totalCount;
            // Docked to the top, a later row goes above the earlier ones, so the rows are added last first.
            for (int i = notices.Count - 1; i >= 0; i--)
            {
                UcSysMsgItem item = new UcSysMsgItem();
                item.Dock = DockStyle.Top;
                item.ItemData = notices[i];
                item.ViewNoticeInfo += ShowNotice;
                pnlList.Controls.Add(item);
            }
            pnlList.ResumeLayout();
            lblPage.Text = info == null ? "无法获取通知" : string.Format("{0}/{1}", _page, Math.Max(1, (_total + PageSize - 1) / PageSize));
        }

        private void ShowNotice(string noticeid)
        {
            txtNotice.Text = "";
            ThreadPool.QueueUserWorkItem(_ =>
            {
                string text;
                try
                {
                    text = GetNoticeService.GetInstance().GetNotice(noticeid);
                }
                catch (Exception ex)
                {
                    text = ex.Message;
                }
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(new Action(() => txtNotice.Text = text));
                }
            });
        }
    }
}
