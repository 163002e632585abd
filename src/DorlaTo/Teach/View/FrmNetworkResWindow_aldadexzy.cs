/*
 * A dockable tool window that searches network resources by keyword within a category picked in a
 * combo box, lists the hits page by page and opens previews of them. The constructor builds the
 * designer controls and then adds a NetworkResourceManager list and a ResourceMangerBottomBar
 * pager in code. The search button and the pager both branch on searchType, which the combo sets.
 * Each branch calls either ResourceSearchService.GetPublicResource or AldadexService J4003/J4018,
 * and the Aldadex replies are converted into a ResourceSearchResult by AldadexDataToShowData.
 * fillData then pushes the count, page total and rows into the label, pager and list.
 * keywordChanged keeps the grey placeholder text from ever being searched.
 */
using XmlHelper = DorlaTo.Common.XmlHelper;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Teach.VModel;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Model.Database;
using DorlaTo.Common;
using DorlaTo.Common.Global;
using System.Collections.Generic;
using DorlaTo.Model.ResModel;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.Common.Controls;
using DorlaTo.Book.CustomControl;
using DorlaTo.ModelService.aldadex;
using System;
using DorlaTo.ModelService.ServiceEventArgs;

namespace DorlaTo.Teach.View
{
    public partial class FrmNetworkResWindow_aldadexzy : ToolViewDesgin
    {
        /// <summary>
        /// Results list created in AddRes; DisposedReference disposes it and sets it to null.
        /// </summary>
        NetworkResourceManager netResManager;
        /// <summary>
        /// Format with one slot for the hit count, filled by fillData with 0 for a null result or
        /// with _APP_RESULT_COUNT otherwise.
        /// </summary>
        String resultTextTmp = "找到了{0}个文件";
        ResourceMangerBottomBar bottomBar;
        /// <summary>
        /// Starts as VIDEO, the same value combo index 0 maps to, so a search works before the user
        /// touches the combo.
        /// </summary>
        ResourceSearchType searchType = ResourceSearchType.RES_CONTENT_TYPE_VIDEO;
        /// <summary>
        /// True only while the box holds non-empty text typed with focus; searchBtn_Click does
        /// nothing while it is false.
        /// </summary>
        bool keywordChanged = false;
        /// <summary>
        /// Placeholder shown in grey whenever the box is empty and unfocused.
        /// </summary>
        const String searchEmpty = "搜索的名称";
        /// <summary>
        /// Handed to every FrmPreView; cleared on dispose.
        /// </summary>
        TeachViewModel tmpviewModel;

        /// <summary>
        /// The order matters: InitializeComponent creates the controls that AddRes and Inital use,
        /// and AddRes sizes the list and pager from the form's Height and Width, which the designer
        /// sets.
        /// </summary>
        public FrmNetworkResWindow_aldadexzy(TeachViewModel viewModel)
            : base(viewModel, false)
        {
            InitializeComponent();
            RecordRegister();
            AddRes();
            Inital();
            tmpviewModel = viewModel;
            Disposed += new EventHandler(FrmNetworkResWindow_Disposed);
        }

        /// <summary>
        /// Unhooks itself first, then releases the list, pager and view model.
        /// </summary>
        void FrmNetworkResWindow_Disposed(object sender, EventArgs e)
        {
            Disposed -= FrmNetworkResWindow_Disposed;
            DisposedReference();
        }

        protected override string GetID()
        {
            return "networkResView";
        }

