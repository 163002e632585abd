/*
 * A borderless pop-up with three picture buttons: click eraser, area eraser and clear. The
 * constructor stores the starting mode, builds the controls, wires handlers, loads images and
 * selects the matching mode button. A press on a mode button stores the mode, moves the radio
 * selection through ToRadio and raises EraserTypeChanged. A press on clear swaps its image and
 * raises ClearShape. WndProc turns app or frame deactivation into the form's Deactivate event, and
 * the Paint handler tiles the background image.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Res;
using DorlaTo.Read.Book;
using DorlaTo.Read.Controls.CustomButton;

using DorlaTo.Read.ToolBar.View;
namespace DorlaTo.Read.ToolBar.View
{
    /// <summary>
    /// Borderless eraser pop-up. It only raises ClearShape and EraserTypeChanged, and the owner
    /// applies them to the drawing.
    /// </summary>
    public class FrmEraserSetting : Form
    {
        #region 常量
        /// <summary>
        /// These match the literal cases in WndProc (0x1c = 28, 0x0086 = 134).
        /// </summary>
        private const int WM_ACTIVATEAPP = 28;
        private const int WM_NCACTIVATE = 134;
        #endregion

        #region 成员变量
        /// <summary>
        /// Holds the current mode. The constructor replaces this default, and each mode button's
        /// MouseDown overwrites it.
        /// </summary>
        private BookEraserState _eraserType = BookEraserState.BOOK_ERASER_CLICK;
        /// <summary>
        /// Assigned in LoadImage and used as the texture in the Paint handler.
        /// </summary>
        private System.Drawing.Image _background = null;
        /// <summary>
        /// clearBtn is a plain PictureBox, so its pressed and released looks are kept here and
        /// swapped by hand in its mouse handlers.
        /// </summary>
        private System.Drawing.Image _clearSelectedImg = null;
        private System.Drawing.Image _clearUpImg = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// InitializeComponent must run before Registor, LoadImage and ToRadio, because those use
        /// the buttons it creates. The initial selection raises no EraserTypeChanged, and any other
        /// state leaves both buttons unselected.
        /// </summary>
        public FrmEraserSetting(BookEraserState eraserType)
        {
            // Stored before InitializeComponent so that the switch below can choose which button
            // to select.
            _eraserType = eraserType;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Set after InitializeComponent so it replaces the designer font.
            this.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(12);
            // Registor attaches the handlers that later call ToRadio and raise the two events.
            Registor();
            LoadImage();
            switch (_eraserType)
            {
                case BookEraserState.BOOK_ERASER_AREA:
                    ToRadio(areaBtn);
                    break;
                case BookEraserState.BOOK_ERASER_CLICK:
                    ToRadio(clickBtn);
                    break;
            }
        }
        #endregion

        #region 成员函数
        #region 注册事件
        /// <summary>注册事件</summary>
        private void Registor()
        {
            // The Paint handler is what draws the tiled background.
            Paint += FrmEraserSetting_Paint;

            clickBtn.MouseDown += clickBtn_MouseDown;
            areaBtn.MouseDown += areaBtn_MouseDown;

            // Press and release form a pair: MouseDown shows the selected image and clears, and
            // MouseUp shows the up image again.
            clearBtn.MouseDown += clearBtn_MouseDown;
            clearBtn.MouseUp += clearBtn_MouseUp;
        }
        #endregion

        #region 载入图像
        /// <summary>载入图像</summary>
        private void LoadImage()
        {
            _background = ImageResource.read_eraserSetting_background;

            clickBtn.NormalImage = ImageResource.read_eraserSetting_eraserstyle_up;
            clickBtn.SelectedImage = ImageResource.read_eraserSetting_eraserstyle_selected;
            
            areaBtn.NormalImage = ImageResource.read_eraserSetting_eraserstyle_area_up;
            areaBtn.SelectedImage = ImageResource.read_eraserSetting_eraserstyle_area_selected;

            _clearUpImg = ImageResource.read_eraserSetting_eraserstyle_clear_up;
            _clearSelectedImg = ImageResource.read_eraserSetting_eraserstyle_clear_selected;

            // The clear button starts in its released look.
            clearBtn.Image = _clearUpImg;
        }
        #endregion

        #region 设置选中按钮
        /// <summary>设置选中按钮（单选）</summary>
        private void ToRadio(TwoTypeButton button)
        {
            // A button that is not a direct child of this form changes nothing.
            if (!Controls.Contains(button))
                return;
            // The target is selected before the others are scanned, and it is excluded from that
            // scan, so it stays selected.
            button.Selected = true;
            // Only direct children are scanned, and only buttons sharing the GroupId are cleared.
            // clickBtn and areaBtn both use "1".
            var oButtons = Controls.Cast<Control>()
                .Where(item => item is TwoTypeButton && item != button);
            // These queries are lazy, so each Count() and the foreach below run the filter again
            // over Controls.
            if (oButtons.Count() < 1)
                return;
            // For example, pressing areaBtn while clickBtn is selected gives oButtons = {clickBtn,
            // areaBtn excluded}. clickBtn shares GroupId "1" and is selected, so it is cleared.
            // clearBtn is never matched because it is not a TwoTypeButton.
            var btns = oButtons.Cast<TwoTypeButton>().Where(item => item.GroupId == button.GroupId && item.Selected);
            if (btns.Count() > 0)
            {
                foreach (var o in btns)
                {
                    o.Selected = false;
                }
            }
        }
        #endregion

        #region 清除画图
        /// <summary>清除画图</summary>
        private void OnClearShape()
        {
            // With no subscribers, a clear press only changes the button image.
            if (ClearShape != null)
                ClearShape(this, new EventArgs());
        }
        #endregion

        #region 橡皮擦类型改变
        /// <summary>橡皮擦类型改变</summary>
        private void OnEraserTypeChanged(BookEraserState erasertype)
        {
            // The argument carries the new mode, so handlers need no reference back to this form.
            if (EraserTypeChanged != null)
                EraserTypeChanged(this, new EraserTypeChangedArgs(erasertype));
        }
        #endregion
        #endregion

        #region 事件与委托
        #region 清除画图事件

        /// <summary>清除画图事件</summary>
        public event EventHandler ClearShape;

        #endregion

        #region 橡皮擦类型改变事件
        /// <summary>橡皮擦类型改变事件</summary>
        public event EventHandler<EraserTypeChangedArgs> EraserTypeChanged;
        #endregion

        #endregion

        #region 系统事件处理函数
        /// <summary>系统事件处理函数</summary>
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // A zero wParam means another application is taking activation, so raise
                // Deactivate for the owner to react.
                case WM_ACTIVATEAPP:
                    // The IntPtr wParam is cast to int and compared with zero.
                    bool wParamT1 = (int)m.WParam != 0;
                    // Only OnDeactivate depends on the condition. Invalidate is a separate
                    // statement and runs for every WM_ACTIVATEAPP, active or not.
                    if (!wParamT1) OnDeactivate(EventArgs.Empty); Invalidate();
                    break;
                // A zero wParam means the frame is drawn inactive, which is handled the same way
                // as app deactivation.
                case WM_NCACTIVATE:
                    bool wParamT2 = (int)m.WParam != 0;
                    // As above, Invalidate runs for every WM_NCACTIVATE whatever its wParam.
                    if (!wParamT2) OnDeactivate(EventArgs.Empty); Invalidate();
                    break;
            }

            // Every message still reaches the base handler after the checks above.
            base.WndProc(ref m);
        }
        #endregion

        #region 绘制
        /// <summary>
        /// Attached in Registor. The fill covers Width by Height, the whole form, because the form
        /// has no border.
        /// </summary>
        private void FrmEraserSetting_Paint(object sender, PaintEventArgs e)
        {
            // The background image is tiled over the whole client area.
            if(!DesignMode)
                e.Graphics.FillRectangle(new System.Drawing.TextureBrush(_background), new System.Drawing.Rectangle(0, 0, Width, Height));
        }

        #endregion

        #region Mouse 事件
        #region 橡皮擦
        /// <summary>
        /// The event fires on every press, even when area mode is already active.
        /// </summary>
        private void areaBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // The field is set and the selection moved before the event is raised, so handlers
            // already see the new state.
            _eraserType = BookEraserState.BOOK_ERASER_AREA;
            ToRadio(sender as TwoTypeButton);
            OnEraserTypeChanged(BookEraserState.BOOK_ERASER_AREA);
        }

        /// <summary>
        /// The event fires on every press, even when click mode is already active.
        /// </summary>
        private void clickBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Mirrors the area handler with the click mode.
            _eraserType = BookEraserState.BOOK_ERASER_CLICK;
            ToRadio(sender as TwoTypeButton);
            OnEraserTypeChanged(BookEraserState.BOOK_ERASER_CLICK);
        }

        #endregion

        #region Clear

        private void clearBtn_MouseUp(object sender, MouseEventArgs e)
        {
            // The up image is shown again on release, undoing the swap made on press.
            clearBtn.Image = _clearUpImg;
        }

        /// <summary>
        /// Clearing happens on press, not on click. The pressed image stays until MouseUp restores
        /// it.
        /// </summary>
        private void clearBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // The image is swapped before ClearShape is raised, so the pressed look is set
            // whatever the handlers do.
            clearBtn.Image = _clearSelectedImg;

            //清除画图
            OnClearShape();
        }
        #endregion
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// The container owns the two TwoTypeButtons, which are created with it, and Dispose
        /// releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TwoTypeButton clickBtn;
        private TwoTypeButton areaBtn;
        /// <summary>
        /// Being a PictureBox rather than a TwoTypeButton keeps clearBtn out of the radio group
        /// that ToRadio manages.
        /// </summary>
        private PictureBox clearBtn;

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal goes through the container. base.Dispose then handles the form
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons sit left to right at X = 1, 74 and 148, each 74 wide, filling the 222 by 52
        /// client area (148 + 74 = 222). clickBtn and areaBtn overlap by one pixel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.clearBtn = new System.Windows.Forms.PictureBox();
            this.areaBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            this.clickBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.clearBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // clearBtn
            // 
            this.clearBtn.BackColor = System.Drawing.Color.Transparent;
            this.clearBtn.Location = new System.Drawing.Point(148, 7);
            this.clearBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.clearBtn.Name = "clearBtn";
            this.clearBtn.Size = new System.Drawing.Size(74, 43);
            this.clearBtn.TabIndex = 2;
            this.clearBtn.TabStop = false;
            // 
            // areaBtn
            // 
            this.areaBtn.BackColor = System.Drawing.Color.Transparent;
            this.areaBtn.DisplayUnderline = false;
            this.areaBtn.GroupId = "1";
            this.areaBtn.Label = "";
            this.areaBtn.Location = new System.Drawing.Point(74, 7);
            this.areaBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.areaBtn.Name = "areaBtn";
            this.areaBtn.NormalImage = null;
            this.areaBtn.Selected = false;
            this.areaBtn.SelectedImage = null;
            this.areaBtn.Size = new System.Drawing.Size(74, 43);
            this.areaBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.areaBtn.TabIndex = 1;
            this.areaBtn.TabStop = false;
            // 
            // clickBtn
            // 
            this.clickBtn.BackColor = System.Drawing.Color.Transparent;
            this.clickBtn.DisplayUnderline = false;
            this.clickBtn.GroupId = "1";
            this.clickBtn.Label = "";
            this.clickBtn.Location = new System.Drawing.Point(1, 7);
            this.clickBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.clickBtn.Name = "clickBtn";
            this.clickBtn.NormalImage = null;
            this.clickBtn.Selected = false;
            this.clickBtn.SelectedImage = null;
            this.clickBtn.Size = new System.Drawing.Size(74, 43);
            this.clickBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.clickBtn.TabIndex = 0;
            this.clickBtn.TabStop = false;
            // 
            // FrmEraserSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(222, 52);
            this.Controls.Add(this.clearBtn);
            this.Controls.Add(this.areaBtn);
            this.Controls.Add(this.clickBtn);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmEraserSetting";
            this.Text = "FrmEraserSetting";
            ((System.ComponentModel.ISupportInitialize)(this.clearBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickBtn)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }

    #region 橡皮擦类型改变参数类
    /// <summary>橡皮擦类型改变参数类</summary>
    public class EraserTypeChangedArgs : EventArgs
    {
        #region 构造函数
        /// <summary>
        /// The type is fixed at construction and exposed read-only.
        /// </summary>
        public EraserTypeChangedArgs(BookEraserState erasertype)
        {
            // This is the only assignment, so the value never changes after construction.
            _erasertype = erasertype;
        }
        #endregion

        #region 成员属性
        /// <summary>橡皮擦类型</summary>
        public BookEraserState EraserType { get { return _erasertype; } }

        #region 成员变量
        /// <summary>
        /// The constructor always overwrites this default.
        /// </summary>
        private BookEraserState _erasertype = BookEraserState.BOOK_ERASER_CLICK;
        #endregion
        #endregion
    }

    #endregion
}
