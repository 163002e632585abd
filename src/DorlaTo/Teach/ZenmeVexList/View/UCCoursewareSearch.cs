/*
 * A strip with two import buttons and their labels plus a right-anchored sort drop-down. The
 * constructor loads the button images, hooks the resize, wheel and arrow-click handlers, then
 * calls InvokeBranchMethod on the product project with the name SetWorkItemProperty. A small arrow
 * button sits over the combo box's right edge and opens its list. Wheel input on the combo box is
 * swallowed, and every image slot is cleared when the control is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.Model;
using DorlaTo.Platform.Util;

namespace DorlaTo.Teach.ZenmeVexList.View
{
    /// <summary>
    /// 贝壳查询控件
    /// </summary>
    public partial class UCCoursewareSearch : UserControl
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // A major version above 5 means Vista or later; on older systems the flag stays
                // off and the control paints normally.
                if (Environment.OSVersion.Version.Major > 5)
                {
                    cp.ExStyle |= 0x2000000;    // Turn on WS_EX_COMPOSITED
                }
                return cp;
            }
        }

        public UCCoursewareSearch()
        {
            InitializeComponent();

            InitialCon();

            // Hooking Disposed keeps image cleanup out of the designer's Dispose; the handler
            // nulls every image slot that InitialImage filled.
            this.Disposed += UCZenmeVexSearch_Disposed;

            this.SizeChanged += UCZenmeVexSearch_SizeChanged;
            this.cbxSort.MouseWheel += cbxSort_MouseWheel;
            // The arrow button spans x 869–887, the combo box's last 18 pixels (769+118=887). It
            // was added to Controls before the combo box, so it lies above it in z-order and takes
            // the clicks aimed at the drop-down arrow.
            this.pbxcbxSort.Click += pbxcbxSort_Click;

            // SetWorkItemProperty and SetWorkItemProperty_zaldenex are referenced in this class
            // only through this string, so their names must keep matching it.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "SetWorkItemProperty");//贝壳设置
        }

        void cbxSort_MouseWheel(object sender, MouseEventArgs e)
        {
            //避免当鼠标滑轮在下拉框上滚动时，改变下拉框值，而面板内容不随之改变问题处理。
            HandledMouseEventArgs hme = e as HandledMouseEventArgs;
            // The cast succeeds only when the wheel event arrives as HandledMouseEventArgs;
            // otherwise it cannot be marked and the selection may still scroll.
            if (hme != null)
            {
                hme.Handled = true;
            }
        }

        /// <summary>
        /// 大小改变时，设置按钮的位置
        /// </summary>
        void UCZenmeVexSearch_SizeChanged(object sender, EventArgs e)
        {
            // Any resize moves the panel to (34, 30), replacing the designer's (43, 18); the new
            // size plays no part in the position.
            int pnlButtonX = 34;
            int pnlButtonY = 30;
            this.pnlButton.Location = new System.Drawing.Point(pnlButtonX, pnlButtonY);
        }


        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitialCon()
        {
            // When DesignMode is true no images are loaded, so the designer shows the buttons
            // without them.
            if (this.DesignMode)
            {
                return;
            }

            InitialImage();
        }

        /// <summary>
        /// 设置自己的部分为贝壳专属的样式。
        /// </summary>
        void SetWorkItemProperty()
        {
            // The two styling methods differ only in the values they pass: RGB colors and a
            // 16-pixel regular font here, hex colors and an 18-pixel bold font in the suffixed
            // variant.
            Color labelForeColor = System.Drawing.Color.FromArgb(86, 77, 68);
            Color backColor = System.Drawing.Color.FromArgb(151, 176, 173);
            System.Drawing.Font labelFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            SetColor(labelForeColor, backColor, labelFont);
        }

        void SetWorkItemProperty_zaldenex()
        {
            Color labelForeColor = System.Drawing.ColorTranslator.FromHtml("#191919");
            Color backColor = System.Drawing.ColorTranslator.FromHtml("#C7D0D3");
            System.Drawing.Font labelFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            SetColor(labelForeColor, backColor, labelFont);
        }

        void SetColor(Color labelForeColor, Color backColor, System.Drawing.Font labelFont)
        {
            this.BackColor = backColor;
            // Chained assignment gives both labels the same color and the same Font instance.
            lblimportProject.ForeColor = label1.ForeColor = labelForeColor;
            lblimportProject.Font = label1.Font = labelFont;
        }

        #region Events

        void cbxSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moving focus to the arrow button takes it off the combo box once an item is picked.
            this.pbxcbxSort.Focus();
        }

        void pbxcbxSort_Click(object sender, EventArgs e)
        {
            // Setting DroppedDown opens the list just as clicking the combo box's own arrow would.
            cbxSort.DroppedDown = true;
        }

        void UCZenmeVexSearch_Disposed(object sender, EventArgs e)
        {
            DisposeImage();
        }

        private void InitialImage()
        {
            // The normal, pushed and selected slots share the up image and only hover uses the
            // over image; both import buttons get the same set.
            this.btnImputCourseware.SetImage(t => t.HoverImage, ImageResource.teach_IndexList_import_over);
            this.btnImputCourseware.SetImage(t => t.PushedImage, ImageResource.teach_IndexList_import_up);
            this.btnImputCourseware.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_import_up);
            this.btnImputCourseware.SetImage(t => t.SelectedImage, ImageResource.teach_IndexList_import_up);

            this.btnImportProjcet.SetImage(t => t.HoverImage, ImageResource.teach_IndexList_import_over);
            this.btnImportProjcet.SetImage(t => t.PushedImage, ImageResource.teach_IndexList_import_up);
            this.btnImportProjcet.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_import_up);
            this.btnImportProjcet.SetImage(t => t.SelectedImage, ImageResource.teach_IndexList_import_up);

            // The arrow button fills DownImage where the import buttons fill PushedImage.
            this.pbxcbxSort.SetImage(t => t.HoverImage, ImageResource.teach_IndexList_DownArrow_over);
            this.pbxcbxSort.SetImage(t => t.DownImage, ImageResource.teach_IndexList_DownArrow_up);
            this.pbxcbxSort.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_DownArrow_up);
            this.pbxcbxSort.SetImage(t => t.SelectedImage, ImageResource.teach_IndexList_DownArrow_up);
        }

        private void DisposeImage()
        {
            // Each slot filled in InitialImage is set back to null here, one for one; a slot added
            // there without a matching line here would keep its image after disposal.
            this.btnImputCourseware.SetImage(t => t.HoverImage, null);
            this.btnImputCourseware.SetImage(t => t.PushedImage, null);
            this.btnImputCourseware.SetImage(t => t.NormalImage, null);
            this.btnImputCourseware.SetImage(t => t.SelectedImage, null);

            this.btnImportProjcet.SetImage(t => t.HoverImage, null);
            this.btnImportProjcet.SetImage(t => t.PushedImage, null);
            this.btnImportProjcet.SetImage(t => t.NormalImage, null);
            this.btnImportProjcet.SetImage(t => t.SelectedImage, null);


            this.pbxcbxSort.SetImage(t => t.HoverImage, null);
            this.pbxcbxSort.SetImage(t => t.DownImage, null);
            this.pbxcbxSort.SetImage(t => t.NormalImage, null);
            this.pbxcbxSort.SetImage(t => t.SelectedImage, null);
        }

        #endregion
    }
}