        /// <summary>
        /// Setting SelectedIndex to 0 raises SelectedIndexChanged, so searchType becomes VIDEO
        /// through the combo handler.
        /// </summary>
        private void Inital()
        {
            titleTxt.Text = searchEmpty;
            titleTxt.ForeColor = Color.FromArgb(1, 204, 204, 204);
            resContentTypeCombo.SelectedIndex = 0;
            panel1.BringToFront();
            panel1.Invalidate();
            titleTxt.BringToFront();
            titleTxt.Invalidate();
            // For these three branch types the six designer items are swapped for five, so index 5
            // (GROUP) cannot be chosen. Items.Clear drops the selection to -1, which matches no
            // case in the combo handler, so searchType stays VIDEO.
            if (GlobalVariant.Instance.ProductProject.BranchType == XmlHelper.BranchType.linglong || GlobalVariant.Instance.ProductProject.BranchType == XmlHelper.BranchType.jm || GlobalVariant.Instance.ProductProject.BranchType == XmlHelper.BranchType.TeacherShell)
            {
                resContentTypeCombo.Items.Clear();
                resContentTypeCombo.Items.AddRange(new object[] { "教研组资源", "云资源", "共建共享资源", "我的云盘", "我的收藏" });
            }
        }

        /// <summary>
        /// Places the list directly below panel1, whose top is 40 and height 24, and docks the
        /// pager near the bottom of the form.
        /// </summary>
        private void AddRes()
        {
            netResManager = new NetworkResourceManager(ManagerType.LIST, NetworkType.TheNetWork);
            netResManager.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            netResManager.Location = new System.Drawing.Point(1, 64);
            netResManager.Name = "netResManager";
            netResManager.TabIndex = 0;
            netResManager.PreViewEvent += new ResourcePreViewHandler(netResManager_PreViewEvent);
            // Height starts at form height minus 130. It is then cut by 11 and again by 10, and
            // the list is moved 10 down. For a form height H, it ends at top 74 with height H −
            // 151.
            netResManager.Size = new System.Drawing.Size(360, this.Height - 130);

            // The list is added to Controls before it is resized, and BringToFront puts it above
            // the designer controls.
            this.Controls.Add(netResManager);
            netResManager.Height = netResManager.Height - 11;
            netResManager.Width = this.Width - 22;
            netResManager.BringToFront();
            netResManager.Height = netResManager.Height - 10;
            netResManager.Location = new System.Drawing.Point(netResManager.Location.X, netResManager.Location.Y + 10);
            bottomBar = new ResourceMangerBottomBar(BarType.PureBar, this.DesignMode);
            this.Controls.Add(bottomBar);


            bottomBar.Width = this.Width - 17;
            // Top edge = form height − bar height − 32; the bottom anchor then keeps this gap as
            // the form is resized.
            bottomBar.Location = new System.Drawing.Point(1, this.Height - bottomBar.Height - 32);
            bottomBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            bottomBar.BringToFront();
            bottomBar.PageChanged += new PageIndexChangeEventHandler(bottomBar_PageChanged);


        }



        /// <summary>
        /// Opens a non-modal preview of the clicked item and starts its download. The download type
        /// handed to the preview follows the current searchType, with EDUBOOK mapped to FREE.
        /// </summary>
        void netResManager_PreViewEvent(object sender, PreViewEventArgs e)
        {
            FrmPreView frm = new FrmPreView(tmpviewModel);
            // This default also covers KEJIAN, MULTIMEDIA_BOOK, GROUP and ZENMEVEX, since none of
            // them has a case.
            ResourceSearchType type = ResourceSearchType.RES_CONTENT_TYPE_EXERCISES;
            switch (searchType)
            {
                case ResourceSearchType.RES_CONTENT_TYPE_EDUBOOK:
                    type = ResourceSearchType.RES_CONTENT_TYPE_FREE;
                    break;
                case ResourceSearchType.RES_CONTENT_TYPE_EXERCISES:
                    type = ResourceSearchType.RES_CONTENT_TYPE_EXERCISES;
                    break;
                case ResourceSearchType.RES_CONTENT_TYPE_VIDEO:
                    type = ResourceSearchType.RES_CONTENT_TYPE_VIDEO;

                    break;
            }
            ResourceDownloadInfo r = new ResourceDownloadInfo
            {
                type = type,
                vo = e.Resource.vo
            };

            frm.Resource = r;
            frm.FormClosed += new FormClosedEventHandler(frm_FormClosed);
            frm.Text = r.vo.title;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Show();
            // If any preview already in the shared list is in Normal state, the new one is
            // minimized after Show instead of opening over it.
            bool hasExist = false;
            for (int i = 0; i < GlobalVariant.Instance.PreViewList.Count; i++)
            {
                if ((GlobalVariant.Instance.PreViewList[i] as FrmPreView).WindowState == FormWindowState.Normal)
                {
                    hasExist = true;
                    break;
                }
            }
            if (hasExist)
            {
                frm.WindowState = FormWindowState.Minimized;
            }
            // Added to the shared list before the download starts; frm_FormClosed removes it
            // again.
            GlobalVariant.Instance.PreViewList.Add(frm);
            frm.DownloadResFile();

        }

