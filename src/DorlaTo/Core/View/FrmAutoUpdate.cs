/*
 * Shows one of two dialogs, chosen by the constructor: an update prompt or an "already up to date"
 * notice. For the update prompt, it appends the description of the last products element in
 * bin\versioninfo.xml to the text box and then deletes that file. The update button hands off to
 * AutoUpdateHelper.UpdateApp and closes the form. While animation is on, Load slides the form in
 * at the bottom-right of the primary screen's working area, closing fades it out, and losing focus
 * closes it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Res;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Model;
using DorlaTo.ModelService;
using DorlaTo.Platform;

namespace DorlaTo.Core.View
{
    public partial class FrmAutoUpdate : FrmBaseBigMsgDlg
    {
        #region 自动升级窗体动画效果
        /// <summary>
        /// Bottom-right position set in Load: with a 1920 by 1040 working area and a 440 by 400
        /// form, X = 1920-440-5 = 1475 and Y = 1040-400-25 = 615.
        /// </summary>
        int currentX;
        int currentY;
        int screenHeight;
        int screenWidth;

        /// <summary>
        /// Win32 call that animates showing or hiding the window; dwFlags takes the AW_ values
        /// below, combined with bitwise OR.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool AnimateWindow(IntPtr hwnd, int dateTime, int dwFlags);
        int AW_HIDE = 0x10000;
        int AW_BLEND = 0x80000;
        int AW_SLIDE = 0x40000;
        int AW_VER_NEGATIVE = 0x8;
        #endregion
        #region 构造函数

        /// <summary>
        /// Defaults to true, so a form built with the parameterless constructor animates and closes
        /// on deactivation.
        /// </summary>
        private bool _isannimal=true;

        public FrmAutoUpdate()
        {
            InitializeComponent();
            initimg();
            this.Load += FrmAutoUpdate_Load;
            this.FormClosing += FrmAutoUpdate_FormClosing;
            pnlheader.Paint += pnlheader_Paint;
            pnlbg.Paint += pnlbg_Paint;
            this.Deactivate += FrmAutoUpdate_Deactivate;
        }

        /// <summary>
        /// When animated, the form acts as a popup that closes as soon as another window takes
        /// focus.
        /// </summary>
        void FrmAutoUpdate_Deactivate(object sender, EventArgs e)
        {
            if (_isannimal)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Chains to this(), so controls, images and event handlers exist before the texts are
        /// overwritten; _isannimal is read only later, by Load, Deactivate and FormClosing.
        /// </summary>
        public FrmAutoUpdate(string versionid, bool isneed=true, bool isannimal = true):this()
        {
            if (isneed)
            {
                rbfn.Text = string.Format("新版本号:{0}", versionid);
                labttitle.Text = "检测到有更新版本,请点击\"立即升级\",升级到最新版";
                btnupdate.Visible = true;
                this.btnok.Visible = true;
                this.btnok.Text = "取消";

                // Must run after rbfn.Text holds the version line, because getUpdateInfo appends
                // to the current text.
                getUpdateInfo();

            }
            else
            {
                this.btnok.Text = "确定";
                btnupdate.Visible = false;
                rbfn.Text = string.Format("当前版本号:{0}", versionid);
                labttitle.Text = "您的系统已经是最新版";
            }
            _isannimal = isannimal;
        }
        #endregion

        #region 获取更新信息备注
        private void getUpdateInfo()
        {


            try
            {

                string xmlPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Format("bin\\{0}", "versioninfo.xml"));
                if (!FileHelper.IsFileExist(xmlPath))
                    return;
                // Reads the root's direct products children; only the last one is used below.
                var productElems = XElement.Load(xmlPath).Elements("products").Select(s => s);

                if (productElems == null || productElems.Count() == 0)
                    return;

                var productelem = productElems.LastOrDefault();
                if (productelem == null)
                    return;
                // A missing description attribute makes Attribute return null, and the resulting
                // exception is swallowed by the catch, leaving the text unchanged and the file in
                // place.
                string description = productelem.Attribute("description").Value.ToString();

                StringBuilder str = new StringBuilder();
                str.Append(rbfn.Text);
                str.AppendLine();
                str.Append("功能介绍:");
                str.AppendLine();
                str.AppendLine(string.IsNullOrEmpty(description)?"测试说明":description);
                rbfn.Text = str.ToString();


                // Reached only when the notes were appended; any earlier exit or exception keeps
                // the file.
                FileHelper.DeleteFile(xmlPath);
            }
            catch
            {

            }
        }
        #endregion
        #region 绘制边框
        void pnlbg_Paint(object sender, PaintEventArgs e)
        {
            // Shrinking by one pixel keeps the pen's right and bottom edges inside the painted
            // area.
            Rectangle rect = e.ClipRectangle;
            rect.Width = rect.Width - 1;
            rect.Height = rect.Height - 1;
            e.Graphics.DrawRectangle(new Pen(ColorTranslator.FromHtml("#c9dfe6")), rect);
        }

        void pnlheader_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = e.ClipRectangle;
            // LinearGradientBrush throws on a zero-width or zero-height rectangle, so empty
            // repaints are skipped.
            if (rect.Height == 0 || rect.Width == 0)
            {
                return;
            }

            // An angle of 90 degrees runs the gradient from white at the top to light blue at the
            // bottom.
            using (Brush brush = new LinearGradientBrush(rect, ColorTranslator.FromHtml("#ffffff"), ColorTranslator.FromHtml("#ebf8fd"), 90))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
        }
        #endregion
        #region 初始化样式
        private void initimg()
        {
            btnupdate.NormalImage = ImageResource.core_update__up;
            btnupdate.DownImage = ImageResource.core_update__down;
            btnupdate.HoverImage = ImageResource.core_update__over;
            btnupdate.SelectedImage = ImageResource.core_update__down;

            btnok.NormalImage = ImageResource.core_update__up;
            btnok.DownImage = ImageResource.core_update__down;
            btnok.HoverImage = ImageResource.core_update__over;
            btnok.SelectedImage = ImageResource.core_update__down;

            // Branch names not listed here get the same header image as "common".
            switch (XMlHelperForVType.Instance.BranchType.ToString())
            {
                case "belrotro":
                    pheader.Image = ImageResource.belrotro_tbiao;
                    break;
                case "common":
                    pheader.Image = ImageResource.core_update_tbiao;
                    break;
                case "gardetro":
                    pheader.Image = ImageResource.Gardetro_tbiao;
                    break;
                case "cysavel":
                    pheader.Image = global::DorlaTo.Common.Res.ImageBranchResource.cysavel_img_core_update_tbiao;
                    break;
                case "VELLELIN":
                    pheader.Image = ImageResource.VELLELIN_tbiao;
                    break;
                default:
                    pheader.Image = ImageResource.core_update_tbiao;
                    break;
            }
        }

        #endregion

        #region 设置动画效果

        /// <summary>
        /// Fades the window out over 1000 ms before the close completes.
        /// </summary>
        void FrmAutoUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_isannimal)
            {
                AnimateWindow(this.Handle, 1000, AW_HIDE | AW_BLEND);
            }
        }
        private void FrmAutoUpdate_Load(object sender, EventArgs e)
        {
            if (!_isannimal)
            {
                return;
            }
            //动画效果

            this.TopLevel = true;
            // WorkingArea excludes the taskbar, so the form sits just above it.
            Rectangle rect = Screen.PrimaryScreen.WorkingArea;
            screenHeight = rect.Height;
            screenWidth = rect.Width;
            currentX = screenWidth - this.Width-5;
            currentY = screenHeight - this.Height-25;

            this.Location = new System.Drawing.Point(currentX, currentY);
            // Slides the window upward from the bottom over 2000 ms; DoEvents then processes
            // pending messages.
            AnimateWindow(this.Handle, 2000, AW_SLIDE | AW_VER_NEGATIVE);
            Application.DoEvents();
        }

        #endregion

        #region 事件
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the updater first and closes the dialog only after UpdateApp returns.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            
            AutoUpdateHelper autoUpdateHelper = new AutoUpdateHelper();
            autoUpdateHelper.UpdateApp();
            this.Close();
        }


        #endregion
    }
}
