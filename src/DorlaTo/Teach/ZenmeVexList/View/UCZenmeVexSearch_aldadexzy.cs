/*
 * Builds the header strip of a courseware list: a title bar with a search box and search button, a
 * sort drop-down with its own arrow button, and a row of New, Import and cloud-import buttons kept
 * centred. The constructor lays out the controls, applies fonts, opens a string helper keyed
 * "ucZenmevexSearch", then loads images and localized texts, which need that helper to exist.
 * Product-specific title images and colours come from methods named in strings passed to
 * InvokeBranchMethod. Hover handlers swap button images and label colours, and disposal clears the
 * images and releases the helper. A converter maps an AldadexResModel onto a single-page
 * ResourceSearchResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Extension;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Teach.Resource.Helper;
using DorlaTo.Teach.UserControls;
using DorlaTo.Model.Database;
using WeifenLuo.WinFormsUI.Controls.CustomPanle;
using DorlaTo.Model.ResModel;
using DorlaTo.ModelService.aldadex;

namespace DorlaTo.Teach.ZenmeVexList.View
{
    public partial class UCZenmeVexSearch_aldadexzy : UserControl
    {
        /// <summary>
        /// Supplies localized texts with built-in Chinese fallbacks; created in the constructor,
        /// disposed and set back to null when the control is disposed.
        /// </summary>
        StringDataHelper _resHelper = null;

        /// <summary>
        /// 必须点击此按钮才可搜索
        /// </summary>
        public DorlaTo.Common.Controls.CustomTextbox.TextBoxTransparent txtSearchText;
        /// <summary>
        /// 搜索课件按钮
        /// </summary>
        public DorlaTo.Common.Controls.CustomButton.ButtonEx btnSearchEnable;
        /// <summary>
        /// Small arrow button laid over the right end of cbxSort; clicking it opens the drop-down
        /// list.
        /// </summary>
        private DorlaTo.Common.Controls.CustomButton.ButtonEx pbxcbxSort;
        /// <summary>
        /// 查询类型
        /// </summary>
        public ComboBox cbxSort;
        /// <summary>
        /// Background picture placed just behind cbxSort and the arrow button, slightly larger than
        /// both.
        /// </summary>
        private PictureBox pbxbg3;
        private TransparentPanel pnlSearch;
        private Label lblTitle;
        /// <summary>
        /// 新建按钮
        /// </summary>
        public DorlaTo.Common.Controls.CustomButton.ImageButton btnNew;
        private Panel pnlTitle;
        /// <summary>
        /// 导入按钮
        /// </summary>
        public DorlaTo.Common.Controls.CustomButton.ImageButton btnImport;
        private Panel pnlButton;
        private Label labnetdrive;
        /// <summary>
        /// 导入按钮字样
        /// </summary>
        public Label lblImport;
        /// <summary>
        /// 新建按钮字样
        /// </summary>
        public Label lblNew;
        public DorlaTo.Common.Controls.CustomButton.ImageButton btnImportCloud;
        private Label lblImportCloud;

        /// <summary>
        /// Read when the window handle is created, so a change here only takes effect on controls
        /// created afterwards.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Only OS versions with a major number above 5 get the extra extended style bit;
                // on older versions the base parameters are returned unchanged.
                if (Environment.OSVersion.Version.Major > 5)
                {
                    cp.ExStyle |= 0x02000000;
                }
                return cp;
            }
        }

        /// <summary>
        /// Order matters: ResHelper_Init must run before InitialCon, because SetBranchResource
        /// reads _resHelper and would throw a NullReferenceException if it were still null.
        /// </summary>
        public UCZenmeVexSearch_aldadexzy()
        {
            InitializeComponent();
            SetFontForControl();
            ResHelper_Init();
            this.InitialCon();
            // Ties image and helper cleanup to the control's own disposal, so the owner does not
            // need to call anything extra.
            this.Disposed += UCZenmeVexSearch_Disposed;
            this.SizeChanged += UCZenmeVexSearch_SizeChanged;
        }

        /// <summary>
        /// Overrides the Designer fonts with ones from FontHelper: 16 for the two title labels and
        /// 22 for the three button captions.
        /// </summary>
        private void SetFontForControl()
        {
            this.lblTitle.Font = Common.FontHelper.Instance.SongTiFont(16F, FontStyle.Regular);
            this.labnetdrive.Font = Common.FontHelper.Instance.SongTiFont(16F, FontStyle.Regular);
            this.lblImport.Font = Common.FontHelper.Instance.SongTiFont(22F, FontStyle.Regular);
            this.lblNew.Font = Common.FontHelper.Instance.SongTiFont(22F, FontStyle.Regular);
            this.lblImportCloud.Font = Common.FontHelper.Instance.SongTiFont(22F, FontStyle.Regular);

        }
        /// <summary>
        /// 大小改变后刷新 2016年7月10日 14点40分
        /// </summary>
        private void UCZenmeVexSearch_SizeChanged(object sender, EventArgs e)
        {
            // Repaints the transparent search panel so its background matches the new size.
            this.pnlSearch.Refresh();
            // Centres the button row horizontally and keeps its top: with Width 956 and
            // pnlButton.Width 558, x = (956 - 558) / 2 = 199. If the control is narrower than the
            // row, x goes negative, e.g. Width 500 gives -29.
            int x = (this.Width - this.pnlButton.Width) / 2;
            int y = this.pnlButton.Top;
            this.pnlButton.Location = new System.Drawing.Point(x, y);
        }

        public void InitialData(List<BookModel> bookList)
        {
        }

        private void InitialCon()
        {
            // Skipped in the designer, where images, product branches and resource strings are not
            // loaded.
            if (!this.DesignMode)
            {
                InitialImage();
                // Starts grey because SetBranchResource next fills the box with the placeholder
                // text.
                this.txtSearchText.ForeColor = FontColorHelper.GrayLittleColor;
                this.SetBranchResource();
            }
        }

        private void tbxSearchKey_Enter(object sender, EventArgs e)
        {
            // Treats the box as empty when it still shows the placeholder, so focusing clears it;
            // text a user typed that equals the placeholder is cleared the same way.
            if (this.txtSearchText.Text == _resHelper.GetValue<string>("ucZenmevexSearch.txtSearchText.Text", "请输入课件名称"))
            {
                this.txtSearchText.Text = "";
            }
            this.txtSearchText.ForeColor = FontColorHelper.BlackColor;
        }

        private void tbxSearchKey_Leave(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty and is replaced by the grey placeholder; any
            // other text is kept in its current colour.
            if (this.txtSearchText.Text.Trim() == "")
            {
                this.txtSearchText.Text = _resHelper.GetValue<string>("ucZenmevexSearch.txtSearchText.Text", "请输入课件名称");
                this.txtSearchText.ForeColor = FontColorHelper.GrayLittleColor;
            }
        }

        /// <summary>
        /// Returns the search box and search button to their first state: placeholder text, grey
        /// colour, button not selected.
        /// </summary>
        public void ShowOrigion()
        {
            this.txtSearchText.Text = _resHelper.GetValue<string>("ucZenmevexSearch.txtSearchText.Text", "请输入课件名称");
            this.txtSearchText.ForeColor = FontColorHelper.GrayLittleColor;
            btnSearchEnable.Selected = false;
        }

        private void cbxSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moves focus off the combo box once a choice is made, onto the arrow button drawn
            // over it.
            pbxcbxSort.Focus();
        }

        private void pbxcbxSort_Click(object sender, EventArgs e)
        {
            // Lets the overlaid arrow button open the list that it covers.
            cbxSort.DroppedDown = true;
        }

        private void tbxSearchKey_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter in the search box fires btnSearchEnable's Click, so searching by key and by
            // mouse share whatever handler the owner attached to that public button.
            if (e.KeyCode == Keys.Enter)
            {
                btnSearchEnable.PerformClick();
            }
        }

        private void UCZenmeVexSearch_Disposed(object sender, EventArgs e)
        {
            // Images go first; the helper is released after, and nothing below uses it again.
            this.DisposeImage();
            ResHelper_Dispose();
        }

        private void InitialImage()
        {
            // Title background is picked by passing the name "SetTitleImage" to
            // InvokeBranchMethod; the product-suffixed methods below share that name as a prefix.
            Common.Global.GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "SetTitleImage");
            this.pnlSearch.SetImage(t => t.Picture, Common.Res.ImageResource.teach_IndexList_searchleft);
            // The search button uses the same image for pressed and selected states, so a selected
            // button looks held down.
            this.btnSearchEnable.SetImage(t => t.HoverImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_searchright_over);
            this.btnSearchEnable.SetImage(t => t.DownImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_searchright_down);
            this.btnSearchEnable.SetImage(t => t.NormalImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_searchright_up);
            this.btnSearchEnable.SetImage(t => t.SelectedImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_searchright_down);


            // Hover images come from Common.Res.ImageResource, while normal, pushed and selected
            // images come from the product project's Resource.
            this.btnNew.SetImage(t => t.HoverImage, Common.Res.ImageResource.teach_IndexList_new_over);
            this.btnNew.SetImage(t => t.PushedImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_new_up);//按一下放的图片
            this.btnNew.SetImage(t => t.NormalImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_new_up);
            this.btnNew.SetImage(t => t.SelectedImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_new_up);

            this.btnImport.SetImage(t => t.HoverImage, Common.Res.ImageResource.teach_IndexList_import_over);
            this.btnImport.SetImage(t => t.PushedImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_import_up);
            this.btnImport.SetImage(t => t.NormalImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_import_up);
            this.btnImport.SetImage(t => t.SelectedImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_import_up);

            // The cloud-import button reuses the import button's images.
            this.btnImportCloud.SetImage(t => t.HoverImage, Common.Res.ImageResource.teach_IndexList_import_over);
            this.btnImportCloud.SetImage(t => t.PushedImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_import_up);
            this.btnImportCloud.SetImage(t => t.NormalImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_import_up);
            this.btnImportCloud.SetImage(t => t.SelectedImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_import_up);
            this.pbxcbxSort.SetImage(t => t.HoverImage, Common.Res.ImageResource.teach_IndexList_DownArrow_over);
            this.pbxcbxSort.SetImage(t => t.DownImage, Common.Res.ImageResource.teach_IndexList_DownArrow_up);
            this.pbxcbxSort.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_IndexList_DownArrow_up);
            this.pbxcbxSort.SetImage(t => t.SelectedImage, Common.Res.ImageResource.teach_IndexList_DownArrow_up);

        }

        /// <summary>
        /// Nothing in this class calls these methods directly; their names begin with the string
        /// passed to InvokeBranchMethod, so renaming any of them must keep that string in step.
        /// </summary>
        private void SetTitleImage()
        {
            this.pnlTitle.SetImage(t => t.BackgroundImage, Common.Res.ImageResource.teach_IndexList_teach_title);
        }
        /// <summary>
        /// 标题
        /// </summary>
        private void SetTitleImage_brarilio()
        {
            this.pnlTitle.SetImage(t => t.BackgroundImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);
        }

        private void SetTitleImage_common2x()
        {
            this.pnlTitle.SetImage(t => t.BackgroundImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);
        }

        private void SetTitleImage_gardetro2x()
        {
            this.pnlTitle.SetImage(t => t.BackgroundImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);
        }

        private void SetTitleImage_peldara()
        {
            this.pnlTitle.SetImage(t => t.BackgroundImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);
        }
        private void SetTitleImage_zaldara()
        {
            this.pnlTitle.SetImage(t => t.BackgroundImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);

        }
        private void SetTitleImage_selbevex()
        {
            this.pnlTitle.SetImage(t => t.BackgroundImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);
        }

        private void SetTitleImage_zaldenex()
        {
            this.pnlTitle.SetImage(t => t.BackgroundImage, Common.Global.GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);
        }


        /// <summary>
        /// Clears every image set in InitialImage and the title background by setting each slot to
        /// null.
        /// </summary>
        private void DisposeImage()
        {
            this.pnlTitle.SetImage(t => t.BackgroundImage, null);
            this.pnlSearch.SetImage(t => t.BackgroundImage, null);
            this.btnSearchEnable.SetImage(t => t.HoverImage, null);
            this.btnSearchEnable.SetImage(t => t.DownImage, null);
            this.btnSearchEnable.SetImage(t => t.NormalImage, null);
            this.btnSearchEnable.SetImage(t => t.SelectedImage, null);

            this.btnNew.SetImage(t => t.HoverImage, null);
            this.btnNew.SetImage(t => t.PushedImage, null);
            this.btnNew.SetImage(t => t.NormalImage, null);
            this.btnNew.SetImage(t => t.SelectedImage, null);

            this.btnImport.SetImage(t => t.HoverImage, null);
            this.btnImport.SetImage(t => t.PushedImage, null);
            this.btnImport.SetImage(t => t.NormalImage, null);
            this.btnImport.SetImage(t => t.SelectedImage, null);

            this.btnImportCloud.SetImage(t => t.HoverImage, null);
            this.btnImportCloud.SetImage(t => t.PushedImage, null);
            this.btnImportCloud.SetImage(t => t.NormalImage, null);
            this.btnImportCloud.SetImage(t => t.SelectedImage, null);

            this.pbxcbxSort.SetImage(t => t.HoverImage, null);
            this.pbxcbxSort.SetImage(t => t.DownImage, null);
            this.pbxcbxSort.SetImage(t => t.NormalImage, null);
            this.pbxcbxSort.SetImage(t => t.SelectedImage, null);
        }

        /// <summary>
        /// Both btnNew and lblNew are wired to this handler and its leave partner, so hovering
        /// either one lights up both the caption and the button image.
        /// </summary>
        private void lblNew_MouseEnter(object sender, EventArgs e)
        {
            this.lblNew.ForeColor = Color.White;
            // Swaps the normal image itself for the hover image; the leave handler puts the normal
            // image back.
            this.btnNew.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_IndexList_new_over);
        }

        private void lblImport_MouseEnter(object sender, EventArgs e)
        {
            this.lblImport.ForeColor = Color.White;
            this.btnImport.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_IndexList_import_over);
        }

        private void lblNew_MouseLeave(object sender, EventArgs e)
        {
            // Restores the caption to the same grey set in the Designer.
            this.lblNew.ForeColor = Color.FromArgb(63, 63, 63);
            this.btnNew.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_IndexList_new_up);
        }

        private void lblImport_MouseLeave(object sender, EventArgs e)
        {
            this.lblImport.ForeColor = Color.FromArgb(63, 63, 63);
            this.btnImport.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_IndexList_import_up);
        }
        /// <summary>
        /// Only the cloud button is wired to this pair; its caption label is hidden by default.
        /// </summary>
        private void btnImportCloud_MouseEnter(object sender, EventArgs e)
        {
            this.lblImportCloud.ForeColor = Color.White;
            this.btnImportCloud.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_IndexList_import_over);
        }
        private void btnImportCloud_MouseLeave(object sender, EventArgs e)
        {
            this.lblImportCloud.ForeColor = Color.FromArgb(63, 63, 63);
            this.btnImportCloud.SetImage(t => t.NormalImage, Common.Res.ImageResource.teach_IndexList_import_up);
        }

        #region _resHelper

        private void ResHelper_Init()
        {
            // The key prefix here matches the "ucZenmevexSearch." prefix of every lookup in this
            // class.
            _resHelper = new StringDataHelper("ucZenmevexSearch");

        }

        private void ResHelper_Dispose()
        {
            // Setting the field to null afterwards means a second call skips Dispose.
            if (_resHelper != null)
            {
                _resHelper.Dispose();
            }
            _resHelper = null;
        }

        #endregion

        #region 这些函数必须安装在类内
        /// <summary>
        /// 设置资源
        /// </summary>
        protected virtual void SetBranchResource()
        {
            // The sort choices arrive as one comma-separated string: the fallback splits into five
            // items, and an entry holding a comma of its own would become two items. Items are
            // appended, not replaced, so calling this twice would list each entry twice.
            string strSortingValues = this._resHelper.GetValue<string>("ucZenmevexSearch.cbxSort.Items", "全部课件,最近三天,最近一周,最近一个月,最近半年");
            this.cbxSort.Items.AddRange(strSortingValues.Split(','));
            // Puts the placeholder in place; tbxSearchKey_Enter and tbxSearchKey_Leave compare
            // against this same key and fallback.
            txtSearchText.Text = _resHelper.GetValue<string>("ucZenmevexSearch.txtSearchText.Text", "请输入课件名称");
            lblTitle.Text = _resHelper.GetValue<string>("ucZenmevexSearch.lblTitle.Text", "我的课件");
            this.lblImport.Text = _resHelper.GetValue<string>("ucZenmevexSearch.lblImport.Text", "导入课件");
            this.lblNew.Text = _resHelper.GetValue<string>("ucZenmevexSearch.lblNew.Text", "新建课件");
            this.lblImportCloud.Text = _resHelper.GetValue<string>("ucZenmevexSearch.lblImportCloud.Text", "导入云盘课件");
            // 对控件属性调整
            Common.Global.GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "SetWorkItemProperty");//根据子类型调用相关产品特需方法
        }

        /// <summary>
        /// 标题及字体颜色设置
        /// </summary>
        private void SetWorkItemProperty()
        {
            // Default branch: colours equal the Designer values for the title label and the
            // control background, with a 16 regular font.
            Color labelForeColor = Color.FromArgb(86, 77, 68);
            Color backColor = Color.FromArgb(151, 176, 173);
            Font labelFont = Common.FontHelper.Instance.SongTiFont(16F, FontStyle.Regular);
            SetColor(labelForeColor, backColor, labelFont);
        }

        /// <summary>
        /// 标题及字体颜色设置
        /// </summary>
        private void SetWorkItemProperty_brarilio()
        {
            // The named product variants share one look: brown bold title on a light grey
            // background.
            Color labelForeColor = System.Drawing.ColorTranslator.FromHtml("#776249");
            Color backColor = System.Drawing.ColorTranslator.FromHtml("#EBEBEB");
            Font labelFont = Common.FontHelper.Instance.SongTiFont(16F, FontStyle.Bold);
            SetColor(labelForeColor, backColor, labelFont);
        }

        /// <summary>
        /// 2*  标题及字体颜色设置
        /// </summary>
        private void SetWorkItemProperty_common2x()
        {
            Color labelForeColor = System.Drawing.ColorTranslator.FromHtml("#776249");
            Color backColor = System.Drawing.ColorTranslator.FromHtml("#EBEBEB");
            Font labelFont = Common.FontHelper.Instance.SongTiFont(16F, FontStyle.Bold);
            SetColor(labelForeColor, backColor, labelFont);
        }

        /// <summary>
        /// 标题及字体颜色设置
        /// </summary>
        private void SetWorkItemProperty_melbelia()
        {
            Color labelForeColor = System.Drawing.ColorTranslator.FromHtml("#776249");
            Color backColor = System.Drawing.ColorTranslator.FromHtml("#EBEBEB");
            Font labelFont = Common.FontHelper.Instance.SongTiFont(16F, FontStyle.Bold);
            SetColor(labelForeColor, backColor, labelFont);
        }

        /// <summary>
        /// 标题及字体颜色设置
        /// </summary>
        private void SetWorkItemProperty_gardetro2x()
        {
            Color labelForeColor = System.Drawing.ColorTranslator.FromHtml("#776249");
            Color backColor = System.Drawing.ColorTranslator.FromHtml("#EBEBEB");
            Font labelFont = Common.FontHelper.Instance.SongTiFont(16F, FontStyle.Bold);
            SetColor(labelForeColor, backColor, labelFont);
        }

        /// <summary>
        /// 标题及字体颜色设置 
        /// </summary>
        private void SetWorkItemProperty_peldara()
        {
            Color labelForeColor = System.Drawing.ColorTranslator.FromHtml("#776249");
            Color backColor = System.Drawing.ColorTranslator.FromHtml("#EBEBEB");
            System.Drawing.Font labelFont = Common.FontHelper.Instance.SongTiFont(16F, System.Drawing.FontStyle.Bold);
            SetColor(labelForeColor, backColor, labelFont);
        }

        private void SetWorkItemProperty_zaldara()
        {
            Color labelForeColor = System.Drawing.ColorTranslator.FromHtml("#776249");
            Color backColor = System.Drawing.ColorTranslator.FromHtml("#EBEBEB");
            System.Drawing.Font labelFont = Common.FontHelper.Instance.SongTiFont(16F, System.Drawing.FontStyle.Bold);
            SetColor(labelForeColor, backColor, labelFont);
        }

        private void SetWorkItemProperty_selbevex()
        {
            Color labelForeColor = System.Drawing.ColorTranslator.FromHtml("#776249");
            Color backColor = System.Drawing.ColorTranslator.FromHtml("#EBEBEB");
            System.Drawing.Font labelFont = Common.FontHelper.Instance.SongTiFont(16F, System.Drawing.FontStyle.Bold);
            SetColor(labelForeColor, backColor, labelFont);
        }

        /// <summary>
        /// Only the title label and the control's own background change; the hidden network-drive
        /// label and the button captions keep their colours.
        /// </summary>
        private void SetColor(Color labelForeColor, Color backColor, Font labelFont)
        {
            lblTitle.ForeColor = labelForeColor;
            lblTitle.Font = labelFont;
            this.BackColor = backColor;
        }

        #endregion

        private void btnImportCloud_Click(object sender, EventArgs e)
        {
        }

        private ResourceSearchResult AldadexDataToShowData(AldadexResModel aldadexResModel)
        {
            // A null model gives back a new, unfilled result object rather than null.
            ResourceSearchResult searchResult = new ResourceSearchResult();
            List<ResourceSearchVo> listsearch = new List<ResourceSearchVo>();
            if (aldadexResModel != null)
            {
                // When the model is not null, Resource must not be null either, or the foreach
                // throws a NullReferenceException.
                foreach (ResDataInfo resDateInfo in aldadexResModel.Resource)
                {
                    ResourceSearchVo searchVodata = new ResourceSearchVo();

                    searchVodata.resource_id = resDateInfo.Resource_id;
                    searchVodata.title = resDateInfo.Name;
                    searchVodata.DownLoadUrl = resDateInfo.Download_Url;
                    searchVodata.type_content = resDateInfo.Res_Type_First_Name;
                    searchVodata.shiper = resDateInfo.Uploader_Org_Name;
                    // Every mapped entry gets the fixed format name "jpg", whatever the source
                    // resource is.
                    searchVodata.format_name = "jpg";
                    listsearch.Add(searchVodata);
                }



                // Reports everything as one page: for 3 resources, count 3, page number 1, row
                // size 1 and an array of 3 entries.
                searchResult._APP_RESULT_OPT_CODE = 1;
                searchResult._APP_RESULT_COUNT = aldadexResModel.Resource.Count;
                searchResult._APP_P_NO = 1;
                searchResult._APP_P_ROW_SIZE = 1;
                searchResult._APP_RESULT_LIST = listsearch.ToArray();
            }

            return searchResult;
        }
    }
}