        /// <summary>
        /// Counterpart of the Add in the preview handler: drops the closed preview from the shared
        /// list and disposes it.
        /// </summary>
        void frm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            GlobalVariant.Instance.PreViewList.Remove(sender);
            (sender as FrmPreView).Dispose();
        }


        /// <summary>
        /// Called before every search and page load so that old rows never mix with new ones.
        /// </summary>
        public void Clear()
        {
            netResManager.Clear(true);
        }

        /// <summary>
        /// Pushes a search result into the label, pager and list.
        /// </summary>
        private void fillData(ResourceSearchResult rev)
        {

            // The pager is reset to 1 of 1 first, so a null result leaves one empty page and the
            // label reads 0.
            bottomBar.Total = 1;
            bottomBar.CurrentPage = 1;

            if (null == rev)
            {
                resultLab.Text = string.Format(resultTextTmp, 0);
                List<ResourceSearchVo> r = new List<ResourceSearchVo>();
                netResManager.Resources = r;
                return;
            }

            resultLab.Text = string.Format(resultTextTmp, rev._APP_RESULT_COUNT);
            // Ceiling division. For example, 45 results with PageSize 20 give 45/20 = 2, and the
            // remainder 5 adds one, so there are 3 pages. A count of 0 gives 0 pages.
            int pageIndex = rev._APP_RESULT_COUNT / netResManager.PageSize;

            if (rev._APP_RESULT_COUNT % netResManager.PageSize > 0)
            {
                pageIndex++;
            }

            bottomBar.Total = pageIndex;
            bottomBar.CurrentPage = rev._APP_P_NO;

            List<ResourceSearchVo> arr = new List<ResourceSearchVo>();
            // A null row array still yields an empty list rather than leaving the old rows.
            if (null != rev._APP_RESULT_LIST)
            {
                arr.AddRange(rev._APP_RESULT_LIST);
            }

            netResManager.Resources = arr;
        }

