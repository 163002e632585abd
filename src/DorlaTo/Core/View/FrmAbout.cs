/*
 * Shows the About dialog. On load it picks a logo and shifts the layout to suit the configured
 * branch, then fills the title, phone, version and link texts from the frmAbout string resources.
 * A StringDataHelper is created before the designer controls and released when the form is
 * disposed, so every resource lookup must happen between those two points. Clicking the link opens
 * whatever text the link label holds at that moment.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.Common.XmlHelper;
using DorlaTo.CustomControl.Controls.CommonBaseDlg;

namespace DorlaTo.Core.View
{
    public partial class FrmAbout : PopupWindowBase
    {
        /// <summary>
        /// Resource lookup for this form. It is non-null from the constructor until Disposed fires,
        /// and is then set to null.
        /// </summary>
        private StringDataHelper _resHelper;

        public FrmAbout()
        {
            // Created before InitializeComponent so the helper already exists when Load later
            // calls SetBranchResource.
            ResHelper_Init();
            InitializeComponent();
            // Branch layout is deferred to Load, so it runs after the designer positions are
            // applied and moves controls relative to those values.
            Load += FrmAbout_Load;
            Disposed += FrmAbout_Disposed;
        }

        private void FrmAbout_Disposed(object sender, EventArgs e)
        {
            ResHelper_Dispose();
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            // Clears the caption text that the form would otherwise show in its title area.
            Text = "";
            var productVsersion = GlobalVariant.Instance.ProductProject.Version; //获取项目的版本号

            //设置对应的管理端LOGO显示Start
            string curBranchType = XMlHelperForVType.Instance.BranchType.ToString();
            // Matches on the string form of BranchType, so each case label must equal the enum
            // name exactly, including letter case. Any other value falls to default and gets the
            // same logo as the common branch.
            switch (curBranchType)
            {
                // Hides both contact lines and widens the logo to 178. The title shifts right from
                // its designer X of 139 to 209 to clear the wider image.
                case "belrotro":
                    lblPhone.Visible = false;
                    lnkCompany.Visible = false;
                    pctAbout.Size = new System.Drawing.Size(178, pctAbout.Height);
                    lblTitle.Location = new System.Drawing.Point(lblTitle.Location.X + 70, lblTitle.Location.Y);
                    label2.Location = new System.Drawing.Point(25, 35);
                    pctAbout.Image = ImageResource.belrotro_logo_about;
                    break;
                case "common":
                    pctAbout.Image = ImageResource.core_setup_logo_about;
                    break;
                // The logo becomes 217 by 58 (designer height 48 plus 10) and moves left from X 25
                // to 15. The title moves from X 139 to 239.
                case "gardetro":
                    lblPhone.ForeColor = System.Drawing.Color.FromArgb(15,105,171);
                    pctAbout.Size = new System.Drawing.Size(217, pctAbout.Height+10);
                    lblTitle.Location = new System.Drawing.Point(lblTitle.Location.X + 100, lblTitle.Location.Y);
                    label2.Location = new System.Drawing.Point(25, 20);
                    pctAbout.Image = ImageResource.Gardetro_logo_about;
                    pctAbout.Location = new System.Drawing.Point(pctAbout.Location.X-10, pctAbout.Location.Y);
                    break;
                // Same layout changes as the previous case, but this branch uses the common logo
                // image.
                case "gardetro2x":
                    lblPhone.ForeColor = System.Drawing.Color.FromArgb(15,105,171);
                    pctAbout.Size = new System.Drawing.Size(217, pctAbout.Height+10);
                    lblTitle.Location = new System.Drawing.Point(lblTitle.Location.X + 100, lblTitle.Location.Y);
                    label2.Location = new System.Drawing.Point(25, 20);
                    pctAbout.Image = ImageResource.core_setup_logo_about;
                    pctAbout.Location = new System.Drawing.Point(pctAbout.Location.X - 10, pctAbout.Location.Y);
                    break;
                // SetBranchResource runs after the switch and assigns lblPhone.Text and
                // label2.Text again from resources, so the texts set in this case are replaced.
                // The location, colour, visibility and image changes remain.
                case "VELLELIN":
                    lnkCompany.Visible = false;
                    lblPhone.Text = "客服电话：400-000-0000";
                    lblPhone.ForeColor = System.Drawing.Color.FromArgb(15, 105, 171);
                    lblPhone.Location = new System.Drawing.Point(lblPhone.Location.X,lblPhone.Location.Y+12);
                    pctAbout.Size = new System.Drawing.Size(217, pctAbout.Height + 10);
                    lblTitle.Location = new System.Drawing.Point(lblTitle.Location.X + 100, lblTitle.Location.Y);
                    label2.Location = new System.Drawing.Point(25, 20);
                    label2.Text = "版 本 号：{0}" + "\r\n\r\n"
                        + "出    品：示例传媒集团"+"\r\n\r\n"
                        + "联合研发：示例传媒集团 示例软件公司";
                    pctAbout.Image = ImageResource.VELLELIN_logo_about;
                    pctAbout.Location = new System.Drawing.Point(pctAbout.Location.X - 10, pctAbout.Location.Y);
                    break;
                default:
                    pctAbout.Image = ImageResource.core_setup_logo_about;
                    break;
            }
            //设置对应的管理端LOGO显示End
            SetBranchResource();

        }

        #region 初始化资源文件的对象
        /// <summary>
        /// 初始化资源文件的对象
        /// </summary>
        private void ResHelper_Init()
        {
            // Opens the string resources under the name frmAbout. Each lookup below passes its own
            // inline default text.
            _resHelper = new StringDataHelper("frmAbout");
        }

        /// <summary>
        /// 资源文件Helper对象
        /// </summary>
        private void ResHelper_Dispose()
        {
            // Setting the field to null after disposal turns a second call into a no-op.
            if (_resHelper != null) _resHelper.Dispose();
            _resHelper = null;
        }
        #endregion

        /// <summary>
        /// 设置分支资源
        /// </summary>
        private void SetBranchResource()
        {
            //版本号
            string productVersion = GlobalVariant.Instance.ProductProject.Version ?? "4.0"; //获取项目的版本号
            // Replaces the designer title for every branch; the second argument is the fallback
            // text.
            lblTitle.Text = _resHelper.GetValue<string>("aboutTitle","智慧教学系统V4");
            lblPhone.Text = _resHelper.GetValue<string>("frmAbout.lblPhone.Text", "客服电话:400-000-0000");
            string frmAbout_label2 = _resHelper.GetValue<string>("frmAbout.label2.Text", "版本：4.0\r\n\r\n示例软件公司版权所有\r\n\r\ncopyright 2015 示例软件 All Rights Reserved");
            // Resource values may store line breaks as the two-character sequences \r and \n.
            // These become real CR and LF here, so a stored A\r\nB displays on two lines.
            frmAbout_label2 = frmAbout_label2.Replace("\\r", "\r").Replace("\\n", "\n");
            // The version fills any {0} placeholder; a null project version becomes the literal
            // 4.0. The built-in default text has no placeholder, so it is shown unchanged.
            label2.Text = string.Format(frmAbout_label2,productVersion);
            // This text is also what the click handler launches, so the resource value must be an
            // address the shell can open.
            lnkCompany.Text = _resHelper.GetValue<string>("frmAbout.lnkCompany.Text", "http://www.vendor.example");
        }


        //设置标题
        private void SetProductTitle()
        {
            // Product types not listed leave the caption unchanged. DorlaTo copies lblTitle, which
            // holds the resource title only after SetBranchResource has run.
            switch (GlobalVariant.Instance.ProductProject.ProductType)
            {
                case ProductType.LanvoTia:
                    Text = "LanvoTia 机构管理端";
                    break;
                case ProductType.UCPrepareLesson:
                    Text = "备授课系统";
                    break;
                case ProductType.DorlaTo:
                    Text = lblTitle.Text;
                    break;
                case ProductType.UCResource:
                    Text = "四川资源平台";
                    break;
            }
        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the label text to Process.Start, which opens it with the system's default
            // handler for that kind of address.
            Process.Start(lnkCompany.Text);
        }
    }
}
