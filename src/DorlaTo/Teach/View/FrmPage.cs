/*
 * Hosts one editable courseware page: a ControlContainer holding teach controls, with a
 * SelectionUIOverlay above it that handles selection, paste, delete and movement. When a teach
 * control is added, its stored fractional position and size are turned into pixels against the
 * container's scaled size and the control is loaded. When the control later moves or resizes, the
 * fractions are written back to its model, so layout survives zooming. Keyboard shortcuts and
 * right-click positions become commands sent through the application's command service. Zoom,
 * sizing and error counting go through FrmFlowNodeDesigner, which DataBinding must set first;
 * disposal unloads the controls, removes handlers and clears references.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.ICore;
using DorlaTo.Teach.VModel;
using log4net;
using DorlaTo.Model.ResModel;
using System.Diagnostics;
using DorlaTo.CommonCon.Error;
using SharpFormEditorDemo;

namespace DorlaTo.Teach.View
{
    public partial class FrmPage : Form
    {
        #region 私有字段

        /// <summary>
        /// Created in InitializeForm together with the container, and cleared by DisposedReference.
        /// </summary>
        private SelectionUIOverlay _uiOverlay;
        private ControlContainer _teachPage;
        private TeachViewModel _viewModel;
        /// <summary>
        /// Page model set through Model; its page-number method is also handed to the container.
        /// </summary>
        private PageModel _model;

        private const int WM_HSCROLL = 0x114; //水平滚动消息 
        private const int WM_VSCROLL = 0x115; //垂直滚动消息 
        private const int WM_MOUSEWHEEL = 0x20A;//鼠标滚动消息
        #endregion

        #region constructor
        /// <summary>
        /// The container and overlay must exist before AddEvent subscribes to the container's
        /// events.
        /// </summary>
        public FrmPage(TeachViewModel viewModel)
        {
            _viewModel = viewModel;
            InitializeComponent();
            InitializeForm();
            AddEvent();
            SetBuffer();
        }

        /// <summary>
        /// Double buffering with all painting done in WM_PAINT by the control itself, to reduce
        /// flicker on redraw.
        /// </summary>
        private void SetBuffer()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        #region Initial Forms

        private void InitializeForm()
        {
            // The container is added first and the overlay second, then brought to the front, so
            // the overlay lies above the teach controls in z-order.
            _teachPage = new ControlContainer(_viewModel);
            this.Controls.Add(_teachPage);
            _teachPage.Show();
            _uiOverlay = new SelectionUIOverlay(_teachPage, _viewModel);
            this.Controls.Add(_uiOverlay);
            _uiOverlay.BringToFront();
            _uiOverlay.Show();
            _uiOverlay.frmPage = this;
            // Forwards to the overlay, so this must come after the overlay is created.
            UseFormTracker = true;
        }

        private void AddEvent()
        {
            //基础事件监听
            SizeChanged += new EventHandler(FrmPage_SizeChanged);
            Disposed += new EventHandler(FrmPage_Disposed);
            //添加容器事件监听
            _teachPage.ControlAdded += new ControlEventHandler(_ctrlContainer_ControlAdded);
            _teachPage.ControlRemoved += new ControlEventHandler(_ctrlContainer_ControlRemoved);
        }

        private void FrmPage_Disposed(object sender, EventArgs e)
        {
            // The objects were unloaded in Dispose. Unhook before DisposedReference nulls the
            // fields these steps read.
            RemoveEvent();
            DisposedReference();
        }

        private void RemoveEvent()
        {
            //基础事件
            SizeChanged -= new EventHandler(FrmPage_SizeChanged);
            Disposed -= new EventHandler(FrmPage_Disposed);
            if (_teachPage != null)
            {
                //容器事件
                _teachPage.ControlAdded -= new ControlEventHandler(_ctrlContainer_ControlAdded);
                _teachPage.ControlRemoved -= new ControlEventHandler(_ctrlContainer_ControlRemoved);
            }

            // The page-number callback was given to the container by the Model setter, so it is
            // removed only while both still exist.
            if (_teachPage != null && _model != null)
            {
                _teachPage.PageNumberGetMethod -= _model.GetPageNumberMehotd;
            }
        }


        #endregion




        /// <summary>
        /// The setter needs a non-null value because it reads GetPageNumberMehotd from it; the
        /// container uses that method to ask the model for its page number.
        /// </summary>
        public PageModel Model
        {
            get { return _model; }
            set
            {
                _model = value;
                //这里传递一方法给可视化控件来获取PageModel的编号
                _teachPage.PageNumberGetMethod = value.GetPageNumberMehotd;
            }
        }
        public bool UseFormTracker
        {
            get { return _uiOverlay.UseFormTracker; }
            set { _uiOverlay.UseFormTracker = value; }
        }

        public SelectionUIOverlay UIOverLay
        {
            get
            {
                return _uiOverlay;
            }
        }


        public ControlContainer TeachPage
        {
            get
            {
                return _teachPage;
            }
        }


        /// <summary>
        /// Paste, Delete, UpdatePropertyWindow and IsSelectedControl are thin forwards to the
        /// overlay, which owns the selection logic.
        /// </summary>
        public void Paste(Control control)
        {
            _uiOverlay.Paste(control);
        }

        public void Delete()
        {
            _uiOverlay.Delete();
        }

        public void UpdatePropertyWindow()
        {
            _uiOverlay.UpdatePropertyWindow();
        }

        public bool IsSelectedControl(Control control)
        {
            return _uiOverlay.IsSelectedControl(control);
        }

        /// <summary>
        /// The control waiting to be placed, held by the overlay; Escape passes it to
        /// SetSelectControl.
        /// </summary>
        public Control ControlAdding
        {
            get
            {
                return _uiOverlay.ControlAdding;
            }
            set
            {
                _uiOverlay.ControlAdding = value;
            }
        }

        /// <summary>
        /// Binds BackColor and Font both ways, updating on each property change, but copies the
        /// background image only once. It then stores the flow designer, sizes the form to the
        /// designer's scroll size and pins the overlay at the origin with the plain page size.
        /// Model must already be set.
        /// </summary>
        public void DataBinding(FrmFlowNodeDesigner nodeDesginger)
        {
            _teachPage.Bind(this.Model, c => c.BackColor, m => m.BackColor, true,
                DataSourceUpdateMode.OnPropertyChanged);//背景颜色
            _teachPage.Bind(this.Model, c => c.Font, m => m.Font, true,
                DataSourceUpdateMode.OnPropertyChanged);//字体
            _teachPage.BackgroundImageResource = this.Model.BackgroundImageResource;

            FrmFlowNodeDesigner = nodeDesginger;

            Size = FrmFlowNodeDesigner.GetPageFormSrcollSize();

            _uiOverlay.Bounds = new Rectangle(new Point(0, 0), FrmFlowNodeDesigner.GetPageFormSize());


        }







        /// <summary>
        /// Set only by DataBinding; Zoom, ShowTop, the mouse wheel and the error counters all
        /// dereference it.
        /// </summary>
        public FrmFlowNodeDesigner FrmFlowNodeDesigner { get; private set; }

        private ILog _logger = LogManager.GetLogger("moduleTeach");

        #region EventHandler

        /// <summary>
        /// Mirrors ControlAdded: the control is unloaded and its handlers detached, so its model
        /// fractions stop updating. An error placeholder lowers the designer's error count.
        /// </summary>
        void _ctrlContainer_ControlRemoved(object sender, ControlEventArgs e)
        {
            //卸载
            ITeachControl teach = e.Control as ITeachControl;
            if (teach != null)
            {
                string tCnstring = teach.Model.Name;
                teach.UnLoadControl();
                teach.View.LocationChanged -= View_LocationChanged;
                teach.View.SizeChanged -= View_SizeChanged;
                _logger.DebugFormat("卸载控件:{0}", tCnstring);
            }
            // An exact type comparison, so subclasses of UcError are not counted.
            if (e.Control.GetType() == typeof(UcError))
            {
                FrmFlowNodeDesigner.ViewModel.ErrorControlNum--;
            }
        }


        void _ctrlContainer_ControlAdded(object sender, ControlEventArgs e)
        {
            //加载
            ITeachControl teach = e.Control as ITeachControl;
            if (teach != null)
            {
                // Position is stored as fractions of the container's scaled size. With ScaleX 0.25
                // and ScaleY 0.5 on 800x600, the control lands at (200, 300); the int casts
                // truncate.
                Size size = TeachPage.GetScaleSize();
                //取值并设定坐标
                int x = (int)(teach.Model.ScaleX * size.Width);
                int y = (int)(teach.Model.ScaleY * size.Height);
                e.Control.Location = new System.Drawing.Point(x, y);
                //按照比例缩放
                if (teach.Model.UseScale)
                {
                    // Size is restored the same way, but only for UseScale models; for example,
                    // ScaleWidth 0.1 on a width of 800 gives 80 pixels.
                    int width = (int)(teach.Model.ScaleWidth * size.Width);
                    int height = (int)(teach.Model.ScaleHeight * size.Height);
                    e.Control.Size = new System.Drawing.Size(width, height);
                }
                // Load failures are logged and swallowed so the remaining steps still run for this
                // control.
                try
                {
                    teach.LoadControl();
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("加载备课控件出现错误！－{0}-{1}", ex.Message, ex.StackTrace);
                }
                // Handlers are attached after the location and size were set above, so this
                // initial placement is not written back into the model.
                teach.View.LocationChanged += View_LocationChanged;
                teach.View.SizeChanged += View_SizeChanged;
                _logger.DebugFormat("加载控件:{0}", teach.Model.Name);
            }
            if (e.Control.GetType() == typeof(UcError))
            {
                // Counterpart of the decrement in ControlRemoved, keeping the designer's count
                // equal to the UcError controls on the page.
                FrmFlowNodeDesigner.ViewModel.ErrorControlNum++;
            }
        }

        #endregion

        /// <summary>
        /// Called from Dispose while the controls are still in the container. Unlike
        /// ControlRemoved, unload errors are caught and logged so every control is visited. The
        /// background image is disposed and cleared last.
        /// </summary>
        private void UnloadControl()
        {
            foreach (object obj in _teachPage.Controls)
            {
                ITeachControl teach = obj as ITeachControl;
                if (teach != null)
                {
                    string tCnstring = teach.Model.Name;
                    try
                    {
                        teach.UnLoadControl();
                    }
                    catch (Exception e)
                    {

                        _logger.ErrorFormat("卸载备课控件出现错误！－{0}-{1}", e.Message, e.StackTrace);
                    }
                    teach.View.LocationChanged -= View_LocationChanged;
                    teach.View.SizeChanged -= View_SizeChanged;
                    _logger.DebugFormat("卸载控件:{0}", tCnstring);
                }
            }
            if (_teachPage.BackgroundImage != null)
            {
                _teachPage.BackgroundImage.Dispose();
                _teachPage.BackgroundImage = null;
            }
        }

        /// <summary>
        /// 消息处理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Reads screen coordinates packed into LParam, with X in the low 16 bits and Y in the
            // high 16 bits. Each is cast through Int16, so negative positions on monitors left of
            // or above the primary keep their sign.
            switch (m.Msg)
            {
                case 0x7b:
                    int x = (Int16)(long)m.LParam;
                    int y = (Int16)((int)(long)m.LParam >> 16);             
                    Point pnt = TeachPage.PointToClient(new Point(x, y));
                    Control c = TeachPage.GetChildAtPoint(pnt);
                    CommandParamters paras = new CommandParamters();
                    // Empty space sends the page-level right-context command with no parameters. A
                    // hit sends the object-level command with the child cast to ITeachControl,
                    // which is null for a non-teach child, plus the screen point.
                    if (c == null)
                    {
                        CommandService.GlobalInvoke(StandardCommands.EditorPage.RightContext, paras);
                    }
                    else
                    {
                        paras.AddParamter<ITeachControl>(c as ITeachControl);
                        paras.AddParamter<Point>(new Point(x, y));
                        CommandService.GlobalInvoke(StandardCommands.EditorObject.RightContext, paras);
                    }
                    // The message still reaches the base handler after the command is raised.
                    base.WndProc(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        #endregion

        #region 快捷键相关


        /// <summary>
        /// Fetched from the application object on every access rather than cached.
        /// </summary>
        private ICommandService CommandService
        {
            get
            {
                return MyApp.CommandService;
            }
        }

        #endregion
        #region 快捷事件响应
        /// <summary>
        /// Maps only Ctrl+S, C, X and V, Escape and Delete; the "ctrl+n" and arrow names in
        /// ProcessCmd are reachable only by calling it directly.
        /// </summary>
        private void FrmPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (TeachPage == null) return;
            //  以下是键盘事件的处理
            if (e.Control && e.KeyCode == Keys.S)
            {
                ProcessCmd("ctrl+s");
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                ProcessCmd("ctrl+c");
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                ProcessCmd("ctrl+x");
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                ProcessCmd("ctrl+v");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                ProcessCmd("esc");
            }
            else if (e.KeyCode == Keys.Delete)
            {
                ProcessCmd("delete");
            }
        }


        /// <summary>
        /// Dispatches on lowercase key names. Copy and cut need a selected control, and Delete and
        /// the arrow moves are ignored while the overlay is in edit state. Paste passes the string
        /// "cmd" as its parameter, and an unknown key does nothing.
        /// </summary>
        public void ProcessCmd(string key)
        {
            if ("ctrl+s" == key)
            {
                CommandService.GlobalInvoke(StandardCommands.EditorProject.Save, null);
            }
            else if ("ctrl+c" == key)
            {
                if (_uiOverlay.SelectedControl == null)
                {
                    return;
                }
                CommandService.GlobalInvoke(StandardCommands.EditorObject.Copy, _uiOverlay.SelectedControl as ITeachControl);
            }
            else if ("ctrl+x" == key)
            {
                if (_uiOverlay.SelectedControl == null)
                {
                    return;
                }
                CommandService.GlobalInvoke(StandardCommands.EditorObject.Cut, _uiOverlay.SelectedControl as ITeachControl);
            }
            else if ("ctrl+n" == key)
            {
                CommandService.GlobalInvoke(StandardCommands.EditorProject.New, null);
            }
            else if ("ctrl+v" == key)
            {
                CommandService.GlobalInvoke(StandardCommands.EditorObject.Paste, "cmd");
            }
            else if ("esc" == key)
            {
                // Escape hands the pending ControlAdding control to the overlay with the esc
                // action.
                _uiOverlay.SetSelectControl(this.ControlAdding, PageActionTypeEnum.esc);
            }
            else if ("delete" == key)
            {
                if (_uiOverlay.IsEditState) return;
                _uiOverlay.SetSelectControl(_uiOverlay.SelectedControl, PageActionTypeEnum.remove);
            }
            else if ("up" == key)
            {
                if (_uiOverlay.IsEditState) return;
                _uiOverlay.MoveSelectControl(this._uiOverlay.SelectedControl, PageActionTypeEnum.up);
            }
            else if ("down" == key)
            {
                if (_uiOverlay.IsEditState) return;
                _uiOverlay.MoveSelectControl(this._uiOverlay.SelectedControl, PageActionTypeEnum.down);
            }
            else if ("left" == key)
            {
                if (_uiOverlay.IsEditState) return;
                _uiOverlay.MoveSelectControl(this._uiOverlay.SelectedControl, PageActionTypeEnum.left);
            }
            else if ("right" == key)
            {
                if (_uiOverlay.IsEditState) return;
                _uiOverlay.MoveSelectControl(this._uiOverlay.SelectedControl, PageActionTypeEnum.right);
            }
        }
        #endregion

        #region 预览处理
        /// <summary>
        /// Preview borrows the container by taking it out of this form and returning it;
        /// AddPreviewControl later adds a control back and zooms again.
        /// </summary>
        public ControlContainer GetPreviewControl()
        {
            this.Controls.Remove(TeachPage);
            return TeachPage;
        }

        public void AddPreviewControl(Control c)
        {
            this.Controls.Add(c);
            Zoom();
        }
        #endregion

        #region 页面缩放相关


        /// <summary>
        /// Skips re-zooming while Zoom itself is resizing the form, in preview mode, when the form
        /// has no parent, or when the page is not at index 0 of its parent. BringToFront places a
        /// page at index 0.
        /// </summary>
        void FrmPage_SizeChanged(object sender, EventArgs e)
        {
            if (_isZooming)
            {
                return;
            }
            if (_viewModel.TeachBus.TeachContext.State == CoursewareState.Preview)
            {
                return;
            }
            if (this.Parent == null)
            {
                return;
            }
            if (this.Parent.Controls.IndexOf(this) > 0)
            {
                return;
            }
            Zoom();
        }

        /// <summary>
        /// Set for the duration of Zoom so the SizeChanged its resizing raises does not start
        /// another zoom.
        /// </summary>
        private bool _isZooming = false;
        /// <summary>
        /// Requires a parent and the flow designer. When the scale factor exceeds 1, the page
        /// scrolls, the overlay grows to the scaled size plus the scroll size, and the designer's
        /// scroll bars are shown; otherwise scrolling is off and the bars are hidden. Both paths
        /// make the form 16 pixels larger than its parent each way.
        /// </summary>
        public void Zoom()
        {
            _isZooming = true;
            _viewModel.StandardSize = FrmFlowNodeDesigner.GetPageFormSize();

            //大于一
            if (_viewModel.GetScaleFactorCallback() > 1)
            {
                AutoScroll = true;
                _teachPage.ScaleCore();
                //selectionuioverlay跟随其大小 -- 因为控制点要为surface加入可视化滚动条做准备
                UIOverLay.Size = _teachPage.GetScaleSize() + FrmFlowNodeDesigner.GetScrollSize();
                //实现定位
                if (this.UIOverLay.SelectedControl != null)
                {
                    Point p = new Point();
                    // Keeps the selection handles in view by scrolling 8 pixels before the
                    // control, clamped to the range; a control at (5, 120) gives (0, 112) when the
                    // minimum is 0.
                    p.X = this.GetHScrollValue(this.UIOverLay.SelectedControl.Location.X - 8);//8是控制点大小
                    p.Y = this.GetVScrollValue(this.UIOverLay.SelectedControl.Location.Y - 8);

                    this.SetAutoScrollPosition(p);
                }
                FrmFlowNodeDesigner.SetScrollVisible(true);
                this.Size = Parent.Size + new Size(16, 16);
            }
            else
            {
                
                AutoScroll = false;
                _teachPage.ScaleCore();
                FrmFlowNodeDesigner.SetScrollVisible(false);
                this.Size = Parent.Size + new Size(16, 16);
            }
            _isZooming = false;
        }

        #endregion

        #region 事件响应

        /// <summary>
        /// Writes the view's size back to the model as fractions of the scaled container size, the
        /// inverse of ControlAdded; width 200 on a scaled width of 800 stores 0.25. Nothing is
        /// written while ControlContainer.IsSizeChanging is set.
        /// </summary>
        private void View_SizeChanged(object sender, EventArgs e)
        {
            //这里为不缩放状态
            if (SharpFormEditorDemo.ControlContainer.IsSizeChanging)
            {
                return;
            }
            ITeachControl teach = sender as ITeachControl;
            if (teach == null)
            {
                return;
            }
            if (teach.Model.UseScale)
            {
                teach.Model.ScaleWidth = (float)teach.View.Width /
                    (float)_teachPage.GetScaleSize().Width;
                teach.Model.ScaleHeight = (float)teach.View.Height /
                    (float)_teachPage.GetScaleSize().Height;
            }
        }

        /// <summary>
        /// Same for position: X 120 on a scaled width of 800 stores 0.15. Both axes are stored
        /// whether or not UseScale is set.
        /// </summary>
        private void View_LocationChanged(object sender, EventArgs e)
        {
            if (SharpFormEditorDemo.ControlContainer.IsSizeChanging)
            {
                return;
            }
            ITeachControl teach = sender as ITeachControl;
            if (teach == null)
            {
                return;
            }
            teach.Model.ScaleX = (float)teach.View.Location.X /
                (float)_teachPage.GetScaleSize().Width;
            teach.Model.ScaleY = (float)teach.View.Location.Y /
                (float)_teachPage.GetScaleSize().Height;
        }
        #endregion


        #region 显示及隐藏

        /// <summary>
        /// Brings the page to the front, zooms and syncs the designer's scroll bars. At scale 1, a
        /// remembered FrmPageScaleSize, when not empty, replaces the size Zoom set.
        /// </summary>
        public void ShowTop()
        {
            this.Show();
            this.BringToFront();

            Zoom();

            FrmFlowNodeDesigner.ScrollChange(this);
            float scale = _viewModel.GetScaleFactorCallback();
            if (FrmFlowNodeDesigner.FrmPageScaleSize != Size.Empty && scale == 1)
            {
                this.Size = FrmFlowNodeDesigner.FrmPageScaleSize;
            }
        }
        #endregion

        /// <summary>  
        /// 为符合控件拖动要求重写滚动条置位方法  
        /// </summary>  
        /// <param name="value">表示滚动条置位的值 </param>  
        /// <returns>水平滚动能置位的值</returns>  
        public int GetHScrollValue(int value)
        {
            // Clamps into the horizontal scroll range: below Minimum becomes Minimum and above
            // Maximum becomes Maximum.
            if (value < this.HorizontalScroll.Minimum)
            {
                value = this.HorizontalScroll.Minimum;
            }
            if (value > this.HorizontalScroll.Maximum)
            {
                value = this.HorizontalScroll.Maximum;
            }
            return value;
        }

        /// <summary>  
        /// 为符合控件拖动要求重写滚动条置位方法  
        /// </summary>  
        /// <param name="value">表示滚动条置位的值 </param>  
        /// <returns>垂直滚动能置位的值</returns>  
        public int GetVScrollValue(int value)
        {
            // The same clamp for the vertical range; Zoom and OnMouseWheel rely on it.
            if (value < this.VerticalScroll.Minimum)
            {
                value = this.VerticalScroll.Minimum;
            }
            if (value > this.VerticalScroll.Maximum)
            {
                value = this.VerticalScroll.Maximum;
            }
            return value;
        }

        /// <summary>
        /// Setting AutoScrollPosition takes positive offsets, although reading it returns negative
        /// ones.
        /// </summary>
        public void SetAutoScrollPosition(Point point)
        {
            this.AutoScrollPosition = point;
        }

        /// <summary>
        /// Ignores a null control or view; otherwise the container performs the add.
        /// </summary>
        public void AddObject(ITeachControl control)
        {
            if (TeachPage != null && control != null && control.View != null)
            {
                TeachPage.AddObject(control.View);
            }
        }

        /// <summary>
        /// Forwards the file names, drop point and optional file name to the overlay when both the
        /// overlay and the name array are present.
        /// </summary>
        public void AddObjectToPage(string[] filename, int x, int y, string Filename = "")
        {
            if (UIOverLay != null && filename != null)
            {
                UIOverLay.AddObject(filename, x, y, Filename);
            }
        }

        public void ActivieObject(ITeachControl control)
        {
            if (UIOverLay != null && control != null && control.View != null)
            {
                UIOverLay.ActivieObject(control.View);
            }
        }

        public void AddControlAndRefreshUI(Control control, Point pt)
        {
            if (UIOverLay != null && control != null)
            {
                UIOverLay.AddControlAndRefreshUI(control, pt);
            }
        }

        /// <summary>
        /// Wheel scrolling goes through the designer's scroll bar: one forward notch (Delta 120)
        /// from a vertical value of 300 requests 180, clamped by GetVScrollValue. base.OnMouseWheel
        /// is not called.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {

            Point p = FrmFlowNodeDesigner.GetScrollValue();
            int v = p.Y - e.Delta;
            this.FrmFlowNodeDesigner.SetScrollVValue(GetVScrollValue(v));
        }









        /// <summary>
        /// An empty template BackColor keeps the page colour. The background image is always
        /// replaced, with null when the template has none, and is set on both model and container
        /// because DataBinding copies it only once.
        /// </summary>
        public void ApplyTemplate(TemplatePageModel templatePage)
        {
            if (!templatePage.BackColor.IsEmpty)
                this.Model.BackColor = templatePage.BackColor;
            if (templatePage.BackgroundImageResource != null)
            {
                this.Model.BackgroundImageResource = templatePage.BackgroundImageResource;
                TeachPage.BackgroundImageResource = templatePage.BackgroundImageResource;
            }
            else
            {
                this.Model.BackgroundImageResource = null;
                TeachPage.BackgroundImageResource = null;
            }
        }
        /// <summary>
        /// Runs last in disposal; afterwards, members that use the overlay, container, model or
        /// designer must not be called.
        /// </summary>
        private void DisposedReference()
        {
            _viewModel = null;
            _uiOverlay = null;
            _teachPage = null;
            _model = null;
            _logger = null;
            FrmFlowNodeDesigner = null;
        }
    }

}
