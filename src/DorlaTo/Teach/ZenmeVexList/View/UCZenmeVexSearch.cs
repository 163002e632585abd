/*
 * A WinForms header control for a courseware list: a title bar with a search box and search
 * button, a sort dropdown opened by a small arrow button, and New/Import image buttons kept
 * centred below. The constructor builds the designer controls, applies fonts, creates the string
 * resource helper and then loads images and text, so the helper exists before anything reads it.
 * Product-specific looks come from InvokeBranchMethod, which is given a base name
 * ("SetTitleImage", "SetWorkItemProperty"); none of the private methods with those names and
 * suffixes is called directly here. The search box shows a grey placeholder while empty, and
 * disposal releases images and the resource helper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Controls.CustomTextbox;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.Model.CommidityModel;
using WeifenLuo.WinFormsUI.Controls.CustomPanle;

namespace DorlaTo.Teach.ZenmeVexList.View
{

    public partial class UCZenmeVexSearch : UserControl
    {
        /// <summary>
        /// Looks up display strings by "ucZenmevexSearch.*" keys, falling back to the Chinese
        /// default passed with each call. It is created in the constructor, read by the placeholder
        /// handlers and SetBranchResource, and disposed and nulled on Disposed.
        /// </summary>
        private StringDataHelper _resHelper;

        #region 重写，已解决两者刷新呈现背景不一致的问题
        /// <summary>
        /// Adds the Win32 extended style 0x02000000 (WS_EX_COMPOSITED) on Windows with a major
        /// version above 5, so the control and its children are painted together, double-buffered,
        /// bottom to top.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (Environment.OSVersion.Version.Major > 5)
                    cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion
        /// <summary>
        /// Order matters: ResHelper_Init must run before InitialCon, because SetBranchResource
        /// reads _resHelper.
        /// </summary>
        public UCZenmeVexSearch()
        {
            InitializeComponent();
            SetFontForControl();
            ResHelper_Init();
            InitialCon();

            Disposed += UCZenmeVexSearch_Disposed;
            SizeChanged += UCZenmeVexSearch_SizeChanged;
        }

        //设置宋体字体
        private void SetFontForControl()
        {
            // These fonts replace the designer's; lblTitle's font can be replaced again by
            // SetColor when a SetWorkItemProperty variant runs.
            lblTitle.Font = FontHelper.Instance.SongTiFont(16, FontStyle.Regular);
            labnetdrive.Font = FontHelper.Instance.SongTiFont(16, FontStyle.Regular);
            lblImport.Font = FontHelper.Instance.SongTiFont(22, FontStyle.Regular);
            lblNew.Font = FontHelper.Instance.SongTiFont(22, FontStyle.Regular);
        }

        /// <summary>
        /// Repaints the transparent search panel after a resize, then centres pnlButton
        /// horizontally and keeps its Top. For example, Width 956 and pnlButton width 419 give x =
        /// 537 / 2 = 268 by integer division.
        /// </summary>
        private void UCZenmeVexSearch_SizeChanged(object sender, EventArgs e)
        {
            pnlSearch.Refresh();
            var x = (Width - pnlButton.Width) / 2;
            var y = pnlButton.Top;
            pnlButton.Location = new Point(x, y);
        }

        public void InitialData(List<BookModel> bookList)
        {
        }

        private void InitialCon()
        {
            // Image and text loading is skipped in design mode, so the designer shows only the
            // designer-set properties.
            if (!DesignMode)
            {
                InitialImage();

                txtSearchText.ForeColor = FontColorHelper.GrayLittleColor;
                SetBranchResource();
            }
        }

        private void tbxSearchKey_Enter(object sender, EventArgs e)
        {
            // Only the exact placeholder text is cleared; text the user typed stays. The colour
            // turns black in both cases.
            if (txtSearchText.Text == _resHelper.GetValue<string>("ucZenmevexSearch.txtSearchText.Text", "请输入课件名称"))
            {
                txtSearchText.Text = "";
            }
            txtSearchText.ForeColor = FontColorHelper.BlackColor;
        }

        private void tbxSearchKey_Leave(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty, so it is replaced by the grey placeholder.
            if (txtSearchText.Text.Trim() == "")
            {
                txtSearchText.Text = _resHelper.GetValue<string>("ucZenmevexSearch.txtSearchText.Text", "请输入课件名称");
                txtSearchText.ForeColor = FontColorHelper.GrayLittleColor;
            }
        }
        /// <summary>
        /// Puts the search box back to its starting placeholder state and deselects the search
        /// button, for use by callers outside this control.
        /// </summary>
        public void ShowOrigion()
        {
            txtSearchText.Text = _resHelper.GetValue<string>("ucZenmevexSearch.txtSearchText.Text", "请输入课件名称");
            txtSearchText.ForeColor = FontColorHelper.GrayLittleColor;
            btnSearchEnable.Selected = false;
        }


        /// <summary>
        /// Moves focus off the combo box to the arrow button once an item is chosen.
        /// </summary>
        private void cbxSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            //加焦点
            pbxcbxSort.Focus();
        }

        private void pbxcbxSort_Click(object sender, EventArgs e)
        {
            // The arrow button sits over the right edge of cbxSort (x 891 inside 797–915), so
            // clicking it opens the combo's list.
            cbxSort.DroppedDown = true;
        }

        private void tbxSearchKey_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Pressing Enter in the search box runs btnSearchEnable's Click handlers, so Enter and
            // the button start the same search.
            if (e.KeyCode == Keys.Enter)
            {
                btnSearchEnable.PerformClick();
            }
        }

        /// <summary>
        /// Runs after the control is disposed: images are cleared first, then the resource helper
        /// is released.
        /// </summary>
        void UCZenmeVexSearch_Disposed(object sender, EventArgs e)
        {
            DisposeImage();
            ResHelper_Dispose();
        }

        /// <summary>
        /// Mixes images shared by all products (ImageResource) with per-product ones
        /// (ProductProject.Resource); the title background is picked through the SetTitleImage
        /// branch.
        /// </summary>
        private void InitialImage()
        {
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "SetTitleImage");
            pnlSearch.SetImage(t => t.Picture, ImageResource.teach_IndexList_searchleft);
            btnSearchEnable.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_searchright_over);
            btnSearchEnable.SetImage(t => t.DownImage, GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_searchright_down);
            btnSearchEnable.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_searchright_up);
            btnSearchEnable.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_searchright_down);

            //教师 课件库界面按钮的素材图片
            btnNew.SetImage(t => t.HoverImage, ImageResource.teach_IndexList_new_over);
            btnNew.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_new_up);
            btnNew.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_new_up);
            btnNew.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_new_up);
            btnImport.SetImage(t => t.HoverImage, ImageResource.teach_IndexList_import_over);
            btnImport.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_import_up);
            btnImport.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_import_up);
            btnImport.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.teach_IndexList_import_up);
            //下拉
            pbxcbxSort.SetImage(t => t.HoverImage, ImageResource.teach_IndexList_DownArrow_over);
            pbxcbxSort.SetImage(t => t.DownImage, ImageResource.teach_IndexList_DownArrow_up);
            pbxcbxSort.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_DownArrow_up);
            pbxcbxSort.SetImage(t => t.SelectedImage, ImageResource.teach_IndexList_DownArrow_up);
        }
        /// <summary>
        /// Default title background from the shared images; the suffixed variants below use the
        /// product's bookshelf_nav_background instead.
        /// </summary>
        private void SetTitleImage()
        {
            pnlTitle.SetImage(t => t.BackgroundImage, ImageResource.teach_IndexList_teach_title);
        }
        private void SetTitleImage_brarilio()
        {
            pnlTitle.SetImage(t => t.BackgroundImage, GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);
        }
        private void SetTitleImage_common2x()
        {
            pnlTitle.SetImage(t => t.BackgroundImage, GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);
        }
        private void SetTitleImage_gardetro2x()
        {
            pnlTitle.SetImage(t => t.BackgroundImage, GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);
        }
        private void SetTitleImage_peldara()
        {
            pnlTitle.SetImage(t => t.BackgroundImage, GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);
        }

        private void SetTitleImage_zaldara()
        {
            this.pnlTitle.SetImage(t => t.BackgroundImage, GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);
        }

        private void SetTitleImage_selbevex()
        {
            this.pnlTitle.SetImage(t => t.BackgroundImage, GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);
        }

        private void SetTitleImage_zaldenex()
        {
            this.pnlTitle.SetImage(t => t.BackgroundImage, GlobalVariant.Instance.ProductProject.Resource.bookshelf_nav_background);
        }

        /// <summary>
        /// Sets the image properties of the panels and buttons to null.
        /// </summary>
        private void DisposeImage()
        {
            pnlTitle.SetImage(t => t.BackgroundImage, null);
            pnlSearch.SetImage(t => t.BackgroundImage, null);
            btnSearchEnable.SetImage(t => t.HoverImage, null);
            btnSearchEnable.SetImage(t => t.DownImage, null);
            btnSearchEnable.SetImage(t => t.NormalImage, null);
            btnSearchEnable.SetImage(t => t.SelectedImage, null);
            btnNew.SetImage(t => t.HoverImage, null);
            btnNew.SetImage(t => t.PushedImage, null);
            btnNew.SetImage(t => t.NormalImage, null);
            btnNew.SetImage(t => t.SelectedImage, null);
            btnImport.SetImage(t => t.HoverImage, null);
            btnImport.SetImage(t => t.PushedImage, null);
            btnImport.SetImage(t => t.NormalImage, null);
            btnImport.SetImage(t => t.SelectedImage, null);
            //下拉
            pbxcbxSort.SetImage(t => t.HoverImage, null);
            pbxcbxSort.SetImage(t => t.DownImage, null);
            pbxcbxSort.SetImage(t => t.NormalImage, null);
            pbxcbxSort.SetImage(t => t.SelectedImage, null);
        }
        /// <summary>
        /// Both btnNew and lblNew use these hover handlers, so hovering either one whitens the
        /// label and swaps NormalImage, not only HoverImage, keeping the button lit while the
        /// pointer is over the label.
        /// </summary>
        private void lblNew_MouseEnter(object sender, EventArgs e)
        {
            lblNew.ForeColor = Color.White;
            btnNew.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_new_over);
        }
        private void lblImport_MouseEnter(object sender, EventArgs e)
        {
            lblImport.ForeColor = Color.White;
            btnImport.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_import_over);
        }
        /// <summary>
        /// Restores the designer's label colour (63, 63, 63) and the normal "up" image.
        /// </summary>
        private void lblNew_MouseLeave(object sender, EventArgs e)
        {
            lblNew.ForeColor = Color.FromArgb(63, 63, 63);
            btnNew.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_new_up);
        }

        private void lblImport_MouseLeave(object sender, EventArgs e)
        {
            lblImport.ForeColor = Color.FromArgb(63, 63, 63);
            btnImport.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_import_up);
        }
        /// <summary>
        /// The section name matches the prefix of every key passed to GetValue in this control.
        /// </summary>
        private void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("ucZenmevexSearch");
        }

        /// <summary>
        /// The null check and reset mean a second call does nothing.
        /// </summary>
        private void ResHelper_Dispose()
        {
            if (_resHelper != null) _resHelper.Dispose();
            _resHelper = null;
        }

        /// <summary>
        /// Protected virtual, so a subclass can replace the text setup. The sort items come from
        /// one comma-separated string split on ','; the default gives five items, and an entry such
        /// as "a,,b" would yield an empty item. AddRange appends, so calling this twice duplicates
        /// the items.
        /// </summary>
        protected virtual void SetBranchResource()
        {
            string cbxSortItemsString = _resHelper.GetValue<string>("ucZenmevexSearch.cbxSort.Items", "全部课件,最近三天,最近一周,最近一个月,最近半年");
            cbxSort.Items.AddRange(cbxSortItemsString.Split(','));
            txtSearchText.Text = _resHelper.GetValue<string>("ucZenmevexSearch.txtSearchText.Text", "请输入课件名称");
            lblTitle.Text = _resHelper.GetValue<string>("ucZenmevexSearch.lblTitle.Text", "我的课件");
            lblImport.Text = _resHelper.GetValue<string>("ucZenmevexSearch.lblImport.Text", "导入课件");
            lblNew.Text = _resHelper.GetValue<string>("ucZenmevexSearch.lblNew.Text", "新建课件");
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "SetWorkItemProperty");
        }
        /// <summary>
        /// Default variant: the same title colour and background as the designer sets, with a
        /// regular 16 font; the suffixed variants use #776249 on #EBEBEB with a bold font.
        /// </summary>
        private void SetWorkItemProperty()
        {
            Color color = Color.FromArgb(86, 77, 68);
            Color backColor = Color.FromArgb(151, 176, 173);
            Font font = FontHelper.Instance.SongTiFont(16, FontStyle.Regular);
            SetColor(color, backColor, font);
        }
        private void SetWorkItemProperty_brarilio()
        {
            Color color = ColorTranslator.FromHtml("#776249");
            Color backColor = ColorTranslator.FromHtml("#EBEBEB");
            Font font = FontHelper.Instance.SongTiFont(16, FontStyle.Bold);
            SetColor(color, backColor, font);
        }
        private void SetWorkItemProperty_common2x()
        {
            Color color = ColorTranslator.FromHtml("#776249");
            Color backColor = ColorTranslator.FromHtml("#EBEBEB");
            Font font = FontHelper.Instance.SongTiFont(16, FontStyle.Bold);
            SetColor(color, backColor, font);
        }
        private void SetWorkItemProperty_melbelia()
        {
            Color color = ColorTranslator.FromHtml("#776249");
            Color backColor = ColorTranslator.FromHtml("#EBEBEB");
            Font font = FontHelper.Instance.SongTiFont(16, FontStyle.Bold);
            SetColor(color, backColor, font);
        }
        private void SetWorkItemProperty_gardetro2x()
        {
            Color color = ColorTranslator.FromHtml("#776249");
            Color backColor = ColorTranslator.FromHtml("#EBEBEB");
            Font font = FontHelper.Instance.SongTiFont(16, FontStyle.Bold);
            SetColor(color, backColor, font);
        }
        private void SetWorkItemProperty_peldara()
        {
            Color color = ColorTranslator.FromHtml("#776249");
            Color backColor = ColorTranslator.FromHtml("#EBEBEB");
            Font font = FontHelper.Instance.SongTiFont(16, FontStyle.Bold);
            SetColor(color, backColor, font);
        }
        private void SetWorkItemProperty_zaldara()
        {
            Color color = ColorTranslator.FromHtml("#776249");
            Color backColor = ColorTranslator.FromHtml("#EBEBEB");
            Font font = FontHelper.Instance.SongTiFont(16, FontStyle.Bold);
            SetColor(color, backColor, font);
        }

        private void SetWorkItemProperty_selbevex()
        {
            Color color = ColorTranslator.FromHtml("#776249");
            Color backColor = ColorTranslator.FromHtml("#EBEBEB");
            Font font = FontHelper.Instance.SongTiFont(16, FontStyle.Bold);
            SetColor(color, backColor, font);
        }
        /// <summary>
        /// Styles only the title label and the control's own background; labnetdrive and the other
        /// labels keep their colours.
        /// </summary>
        private void SetColor(Color labelForeColor, Color backColor, Font labelFont)
        {
            lblTitle.ForeColor = labelForeColor;
            lblTitle.Font = labelFont;
            BackColor = backColor;
        }
}
}
