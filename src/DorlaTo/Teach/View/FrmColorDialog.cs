/*
 * Shows a template editor dialog where a background color is picked from a 7-by-10 palette spread
 * over three table panels or from a separate color picker, and an optional background image is
 * loaded from disk. The chosen color is kept as the background of the pctOther panel, and the
 * chosen image's path is kept in pctImage.Tag. The two set buttons copy these into either the
 * cover page model or the inner page model of TemplateModel, creating the template on first use,
 * and hand a renamed copy to the teaching context. The template button saves a copy to the
 * template directory and, when the owner is a FrmTemplate, appends it to that form's list. The
 * constructor must create the string helper and the palette array before anything reads them, and
 * closing the form detaches handlers and releases the button images and the helper.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.ModelService.Service;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;

namespace DorlaTo.Teach.View
{
    public partial class FrmColorDialog : FrmBaseBigMsgDlg
    {

        #region 定义变量
        private Size _paddingSize;
        /// <summary>
        /// Palette of 7 rows by 10 columns: row 0 is drawn by tlColor1, rows 1 to 5 by the five
        /// rows of tlColor2, and row 6 by tlStandardColor. The paint and click handlers both index
        /// into it, so this mapping must stay the same in both.
        /// </summary>
        private Color[,] _colorDatas;

        /// <summary>
        /// Localized string lookup, created before the controls and disposed when the form closes;
        /// SetBranchResource needs it to be non-null.
        /// </summary>
        private StringDataHelper _resHelper;

        #endregion

        #region 属性

        /// <summary>
        /// Template being edited. A caller may assign it before showing the dialog; otherwise the
        /// first click on either set button creates it. It is cleared on close, and the template
        /// button will not save while it is null.
        /// </summary>
        public TemplateModel TemplateModel
        {
            get;
            set;
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmColorDialog()
        {
            // Runs first so the string helper exists before SetBranchResource reads it.
            ResHelper_Init();
            InitializeComponent();
            // InitialForm allocates the palette array, so it must come before FillColorData;
            // because it runs after InitializeComponent, its StartPosition replaces the designer's
            // CenterParent.
            InitialForm();
            InitialImage();
            AddEvent();
            FillColorData();
            // Applies the localized texts last, once InitializeComponent has created every labeled
            // control.
            SetBranchResource();
        }
        #endregion

        #region 资源文件

        /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("frmColorDialog");
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        private void ResHelper_Dispose()
        {
            if (_resHelper != null)
            {
                _resHelper.Dispose();
            }
            // Setting the field to null after disposing makes a second call do nothing.
            _resHelper = null;
        }

        /// <summary>
        /// 设置本地化资源
        /// </summary>
        private void SetBranchResource()
        {
            // Each lookup passes a resource key together with a built-in Chinese fallback text.
            this.Text = _resHelper.GetStringValue("frmColorDialog.text", "自定义模板");
            this.lklOther.Text = _resHelper.GetValue<string>("frmColorDialog.lklOther.Text", "其它颜色...！");
            this.btnSetupPage.Text = _resHelper.GetValue<string>("frmColorDialog.btnSetupPage.Text", "设为内页");
            this.btnSetupClass.Text = _resHelper.GetValue<string>("frmColorDialog.btnSetupClass.Text", "设为封面");
            this.llkBrowser.Text = _resHelper.GetValue<string>("frmColorDialog.llkBrowser.Text", "浏览...");
            this.lblStandardColor.Text = _resHelper.GetValue<string>("frmColorDialog.lblStandardColor.Text", "标准色：");
            this.lblBackPicture.Text = _resHelper.GetValue<string>("frmColorDialog.lblBackPicture.Text", "背景图片：");
            this.lblBackColor.Text = _resHelper.GetValue<string>("frmColorDialog.lblBackColor.Text", "背景颜色：");
        }

        #endregion

        #region 窗体关闭

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmColorDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Handlers are removed first, then the button images released, then the string helper
            // disposed; the template reference is dropped so the dialog no longer holds it after
            // closing.
            RemoveEvent();
            DisposeImage();
            ResHelper_Dispose();
            TemplateModel = null;
        }

        #endregion

        #region 初始化窗体
        /// <summary>
        /// 初始窗体
        /// </summary>
        private void InitialForm()
        {
            //<---初始化成员变量--->
            _paddingSize = new Size(-1, -1);
            // 7 by 10 matches the three palette panels: one row, five rows and one row, each with
            // ten columns.
            _colorDatas = new Color[7, 10];
            //<-------end------->

            //<----初始化成员控件----->
            pctImage.SizeMode = PictureBoxSizeMode.StretchImage;
            // Overrides the CenterParent position set in InitializeComponent, since this runs
            // afterwards.
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            //< ---------end ------->
        }

        /// <summary>
        /// Resets the outer size when the form loads, so a size set by the caller before showing
        /// the form does not last.
        /// </summary>
        private void FrmColorDialog_Load(object sender, EventArgs e)
        {
            //<----保证从Teach中调用启动需要的界面范围----->
            Size = new Size(466, 317);
            //<----保证从Teach中调用启动需要的界面范围-------->
        }

        #endregion

        #region 颜色处理事件

        /// <summary>
        /// 填充颜色列表
        /// </summary>
        private void FillColorData()
        {
            // The paint and click handlers read these entries only through the row mapping
            // described on _colorDatas, so changing an entry here changes both the swatch drawn
            // and the color returned for the matching cell.
            _colorDatas[0, 0] = Color.FromArgb(255, 255, 255);
            _colorDatas[0, 1] = Color.FromArgb(0, 0, 0);
            _colorDatas[0, 2] = Color.FromArgb(238, 236, 225);
            _colorDatas[0, 3] = Color.FromArgb(31, 73, 125);
            _colorDatas[0, 4] = Color.FromArgb(79, 129, 189);
            _colorDatas[0, 5] = Color.FromArgb(192, 80, 77);
            _colorDatas[0, 6] = Color.FromArgb(155, 187, 89);
            _colorDatas[0, 7] = Color.FromArgb(128, 100, 162);
            _colorDatas[0, 8] = Color.FromArgb(75, 172, 198);
            _colorDatas[0, 9] = Color.FromArgb(247, 150, 70);
            _colorDatas[1, 0] = Color.FromArgb(242, 242, 242);
            _colorDatas[1, 1] = Color.FromArgb(127, 127, 127);
            _colorDatas[1, 2] = Color.FromArgb(221, 217, 195);
            _colorDatas[1, 3] = Color.FromArgb(198, 217, 240);
            _colorDatas[1, 4] = Color.FromArgb(219, 229, 241);
            _colorDatas[1, 5] = Color.FromArgb(242, 220, 219);
            _colorDatas[1, 6] = Color.FromArgb(235, 241, 221);
            _colorDatas[1, 7] = Color.FromArgb(229, 224, 236);
            _colorDatas[1, 8] = Color.FromArgb(219, 238, 243);
            _colorDatas[1, 9] = Color.FromArgb(253, 234, 218);
            _colorDatas[2, 0] = Color.FromArgb(216, 216, 216);
            _colorDatas[2, 1] = Color.FromArgb(89, 89, 89);
            _colorDatas[2, 2] = Color.FromArgb(196, 189, 151);
            _colorDatas[2, 3] = Color.FromArgb(141, 179, 226);
            _colorDatas[2, 4] = Color.FromArgb(184, 204, 228);
            _colorDatas[2, 5] = Color.FromArgb(229, 185, 183);
            _colorDatas[2, 6] = Color.FromArgb(215, 227, 188);
            _colorDatas[2, 7] = Color.FromArgb(204, 193, 217);
            _colorDatas[2, 8] = Color.FromArgb(183, 221, 232);
            _colorDatas[2, 9] = Color.FromArgb(251, 213, 181);
            _colorDatas[3, 0] = Color.FromArgb(191, 191, 191);
            _colorDatas[3, 1] = Color.FromArgb(63, 63, 63);
            _colorDatas[3, 2] = Color.FromArgb(147, 137, 83);
            _colorDatas[3, 3] = Color.FromArgb(84, 141, 212);
            _colorDatas[3, 4] = Color.FromArgb(149, 179, 215);
            _colorDatas[3, 5] = Color.FromArgb(217, 150, 148);
            _colorDatas[3, 6] = Color.FromArgb(195, 214, 155);
            _colorDatas[3, 7] = Color.FromArgb(178, 161, 199);
            _colorDatas[3, 8] = Color.FromArgb(146, 205, 220);
            _colorDatas[3, 9] = Color.FromArgb(250, 192, 143);
            _colorDatas[4, 0] = Color.FromArgb(165, 165, 165);
            _colorDatas[4, 1] = Color.FromArgb(38, 38, 38);
            _colorDatas[4, 2] = Color.FromArgb(73, 68, 41);
            _colorDatas[4, 3] = Color.FromArgb(23, 54, 93);
            _colorDatas[4, 4] = Color.FromArgb(54, 96, 146);
            _colorDatas[4, 5] = Color.FromArgb(149, 55, 52);
            _colorDatas[4, 6] = Color.FromArgb(118, 146, 60);
            _colorDatas[4, 7] = Color.FromArgb(95, 73, 122);
            _colorDatas[4, 8] = Color.FromArgb(49, 133, 155);
            _colorDatas[4, 9] = Color.FromArgb(227, 108, 9);
            _colorDatas[5, 0] = Color.FromArgb(127, 127, 127);
            _colorDatas[5, 1] = Color.FromArgb(12, 12, 12);
            _colorDatas[5, 2] = Color.FromArgb(29, 27, 16);
            _colorDatas[5, 3] = Color.FromArgb(15, 36, 62);
            _colorDatas[5, 4] = Color.FromArgb(36, 64, 97);
            _colorDatas[5, 5] = Color.FromArgb(99, 36, 35);
            _colorDatas[5, 6] = Color.FromArgb(79, 97, 40);
            _colorDatas[5, 7] = Color.FromArgb(63, 49, 81);
            _colorDatas[5, 8] = Color.FromArgb(32, 88, 103);
            _colorDatas[5, 9] = Color.FromArgb(151, 72, 6);
            _colorDatas[6, 0] = Color.FromArgb(192, 0, 0);
            _colorDatas[6, 1] = Color.FromArgb(255, 0, 0);
            _colorDatas[6, 2] = Color.FromArgb(255, 192, 0);
            _colorDatas[6, 3] = Color.FromArgb(255, 255, 0);
            _colorDatas[6, 4] = Color.FromArgb(146, 208, 80);
            _colorDatas[6, 5] = Color.FromArgb(0, 176, 80);
            _colorDatas[6, 6] = Color.FromArgb(0, 176, 240);
            _colorDatas[6, 7] = Color.FromArgb(0, 112, 192);
            _colorDatas[6, 8] = Color.FromArgb(0, 32, 96);
            _colorDatas[6, 9] = Color.FromArgb(112, 48, 160);
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void AddEvent()
        {
            //<---绑定面格绘制事件---->
            tlColor1.CellPaint += tlStandardColor_CellPaint;
            // All three panels share one paint handler and one click handler, which tell the
            // panels apart by comparing the sender.
            tlColor2.CellPaint += tlStandardColor_CellPaint;
            tlStandardColor.CellPaint += tlStandardColor_CellPaint;
            //<-----end ------>

            //<---绑定面格点击事件---->
            tlColor1.MouseClick += tlColor1_MouseClick;
            tlColor2.MouseClick += tlColor1_MouseClick;
            tlStandardColor.MouseClick += tlColor1_MouseClick;
            //<-----end ------>

            //<----绑定链接点击事件----->
            llkBrowser.Click += llkBrowser_Click;
            lklOther.Click += lklOther_Click;

            //<----绑定按钮事件----->
            this.btnSetupClass.Click += new EventHandler(btnSetupHome_Click);
            this.btnSetupPage.Click += new EventHandler(btnSetupPage_Click);
            this.btnTemplate.Click += new EventHandler(btnTemplate_Click);
            // The closing and load handlers are attached here rather than in the designer, so
            // RemoveEvent detaches them as well.
            this.FormClosing += FrmColorDialog_FormClosing;
            this.Load += new EventHandler(FrmColorDialog_Load);
        }

        /// <summary>
        /// Detaches handlers attached in AddEvent; it is called from the closing handler, which it
        /// also removes.
        /// </summary>
        private void RemoveEvent()
        {
            //<---解除面格绘制事件---->
            tlColor1.CellPaint -= tlStandardColor_CellPaint;
            tlColor2.CellPaint -= tlStandardColor_CellPaint;
            tlStandardColor.CellPaint -= tlStandardColor_CellPaint;
            //<-----end ------>

            //<---解除面格点击事件---->
            tlColor1.MouseClick -= tlColor1_MouseClick;
            tlColor2.MouseClick -= tlColor1_MouseClick;
            tlStandardColor.MouseClick -= tlColor1_MouseClick;
            //<-----end ------>

            //<----解除链接点击事件----->
            llkBrowser.Click -= llkBrowser_Click;
            lklOther.Click -= lklOther_Click;

            //<----解除按钮事件----->
            this.btnTemplate.Click -= new EventHandler(btnTemplate_Click);
            this.FormClosing -= FrmColorDialog_FormClosing;
            this.Load -= new EventHandler(FrmColorDialog_Load);
        }

        /// <summary>
        /// 面格绘制事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlStandardColor_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Starts at the cell's top-left corner and fixes the swatch at 20 by 20 pixels,
            // whatever size the cell has; with a 220-pixel panel split into ten equal columns,
            // each cell is 22 pixels wide, leaving a 2-pixel gap.
            var bound = e.CellBounds;
            bound.Width = 20;
            bound.Height = 20;
            var color = Color.Black;
            if (sender == tlColor1)
            {
                color = _colorDatas[0, e.Column];
            }
            else if (sender == tlStandardColor)
            {
                color = _colorDatas[6, e.Column];
            }
            else
            {
                // tlColor2's rows 0 to 4 map to palette rows 1 to 5; for example, its cell at row
                // 2, column 3 paints _colorDatas[3, 3], which is (84, 141, 212).
                color = _colorDatas[e.Row + 1, e.Column];
            }
            // Fills the swatch, then outlines the same rectangle in light gray.
            e.Graphics.FillRectangle(new SolidBrush(color), bound);
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(215, 215, 215)), bound);
        }

        #endregion

        #region 初始化图片

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitialImage()
        {
            // The selected and normal states share the up image; the down and hover states each
            // have their own.
            this.btnSetupClass.SetImage(c => c.SelectedImage, ImageResource.teach_template_button1_up);
            this.btnSetupClass.SetImage(c => c.NormalImage, ImageResource.teach_template_button1_up);
            this.btnSetupClass.SetImage(c => c.DownImage, ImageResource.teach_template_button1_down);
            this.btnSetupClass.SetImage(c => c.HoverImage, ImageResource.teach_template_button1_over);

            this.btnSetupPage.SetImage(c => c.SelectedImage, ImageResource.teach_template_button1_up);
            this.btnSetupPage.SetImage(c => c.NormalImage, ImageResource.teach_template_button1_up);
            this.btnSetupPage.SetImage(c => c.DownImage, ImageResource.teach_template_button1_down);
            this.btnSetupPage.SetImage(c => c.HoverImage, ImageResource.teach_template_button1_over);

            this.btnTemplate.SetImage(c => c.SelectedImage, ImageResource.teach_template_button2_up);
            this.btnTemplate.SetImage(c => c.NormalImage, ImageResource.teach_template_button2_up);
            this.btnTemplate.SetImage(c => c.DownImage, ImageResource.teach_template_button2_down);
            this.btnTemplate.SetImage(c => c.HoverImage, ImageResource.teach_template_button2_over);
        }

        private void DisposeImage()
        {
            // Clears all four state images on each of the three buttons when the form closes.
            this.btnSetupClass.SetImage(c => c.SelectedImage, null);
            this.btnSetupClass.SetImage(c => c.NormalImage, null);
            this.btnSetupClass.SetImage(c => c.DownImage, null);
            this.btnSetupClass.SetImage(c => c.HoverImage, null);

            this.btnSetupPage.SetImage(c => c.SelectedImage, null);
            this.btnSetupPage.SetImage(c => c.NormalImage, null);
            this.btnSetupPage.SetImage(c => c.DownImage, null);
            this.btnSetupPage.SetImage(c => c.HoverImage, null);

            this.btnTemplate.SetImage(c => c.SelectedImage, null);
            this.btnTemplate.SetImage(c => c.NormalImage, null);
            this.btnTemplate.SetImage(c => c.DownImage, null);
            this.btnTemplate.SetImage(c => c.HoverImage, null);
        }
        #endregion

        #region 内置事件处理

        /// <summary>
        /// 浏览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llkBrowser_Click(object sender, EventArgs e)
        {
            // Opens in the process's current directory; RestoreDirectory puts the current
            // directory back after the dialog closes, and with DereferenceLinks false a shortcut's
            // own path is returned instead of its target.
            var dialog = new OpenFileDialog();
            dialog.InitialDirectory = System.Environment.CurrentDirectory;
            dialog.RestoreDirectory = true;
            dialog.DereferenceLinks = false;
            dialog.Filter = "Image Files (*.bmp, *.jpg,*.jpeg,*.jpe,*.jfif,*.gif,*.tif,*.tiff,*.png,*.ico)|*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif;*.gif;*.tif;*.tiff;*.png;*.ico ";
            if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog(this))
            {
                // The loaded image is shown stretched. The set buttons later read the path kept in
                // Tag, so a non-null Tag means an image has been chosen.
                this.pctImage.Image = Bitmap.FromFile(dialog.FileName);
                pctImage.Tag = dialog.FileName;
            }
        }

        /// <summary>
        /// 其他颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklOther_Click(object sender, EventArgs e)
        {
            // Opens the picker with black as its starting color; only an OK result changes the
            // chosen color.
            var picker = new OpenPainter.ColorPicker.frmColorPicker(Color.Black);
            picker.Font = SystemFonts.DialogFont;
            if (picker.ShowDialog(this) == DialogResult.OK)
            {
                // pctOther's background is the single place the chosen color is kept, and palette
                // clicks write to it too.
                pctOther.BackColor = picker.PrimaryColor;
            }
        }

        /// <summary>
        /// 设置到内页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetupPage_Click(object sender, EventArgs e)
        {
            // Builds a fresh custom template on first use so the page model below exists.
            if (TemplateModel == null)
            {
                TemplateModel = new TemplateModel();
                TemplateModel.Initialize();
                TemplateModel.CustomTemplate = true;
            }
            // The inner page uses Page1Model with ApplyIndex -1, whereas the cover button uses
            // Page0Model with ApplyIndex 0.
            TemplatePageModel pageModel = TemplateModel.Page1Model;
            pageModel.ApplyIndex = -1;
            pageModel.BackColor = pctOther.BackColor;
            // Without a browsed image, the page keeps whatever image path and resource it already
            // had, and only the color is replaced.
            if (this.pctImage.Tag != null)
            {
                pageModel.BackgroundImagePath = this.pctImage.Tag.ToString();
                // Can be null if the file has been removed since it was browsed.
                pageModel.BackgroundImageResource = this.GetResourceFromFile(pageModel.BackgroundImagePath);
            }
            // Passes a renamed copy to the teaching context, so TemplateModel stays editable for
            // later clicks.
            ApplyTemplate();
        }

        /// <summary>
        /// Same steps as btnSetupPage_Click, but writes the cover page model with ApplyIndex 0.
        /// </summary>
        private void btnSetupHome_Click(object sender, EventArgs e)
        {
            if (TemplateModel == null)
            {
                TemplateModel = new TemplateModel();
                TemplateModel.Initialize();
                TemplateModel.CustomTemplate = true;
            }
            TemplatePageModel pageModel = TemplateModel.Page0Model;
            pageModel.ApplyIndex = 0;
            pageModel.BackColor = pctOther.BackColor;
            if (this.pctImage.Tag != null)
            {
                pageModel.BackgroundImagePath = this.pctImage.Tag.ToString();
                pageModel.BackgroundImageResource = this.GetResourceFromFile(pageModel.BackgroundImagePath);
            }
            ApplyTemplate();
        }

        /// <summary>
        /// 添加到模板库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            // TemplateModel is non-null after a set button has been clicked or when the caller
            // assigned one.
            if (TemplateModel != null)
            {
                TemplateModel model = TemplateModel.Copy();
                // The saved copy is named with a new key from the database tools instead of
                // keeping the edited template's name.
                model.Name = MyApp.Facade.DaoLayer().CreateDataBaseTools().NewKeyByGuid();
                // Writes the copy under the global template directory.
                model.Serialize(GlobalVariant.Instance.TemplateDir);
                FrmTemplate ft = this.Owner as FrmTemplate;
                if (ft != null)
                {
                    ft.ViewModel.DataSource.Add(model);
                    // The new item's position is taken as the list count after adding it; for
                    // example, with four templates already listed, the fifth is added and 5 is
                    // passed to both calls.
                    ft.ApplyTemplate(ft.ViewModel.DataSource.Count);
                    ft.UpdateThumbsList(ft.ViewModel.DataSource.Count, ft.ViewModel.DataSource.Count);
                }
            }
            else
            {
                MessageBoxDlg dlg = new MessageBoxDlg();
                dlg.InitialData("没有选中的模板,请选择一个颜色或者图片应用到页面", "模板错误", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// 点击颜色列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tlColor1_MouseClick(object sender, MouseEventArgs e)
        {
            Color color = Color.Black;
            if (sender == tlColor1)
            {
                // The last argument is the palette row for the panel's first row, matching the
                // paint handler's mapping.
                color = GetCellColor(tlColor1, e.Location, 0);
            }
            else if (sender == tlStandardColor)
            {
                color = GetCellColor(tlStandardColor, e.Location, 6);
            }
            else
            {
                color = GetCellColor(tlColor2, e.Location, 1);
            }
            // Every click replaces the current color, including a click outside all cells, which
            // yields the fallback from GetCellColor.
            pctOther.BackColor = color;
        }

        /// <summary>
        /// 取出点出的颜色
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="point"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private Color GetCellColor(TableLayoutPanel panel, Point point, int row)
        {
            // Walks the panel's actual row heights and column widths, builds each cell's rectangle
            // from running offsets, and returns the palette entry of the first cell that contains
            // the point; row rises by one for each panel row, so the palette row tracks the panel
            // row.
            int top = 0;
            var rows = panel.GetRowHeights();
            foreach (var h in rows)
            {
                var arr = panel.GetColumnWidths();
                int column = 0;
                int left = 0;
                foreach (var w in arr)
                {
                    Rectangle rec = new Rectangle(left, top, w, h);
                    if (rec.Contains(point))
                    {
                        // Example: if tlColor2's cells are each 22 pixels square, a click at (50,
                        // 30) lies in column 2 (x 44 to 65) and panel row 1 (y 22 to 43); with a
                        // starting row of 1 this returns _colorDatas[2, 2]. The hit area is the
                        // whole cell, not only the 20-pixel painted swatch.
                        return _colorDatas[row, column];
                    }
                    left = left + w;
                    column++;
                }
                top = top + h;
                row++;
            }
            // A point outside every cell returns the first palette entry, white.
            return _colorDatas[0, 0];
        }

        /// <summary>
        /// 应用模板
        /// </summary>
        private void ApplyTemplate()
        {
            // Works on a copy named with a fresh key, so the callback never receives the dialog's
            // own TemplateModel instance.
            TemplateModel template = TemplateModel.Copy();
            template.Name = MyApp.Facade.DaoLayer().CreateDataBaseTools().NewKeyByGuid();
            MyApp.Facade.BusLayer().TeachBus.TeachContext.ApplyTemplateCallBack(template);
        }


        /// <summary>
        /// 从文件中获取图片数据
        /// </summary>
        /// <param name="imgFileName"></param>
        /// <returns></returns>
        private ResourceModel GetResourceFromFile(string imgFileName)
        {
            // Returns null for an empty path or a file that does not exist, and the caller stores
            // that null as the page's resource.
            if (string.IsNullOrEmpty(imgFileName))
            {
                return null;
            }
            if (!System.IO.File.Exists(imgFileName))
            {
                return null;
            }
            // CreateResources takes a batch of paths, so a one-element batch is built and its
            // first result taken; the as cast gives null if that result is not a ResourceModel.
            string[] paths = new string[] { imgFileName };
            // Ties the resource to the teaching context's active project and uses the file's own
            // extension, including the dot, as the default extension.
            ResourceParam param = new ResourceParam()
            {
                BookModel = MyApp.Facade.BusLayer().TeachBus.TeachContext.ActivieProject,
                DefExtName = System.IO.Path.GetExtension(imgFileName)
            };
            return new ResourceService().CreateResources(paths, param, null)[0] as ResourceModel;
        }

        #endregion

    }
}
