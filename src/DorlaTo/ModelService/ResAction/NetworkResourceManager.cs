/*
 * A Windows Forms control that shows network resource search results in a grid, with a picture in
 * place of rows when the list is empty. Callers fill the list through Resources, RefreshList,
 * Insert, Delete or Clear. Each of these, like setting CurrentPage, ends in RefreshGridView, which
 * rebuilds every row on the UI thread. Left-dragging a row hands a ResourceDownloadInfo to
 * drag-and-drop. Clicks on the preview column raise PreViewEvent, and clicks on the optional
 * download column raise DownloadEvent. The row index from the grid is used directly as an index
 * into the list, so rows and list entries must stay in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using DorlaTo.Model;
using DorlaTo.Model.ResModel;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Extension;
using DorlaTo.Common.ResManager;
using DorlaTo.Common.Res;
using DorlaTo.Common.CustomDataGirdViewCell;
using DorlaTo.Common.Global;
using DorlaTo.Model.Database;
using DorlaTo.ModelService.ServiceEventArgs;

namespace DorlaTo.ModelService.ResAction
{
    /// <summary>
    /// 网络资源管理器CS class
    /// </summary>
    public partial class NetworkResourceManager : UserControl,INetworkResourceManager, IDisposable
    {
        /// <summary>
        /// Holds the header-text lookup. The constructor creates it before SetBranchResource reads
        /// from it, and the IDisposable.Dispose below releases it.
        /// </summary>
        private StringDataHelper _resHelper = null;

        /// <summary>
        /// 初始化资源字符串信息
        /// </summary>
        private void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("NetworkResourceManager");
        }

        /// <summary>
        /// 释放资源文件
        /// </summary>
        private void ResHelper_Dispose()
        {
            // The null check and the reset to null make a second call do nothing.
            if (_resHelper != null)
                _resHelper.Dispose();
            _resHelper = null;
        }

        public event ResourcePreViewHandler PreViewEvent = null;

        /// <summary>
        /// A click on a row's download cell (shown by SetVisibal).
        /// </summary>
        public event ResourceDownloadViewHandler DownloadEvent = null;

        /// <summary>
        /// The download column, added by SetVisibal.
        /// </summary>
        private DataGridViewButtonColumn download;
       
        /// <summary>
        /// 网络资源type类型
        /// </summary>
        private ManagerType  visualType=ManagerType.PUBLIC;
        /// <summary>
        /// 关联的资源网络返回结果
        /// </summary>
        private List<ResourceSearchVo> reslist = new List<ResourceSearchVo>();
        /// <summary>
        /// 分页控制
        /// </summary>
        private int pagesize = 20;
        /// <summary>
        /// Pages count from 1; RefreshGridView multiplies this by pagesize to find the last row it
        /// shows.
        /// </summary>
        private int currentpage = 1;
        /// <summary>
        /// Only stored and returned by Total; nothing in this class reads it for display.
        /// </summary>
        private int totalpage = 1;

        /// <summary>
        /// Picks which empty-list picture RefreshGridView shows: NONE gets one image and any other
        /// value gets the search image.
        /// </summary>
        private NetworkType searchType = NetworkType.NONE;

        /// <summary>
        /// 鼠标提示
        /// </summary>
        private ToolTip tip = new ToolTip();
        /// <summary>
        /// 默认是公共资源库
        /// </summary>
        public ManagerType VisualType
        {
            get { return visualType; }
            // Setting this also re-applies the source column rule: PUBLIC hides the column and any
            // other type shows it.
            set {
                visualType = value;
                ChangeGridViewColumn(visualType);
            }
        }

        /// <summary>
        /// Sets the type only; the columns follow PreViewIsShow and SourceIsShow.
        /// </summary>
        public ManagerType VisualTypeDortavik
        {
            get { return visualType; }
            set { visualType = value; }
        }

        /// <summary>
        /// Toggles the preview column directly. Column index 1 is still checked for clicks and
        /// tooltips even when the column is hidden.
        /// </summary>
        public bool PreViewIsShow
        {
            get { return PreView.Visible; }
            set { PreView.Visible = value; }
        }

        /// <summary>
        /// A later set of VisualType overrides this, because ChangeGridViewColumn sets the same
        /// column's visibility.
        /// </summary>
        public bool SourceIsShow
        {
            get { return source.Visible; }
            set { source.Visible = value; }
        }

        /// <summary>
        /// Shows or hides the download column, whose cells raise DownloadEvent.
        /// </summary>
        public void SetVisibal(bool visible)
        {
            // The column is built on the first call only. It is appended after the four designer
            // columns and gets index 4, which resGridView_CellClick compares against.
            if (download == null)
            {
                download = new DataGridViewButtonColumn { Name = "download", HeaderText = "下载", Text = "下载", UseColumnTextForButtonValue = true, FillWeight = 20 };
                resGridView.Columns.Add(download);
            }
            download.Visible = visible;
        }

        public List<ResourceSearchVo> Resources 
        { 
            get { return reslist; }
            // The list is kept by reference, not copied, and the grid is rebuilt at once.
            set { reslist = value;
            RefreshGridView(); }
        }
        #region 分页控制
        public int PageSize
        {
            get { return pagesize; }
            // Unlike CurrentPage, changing the page size does not rebuild the grid until the next
            // refresh.
            set { pagesize = value; }
        }

        public int CurrentPage
        {
            get { return currentpage; }
            set { currentpage = value;
            RefreshGridView(); }
           
        }
        public int Total
        {
            get { return totalpage; }
            set { totalpage = value; }
        }
        #endregion

       /// <summary>
        ///  初始化当前资源管理类
       /// </summary>
       /// <param name="type"></param>
        public NetworkResourceManager(ManagerType type, NetworkType searchType)
        {
            //初始化资源类
            ResHelper_Init();
            // InitializeComponent must run before SetBranchResource, because that method writes
            // into the column objects it creates.
            InitializeComponent();
            SetBranchResource();
            this.searchType = searchType;
            visualType = type;
            // Applies the source column rule without going through the VisualType setter.
            ChangeGridViewColumn(visualType);
        }
        /// <summary>
        /// 设置产品化资源
        /// </summary>
        private void SetBranchResource()
        {
            resName.HeaderText = _resHelper.GetStringValue("NetworkResourceManager.Name", "名称");
            PreView.HeaderText = _resHelper.GetStringValue("NetworkResourceManager.Preview", "预览");
            resType.HeaderText = _resHelper.GetStringValue("NetworkResourceManager.Type", "类型");
            source.HeaderText = _resHelper.GetStringValue("NetworkResourceManager.Source", "来源");
        }

        #region 数据管理
        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="flag"></param>
        public void Clear(bool flag=true)
        {
            // Both page counters go back to 1, so a refill starts on page one.
            reslist.Clear();
            totalpage=1;currentpage=1;
            // With flag false the rows are removed but the empty-list picture is not shown. The
            // removal is posted to the grid's thread when InvokeRequired is true and the handle
            // check passes.
            if (flag) RefreshGridView();
            else
            {
                if (resGridView.GetValidlHandle()&& resGridView.InvokeRequired)
                                {
                                    resGridView.BeginInvoke(new MethodInvoker(() =>
                                    {
                                        resGridView.Rows.Clear();
                                    }));
                                }
                                else
                                    resGridView.Rows.Clear();
            }
        }

        public void Delete(IList<ResourceSearchVo> list)
        {
            foreach (var item in list)
            {
                // Items are matched by resource_id, not by reference. For each given item, only
                // the first entry with that id is removed.
                var det = reslist.Where(s => s.resource_id == item.resource_id).FirstOrDefault();
                if (det != null)
                    reslist.Remove(det);
            }
            RefreshGridView();
        }
        public void Insert(IList<ResourceSearchVo> list)
        {
            foreach (var item in list)
            {
                // An item is added only if no entry with its id is present yet. Because each added
                // item is immediately in the list, a repeated id later in the same input is also
                // skipped.
                var det = reslist.Where(s => s.resource_id == item.resource_id).FirstOrDefault();
                if (det == null)
                    reslist.Add(item);
            }
            RefreshGridView();
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="list"></param>
        public void RefreshList(IList<ResourceSearchVo> list)
        {
            // The given list is kept by reference, so later Insert and Delete calls change the
            // caller's list. Any IList that is not a List<ResourceSearchVo> is copied here.
            reslist = list as List<ResourceSearchVo> ?? list.ToList();
            RefreshGridView();
        }
        #endregion

        #region 资源Gridview内容刷新
        /// <summary>
        /// 数据刷新
        /// </summary>
        private void RefreshGridView()
        {
            // Invoke runs the rebuild synchronously on the control's thread, so the grid is filled
            // when this returns.
            this.Invoke(new MethodInvoker(() =>
            {
                if (reslist.Count == 0)
                {
                    if (searchType == NetworkType.NONE)
                    {
                        alarmPic.Width = 212;
                        alarmPic.Height = 243;
                        // The picture is centred in the control. For example, at the designer size
                        // of 464 by 594, the no-result picture lands at x = (464-212)/2 = 126 and
                        // y = (594-243)/2 = 175.
                        alarmPic.Location = new System.Drawing.Point((this.Width - alarmPic.Width) / 2, (this.Height - alarmPic.Height) / 2);
                        alarmPic.Image = DorlaTo.Common.Res.ImageResource.read_resourcemanager_netManager_netres_no;
                    }
                    else
                    {
                        alarmPic.Width = 238;
                        alarmPic.Height = 212;
                        alarmPic.Location = new System.Drawing.Point((this.Width - alarmPic.Width) / 2, (this.Height - alarmPic.Height) / 2);
                        alarmPic.Image = DorlaTo.Common.Res.ImageResource.read_resourcemanager_netManager_ressearch_no;
                    }
                    alarmPic.Visible = true;
                    alarmPic.BringToFront();
                }
                else
                    alarmPic.Visible = false;
                // Rows are always rebuilt from scratch, so the grid row index equals the list
                // index.
                resGridView.Rows.Clear();
                // This is the last list index to show, from 0 up to currentpage*pagesize-1, capped
                // at the end of the list. With 45 items and a pagesize of 20, page 2 gives 39
                // (rows 0 to 39) and page 3 gives 44. An empty list gives -1, so the loop does not
                // run.
                int length = reslist.Count <= currentpage * pagesize ? reslist.Count-1 : (currentpage * pagesize - 1);
                for (int i = 0; i <= length; i++)
                {
                    resGridView.Rows.Add();
                    // The as cast depends on the custom resName column producing TextAndImageCell
                    // cells.
                    TextAndImageCell resNameCell = resGridView.Rows[i].Cells[resName.Name] as TextAndImageCell;
                    resNameCell.Value = reslist[i].title;
                    // No icon is set when format_name is null. An unknown format falls back to the
                    // default image, and any icon is scaled to 16 by 16.
                    if (reslist[i].format_name != null)
                    {
                        var image = ResImageHelper.GetInstance().GetImageByFormat(reslist[i].format_name);
                        if (image == null)
                            image = ImageResource.resourcesimg_default_default;
                        resNameCell.Image = new System.Drawing.Bitmap(image, new Size(16, 16));
                    }
                    DataGridViewImageCell PreCell = resGridView.Rows[i].Cells[PreView.Name] as DataGridViewImageCell;
                    // The same CheckPreview test decides whether a click raises PreViewEvent and
                    // whether the tooltip appears.
                    if (ResourceHelper.CheckPreview(reslist[i].format_name))
                        PreCell.Value = ImageResource.read_resourcemanager_netManager_preview;
                    else
                        PreCell.Value = ImageResource.read_resourcemanager_netManager_unpreview;
                    DataGridViewTextBoxCell resTypeCell = resGridView.Rows[i].Cells[resType.Name] as DataGridViewTextBoxCell;
                    resTypeCell.Value = reslist[i].type_content;
                    DataGridViewTextBoxCell sourceCell = resGridView.Rows[i].Cells[source.Name] as DataGridViewTextBoxCell;
                    sourceCell.Value = reslist[i].shiper;
                }
            }));
        }

        /// <summary>
        /// 改变列
        /// </summary>
        /// <param name="type"></param>
        private void ChangeGridViewColumn(ManagerType type)
        {
            // Only PUBLIC hides the source column; every other ManagerType shows it.
            if (type == ManagerType.PUBLIC)
            {
                source.Visible = false;
                return;
            }
            source.Visible = true;

           
        }
        private void NetworkResourceManager_Resize(object sender, EventArgs e)
        {
            // Re-centres the picture using its current width and height, which depend on which
            // empty-list image was last chosen.
            alarmPic.Location = new System.Drawing.Point((this.Width - alarmPic.Width) / 2, (this.Height - alarmPic.Height) / 2);
        }

        private void resGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //选中有效行，点击的不是预览列
                if (e.RowIndex > -1 && e.ColumnIndex != 1)
                {
                    ResourceDownloadInfo value = new ResourceDownloadInfo();
                    value.vo  = reslist[e.RowIndex];
                    value.type = VisualTypesMethod(visualType);
                    DoDragDrop(value, DragDropEffects.All);
                }
            }
        }
        private ResourceSearchType VisualTypesMethod(ManagerType type)
        {
            // The type comes back through InvokeBranchMethod with the method name "VisualTypes".
            // The returned object is unboxed as ResourceSearchType, so whatever runs must return
            // that enum.
            return (ResourceSearchType)GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this,"VisualTypes", new object[] { type });
        }

        /// <summary>
        /// Has no direct caller in this class; it is reachable by its name string. It switches on
        /// the field visualType, so the argument does not change the result. Any type not listed
        /// maps to PUBLIC.
        /// </summary>
        private ResourceSearchType VisualTypes(ManagerType type)
        {
            ResourceSearchType res= ResourceSearchType.PUBLIC;
            switch (visualType)
            {
                case ManagerType.PUBLIC:
                    res= ResourceSearchType.PUBLIC;
                    break;
                case ManagerType.PRIVATE:
                    res= ResourceSearchType.PRIVATE;
                    break;
                case ManagerType.OTHER:
                    res= ResourceSearchType.OTHER;
                    break;
                case ManagerType.PublicRes:
                    res = ResourceSearchType.PublicResource;
                    break;
                case ManagerType.OtherRes:
                    res = ResourceSearchType.OtherForeignResource;
                    break;
                case ManagerType.MyRes:
                    res = ResourceSearchType.PrivateResource;
                    break;
            }
            return res;
        }
        /// <summary>
        /// Also has no direct caller here. Unlike VisualTypes, it maps PRIVATE to PUBLIC_QB, and
        /// every type other than PRIVATE and OTHER yields PUBLIC.
        /// </summary>
        private ResourceSearchType VisualTypes_selbevex(ManagerType type)
        {
            ResourceSearchType res = ResourceSearchType.PUBLIC;
            switch (visualType)
            {
                case ManagerType.PUBLIC:
                    res = ResourceSearchType.PUBLIC;
                    break;
                case ManagerType.PRIVATE:
                    res = ResourceSearchType.PUBLIC_QB;
                    break;
                case ManagerType.OTHER:
                    res = ResourceSearchType.OTHER;
                    break;
            }
            return res;
        }

        private void resGridView_DragEnter(object sender, DragEventArgs e)
        {
            // Drops are always shown as Copy, whatever the source offers.
            e.Effect = DragDropEffects.Copy;
        }

        private void resGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The download check runs first and returns, so a download click never reaches the
            // preview branch. Clicks on the header row (-1) are ignored.
            if (e.RowIndex > -1 && download != null && e.ColumnIndex == download.Index)
            {
                if (DownloadEvent != null)
                    DownloadEvent(this, new PreViewEventArgs(new ResourceDownloadInfo { vo = reslist[e.RowIndex], type = VisualTypesMethod(visualType) }));
                return;
            }
            if (e.RowIndex > -1 && e.ColumnIndex == 1)
            {
                // Only previewable formats raise the event, and the info's type field is left
                // unset here, unlike the drag and download paths.
                if (PreViewEvent != null && ResourceHelper.CheckPreview(reslist[e.RowIndex].format_name))
                {
                     ResourceDownloadInfo value = new ResourceDownloadInfo();
                     value.vo = reslist[e.RowIndex];
                    PreViewEvent(this, new PreViewEventArgs(value));
                }
            }
        }

        private void resGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only rows from index 1 onward get the tooltip.
            if (e.ColumnIndex == 1 && e.RowIndex > 0)
            {
                // Hiding first leaves no stale tooltip when moving between preview cells; a new
                // one appears only for formats that cannot be previewed.
                tip.Hide(this);
                if (!ResourceHelper.CheckPreview(reslist[e.RowIndex].format_name))
                    tip.Show("此资源类型暂不支持预览", this, this.PointToClient(Cursor.Position));
            }
        }

        #endregion



        /// <summary>
        /// This explicit implementation runs only when the control is disposed through an
        /// IDisposable reference. Calling Dispose on the control's own type runs the inherited
        /// Component.Dispose, which does not reach this code.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (tip != null)
            {
                tip.Dispose();
                tip = null;
            }
            // After this, Resources returns null.
            reslist = null;
            PreViewEvent = null;
            ResHelper_Dispose();
        }
    }
}