        /// <summary>
        /// Reselecting the current page is ignored. Only the EDUBOOK/ZENMEVEX and GROUP branches pass
        /// e.NewIndex. The J4003 branches send the same arguments as the first search.
        /// </summary>
        void bottomBar_PageChanged(object sender, PageIndexChangeEventArgs e)
        {


            // netResManager.CurrentPage is set at the end of this handler, so this check compares
            // against the page last loaded here.
            if (netResManager.CurrentPage == e.NewIndex)
            {
                return;
            }
            this.Clear();
            ResourceSearchResult res = null;
            // If searchType matches no case, res stays null and fillData shows zero results.
            switch (searchType)
            {
                case ResourceSearchType.RES_CONTENT_TYPE_EDUBOOK:
                case ResourceSearchType.RES_CONTENT_TYPE_ZENMEVEX:
                    res = ResourceSearchService.GetPublicResource(e.NewIndex, 20, "", titleTxt.Text, "", "", "", "",
                        "", "", "", null, null);
                    break;
                case ResourceSearchType.RES_CONTENT_TYPE_KEJIAN:
                    AldadexResModel kejianmodel = new AldadexService().J4003(1, 1, 20, "",titleTxt.Text,"","","","",
                       "","","","","", null);
                       res = AldadexDataToShowData(kejianmodel);
                    break;
                case ResourceSearchType.RES_CONTENT_TYPE_EXERCISES:
                    AldadexResModel excemodel = new AldadexService().J4003(3, 1, 20, "", titleTxt.Text, "", "", "", "",
                        "", "", "", "", "", null);
                    res = AldadexDataToShowData(excemodel);
                    break;
                case ResourceSearchType.RES_CONTENT_TYPE_VIDEO:
                    AldadexResModel vedioresmodel = new AldadexService().J4003(2, 1, 20, "", titleTxt.Text, "", "", "", "",
                       "", "", "", "", "", null);
                    res = AldadexDataToShowData(vedioresmodel);
                    break;
                case ResourceSearchType.RES_CONTENT_TYPE_MULTIMEDIA_BOOK:
                    AldadexResModel multiResBook = new AldadexService().J4003(4, 1, 20, "", titleTxt.Text, "", "", "", "",
                      "", "", "", "", "", null);
                    res = AldadexDataToShowData(multiResBook);
                    break;
                case ResourceSearchType.RES_CONTENT_TYPE_GROUP:
                    aldadexResourceVo TBResource = new AldadexService().J4018(e.NewIndex, 20, "", 
                        GlobalVariant.Instance.MbookAttribute.publisher,//出版社
                        GlobalVariant.Instance.MbookAttribute.grade_level,//年级
                        GlobalVariant.Instance.MbookAttribute.subject,//科目
                        GlobalVariant.Instance.MbookAttribute.phase,//学期
                        GlobalVariant.Instance.MbookAttribute.fascicule,//分册
                        titleTxt.Text,//模糊查询
                        GlobalVariant.Instance.User.name);
                    res = AldadexDataToShowData(e.NewIndex, TBResource);
                    this.fillData(res);
                    break;
            }

            // fillData sets the pager to the result's _APP_P_NO, which the J4003 converter always
            // sets to 1. The next two lines overwrite both list and pager with the requested page
            // so that they agree.
            this.fillData(res);
            netResManager.CurrentPage = e.NewIndex;
            bottomBar.CurrentPage = e.NewIndex;

        }

        /// <summary>
        /// 解析返回的个人备课信息
        /// </summary>
        /// <param name="index"></param>
        /// <param name="aldadexResModel"></param>
        /// <returns></returns>
        private ResourceSearchResult AldadexDataToShowData(int index, DorlaTo.Model.ResModel.aldadexResourceVo aldadexResModel)
        {
            // Converts a J4018 reply. A null reply returns a ResourceSearchResult left at its
            // constructor defaults.
            ResourceSearchResult res = new ResourceSearchResult();
            List<ResourceSearchVo> rvoList = new List<ResourceSearchVo>();
            if (aldadexResModel!=null)
            {
                foreach (DorlaTo.Model.ResModel.Res_List item in aldadexResModel.Res_List)
                {

                    ResourceSearchVo rvo = new ResourceSearchVo();
                    rvo.resource_id = item.Resource_Id;
                    rvo.title =item.Name;
                    // The list's download field is filled from Sa_Code in this converter but from
                    // Download_Url in the J4003 one.
                    rvo.DownLoadUrl = item.Sa_Code;
                    rvo.type_content =item.Res_Type_First_Name;
                    rvo.shiper =item.Uploader_Org_Name;
                    rvo.format_name =item.Format_Type;
                    rvoList.Add(rvo);
                }
                res._APP_RESULT_OPT_CODE = index;
                // The server total, not the rows in this reply, is used, so fillData computes the
                // page count across all pages. Page number and row size 20 match the request.
                res._APP_RESULT_COUNT = Convert.ToInt32(aldadexResModel.Total);
                res._APP_P_NO = index;
                res._APP_P_ROW_SIZE = 20;
                res._APP_RESULT_LIST = rvoList.ToArray();

            }
            return res;



        }

