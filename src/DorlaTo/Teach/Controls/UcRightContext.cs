/*
 * Builds the textbook editor's right-click menu: ten clickable entry panels, each with an icon and
 * a label, plus three separator strips, all laid out by the designer. Construction stores the view
 * model, lets the clipboard item count drive the Paste entry, and registers timing keys with the
 * record manager. When the UI layer reports that commands and images have loaded, one handler
 * binds the editor-object commands to view-model methods and another sets the icons; each handler
 * then detaches itself. The host sets CurrentControl, may call SetButtonEnable and GetScreenSize
 * to prepare the menu, and passes a clicked panel to SelectedControl, which records timing and
 * invokes the matching global command. Disposal detaches the clipboard handler and clears the icon
 * references.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Book.CustomControl;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.ICore.ITeach;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.Controls
{
    /// <summary>
    /// 教材编辑器右键菜单控件
    /// </summary>
    public class UcRightContext : UserControl
    {
        #region 字段

        /// <summary>
        /// 视图模型
        /// </summary>
        private TeachViewModel ViewModel;

        /// <summary>
        /// 当前对象
        /// </summary>
        public ITeachControl CurrentControl;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="vm">教材编辑器视图模型</param>
        public UcRightContext(TeachViewModel vm)
        {
            // The designer controls must exist before InitControl touches fllPaste. ViewModel must
            // be set before AddEvent reads its Clipboard.
            InitializeComponent();
            InitControl(vm);
            AddEvent();
        }

        #endregion

        #region 初始化控件

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="vm">教材编辑器视图模型</param>
        private void InitControl(TeachViewModel vm)
        {
            // Later handlers read this field: command binding, image loading, the clipboard
            // subscription and RemoveEvent.
            ViewModel = vm;

            // Paste starts disabled until the clipboard reports data.
            fllPaste.Enabled = false;
            // RecordRegister is called by the record manager. It assigns each entry its own timing
            // key.
            ViewModel.RecordManager.AddListener(RecordRegister);
        }

        /// <summary>
        /// 添加事件
        /// </summary>
        private void AddEvent()
        {
            // Cleanup is tied to the component's Disposed event rather than done inside
            // Dispose(bool).
            Disposed += UcRightContext_Disposed;
            // With no clipboard, nothing here ever enables Paste, because SetButtonEnable also
            // skips it.
            if (ViewModel.Clipboard != null)
            {
                ViewModel.Clipboard.DataChanged += Clipboard_DataChanged;
            }
            //绑定命令
            if (MyApp.Facade.UILayer().TeachUI != null)
            {
                // These subscriptions happen only if TeachUI exists when the control is built.
                // Otherwise this control binds no commands and sets no icons.
                MyApp.Facade.UILayer().TeachUI.CommandLoadCompleteEvent += TeachUI_CommandLoadCompleteEvent;
                MyApp.Facade.UILayer().TeachUI.ImageLoadCompleteEvent += TeachUI_ImageLoadCompleteEvent;
            }
        }

        /// <summary>
        /// 移除事件
        /// </summary>
        private void RemoveEvent()
        {
            // The TeachUI handlers are not detached here. Each of them removes itself when it
            // runs.
            Disposed -= UcRightContext_Disposed;
            if (ViewModel != null && ViewModel.Clipboard != null)
            {
                ViewModel.Clipboard.DataChanged -= Clipboard_DataChanged;
            }
        }

        /// <summary>
        /// 命令加载完毕事件
        /// </summary>
        private void TeachUI_CommandLoadCompleteEvent()
        {
            // Each editor-object command is routed to the matching view-model click method. Delete
            // and Select are not bound in this method, although SelectedControl invokes their
            // commands.
            MyApp.CommandService.FindCommand(StandardCommands.EditorObject.Top).BindHandler(ViewModel.ObjectTop_click);
            MyApp.CommandService.FindCommand(StandardCommands.EditorObject.Up).BindHandler(ViewModel.ObjectUp_click);
            MyApp.CommandService.FindCommand(StandardCommands.EditorObject.Down).BindHandler(ViewModel.ObjectDown_click);
            MyApp.CommandService.FindCommand(StandardCommands.EditorObject.Bottom).BindHandler(ViewModel.ObjectBottom_click);
            MyApp.CommandService.FindCommand(StandardCommands.EditorObject.Cut).BindHandler(ViewModel.ObjectCut_click);
            MyApp.CommandService.FindCommand(StandardCommands.EditorObject.Copy).BindHandler(ViewModel.ObjectCopy_click);
            MyApp.CommandService.FindCommand(StandardCommands.EditorObject.Paste).BindHandler(ViewModel.ObjectPaste_click);

            // The handler unsubscribes itself, so the commands are bound only once.
            MyApp.Facade.UILayer().TeachUI.CommandLoadCompleteEvent -= TeachUI_CommandLoadCompleteEvent;
        }

        #endregion

        #region 计算尺寸

        /// <summary>
        /// 计算尺寸
        /// </summary>
        /// <returns></returns>
        public Size GetScreenSize()
        {
            // Property, Select and the two lower separators are always closed. This leaves Top,
            // Up, Down, Bottom, separator 1, Cut, Copy, Delete and Paste, and the last of these
            // ends at y = 253 in the designer layout.
            return CalacScreenSize(fllProperty, fllSelect, fllSeparator2, fllSeparator3);
        }

        /// <summary>
        /// 计算尺寸
        /// </summary>
        /// <param name="closePanel"></param>
        /// <returns></returns>
        private Size CalacScreenSize(params Panel[] closePanel)
        {
            // Worked example: the ten 30-pixel entry panels and three 7-pixel separators give 300
            // + 21 = 321, plus 20 is 341. Closing Property, Select and both lower separators
            // removes 74, giving 267 at a width of 140. Hidden children are still summed above, so
            // repeated calls return the same height.
            int height = 20;
            // Controls holds only the direct children, meaning the thirteen panels, so icons and
            // labels are not counted twice.
            foreach (Control c in Controls)
            {
                height += c.Height;
            }
            // A params array is null only when a caller passes null explicitly. In that case
            // nothing is hidden and the full height is returned.
            if (closePanel != null)
            {
                foreach (Control c in closePanel)
                {
                    // Hiding is a side effect that persists, and nothing here makes these panels
                    // visible again. The closed panels all sit below Paste, so the remaining
                    // entries keep their positions.
                    c.Visible = false;
                    height -= c.Height;
                }
            }
            // Width is the control's current width, which the designer sets to 140. The anchored
            // panels stretch with it.
            return new Size(Width, height);
        }

        #endregion

        #region 事件集合

        /// <summary>
        /// 剪切板数据改变事件
        /// </summary>
        /// <param name="obj">数据条数</param>
        private void Clipboard_DataChanged(int obj)
        {
            // A count of zero disables Paste and any positive count enables it.
            fllPaste.Enabled = obj > 0;
        }

        /// <summary>
        /// 控件销毁事件
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">触发者状态</param>
        private void UcRightContext_Disposed(object sender, EventArgs e)
        {
            // Runs once, because RemoveEvent also detaches this handler.
            RemoveEvent();
            // Images are cleared after the handlers are detached, so a late clipboard or image
            // event does not touch a control that is being torn down.
            DisposeImage();
        }

        #endregion

        #region 控件状态

        /// <summary>
        /// 选中控件
        /// </summary>
        /// <param name="c"></param>
        public void SelectedControl(Control c)
        {
            // The timing record is written first, even for entries that have no command below,
            // such as Property. A control that is not one of the entry panels only records timing.
            PerformClick(c);
            // Each comparison is by reference, and the panels are distinct, so at most one branch
            // runs. Property, the separators and foreign controls match none of them.
            if (fllTop == c)
            {
                // CurrentControl is passed as the command target. It is null until the host
                // assigns it.
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorObject.Top, CurrentControl);
            }
            if (fllUp == c)
            {
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorObject.Up, CurrentControl);
            }
            if (fllDown == c)
            {
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorObject.Down, CurrentControl);
            }
            if (fllBottom == c)
            {
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorObject.Bottom, CurrentControl);
            }
            if (fllCut == c)
            {
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorObject.Cut, CurrentControl);
            }
            if (fllCopy == c)
            {
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorObject.Copy, CurrentControl);
            }
            if (fllDelete == c)
            {
                // Delete maps to the command key named Deleted.
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorObject.Deleted, CurrentControl);
            }
            if (fllPaste == c)
            {
                // Paste is not tied to the object that was right-clicked, so no target is passed.
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorObject.Paste, null);
            }
            if (fllSelect == c)
            {
                MyApp.CommandService.GlobalInvoke(StandardCommands.EditorObject.Selected, CurrentControl);
            }
        }

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="controlName"></param>
        public void SetButtonEnable(string[] controlName)
        {
            // A null or empty list enables every entry. Otherwise only the entries whose control
            // Name (for example "fllCut") is listed are enabled, and all others are disabled.
            var enableAll = controlName == null || controlName.Length == 0;
            // The separators are direct children too, so they are enabled or disabled along with
            // the entries.
            foreach (Control c in Controls)
            {
                // Paste is skipped because its enabled state follows the clipboard count instead.
                if (c != fllPaste)
                {
                    c.Enabled = enableAll;
                    if (enableAll == false)
                    {
                        // LINQ Contains uses ordinal string equality here. For example, ["fllCut",
                        // "fllCopy"] leaves Cut and Copy enabled, disables the other entries and
                        // separators, and leaves Paste unchanged.
                        if (controlName.Contains(c.Name))
                        {
                            // Inside this branch enableAll is false, so this always enables the
                            // control.
                            c.Enabled = !enableAll;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 记录时间
        /// </summary>
        private void RecordRegister()
        {
            // Each entry gets a distinct key, including Property, which has no command and only
            // records timing.
            fllTop.RegisterTimeRecord("btnObjectRightContextTop");
            fllUp.RegisterTimeRecord("btnObjectRightContextUp");
            fllDown.RegisterTimeRecord("btnObjectRightContextDown");
            fllBottom.RegisterTimeRecord("btnObjectRightContextBottom");
            fllCut.RegisterTimeRecord("btnObjectRightContextCut");
            fllCopy.RegisterTimeRecord("btnObjectRightContextCopy");
            fllDelete.RegisterTimeRecord("btnObjectRightContextDelete");
            fllPaste.RegisterTimeRecord("btnObjectRightContextPaste");
            fllSelect.RegisterTimeRecord("btnObjectRightContextSelect");
            fllProperty.RegisterTimeRecord("btnObjectRightContextProperty");
        }

        /// <summary>
        /// 模拟点击
        /// </summary>
        public void PerformClick(Control c)
        {
            // The control's Name is used as the record key. A null control throws here.
            ButtonExtension.TimeRecordOnClick(c.Name);
        }
        #endregion

        /// <summary>
        /// Fetches each icon from the view model's image manager by key. Entry icons go into the
        /// PictureBox Image, and the line image goes into each separator's BackgroundImage.
        /// </summary>
        private void TeachUI_ImageLoadCompleteEvent()
        {
            pctTop.SetImage(t => t.Image, ViewModel.ImageManager.Get("teach_rightcmd_firstlayer"));
            pctUp.SetImage(t => t.Image, ViewModel.ImageManager.Get("teach_rightcmd_uplayer"));
            pctDown.SetImage(t => t.Image, ViewModel.ImageManager.Get("teach_rightcmd_downlayer"));
            pctBottom.SetImage(t => t.Image, ViewModel.ImageManager.Get("teach_rightcmd_lastlayer"));
            pctCut.SetImage(t => t.Image, ViewModel.ImageManager.Get("teach_rightcmd_cut"));
            pctCopy.SetImage(t => t.Image, ViewModel.ImageManager.Get("teach_rightcmd_copy"));
            pctDelete.SetImage(t => t.Image, ViewModel.ImageManager.Get("teach_rightcmd_delete"));
            pctPaste.SetImage(t => t.Image, ViewModel.ImageManager.Get("teach_rightcmd_paste"));
            pctSelect.SetImage(t => t.Image, ViewModel.ImageManager.Get("teach_rightcmd_select"));
            pctProperty.SetImage(t => t.Image, ViewModel.ImageManager.Get("teach_rightcmd_property"));
            // The separators use Stretch layout in the designer, so the line image fills their 140
            // by 7 area.
            fllSeparator1.SetImage(t => t.BackgroundImage, ViewModel.ImageManager.Get("core_main_context_line"));
            fllSeparator2.SetImage(t => t.BackgroundImage, ViewModel.ImageManager.Get("core_main_context_line"));
            fllSeparator3.SetImage(t => t.BackgroundImage, ViewModel.ImageManager.Get("core_main_context_line"));
            // The icons are loaded only once, because the handler removes itself.
            MyApp.Facade.UILayer().TeachUI.ImageLoadCompleteEvent -= TeachUI_ImageLoadCompleteEvent;
        }

        /// <summary>
        /// The images are only detached here and not disposed. The same separator image key is
        /// applied to all three separators.
        /// </summary>
        private void DisposeImage()
        {
            pctTop.Image = null;
            pctUp.Image = null;
            pctDown.Image = null;
            pctBottom.Image = null;
            pctCut.Image = null;
            pctCopy.Image = null;
            pctDelete.Image = null;
            pctPaste.Image = null;
            pctSelect.Image = null;
            pctProperty.Image = null;
            fllSeparator1.BackgroundImage = null;
            fllSeparator2.BackgroundImage = null;
            fllSeparator3.BackgroundImage = null;
        }

        #region 自动生成代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer never assigns components, so only base.Dispose does work here. That
            // raises Disposed, which runs UcRightContext_Disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.fllCut = new System.Windows.Forms.Panel();
            this.pctCut = new System.Windows.Forms.PictureBox();
            this.lblCut = new System.Windows.Forms.Label();
            this.fllTop = new System.Windows.Forms.Panel();
            this.pctTop = new System.Windows.Forms.PictureBox();
            this.lblTop = new System.Windows.Forms.Label();
            this.pctUp = new System.Windows.Forms.PictureBox();
            this.pctCopy = new System.Windows.Forms.PictureBox();
            this.lblUp = new System.Windows.Forms.Label();
            this.fllUp = new System.Windows.Forms.Panel();
            this.pctSelect = new System.Windows.Forms.PictureBox();
            this.pctBottom = new System.Windows.Forms.PictureBox();
            this.fllDown = new System.Windows.Forms.Panel();
            this.pctDown = new System.Windows.Forms.PictureBox();
            this.lblDown = new System.Windows.Forms.Label();
            this.fllBottom = new System.Windows.Forms.Panel();
            this.lblBottom = new System.Windows.Forms.Label();
            this.fllCopy = new System.Windows.Forms.Panel();
            this.lblCopy = new System.Windows.Forms.Label();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblDelete = new System.Windows.Forms.Label();
            this.fllDelete = new System.Windows.Forms.Panel();
            this.pctDelete = new System.Windows.Forms.PictureBox();
            this.fllProperty = new System.Windows.Forms.Panel();
            this.pctProperty = new System.Windows.Forms.PictureBox();
            this.lblProperty = new System.Windows.Forms.Label();
            this.fllSeparator1 = new System.Windows.Forms.Panel();
            this.pctPaste = new System.Windows.Forms.PictureBox();
            this.fllSelect = new System.Windows.Forms.Panel();
            this.fllPaste = new System.Windows.Forms.Panel();
            this.lblPaste = new System.Windows.Forms.Label();
            this.fllSeparator3 = new System.Windows.Forms.Panel();
            this.fllSeparator2 = new System.Windows.Forms.Panel();
            this.fllCut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCut)).BeginInit();
            this.fllTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCopy)).BeginInit();
            this.fllUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBottom)).BeginInit();
            this.fllDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctDown)).BeginInit();
            this.fllBottom.SuspendLayout();
            this.fllCopy.SuspendLayout();
            this.fllDelete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctDelete)).BeginInit();
            this.fllProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPaste)).BeginInit();
            this.fllSelect.SuspendLayout();
            this.fllPaste.SuspendLayout();
            this.SuspendLayout();
            // 
            // fllCut
            // 
            this.fllCut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllCut.BackColor = System.Drawing.Color.Transparent;
            this.fllCut.Controls.Add(this.pctCut);
            this.fllCut.Controls.Add(this.lblCut);
            this.fllCut.Location = new System.Drawing.Point(0, 133);
            this.fllCut.Margin = new System.Windows.Forms.Padding(0);
            this.fllCut.Name = "fllCut";
            this.fllCut.Size = new System.Drawing.Size(140, 30);
            this.fllCut.TabIndex = 46;
            // 
            // pctCut
            // 
            this.pctCut.BackColor = System.Drawing.Color.Transparent;
            this.pctCut.Location = new System.Drawing.Point(15, 5);
            this.pctCut.Margin = new System.Windows.Forms.Padding(0);
            this.pctCut.Name = "pctCut";
            this.pctCut.Size = new System.Drawing.Size(18, 18);
            this.pctCut.TabIndex = 0;
            this.pctCut.TabStop = false;
            // 
            // lblCut
            // 
            this.lblCut.BackColor = System.Drawing.Color.Transparent;
            this.lblCut.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCut.Location = new System.Drawing.Point(53, 5);
            this.lblCut.Margin = new System.Windows.Forms.Padding(0);
            this.lblCut.Name = "lblCut";
            this.lblCut.Size = new System.Drawing.Size(65, 18);
            this.lblCut.TabIndex = 1;
            this.lblCut.Text = "剪    切";
            // 
            // fllTop
            // 
            this.fllTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllTop.BackColor = System.Drawing.Color.Transparent;
            this.fllTop.Controls.Add(this.pctTop);
            this.fllTop.Controls.Add(this.lblTop);
            this.fllTop.Location = new System.Drawing.Point(0, 5);
            this.fllTop.Margin = new System.Windows.Forms.Padding(0);
            this.fllTop.Name = "fllTop";
            this.fllTop.Size = new System.Drawing.Size(140, 30);
            this.fllTop.TabIndex = 40;
            // 
            // pctTop
            // 
            this.pctTop.BackColor = System.Drawing.Color.Transparent;
            this.pctTop.Location = new System.Drawing.Point(15, 5);
            this.pctTop.Margin = new System.Windows.Forms.Padding(0);
            this.pctTop.Name = "pctTop";
            this.pctTop.Size = new System.Drawing.Size(18, 18);
            this.pctTop.TabIndex = 0;
            this.pctTop.TabStop = false;
            // 
            // lblTop
            // 
            this.lblTop.BackColor = System.Drawing.Color.Transparent;
            this.lblTop.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTop.Location = new System.Drawing.Point(53, 5);
            this.lblTop.Margin = new System.Windows.Forms.Padding(0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(65, 18);
            this.lblTop.TabIndex = 1;
            this.lblTop.Text = "置于顶层";
            // 
            // pctUp
            // 
            this.pctUp.BackColor = System.Drawing.Color.Transparent;
            this.pctUp.Location = new System.Drawing.Point(15, 5);
            this.pctUp.Margin = new System.Windows.Forms.Padding(0);
            this.pctUp.Name = "pctUp";
            this.pctUp.Size = new System.Drawing.Size(18, 18);
            this.pctUp.TabIndex = 0;
            this.pctUp.TabStop = false;
            // 
            // pctCopy
            // 
            this.pctCopy.BackColor = System.Drawing.Color.Transparent;
            this.pctCopy.Location = new System.Drawing.Point(15, 5);
            this.pctCopy.Margin = new System.Windows.Forms.Padding(0);
            this.pctCopy.Name = "pctCopy";
            this.pctCopy.Size = new System.Drawing.Size(18, 18);
            this.pctCopy.TabIndex = 0;
            this.pctCopy.TabStop = false;
            // 
            // lblUp
            // 
            this.lblUp.BackColor = System.Drawing.Color.Transparent;
            this.lblUp.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUp.Location = new System.Drawing.Point(53, 5);
            this.lblUp.Margin = new System.Windows.Forms.Padding(0);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(65, 18);
            this.lblUp.TabIndex = 1;
            this.lblUp.Text = "向上一层";
            // 
            // fllUp
            // 
            this.fllUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllUp.BackColor = System.Drawing.Color.Transparent;
            this.fllUp.Controls.Add(this.pctUp);
            this.fllUp.Controls.Add(this.lblUp);
            this.fllUp.Location = new System.Drawing.Point(0, 35);
            this.fllUp.Margin = new System.Windows.Forms.Padding(0);
            this.fllUp.Name = "fllUp";
            this.fllUp.Size = new System.Drawing.Size(140, 30);
            this.fllUp.TabIndex = 41;
            // 
            // pctSelect
            // 
            this.pctSelect.BackColor = System.Drawing.Color.Transparent;
            this.pctSelect.Location = new System.Drawing.Point(15, 5);
            this.pctSelect.Margin = new System.Windows.Forms.Padding(0);
            this.pctSelect.Name = "pctSelect";
            this.pctSelect.Size = new System.Drawing.Size(18, 18);
            this.pctSelect.TabIndex = 0;
            this.pctSelect.TabStop = false;
            // 
            // pctBottom
            // 
            this.pctBottom.BackColor = System.Drawing.Color.Transparent;
            this.pctBottom.Location = new System.Drawing.Point(15, 5);
            this.pctBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pctBottom.Name = "pctBottom";
            this.pctBottom.Size = new System.Drawing.Size(18, 18);
            this.pctBottom.TabIndex = 0;
            this.pctBottom.TabStop = false;
            // 
            // fllDown
            // 
            this.fllDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllDown.BackColor = System.Drawing.Color.Transparent;
            this.fllDown.Controls.Add(this.pctDown);
            this.fllDown.Controls.Add(this.lblDown);
            this.fllDown.Location = new System.Drawing.Point(0, 65);
            this.fllDown.Margin = new System.Windows.Forms.Padding(0);
            this.fllDown.Name = "fllDown";
            this.fllDown.Size = new System.Drawing.Size(140, 30);
            this.fllDown.TabIndex = 42;
            // 
            // pctDown
            // 
            this.pctDown.BackColor = System.Drawing.Color.Transparent;
            this.pctDown.Location = new System.Drawing.Point(15, 5);
            this.pctDown.Margin = new System.Windows.Forms.Padding(0);
            this.pctDown.Name = "pctDown";
            this.pctDown.Size = new System.Drawing.Size(18, 18);
            this.pctDown.TabIndex = 0;
            this.pctDown.TabStop = false;
            // 
            // lblDown
            // 
            this.lblDown.BackColor = System.Drawing.Color.Transparent;
            this.lblDown.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDown.Location = new System.Drawing.Point(53, 5);
            this.lblDown.Margin = new System.Windows.Forms.Padding(0);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(65, 18);
            this.lblDown.TabIndex = 1;
            this.lblDown.Text = "向下一层";
            // 
            // fllBottom
            // 
            this.fllBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllBottom.BackColor = System.Drawing.Color.Transparent;
            this.fllBottom.Controls.Add(this.pctBottom);
            this.fllBottom.Controls.Add(this.lblBottom);
            this.fllBottom.Location = new System.Drawing.Point(0, 95);
            this.fllBottom.Margin = new System.Windows.Forms.Padding(0);
            this.fllBottom.Name = "fllBottom";
            this.fllBottom.Size = new System.Drawing.Size(140, 30);
            this.fllBottom.TabIndex = 44;
            // 
            // lblBottom
            // 
            this.lblBottom.BackColor = System.Drawing.Color.Transparent;
            this.lblBottom.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBottom.Location = new System.Drawing.Point(53, 5);
            this.lblBottom.Margin = new System.Windows.Forms.Padding(0);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(65, 18);
            this.lblBottom.TabIndex = 1;
            this.lblBottom.Text = "置于底层";
            // 
            // fllCopy
            // 
            this.fllCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllCopy.BackColor = System.Drawing.Color.Transparent;
            this.fllCopy.Controls.Add(this.pctCopy);
            this.fllCopy.Controls.Add(this.lblCopy);
            this.fllCopy.Location = new System.Drawing.Point(0, 163);
            this.fllCopy.Margin = new System.Windows.Forms.Padding(0);
            this.fllCopy.Name = "fllCopy";
            this.fllCopy.Size = new System.Drawing.Size(140, 30);
            this.fllCopy.TabIndex = 47;
            // 
            // lblCopy
            // 
            this.lblCopy.BackColor = System.Drawing.Color.Transparent;
            this.lblCopy.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCopy.Location = new System.Drawing.Point(53, 5);
            this.lblCopy.Margin = new System.Windows.Forms.Padding(0);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(65, 18);
            this.lblCopy.TabIndex = 1;
            this.lblCopy.Text = "复    制";
            // 
            // lblSelect
            // 
            this.lblSelect.BackColor = System.Drawing.Color.Transparent;
            this.lblSelect.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSelect.Location = new System.Drawing.Point(53, 5);
            this.lblSelect.Margin = new System.Windows.Forms.Padding(0);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(65, 18);
            this.lblSelect.TabIndex = 1;
            this.lblSelect.Text = "选    择";
            // 
            // lblDelete
            // 
            this.lblDelete.BackColor = System.Drawing.Color.Transparent;
            this.lblDelete.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelete.Location = new System.Drawing.Point(53, 5);
            this.lblDelete.Margin = new System.Windows.Forms.Padding(0);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(65, 18);
            this.lblDelete.TabIndex = 1;
            this.lblDelete.Text = "删    除";
            // 
            // fllDelete
            // 
            this.fllDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllDelete.BackColor = System.Drawing.Color.Transparent;
            this.fllDelete.Controls.Add(this.pctDelete);
            this.fllDelete.Controls.Add(this.lblDelete);
            this.fllDelete.Location = new System.Drawing.Point(0, 193);
            this.fllDelete.Margin = new System.Windows.Forms.Padding(0);
            this.fllDelete.Name = "fllDelete";
            this.fllDelete.Size = new System.Drawing.Size(140, 30);
            this.fllDelete.TabIndex = 48;
            // 
            // pctDelete
            // 
            this.pctDelete.BackColor = System.Drawing.Color.Transparent;
            this.pctDelete.Location = new System.Drawing.Point(15, 5);
            this.pctDelete.Margin = new System.Windows.Forms.Padding(0);
            this.pctDelete.Name = "pctDelete";
            this.pctDelete.Size = new System.Drawing.Size(18, 18);
            this.pctDelete.TabIndex = 0;
            this.pctDelete.TabStop = false;
            // 
            // fllProperty
            // 
            this.fllProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllProperty.BackColor = System.Drawing.Color.Transparent;
            this.fllProperty.Controls.Add(this.pctProperty);
            this.fllProperty.Controls.Add(this.lblProperty);
            this.fllProperty.Location = new System.Drawing.Point(0, 297);
            this.fllProperty.Margin = new System.Windows.Forms.Padding(0);
            this.fllProperty.Name = "fllProperty";
            this.fllProperty.Size = new System.Drawing.Size(140, 30);
            this.fllProperty.TabIndex = 52;
            // 
            // pctProperty
            // 
            this.pctProperty.BackColor = System.Drawing.Color.Transparent;
            this.pctProperty.Location = new System.Drawing.Point(15, 5);
            this.pctProperty.Margin = new System.Windows.Forms.Padding(0);
            this.pctProperty.Name = "pctProperty";
            this.pctProperty.Size = new System.Drawing.Size(18, 18);
            this.pctProperty.TabIndex = 0;
            this.pctProperty.TabStop = false;
            // 
            // lblProperty
            // 
            this.lblProperty.BackColor = System.Drawing.Color.Transparent;
            this.lblProperty.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProperty.Location = new System.Drawing.Point(53, 5);
            this.lblProperty.Margin = new System.Windows.Forms.Padding(0);
            this.lblProperty.Name = "lblProperty";
            this.lblProperty.Size = new System.Drawing.Size(65, 18);
            this.lblProperty.TabIndex = 1;
            this.lblProperty.Text = "属    性";
            // 
            // fllSeparator1
            // 
            this.fllSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllSeparator1.BackColor = System.Drawing.Color.Transparent;
            this.fllSeparator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fllSeparator1.Location = new System.Drawing.Point(0, 125);
            this.fllSeparator1.Margin = new System.Windows.Forms.Padding(0);
            this.fllSeparator1.Name = "fllSeparator1";
            this.fllSeparator1.Size = new System.Drawing.Size(140, 7);
            this.fllSeparator1.TabIndex = 51;
            // 
            // pctPaste
            // 
            this.pctPaste.BackColor = System.Drawing.Color.Transparent;
            this.pctPaste.Location = new System.Drawing.Point(15, 5);
            this.pctPaste.Margin = new System.Windows.Forms.Padding(0);
            this.pctPaste.Name = "pctPaste";
            this.pctPaste.Size = new System.Drawing.Size(18, 18);
            this.pctPaste.TabIndex = 0;
            this.pctPaste.TabStop = false;
            // 
            // fllSelect
            // 
            this.fllSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllSelect.BackColor = System.Drawing.Color.Transparent;
            this.fllSelect.Controls.Add(this.pctSelect);
            this.fllSelect.Controls.Add(this.lblSelect);
            this.fllSelect.Location = new System.Drawing.Point(0, 260);
            this.fllSelect.Margin = new System.Windows.Forms.Padding(0);
            this.fllSelect.Name = "fllSelect";
            this.fllSelect.Size = new System.Drawing.Size(140, 30);
            this.fllSelect.TabIndex = 50;
            // 
            // fllPaste
            // 
            this.fllPaste.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllPaste.BackColor = System.Drawing.Color.Transparent;
            this.fllPaste.Controls.Add(this.pctPaste);
            this.fllPaste.Controls.Add(this.lblPaste);
            this.fllPaste.Location = new System.Drawing.Point(0, 223);
            this.fllPaste.Margin = new System.Windows.Forms.Padding(0);
            this.fllPaste.Name = "fllPaste";
            this.fllPaste.Size = new System.Drawing.Size(140, 30);
            this.fllPaste.TabIndex = 49;
            // 
            // lblPaste
            // 
            this.lblPaste.BackColor = System.Drawing.Color.Transparent;
            this.lblPaste.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaste.Location = new System.Drawing.Point(53, 5);
            this.lblPaste.Margin = new System.Windows.Forms.Padding(0);
            this.lblPaste.Name = "lblPaste";
            this.lblPaste.Size = new System.Drawing.Size(65, 18);
            this.lblPaste.TabIndex = 1;
            this.lblPaste.Text = "粘    贴";
            // 
            // fllSeparator3
            // 
            this.fllSeparator3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllSeparator3.BackColor = System.Drawing.Color.Transparent;
            this.fllSeparator3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fllSeparator3.Location = new System.Drawing.Point(0, 290);
            this.fllSeparator3.Margin = new System.Windows.Forms.Padding(0);
            this.fllSeparator3.Name = "fllSeparator3";
            this.fllSeparator3.Size = new System.Drawing.Size(140, 7);
            this.fllSeparator3.TabIndex = 52;
            // 
            // fllSeparator2
            // 
            this.fllSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllSeparator2.BackColor = System.Drawing.Color.Transparent;
            this.fllSeparator2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fllSeparator2.Location = new System.Drawing.Point(0, 253);
            this.fllSeparator2.Margin = new System.Windows.Forms.Padding(0);
            this.fllSeparator2.Name = "fllSeparator2";
            this.fllSeparator2.Size = new System.Drawing.Size(140, 7);
            this.fllSeparator2.TabIndex = 53;
            // 
            // UcRightContext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fllSeparator2);
            this.Controls.Add(this.fllSeparator3);
            this.Controls.Add(this.fllCut);
            this.Controls.Add(this.fllTop);
            this.Controls.Add(this.fllUp);
            this.Controls.Add(this.fllDown);
            this.Controls.Add(this.fllBottom);
            this.Controls.Add(this.fllCopy);
            this.Controls.Add(this.fllDelete);
            this.Controls.Add(this.fllProperty);
            this.Controls.Add(this.fllSeparator1);
            this.Controls.Add(this.fllSelect);
            this.Controls.Add(this.fllPaste);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UcRightContext";
            this.Size = new System.Drawing.Size(140, 332);
            this.fllCut.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctCut)).EndInit();
            this.fllTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCopy)).EndInit();
            this.fllUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBottom)).EndInit();
            this.fllDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctDown)).EndInit();
            this.fllBottom.ResumeLayout(false);
            this.fllCopy.ResumeLayout(false);
            this.fllDelete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctDelete)).EndInit();
            this.fllProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPaste)).EndInit();
            this.fllSelect.ResumeLayout(false);
            this.fllPaste.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The fll panels are the clickable entries that SelectedControl and SetButtonEnable
        /// compare by reference or Name. The pct boxes hold the icons, and the lbl labels hold the
        /// fixed menu text.
        /// </summary>
        private System.Windows.Forms.Panel fllCut;
        private PictureBox pctCut;
        private Label lblCut;
        private System.Windows.Forms.Panel fllTop;
        private PictureBox pctTop;
        private Label lblTop;
        private PictureBox pctUp;
        private PictureBox pctCopy;
        private Label lblUp;
        private System.Windows.Forms.Panel fllUp;
        private PictureBox pctSelect;
        private PictureBox pctBottom;
        private System.Windows.Forms.Panel fllDown;
        private PictureBox pctDown;
        private Label lblDown;
        private System.Windows.Forms.Panel fllBottom;
        private Label lblBottom;
        private System.Windows.Forms.Panel fllCopy;
        private Label lblCopy;
        private Label lblSelect;
        private Label lblDelete;
        private System.Windows.Forms.Panel fllDelete;
        private PictureBox pctDelete;
        private System.Windows.Forms.Panel fllProperty;
        private PictureBox pctProperty;
        private Label lblProperty;
        /// <summary>
        /// Separator 1 sits between Bottom (ending at y = 125) and Cut (starting at y = 133).
        /// GetScreenSize never hides it.
        /// </summary>
        private System.Windows.Forms.Panel fllSeparator1;
        private PictureBox pctPaste;
        private System.Windows.Forms.Panel fllSelect;
        /// <summary>
        /// Paste is the only entry whose Enabled state follows the clipboard. InitControl disables
        /// it at start.
        /// </summary>
        private System.Windows.Forms.Panel fllPaste;
        private Label lblPaste;
        /// <summary>
        /// Separator 3 sits between Select and Property and is hidden together with them by
        /// GetScreenSize.
        /// </summary>
        private System.Windows.Forms.Panel fllSeparator3;
        private System.Windows.Forms.Panel fllSeparator2;
        #endregion
    }
}
