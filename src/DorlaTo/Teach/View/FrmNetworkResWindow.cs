/*
 * The window stacks a search row, the resource list and a pager. The search button or Enter
 * searches from page 1, and the pager asks again for the page it moves to; each search replaces
 * the whole list and the page count. A preview opens its own window, registered in the global
 * preview list while open, which then downloads the resource.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.ModelService.ResAction;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// The network resource window docked beside the designer (TeachWindowManager, the editions
    /// other than those with FrmNetworkResWindow_aldadexzy; the resource centre's search button
    /// opens it): the public library searched by title, a page of 20 at a time, with preview.
    /// </summary>
    public class FrmNetworkResWindow : ToolViewDesgin
    {
        private readonly TextBox titleTxt = new TextBox();
        private readonly Button searchBtn = new Button();
        private readonly NetworkResourceManager netResManager = new NetworkResourceManager(ManagerType.LIST, NetworkType.SEARCH);
        private readonly ResourceMangerBottomBar bottomBar;

        public FrmNetworkResWindow(TeachViewModel viewModel) : base(viewModel)
        {
            Text = "网络资源";
            Panel top = new Panel { Dock = DockStyle.Top, Height = 32 };
            titleTxt.Name = "titleTxt";
            searchBtn.Name = "searchBtn";
            searchBtn.Text = "搜索";
            searchBtn.Dock = DockStyle.Right;
            searchBtn.Width = 60;
            searchBtn.Click += (s, e) => Search(1);
            titleTxt.Dock = DockStyle.Fill;
            titleTxt.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Search(1); };
            top.Controls.Add(titleTxt);
            top.Controls.Add(searchBtn);
            netResManager.Dock = DockStyle.Fill;
            netResManager.PreViewEvent += new ResourcePreViewHandler(netResManager_PreViewEvent);
            bottomBar = new ResourceMangerBottomBar(BarType.PureBar, DesignMode);
            bottomBar.Dock = DockStyle.Bottom;
            bottomBar.PageChanged += (s, e) => Search(e.NewIndex);
            // Docking runs from the last-added control: top takes the top edge, then the bar the
            // bottom, and the list fills the rest; inside top, searchBtn docks right before
            // titleTxt fills.
            Controls.Add(netResManager);
            Controls.Add(bottomBar);
            Controls.Add(top);
        }

        protected override string GetID()
        {
            return "networkResView";
        }

        private void Search(int page)
        {
            // Only the trimmed title filter is sent, asking for 20 per page; every other filter is
            // left empty.
            ResourceSearchResult res = ResourceSearchService.GetPublicResource(page, 20, "", titleTxt.Text.Trim(), "", "", "", "", "", "", "", null, null);
            List<ResourceSearchVo> list = new List<ResourceSearchVo>();
            // A null response or list leaves an empty list and one page.
            int pages = 1;
            if (res != null && res._APP_RESULT_LIST != null)
            {
                list.AddRange(res._APP_RESULT_LIST);
                // Ceiling division, at least 1: e.g. 45 results with a PageSize of 20 give (45 +
                // 19) / 20 = 3 pages; 0 results give 1.
                pages = Math.Max(1, (res._APP_RESULT_COUNT + netResManager.PageSize - 1) / netResManager.PageSize);
            }
            bottomBar.Total = pages;
            bottomBar.CurrentPage = page;
            netResManager.Resources = list;
        }

        private void netResManager_PreViewEvent(object sender, PreViewEventArgs e)
        {
            FrmPreView frm = new FrmPreView(ViewModel);
            frm.Resource = new ResourceDownloadInfo { type = ResourceSearchType.Public, vo = e.Resource.vo };
            // On close the preview leaves the global list and is disposed, so closed previews are
            // not kept.
            frm.FormClosed += (s, a) =>
            {
                GlobalVariant.Instance.PreViewList.Remove(s);
                frm.Dispose();
            };
            frm.Text = e.Resource.vo.title;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Show();
            GlobalVariant.Instance.PreViewList.Add(frm);
            frm.DownloadResFile();
        }
    }
}