        /// <summary>
        /// 解析返回的通用查询模块数据集
        /// </summary>
        /// <param name="aldadexResModel"></param>
        /// <returns></returns>
        private ResourceSearchResult AldadexDataToShowData(AldadexResModel aldadexResModel)
        {
            // Converts a J4003 reply. A null reply returns a ResourceSearchResult left at its
            // defaults.
            ResourceSearchResult res = new ResourceSearchResult();
            List<ResourceSearchVo> rvoList = new List<ResourceSearchVo>();
            if (aldadexResModel != null)
            {
                foreach (ResDataInfo item in aldadexResModel.Resource)
                {

                    ResourceSearchVo rvo = new ResourceSearchVo();
                    rvo.resource_id = item.Resource_id;
                    rvo.title = item.Name;
                    rvo.DownLoadUrl = item.Download_Url;
                    rvo.type_content = item.Res_Type_First_Name;
                    rvo.shiper = item.Uploader_Org_Name;
                    if (item.Name == null)
                    {
                        rvo.format_name = "";
                    }
                    else
                    {
                        // The format is the text after the last dot: "lesson.ppt" gives "ppt", and
                        // a name without a dot, such as "notes", gives the whole name "notes".
                        string[] str = item.Name.Split('.');
                        rvo.format_name = str[str.Length - 1];

                    }
                    
                    rvoList.Add(rvo);
                }
                res._APP_RESULT_OPT_CODE = 1;
                // The count is the number of rows in this reply and the page is fixed at 1, so
                // fillData derives the page total from these rows alone.
                res._APP_RESULT_COUNT = aldadexResModel.Resource.Count;
                res._APP_P_NO = 1;
                res._APP_P_ROW_SIZE = 1;
                res._APP_RESULT_LIST = rvoList.ToArray();

            }
            return res;



        }
        /// <summary>
        /// Clears the placeholder on focus unless the user has already typed a keyword, which is
        /// then kept. The text is cleared before TextChanged is subscribed, so the clearing does
        /// not touch keywordChanged.
        /// </summary>
        private void titleTxt_Enter(object sender, EventArgs e)
        {
            if (!keywordChanged)
            {
                titleTxt.Text = "";
                titleTxt.ForeColor = Color.FromArgb(1, 0, 0, 0);
            }
            titleTxt.TextChanged += new EventHandler(titleTxt_TextChanged);
        }

        private void titleTxt_Leave(object sender, EventArgs e)
        {
            // Removal with a new delegate works because delegates compare by target and method.
            // Unsubscribing before the placeholder is written back keeps that text from setting
            // keywordChanged.
            titleTxt.TextChanged -= new EventHandler(titleTxt_TextChanged);
            if (!keywordChanged)
            {
                titleTxt.Text = searchEmpty;
                titleTxt.ForeColor = Color.FromArgb(1, 204, 204, 204);
            }
        }

        /// <summary>
        /// Tracks only whether the box is non-empty; clearing it with the keyboard turns searching
        /// off again.
        /// </summary>
        void titleTxt_TextChanged(object sender, EventArgs e)
        {
            if (titleTxt.Text.Length > 0)
            {
                keywordChanged = true;
            }
            else
            {
                keywordChanged = false;
            }
        }

