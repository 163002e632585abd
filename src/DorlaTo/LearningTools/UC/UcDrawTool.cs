/*
 * Builds a WinForms toolbar of drawing-command buttons and reports each command's state back onto
 * it. When the control loads outside the designer, a cancellable background task posts addImags to
 * the UI thread. addImags slices a series of image strips into 16×16 icons and pairs the n-th icon
 * with the n-th entry of _CmdList, making one UcImageItem per pair inside the flow panel fp.
 * SetCmdState can then be called with a handle; it asks the SubjectTool object action about each
 * command ID and shows or hides the matching button. A CancellationTokenSource created in the
 * constructor is cancelled when the application raises its exit event, so task work that has not
 * yet started is skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DorlaTo.ICore.Bus;
using DorlaTo.LearningTools.Custom;
using DorlaTo.ModelService.TeachAction.ObjectAction;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.Res;
using DorlaTo.LearningTools.AppCode;

namespace DorlaTo.LearningTools.UC
{
    public partial class UcDrawTool : UserControl
    {
        /// <summary>
        /// The order matters here. InitializeComponent creates fp before anything touches it, and
        /// the token source must exist before Load fires, because ExecuteTasck reads
        /// _tokenSource.Token.
        /// </summary>
        public UcDrawTool()
        {
            InitializeComponent();
            IntitialTokeSource();
            Load += UcDrawTool_Load;
        }
        /// <summary>
        /// Buttons are built from Load rather than from the constructor, so the window handle that
        /// BeginInvoke needs already exists.
        /// </summary>
        void UcDrawTool_Load(object sender, EventArgs e)
        {
            // In design mode the handler stops here, so the designer surface runs neither the task
            // nor the image loading and the panel stays empty.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            TaskFactory factory = new TaskFactory();
            // The delegate runs on a thread-pool thread, so it only posts addImags to the UI
            // thread with BeginInvoke; child controls must be created and added on the thread that
            // owns fp. It returns true as soon as the post is queued, so the task can complete
            // before the buttons are built.
            Task task = ExecuteTasck<bool>(() =>
            {
                BeginInvoke((MethodInvoker)delegate {
                    addImags();
                });
                return true;
            });
            // ContinueWith with no options runs the continuation whether the task ran to
            // completion, faulted or was cancelled by the exit token.
            task.ContinueWith(TaskEndedByCatch);
        }

        #region Props
        public int CmdBasicID { get;  set;}
        public int[] CmdArray { get; set;}
        Size _size = new Size(20, 20);
        /// <summary>
        /// The setter only stores the value; buttons already in fp keep their current size.
        /// </summary>
        public Size ItemSize
        {
            get { return _size; }
            set
            {
                _size = value;
            }
        }
        /// <summary>
        /// The default margin is 2 pixels on each side, and addImags applies it to every button it
        /// creates.
        /// </summary>
        private Padding _itemPadding = new Padding(2, 2, 2, 2);

        /// <summary>
        /// Browsable(true) lists the property in the designer's property grid. A change made after
        /// addImags has run leaves existing buttons alone and takes effect only on the next build.
        /// </summary>
        [Browsable(true)]
        public Padding ItemPadding
        {
            get { return _itemPadding; }
            set { _itemPadding = value; }
        }
        /// <summary>
        /// Order is significant. addImags gives the k-th 16×16 tile, counted across all strips in
        /// load order, to the k-th entry here, so inserting, removing or reordering an entry moves
        /// the command attached to every later icon. The strips together must hold no more tiles
        /// than this list has entries, or _CmdList[CmdIndex] throws ArgumentOutOfRangeException.
        /// Each entry pairs a command ID with a display label, and a few also pass a number and an
        /// Action.
        /// </summary>
        private List<LearningToolModel> _CmdList = new List<LearningToolModel>()
        {
            new LearningToolModel(43005, "连续绘制图形"),
            new LearningToolModel(43004, "显示/隐藏控制点"),
            new LearningToolModel(45553, "显示本页所有隐藏对象"),
            new LearningToolModel(45550, "显示/隐藏选中子对象"),
            new LearningToolModel(45555, "清除所有追踪轨迹"),
            new LearningToolModel(45551, "追踪对象"),
            new LearningToolModel(45525, "生成对象的运动轨迹"),
            new LearningToolModel(45051, "画点"),
            new LearningToolModel(45052, "插入直线"),
            new LearningToolModel(45054, "插入圆"),
            new LearningToolModel(45055, "插入三角形"),
            new LearningToolModel(45066, "插入矩形"),
            new LearningToolModel(45103, "填充组合区域"),
            new LearningToolModel(45102, "多点填充"),
            new LearningToolModel(43019, "填充颜色",1,()=>{}),
            new LearningToolModel(43020, "画笔颜色",1,()=>{
                // The using block disposes the dialog once the modal ShowDialog call returns,
                // whichever way it was closed.
                using (ColorDialog cDialog = new ColorDialog())
                {
                    DialogResult dResult = cDialog.ShowDialog();
                    if (dResult == System.Windows.Forms.DialogResult.OK)
                    {
                        
                    }
                }
            }),
            new LearningToolModel(43018, "线宽",1,()=>{}),
            new LearningToolModel(43021, "线型",1,()=>{}),
            new LearningToolModel(43022, "箭头",1,()=>{}),
            new LearningToolModel(43001, "旋转对象开关"),
            new LearningToolModel(45232, "添加标注"),
            new LearningToolModel(45149, "添加大文本标注"),
            new LearningToolModel(45212, "创建连接点"),
            new LearningToolModel(45147, "箭头"),
            new LearningToolModel(45502, "度量长度"),
            new LearningToolModel(45503, "度量距离"),
            new LearningToolModel(45505, "度量周长"),
            new LearningToolModel(45506, "度量角度"),
            new LearningToolModel(45507, "度量面积"),
            new LearningToolModel(45504, "度量弧度"),
            new LearningToolModel(45508, "度量弧长"),
            new LearningToolModel(45509, "度量半径"),
            new LearningToolModel(45510, "度量比"),
            new LearningToolModel(45511, "度量横坐标"),
            new LearningToolModel(45512, "度量纵坐标"),
            new LearningToolModel(45513, "度量斜率"),
            new LearningToolModel(45514, "定义矢量"),
            new LearningToolModel(45517, "将变量作为比定义线段的等比分点"),
            new LearningToolModel(45518, "将变量作为圆上点的角度值定义圆上点"),
            new LearningToolModel(45520, "绕选定点旋转"),
            new LearningToolModel(45521, "根据矢量平移"),
            new LearningToolModel(45524, "基于点和比例缩放"),
            new LearningToolModel(45523, "缩放并平移后的对象"),
            new LearningToolModel(45234, "做已知对象关于某点或者某直线的镜像对象"),
            new LearningToolModel(45140, "创建全等对象"),
            new LearningToolModel(45141, "创建相似对象"),
            new LearningToolModel(45000, "创建直角坐标系"),
            new LearningToolModel(45400, "创建三维坐标"),
            new LearningToolModel(45401, "三维坐标上的函数图像"),
            new LearningToolModel(45501, "定义自变量"),
            new LearningToolModel(45519, "定义函数变量"),
            new LearningToolModel(45522, "给出矢量长度和方向定义矢量"),
            new LearningToolModel(45515, "由变量决定坐标的点"),
            new LearningToolModel(45001, "在坐标系上画点"),
            new LearningToolModel(45002, "在坐标系上画直线"),
            new LearningToolModel(45003, "在坐标系上画三角函数曲线"),
            new LearningToolModel(45004, "在坐标系上画二次曲线"),
            new LearningToolModel(45005, "在坐标系上画指数或对数曲线"),
            new LearningToolModel(45006, "在坐标系上画任意数学曲线"),
            new LearningToolModel(45008, "在坐标系上画极坐标曲线"),
            new LearningToolModel(45011, "在坐标系上画参数方程曲线"),
            new LearningToolModel(45007, "在坐标系上画带参数的函数曲线"),
            new LearningToolModel(45010, "在坐标系上画折线"),
            new LearningToolModel(45121, "过已知两点连接线段"),
            new LearningToolModel(45211, "过已知点画射线"),
            new LearningToolModel(45213, "在直线上取点"),
            new LearningToolModel(45130, "取直线的中点"),
            new LearningToolModel(45122, "等分线段"),
            new LearningToolModel(45123, "求两直线的交点"),
            new LearningToolModel(45124, "作直线的延长线"),
            new LearningToolModel(45125, "过一点作直线的垂线"),
            new LearningToolModel(45205, "标注角度弧号"),
            new LearningToolModel(45126, "过一点作一条直线的平行线"),
            new LearningToolModel(45144, "求直线与圆的交点"),
            new LearningToolModel(45145, "求两圆的交点"),
            new LearningToolModel(45206, "过三点画弧"),
            new LearningToolModel(45201, "以一点为圆心画圆"),
            new LearningToolModel(45142, "过两点画椭圆"),
            new LearningToolModel(45143, "以一点为圆心过另外一点画圆"),
            new LearningToolModel(45202, "在圆或者弧上选点"),
            new LearningToolModel(45230, "在多边形上取点"),
            new LearningToolModel(45204, "画圆的半径"),
            new LearningToolModel(45127, "画圆的弦"),
            new LearningToolModel(45203, "画圆的直径"),
            new LearningToolModel(45128, "过圆外一点做圆的切线"),
            new LearningToolModel(45129, "过圆上一点做圆的切线"),
            new LearningToolModel(45135, "作两个圆的外公切线"),
            new LearningToolModel(45136, "作两个圆的内公切线"),
            new LearningToolModel(45137, "作圆的外切圆"),
            new LearningToolModel(45138, "作圆的内切圆"),
            new LearningToolModel(45133, "作三角形的外接圆"),
            new LearningToolModel(45134, "作三角形的内切圆"),
            new LearningToolModel(45207, "作三角形一边上的中线"),
            new LearningToolModel(45208, "作三角形的角平分线"),
            new LearningToolModel(45210, "作三角形一边上的高"),
            new LearningToolModel(45209, "作三角形的中位线"),
            new LearningToolModel(45139, "作正多边形的外接圆"),
            new LearningToolModel(45148, "作正多边形的内切圆"),
            new LearningToolModel(43002, "合并几何图形"),
            new LearningToolModel(42083, "对象组合左对齐"),
            new LearningToolModel(42084, "对象组合右对齐"),
            new LearningToolModel(42085, "对象组合水平居中"),
            new LearningToolModel(42086, "对象组合上对齐"),
            new LearningToolModel(42087, "对象组合下对齐"),
            new LearningToolModel(42088, "垂直居中对齐")
        };
        #endregion
        #region IsValidTest
        /// <summary>
        /// Runs synchronously on the caller's thread and touches fp's child controls, so call it
        /// from the UI thread after addImags has run. Before that, fp has no children, every lookup
        /// returns null and nothing changes. Example: if CheckCmdState returns 0 for 45052, the
        /// button carrying 45052 is hidden; any non-zero value, such as 1, makes it visible.
        /// </summary>
        public void SetCmdState(IntPtr handle)
        {
            _CmdList.ForEach(a =>
            {
                // A new action is resolved from the "bus" service and created for every command on
                // each call. The as cast yields null if the created object is not a
                // SubjectToolObjectAction, and the next line would then throw
                // NullReferenceException.
                SubjectToolObjectAction Action = MyApp.ServiceLocator.GetInstance<IBusFacade>("bus").TeachBus.CreateObjectModelAction("SubjectTool") as SubjectToolObjectAction;
                // CmdID is converted because CheckCmdState takes an unsigned ID; Convert.ToUInt32
                // throws OverflowException for a negative value.
                uint check = Action.CheckCmdState(handle, Convert.ToUInt32(a.CmdID));
                // Cast<UcImageItem> throws InvalidCastException if fp ever holds another kind of
                // control; addImags adds only UcImageItem. Because of FirstOrDefault, only the
                // first button with a given ID is updated.
                var item = fp.Controls.Cast<UcImageItem>().Where(s => s.CmdID == a.CmdID).FirstOrDefault();
                if (item != null)
                    item.Visible = check == 0 ? false : true;
            });
        }
        
        /// <summary>
        /// This is the continuation attached in UcDrawTool_Load, and it receives the finished task
        /// whatever its final status.
        /// </summary>
        private void TaskEndedByCatch(Task task)
        {
        }
        #endregion
        #region Method
        /// <summary>
        /// Must run on the UI thread; UcDrawTool_Load arranges that through BeginInvoke.
        /// </summary>
        private void addImags()
        {
            _imglits = new ImageList();
            // AddStrip cuts the strip bitmap into pieces of this width. The strip's width must
            // therefore be a multiple of 16 and its height 16, or AddStrip throws
            // ArgumentException. For example, a 320×16 strip yields 20 icons.
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_01);
            // Scrolling to the top and clearing existing buttons lets a repeated build start from
            // an empty panel instead of appending a second set. Clear removes the controls without
            // disposing them.
            fp.VerticalScroll.Value = 0;
            UcImageItem it = null;
            fp.Controls.Clear();
            // This is the running index into _CmdList. It is not reset between strips, so
            // numbering continues from one strip to the next.
            int CmdIndex = 0;
            // Enumerating ImageList.Images returns each tile as its own Bitmap.
            foreach (Bitmap b in _imglits.Images)
            {
                it = new UcImageItem();
                // Each button is 4 pixels larger than its icon in both directions, so a 16×16 tile
                // gives a 20×20 button.
                it.Size = new Size(b.Size.Width + 4, b.Size.Height + 4);
                it.Data = b;
                it.Model = true;


                // Every button shares the same three background images for its normal, pressed and
                // hover states; the icon itself is held in Data.
                it.NormalImage = ImageResource.learningTools_chineseModel_aup;
                it.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                it.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                
                it.Margin = _itemPadding;
                // CmdID is how SetCmdState finds the button, and Tag carries the whole
                // LearningToolModel entry with it.
                it.CmdID = _CmdList[CmdIndex].CmdID;
                it.Tag = _CmdList[CmdIndex];
               
                fp.Controls.Add(it);
                CmdIndex++;
                // DoEvents processes pending window messages after each addition, so the panel can
                // repaint while this strip's buttons are being added.
                System.Windows.Forms.Application.DoEvents();
            }

            // Each following strip repeats the same steps, with CmdIndex continuing from where the
            // previous strip ended.
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_02);

            foreach (Bitmap b in _imglits.Images)
            {
                it = new UcImageItem();
                it.Size = new Size(b.Size.Width + 4, b.Size.Height + 4);
                it.Data = b;
                it.Model = true;


                it.NormalImage = ImageResource.learningTools_chineseModel_aup;
                it.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                it.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                
                it.Margin = _itemPadding;
                it.CmdID = _CmdList[CmdIndex].CmdID;
                it.Tag = _CmdList[CmdIndex];
               
                fp.Controls.Add(it);
                CmdIndex++;
            }
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_03);
            foreach (Bitmap b in _imglits.Images)
            {
                it = new UcImageItem();
                it.Size = new Size(b.Size.Width + 4, b.Size.Height + 4);
                it.Data = b;
                it.Model = true;

                it.NormalImage = ImageResource.learningTools_chineseModel_aup;
                it.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                it.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                
                it.Margin = _itemPadding;
                it.CmdID = _CmdList[CmdIndex].CmdID;
                it.Tag = _CmdList[CmdIndex];
               
                fp.Controls.Add(it);
                CmdIndex++;
            }
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_04);
            foreach (Bitmap b in _imglits.Images)
            {
                it = new UcImageItem();
                it.Size = new Size(b.Size.Width + 4, b.Size.Height + 4);
                it.Data = b;
                it.Model = true;

                it.NormalImage = ImageResource.learningTools_chineseModel_aup;
                it.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                it.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                
                it.Margin = _itemPadding;
                it.CmdID = _CmdList[CmdIndex].CmdID;
                it.Tag = _CmdList[CmdIndex];
               
                fp.Controls.Add(it);
                CmdIndex++;
            }
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_05);
            foreach (Bitmap b in _imglits.Images)
            {
                it = new UcImageItem();
                it.Size = new Size(b.Size.Width + 4, b.Size.Height + 4);
                it.Data = b;
                it.Model = true;

                it.NormalImage = ImageResource.learningTools_chineseModel_aup;
                it.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                it.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                
                it.Margin = _itemPadding;
                it.CmdID = _CmdList[CmdIndex].CmdID;
                it.Tag = _CmdList[CmdIndex];
               
                fp.Controls.Add(it);
                CmdIndex++;
            }
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_06);
            foreach (Bitmap b in _imglits.Images)
            {
                it = new UcImageItem();
                it.Size = new Size(b.Size.Width + 4, b.Size.Height + 4);
                it.Data = b;
                it.Model = true;

                it.NormalImage = ImageResource.learningTools_chineseModel_aup;
                it.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                it.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                
                it.Margin = _itemPadding;
                it.CmdID = _CmdList[CmdIndex].CmdID;
                it.Tag = _CmdList[CmdIndex];
               
                fp.Controls.Add(it);
                CmdIndex++;
            }
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_07);
            foreach (Bitmap b in _imglits.Images)
            {
                it = new UcImageItem();
                it.Size = new Size(b.Size.Width + 4, b.Size.Height + 4);
                it.Data = b;
                it.Model = true;

                it.NormalImage = ImageResource.learningTools_chineseModel_aup;
                it.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                it.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                
                it.Margin = _itemPadding;
                it.CmdID = _CmdList[CmdIndex].CmdID;
                it.Tag = _CmdList[CmdIndex];
               
                fp.Controls.Add(it);
                CmdIndex++;
            }
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_08);
            foreach (Bitmap b in _imglits.Images)
            {
                it = new UcImageItem();
                it.Size = new Size(b.Size.Width + 4, b.Size.Height + 4);
                it.Data = b;
                it.Model = true;

                it.NormalImage = ImageResource.learningTools_chineseModel_aup;
                it.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                it.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                
                it.Margin = _itemPadding;
                it.CmdID = _CmdList[CmdIndex].CmdID;
                it.Tag = _CmdList[CmdIndex];
               
                fp.Controls.Add(it);
                CmdIndex++;
            }
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_09);
            foreach (Bitmap b in _imglits.Images)
            {
                it = new UcImageItem();
                it.Size = new Size(b.Size.Width + 4, b.Size.Height + 4);
                it.Data = b;
                it.Model = true;

                it.NormalImage = ImageResource.learningTools_chineseModel_aup;
                it.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                it.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                
                it.Margin = _itemPadding;
                it.CmdID = _CmdList[CmdIndex].CmdID;
                it.Tag = _CmdList[CmdIndex];
               
                fp.Controls.Add(it);
                CmdIndex++;
            }
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_10);
            foreach (Bitmap b in _imglits.Images)
            {
                it = new UcImageItem();
                it.Size = new Size(b.Size.Width + 4, b.Size.Height + 4);
                it.Data = b;
                it.Model = true;

                it.NormalImage = ImageResource.learningTools_chineseModel_aup;
                it.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                it.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                
                it.Margin = _itemPadding;
                it.CmdID = _CmdList[CmdIndex].CmdID;
                it.Tag = _CmdList[CmdIndex];
               
                fp.Controls.Add(it);
                CmdIndex++;
            }
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            // This is the last strip loaded, so its tiles take the final indices used from
            // _CmdList.
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_12);
            foreach (Bitmap b in _imglits.Images)
            {
                it = new UcImageItem();
                it.Size = new Size(b.Size.Width + 4, b.Size.Height + 4);
                it.Data = b;
                it.Model = true;

                it.NormalImage = ImageResource.learningTools_chineseModel_aup;
                it.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                it.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                
                it.Margin = _itemPadding;
                it.CmdID = _CmdList[CmdIndex].CmdID;
                it.Tag = _CmdList[CmdIndex];
               
                fp.Controls.Add(it);
                CmdIndex++;
            }

        }
        #endregion  
        #region CAncel
        /// <summary>
        /// Every task started by ExecuteTasck shares this token source. Once it is cancelled it
        /// stays cancelled, so any later task from this control is cancelled without running.
        /// </summary>
        CancellationTokenSource _tokenSource;
        private ImageList _imglits;

        /// <summary>
        /// Called from the constructor before Load, so _tokenSource is already set when
        /// ExecuteTasck first reads it.
        /// </summary>
        private void IntitialTokeSource()
        {
            _tokenSource = new CancellationTokenSource();
            MyApp.Instance.AppExitEvent += Instance_AppExitEvent;
        }

        /// <summary>
        /// Cancelling makes any ExecuteTasck task that has not yet started end as Canceled instead
        /// of running. A task already inside its function is not interrupted, because the token is
        /// checked only before function is called.
        /// </summary>
        void Instance_AppExitEvent()
        {
            _tokenSource.Cancel();
        }
        /// <summary>
        /// StartNew receives the token, so a token that is already cancelled stops the delegate
        /// from starting. The inner check covers a cancellation that arrives after scheduling but
        /// before the body runs. ThrowIfCancellationRequested then raises
        /// OperationCanceledException with this same token, which puts the task in the Canceled
        /// state rather than Faulted. Exceptions thrown by function fault the returned task.
        /// </summary>
        private Task<TResult> ExecuteTasck<TResult>(Func<TResult> function)
        {
            TaskFactory factory = new TaskFactory();
            CancellationToken token = _tokenSource.Token;
            return factory.StartNew<TResult>(() =>
            {
                if (token.IsCancellationRequested)
                {
                    token.ThrowIfCancellationRequested();
                }
                return function();
            }, token);
        }
        /// <summary>
        /// Works like the overload above, except that param travels through StartNew as the task's
        /// state object and reaches function as p.
        /// </summary>
        private Task<TResult> ExecuteTasck<TResult>(Func<object, TResult> function, object param)
        {
            TaskFactory factory = new TaskFactory();
            CancellationToken token = _tokenSource.Token;
            return factory.StartNew<TResult>((p) =>
            {
                if (token.IsCancellationRequested)
                {
                    token.ThrowIfCancellationRequested();
                }
                return function(p);
            }, param, token);
        }
        /// <summary>
        /// components stays null unless the designer adds components to it. base.Dispose then
        /// disposes the child controls, including fp and its buttons.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