        /// <summary>
        /// Maps combo positions to search types. A position of -1, as after Items.Clear, matches no
        /// case and leaves searchType unchanged.
        /// </summary>
        private void resContentTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (resContentTypeCombo.SelectedIndex)
            {
                case 0:
                    searchType = ResourceSearchType.RES_CONTENT_TYPE_VIDEO;
                    break;
                case 1:
                    searchType = ResourceSearchType.RES_CONTENT_TYPE_EDUBOOK;
                    break;
                case 2:
                    searchType = ResourceSearchType.RES_CONTENT_TYPE_EXERCISES;
                    break;
                case 3:
                    searchType = ResourceSearchType.RES_CONTENT_TYPE_KEJIAN;//“我的云盘”
                    break;
                case 4:
                    searchType = ResourceSearchType.RES_CONTENT_TYPE_MULTIMEDIA_BOOK;//“我的收藏”
                    break;
                case 5:
                    searchType = ResourceSearchType.RES_CONTENT_TYPE_GROUP;//“区域资源”
                    break;
            }
        }

        /// <summary>
        /// Always requests page 1 with 20 rows for the current searchType and fills the view from
        /// the reply. It does nothing while only the placeholder or an empty box is shown.
        /// </summary>
        private void searchBtn_Click(object sender, EventArgs e)
        {
            if (!keywordChanged)
            {
                return;
            }
            this.Clear();

            ResourceSearchResult res = null;
            switch (searchType)
            {
                case ResourceSearchType.RES_CONTENT_TYPE_EDUBOOK:
                case ResourceSearchType.RES_CONTENT_TYPE_ZENMEVEX:
                    netResManager.VisualType = ManagerType.LIST;
                    res = ResourceSearchService.GetPublicResource(1, 20, "", titleTxt.Text, "", "", "", "", "",
                        "", "", null, null);
                    this.fillData(res);
                    break;
                case ResourceSearchType.RES_CONTENT_TYPE_KEJIAN:
                    AldadexResModel kejianmodel = new AldadexService().J4003(1, 1, 20, "", titleTxt.Text, "", "", "", "",
                       "", "", "", "", "", null);
                    res = AldadexDataToShowData(kejianmodel);
                    this.fillData(res);
                    break;
                case ResourceSearchType.RES_CONTENT_TYPE_EXERCISES:
                    AldadexResModel excemodel = new AldadexService().J4003(3, 1, 20, "", titleTxt.Text, "", "", "", "",
                        "", "", "", "", "", null);
                    res = AldadexDataToShowData(excemodel);
                    this.fillData(res);
                    break;
                case ResourceSearchType.RES_CONTENT_TYPE_VIDEO:
                    AldadexResModel vedioresmodel = new AldadexService().J4003(2, 1, 20, "", titleTxt.Text, "", "", "", "",
                       "", "", "", "", "", null);
                    res = AldadexDataToShowData(vedioresmodel);
                    this.fillData(res);
                    break;
                case ResourceSearchType.RES_CONTENT_TYPE_MULTIMEDIA_BOOK:
                    AldadexResModel multiResBook = new AldadexService().J4003(4, 1, 20, "", titleTxt.Text, "", "", "", "",
                      "", "", "", "", "", null);
                    res = AldadexDataToShowData(multiResBook);
                    this.fillData(res);
                    break;
                case ResourceSearchType.RES_CONTENT_TYPE_GROUP:
                    aldadexResourceVo TBResource = new AldadexService().J4018(1, 20, "",
                        GlobalVariant.Instance.MbookAttribute.publisher,//出版社
                        GlobalVariant.Instance.MbookAttribute.grade_level,//年级
                        GlobalVariant.Instance.MbookAttribute.subject,//科目
                        GlobalVariant.Instance.MbookAttribute.phase,//学期
                        GlobalVariant.Instance.MbookAttribute.fascicule,//分册
                        titleTxt.Text ,//模糊查询
                        GlobalVariant.Instance.User.name);
                    res = AldadexDataToShowData(1, TBResource);
                     this.fillData(res);
                    break;
            }
        }

        /// <summary>
        /// Null checks and nulling make a repeated call harmless.
        /// </summary>
        void DisposedReference()
        {
            if (netResManager != null)
            {
                netResManager.Dispose();
                netResManager = null;
            }

            if (bottomBar != null)
            {
                bottomBar.Dispose();
                bottomBar = null;
            }
            this.tmpviewModel = null;

        }

        /// <summary>
        /// Passes a fixed record name to the base-class FormLifeRecord; the constructor calls it
        /// before the list and pager are built.
        /// </summary>
        void RecordRegister()
        {
            this.FormLifeRecord("FrmTeachNetworkRes");
        }
    }
}
