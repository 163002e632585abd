/*
 * Builds a toolbar of drawing and geometry command buttons inside a flow panel, and lets the host
 * show or hide each button from a per-command state query. On Load, outside the designer, a
 * background task posts addImags back to the UI thread. There each 16-pixel icon cut from a series
 * of image strips becomes a UcImageItem bound, in order, to the next entry of _CmdList.
 * SetCmdState later finds buttons by CmdID, so the buttons must be built before it is called. A
 * cancellation source, canceled when the application raises its exit event, lets ExecuteTasck
 * cancel tasks whose function has not yet begun.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DorlaTo.Common.Helper;
using DorlaTo.Common.Res;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.ModelService.TeachAction.ObjectAction;

namespace DorlaTo.LearningTools.UC
{
    public partial class UcDrawTool : UserControl
    {
        #region 自定义命令按钮自定义属性
        private Size _size = new Size(20, 20);
        /// <summary>
        /// Copied into the Margin of every item addImags creates; with 2 pixels on each side, two
        /// neighbouring items in the flow panel sit 4 pixels apart.
        /// </summary>
        private Padding _itemPadding = new Padding(2, 2, 2, 2);

        public int CmdBasicID { get; set; }
        public int[] CmdArray { get; set; }
        public Size ItemSize { get { return _size; } set { _size = value; } }
        /// <summary>
        /// Shown in the property grid. Padding is a value type and addImags copies it into each
        /// item's Margin when the items are built, so a value set after the buttons exist does not
        /// move them.
        /// </summary>
        [Browsable(true)]
        public Padding ItemPadding { get { return _itemPadding; } set { _itemPadding = value; } }
        #endregion
        #region
        /// <summary>
        /// Command table in the exact order of the icons in the image strips. addImags pairs the
        /// n-th icon overall with the n-th entry, so inserting, removing or reordering an entry
        /// shifts the CmdID and Tag of every later button. Entries whose third argument is 1 carry
        /// an Action, and all others pass null. The 画笔颜色 action opens a modal ColorDialog and
        /// disposes it when the using block ends.
        /// </summary>
        List<LearningToolModel> _CmdList = new List<LearningToolModel> {
                new LearningToolModel((int)CmdGroup.ID.连续绘制图形, "连续绘制图形", 0,null),
                new LearningToolModel((int)CmdGroup.ID.显示控制点, "显示/隐藏控制点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.显示对象, "显示本页所有隐藏对象", 0,null),
                new LearningToolModel((int)CmdGroup.ID.显示子对象, "显示/隐藏选中子对象", 0,null),
                new LearningToolModel((int)CmdGroup.ID.全部清除追踪, "清除所有追踪轨迹", 0,null),
                new LearningToolModel((int)CmdGroup.ID.追踪对象, "追踪对象", 0,null),
                new LearningToolModel((int)CmdGroup.ID.运动轨迹, "生成对象的运动轨迹", 0,null),
                new LearningToolModel((int)CmdGroup.ID.点, "画点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.直线, "插入直线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.圆, "插入圆", 0,null),
                new LearningToolModel((int)CmdGroup.ID.三角形, "插入三角形", 0,null),
                new LearningToolModel((int)CmdGroup.ID.矩形, "插入矩形", 0,null),
                new LearningToolModel((int)CmdGroup.ID.填充组合区域, "填充组合区域", 0,null),
                new LearningToolModel((int)CmdGroup.ID.多点填充, "多点填充", 0,null),
                new LearningToolModel((int)CmdGroup.ID.填充颜色, "填充颜色", 1,()=>{}),
                new LearningToolModel((int)CmdGroup.ID.画笔颜色, "画笔颜色", 1,()=>{using(ColorDialog c=new ColorDialog())c.ShowDialog(); }),
                new LearningToolModel((int)CmdGroup.ID.线宽, "线宽", 1, ()=>{}),
                new LearningToolModel((int)CmdGroup.ID.线型, "线型", 1, ()=>{}),
                new LearningToolModel((int)CmdGroup.ID.箭头, "箭头", 1, ()=>{}),
                new LearningToolModel((int)CmdGroup.ID.旋转对象, "旋转对象开关", 0,null),
                new LearningToolModel((int)CmdGroup.ID.添加标注, "添加标注", 0,null),
                new LearningToolModel((int)CmdGroup.ID.添加大文本标注, "添加大文本标注", 0,null),
                new LearningToolModel((int)CmdGroup.ID.创建连接点, "创建连接点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.箭头标注, "箭头", 0,null),
            
                new LearningToolModel((int)CmdGroup.ID.度量长度, "度量长度", 0,null),
                new LearningToolModel((int)CmdGroup.ID.度量距离, "度量距离", 0,null),
                new LearningToolModel((int)CmdGroup.ID.度量周长, "度量周长", 0,null),
                new LearningToolModel((int)CmdGroup.ID.度量角度, "度量角度", 0,null),
                new LearningToolModel((int)CmdGroup.ID.度量面积, "度量面积", 0,null),
                new LearningToolModel((int)CmdGroup.ID.度量弧度, "度量弧度", 0,null),
                new LearningToolModel((int)CmdGroup.ID.度量弧长, "度量弧长", 0,null),
                new LearningToolModel((int)CmdGroup.ID.度量半径, "度量半径", 0,null),
                new LearningToolModel((int)CmdGroup.ID.度量, "度量比", 0,null),
                new LearningToolModel((int)CmdGroup.ID.度量横坐标, "度量横坐标", 0,null),
                new LearningToolModel((int)CmdGroup.ID.度量纵坐标, "度量纵坐标", 0,null),
                new LearningToolModel((int)CmdGroup.ID.度量斜率, "度量斜率", 0,null),
                new LearningToolModel((int)CmdGroup.ID.定义矢量, "定义矢量", 0,null),

            
                new LearningToolModel((int)CmdGroup.ID.度量等比分点, "将变量作为比定义线段的等比分点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.度量上点度数, "将变量作为圆上点的角度值定义圆上点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.绕选定点旋转, "绕选定点旋转", 0,null),
                new LearningToolModel((int)CmdGroup.ID.根据矢量平移, "根据矢量平移", 0,null),
                new LearningToolModel((int)CmdGroup.ID.基于点和比例缩放, "基于点和比例缩放", 0,null),
                new LearningToolModel((int)CmdGroup.ID.缩放并平移后的对象, "缩放并平移后的对象", 0,null),
                new LearningToolModel((int)CmdGroup.ID.镜像后的对象, "做已知对象关于某点或者某直线的镜像对象", 0,null),
            
                new LearningToolModel((int)CmdGroup.ID.创建全等对象, "创建全等对象", 0,null),
                new LearningToolModel((int)CmdGroup.ID.创建相似对象, "创建相似对象", 0,null),
                new LearningToolModel((int)CmdGroup.ID.创建直角坐标系, "创建直角坐标系", 0,null),
                new LearningToolModel((int)CmdGroup.ID.三维坐标系, "创建三维坐标", 0,null),
                new LearningToolModel((int)CmdGroup.ID.三维函数, "三维坐标上的函数图像", 0,null),
                new LearningToolModel((int)CmdGroup.ID.定义自变量, "定义自变量", 0,null),
                new LearningToolModel((int)CmdGroup.ID.定义函数变量, "定义函数变量", 0,null),
                new LearningToolModel((int)CmdGroup.ID.给出矢量长度和方向定义矢量, "给出矢量长度和方向定义矢量", 0,null),
                new LearningToolModel((int)CmdGroup.ID.直角坐标, "由变量决定坐标的点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.坐标系上画点, "在坐标系上画点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.画直线, "在坐标系上画直线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.三角函数, "在坐标系上画三角函数曲线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.二次曲线, "在坐标系上画二次曲线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.指数和对数函数, "在坐标系上画指数或对数曲线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.任意曲线, "在坐标系上画任意数学曲线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.极坐标曲线, "在坐标系上画极坐标曲线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.参数方程, "在坐标系上画参数方程曲线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.带参数的函数, "在坐标系上画带参数的函数曲线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.折线, "在坐标系上画折线", 0,null),

            
                new LearningToolModel((int)CmdGroup.ID.过二点连线段, "过已知两点连接线段", 0,null),
                new LearningToolModel((int)CmdGroup.ID.过已知点画射线, "过已知点画射线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.在直线上取点, "在直线上取点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.直线中点, "取直线的中点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.等分线段, "等分线段", 0,null),
                new LearningToolModel((int)CmdGroup.ID.线段交点, "求两直线的交点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.画直线延长线, "作直线的延长线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.直线垂直, "过一点作直线的垂线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.直线度数, "标注角度弧号", 0,null),
                new LearningToolModel((int)CmdGroup.ID.直线平行, "过一点作一条直线的平行线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.直线与圆交点, "求直线与圆的交点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.两圆交点, "求两圆的交点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.过三点画弧, "过三点画弧", 0,null),
                new LearningToolModel((int)CmdGroup.ID.以一点为圆心画圆, "以一点为圆心画圆", 0,null),
                new LearningToolModel((int)CmdGroup.ID.过两点画椭圆, "过两点画椭圆", 0,null),
                new LearningToolModel((int)CmdGroup.ID.以一点为圆心, "以一点为圆心过另外一点画圆", 0,null),
                new LearningToolModel((int)CmdGroup.ID.圆弧选点, "在圆或者弧上选点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.选取多边形上点, "在多边形上取点", 0,null),
                new LearningToolModel((int)CmdGroup.ID.画圆的半径, "画圆的半径", 0,null),
                new LearningToolModel((int)CmdGroup.ID.画圆的弦, "画圆的弦", 0,null),
                new LearningToolModel((int)CmdGroup.ID.画圆的直径, "画圆的直径", 0,null),
                new LearningToolModel((int)CmdGroup.ID.画圆的暂时, "过圆外一点做圆的切线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.过圆外一点作圆的切线, "过圆上一点做圆的切线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.作两圆外公切线, "作两个圆的外公切线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.作两个圆的内公切线, "作两个圆的内公切线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.作两圆外切圆, "作圆的外切圆", 0,null),
                new LearningToolModel((int)CmdGroup.ID.作两圆内切圆, "作圆的内切圆", 0,null),
                new LearningToolModel((int)CmdGroup.ID.三角形外接圆, "作三角形的外接圆", 0,null),
                new LearningToolModel((int)CmdGroup.ID.三角形内切圆, "作三角形的内切圆", 0,null),
                new LearningToolModel((int)CmdGroup.ID.三角形某边上的中线, "作三角形一边上的中线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.三角形的角平分线, "作三角形的角平分线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.三角形某边上的高线, "作三角形一边上的高", 0,null),
                new LearningToolModel((int)CmdGroup.ID.三角形的中位线, "作三角形的中位线", 0,null),
                new LearningToolModel((int)CmdGroup.ID.多边形的外接圆, "作正多边形的外接圆", 0,null),
                new LearningToolModel((int)CmdGroup.ID.正多边形的内切圆, "作正多边形的内切圆", 0,null),

           
                new LearningToolModel((int)CmdGroup.ID.合并几何图形, "合并几何图形", 0,null),
          
                new LearningToolModel((int)CmdGroup.ID.左对齐, "对象组合左对齐", 0,null),
                new LearningToolModel((int)CmdGroup.ID.右对齐, "对象组合右对齐", 0,null),
                new LearningToolModel((int)CmdGroup.ID.水平对齐, "对象组合水平居中", 0,null),
                new LearningToolModel((int)CmdGroup.ID.顶部对齐, "对象组合上对齐", 0,null),
                new LearningToolModel((int)CmdGroup.ID.底部对齐, "对象组合下对齐", 0,null), new LearningToolModel((int)CmdGroup.ID.垂直对齐, "垂直居中对齐", 0,null),
               


        #endregion
            };
        /// <summary>
        /// Reassigned once per strip in addImags; only its Images collection is read, to cut each
        /// strip into 16×16 icons.
        /// </summary>
        ImageList _imglits;
        /// <summary>
        /// Created once in the constructor and canceled by the application exit event; ExecuteTasck
        /// reads its token for every task it starts.
        /// </summary>
        CancellationTokenSource _tokenSource;
        /// <summary>
        /// Queries a state for every command and sets the matching button's Visible to whether that
        /// state is nonzero: zero hides the button and any other value shows it. The buttons must
        /// already exist, because a command without a button makes FirstOrDefault return null and
        /// the assignment throw. Every control in fp must be a UcImageItem, or Cast throws
        /// InvalidCastException during enumeration.
        /// </summary>
        public void SetCmdState(IntPtr handle)
        {
            // Runs synchronously on the calling thread, and setting Visible on child controls
            // requires the thread that owns them, so call this from the UI thread.
            _CmdList.ForEach(a =>
            {
                // Resolves the bus named "bus" and creates the "SubjectTool" action on each
                // iteration; if the created object is not a SubjectToolObjectAction, the as cast
                // yields null and the next line throws NullReferenceException.
                var result = DorlaTo.Platform.Core.App.MyApp.ServiceLocator.GetInstance<ICore.Bus.IBusFacade>("bus").TeachBus.CreateObjectModelAction("SubjectTool") as SubjectToolObjectAction;
                // A negative command ID would make Convert.ToUInt32 throw OverflowException before
                // the state is checked.
                uint res = result.CheckCmdState(handle, Convert.ToUInt32(a.CmdID));
                // If two buttons share a CmdID, only the first one found in fp is updated.
                fp.Controls.Cast<DorlaTo.LearningTools.Custom.UcImageItem>().Where(s => s.CmdID == a.CmdID).FirstOrDefault().Visible = res != 0;
            }
            );
        }
        /// <summary>
        /// Builds the designer layout, prepares cancellation and defers icon loading to the Load
        /// event, by which time the control has a window handle that BeginInvoke can post to.
        /// </summary>
        public UcDrawTool()
        {
            InitializeComponent();
            // Must run before Load fires, because the Load handler starts its task through
            // ExecuteTasck, which reads _tokenSource.Token.
            IntitialTokeSource();
            this.Load += new EventHandler(UcDrawTool_Load);
        }

        /// <summary>
        /// Starts icon loading through a background task, so the handler returns before any button
        /// is built.
        /// </summary>
        private void UcDrawTool_Load(object sender, EventArgs e)
        {
            // Inside the designer the handler returns at once, so no image strips are loaded while
            // the control is being edited.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;
            TaskFactory taskfactory = new TaskFactory();
            // The task body only queues addImags with BeginInvoke and then returns true. The task
            // therefore completes as soon as the call is posted, not when the buttons exist. If
            // the token was already canceled, the task ends as Canceled and addImags is never
            // queued.
            Task<bool> task = ExecuteTasck<bool>(() =>
            {
                // BeginInvoke posts to the thread that owns the control's handle, where fp and its
                // new children have to be created and changed.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    addImags();
                }));

                return true;
            });
            // The continuation runs however the task ends, including Faulted or Canceled, and
            // hands the finished task to TaskEndedByCatch.
            task.ContinueWith(TaskEndedByCatch);
        }

        /// <summary>
        /// Receives the finished Load task; the body reads neither its status nor its exception.
        /// </summary>
        private void TaskEndedByCatch(Task task)
        {
        }

        /// <summary>
        /// Rebuilds every button from the image strips, using in order strips 01 through 10 and
        /// then 12. A single index runs across all strips, and each icon takes _CmdList[index]. For
        /// example, if strip 01 is 112 pixels wide it yields seven icons bound to entries 0 to 6,
        /// and strip 02 starts at entry 7. More icons than list entries make the indexer throw
        /// ArgumentOutOfRangeException, and fewer icons leave the last entries without buttons.
        /// </summary>
        private void addImags()
        {

            _imglits = new ImageList();
            // Must be set before AddStrip, which divides the strip's width into images of this
            // size, so the strip is read as a row of 16-pixel icons.
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_01);
            // Resets the panel's vertical scroll position to the top before the panel is emptied
            // and refilled.
            fp.VerticalScroll.Value = 0;
            DorlaTo.LearningTools.Custom.UcImageItem uc = null;
            // Emptying the panel first makes a repeated call rebuild the set of buttons rather
            // than append a second copy.
            fp.Controls.Clear();//清空控件
            // Shared by every strip loop below; it is the position in _CmdList for the next icon
            // and is never reset between strips.
            int index = 0;
            ///绘图工具------------------------------------------------------------------绘图工具
            foreach (Bitmap bmp in _imglits.Images)
            {
                uc = new DorlaTo.LearningTools.Custom.UcImageItem();
                // Each button is 4 pixels larger than its icon in both directions, so a 16×16 icon
                // gives a 20×20 button.
                uc.Size = new Size(bmp.Size.Width + 4, bmp.Size.Height + 4);
                uc.Data = bmp;
                uc.Model = true;
                uc.NormalImage = ImageResource.learningTools_chineseModel_aup;
                uc.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                uc.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                uc.Margin = _itemPadding;
                // CmdID is the key SetCmdState uses to find this button, while Tag keeps the whole
                // model entry, including its optional Action.
                uc.CmdID = _CmdList[index].CmdID;
                uc.Tag = _CmdList[index];
                fp.Controls.Add(uc);
                index++;
                // Lets pending window messages, such as paints, run after each item of this first
                // group; the later loops add their items without this call.
                Application.DoEvents();
            }
            ///画点------------------------------------------------------------------画点
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            // Second strip; its icons continue the index from where the first strip stopped.
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_02);
            foreach (Bitmap bmp in _imglits.Images)
            {
                uc = new DorlaTo.LearningTools.Custom.UcImageItem();
                uc.Size = new Size(bmp.Size.Width + 4, bmp.Size.Height + 4);
                uc.Data = bmp;
                uc.Model = true;
                uc.NormalImage = ImageResource.learningTools_chineseModel_aup;
                uc.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                uc.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                uc.Margin = _itemPadding;
                uc.CmdID = _CmdList[index].CmdID;
                uc.Tag = _CmdList[index];
                fp.Controls.Add(uc);
                index++;
            }
            ///画图形------------------------------------------------------------------画图形
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_03);
            foreach (Bitmap bmp in _imglits.Images)
            {
                uc = new DorlaTo.LearningTools.Custom.UcImageItem();
                uc.Size = new Size(bmp.Size.Width + 4, bmp.Size.Height + 4);
                uc.Data = bmp;
                uc.Model = true;
                uc.NormalImage = ImageResource.learningTools_chineseModel_aup;
                uc.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                uc.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                uc.Margin = _itemPadding;
                uc.CmdID = _CmdList[index].CmdID;
                uc.Tag = _CmdList[index];
                fp.Controls.Add(uc);
                index++;
            }
            ///度量------------------------------------------------------------------度量
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_04);
            foreach (Bitmap bmp in _imglits.Images)
            {
                uc = new DorlaTo.LearningTools.Custom.UcImageItem();
                uc.Size = new Size(bmp.Size.Width + 4, bmp.Size.Height + 4);
                uc.Data = bmp;
                uc.Model = true;
                uc.NormalImage = ImageResource.learningTools_chineseModel_aup;
                uc.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                uc.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                uc.Margin = _itemPadding;
                uc.CmdID = _CmdList[index].CmdID;
                uc.Tag = _CmdList[index];
                fp.Controls.Add(uc);
                index++;
            }
            ///画函数---------------------------------------------------------------------------------------画函数
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_05);
            foreach (Bitmap bmp in _imglits.Images)
            {
                uc = new DorlaTo.LearningTools.Custom.UcImageItem();
                uc.Size = new Size(bmp.Size.Width + 4, bmp.Size.Height + 4);
                uc.Data = bmp;
                uc.Model = true;
                uc.NormalImage = ImageResource.learningTools_chineseModel_aup;
                uc.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                uc.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                uc.Margin = _itemPadding;
                uc.CmdID = _CmdList[index].CmdID;
                uc.Tag = _CmdList[index];
                fp.Controls.Add(uc);
                index++;
            }
            ///画线---------------------------------------------------------------------------------------画线
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_06);
            foreach (Bitmap bmp in _imglits.Images)
            {
                uc = new DorlaTo.LearningTools.Custom.UcImageItem();
                uc.Size = new Size(bmp.Size.Width + 4, bmp.Size.Height + 4);
                uc.Data = bmp;
                uc.Model = true;
                uc.NormalImage = ImageResource.learningTools_chineseModel_aup;
                uc.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                uc.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                uc.Margin = _itemPadding;
                uc.CmdID = _CmdList[index].CmdID;
                uc.Tag = _CmdList[index];
                fp.Controls.Add(uc);
                index++;
            }
            ///圆---------------------------------------------------------------------------------------圆
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_07);
            foreach (Bitmap bmp in _imglits.Images)
            {
                uc = new DorlaTo.LearningTools.Custom.UcImageItem();
                uc.Size = new Size(bmp.Size.Width + 4, bmp.Size.Height + 4);
                uc.Data = bmp;
                uc.Model = true;
                uc.NormalImage = ImageResource.learningTools_chineseModel_aup;
                uc.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                uc.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                uc.Margin = _itemPadding;
                uc.CmdID = _CmdList[index].CmdID;
                uc.Tag = _CmdList[index];
                fp.Controls.Add(uc);
                index++;
            }
            ///图形变换---------------------------------------------------------------------------------------图形变换
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_08);
            foreach (Bitmap bmp in _imglits.Images)
            {
                uc = new DorlaTo.LearningTools.Custom.UcImageItem();
                uc.Size = new Size(bmp.Size.Width + 4, bmp.Size.Height + 4);
                uc.Data = bmp;
                uc.Model = true;
                uc.NormalImage = ImageResource.learningTools_chineseModel_aup;
                uc.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                uc.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                uc.Margin = _itemPadding;
                uc.CmdID = _CmdList[index].CmdID;
                uc.Tag = _CmdList[index];
                fp.Controls.Add(uc);
                index++;
            }
            ///直角坐标---------------------------------------------------------------------------------------直角坐标
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_09);
            foreach (Bitmap bmp in _imglits.Images)
            {
                uc = new DorlaTo.LearningTools.Custom.UcImageItem();
                uc.Size = new Size(bmp.Size.Width + 4, bmp.Size.Height + 4);
                uc.Data = bmp;
                uc.Model = true;
                uc.NormalImage = ImageResource.learningTools_chineseModel_aup;
                uc.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                uc.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                uc.Margin = _itemPadding;
                uc.CmdID = _CmdList[index].CmdID;
                uc.Tag = _CmdList[index];
                fp.Controls.Add(uc);
                index++;
            }
            ///度量 ---------------------------------------------------------------------------------------度量
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            // Like every loop here, this one differs only in the strip it reads, and the index
            // keeps counting from the previous strip.
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_10);
            foreach (Bitmap bmp in _imglits.Images)
            {
                uc = new DorlaTo.LearningTools.Custom.UcImageItem();
                uc.Size = new Size(bmp.Size.Width + 4, bmp.Size.Height + 4);
                uc.Data = bmp;
                uc.Model = true;
                uc.NormalImage = ImageResource.learningTools_chineseModel_aup;
                uc.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                uc.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                uc.Margin = _itemPadding;
                uc.CmdID = _CmdList[index].CmdID;
                uc.Tag = _CmdList[index];
                fp.Controls.Add(uc);
                index++;
            }
            ///几何图形对齐---------------------------------------------------------------------------------------几何图形对齐
            _imglits = new ImageList();
            _imglits.ImageSize = new Size(16, 16);
            // Last strip. After this loop the index equals the total number of icons, which must
            // not exceed _CmdList.Count.
            _imglits.Images.AddStrip(ImageResource.learningTools_Drawtool_绘图工具_12);
            foreach (Bitmap bmp in _imglits.Images)
            {
                uc = new DorlaTo.LearningTools.Custom.UcImageItem();
                uc.Size = new Size(bmp.Size.Width + 4, bmp.Size.Height + 4);
                uc.Data = bmp;
                uc.Model = true;
                uc.NormalImage = ImageResource.learningTools_chineseModel_aup;
                uc.DownImage = ImageResource.learningTools_chineseModel_bg_down;
                uc.HoverImage = ImageResource.learningTools_chineseModel_bg_over;
                uc.Margin = _itemPadding;
                uc.CmdID = _CmdList[index].CmdID;
                uc.Tag = _CmdList[index];
                fp.Controls.Add(uc);
                index++;
            }
        }




        /// <summary>
        /// Creates the cancellation source and subscribes to the application exit event; the
        /// delegate keeps a reference to this control for as long as the event holds it.
        /// </summary>
        void IntitialTokeSource()
        {
            _tokenSource = new CancellationTokenSource();
            DorlaTo.Platform.Core.App.MyApp.Instance.AppExitEvent += new DorlaTo.Platform.ICore.MethodCallback(Instance_AppExitEvent);
        }

        void Instance_AppExitEvent()
        {
            // Cancels the shared token, so a task from ExecuteTasck whose function has not yet
            // begun ends as Canceled; a function that is already running is not interrupted.
            _tokenSource.Cancel();
        }

        /// <summary>
        /// Starts function on a new task tied to the control's token. A TaskFactory built with no
        /// scheduler uses the scheduler current at the call, which is the thread pool when this is
        /// called from the UI thread outside a task.
        /// </summary>
        private Task<TResult> ExecuteTasck<TResult>(Func<TResult> function)
        {
            TaskFactory taskfactory = new TaskFactory();
            // The token is read once per call, and every task shares the one source created in the
            // constructor.
            CancellationToken cancellToken = this._tokenSource.Token;
            // Passing the token to StartNew means a token canceled before the task begins moves
            // the task to Canceled without running the lambda.
            return taskfactory.StartNew<TResult>(() =>
            {

                // Covers cancellation that arrives after the task starts but before function runs;
                // throwing OperationCanceledException with the same token ends the task as
                // Canceled rather than Faulted.
                if (cancellToken.IsCancellationRequested)
                {
                    cancellToken.ThrowIfCancellationRequested();
                }
                //耗时操作
                return function.Invoke();

            }, cancellToken);
        }
        /// <summary>
        /// Works like the overload above, but param is passed to StartNew as the task's state
        /// object and then handed to function as its argument.
        /// </summary>
        private Task<TResult> ExecuteTasck<TResult>(Func<object, TResult> function, object param)
        {
            TaskFactory taskfactory = new TaskFactory();
            CancellationToken cancellToken = this._tokenSource.Token;
            // The lambda's p is the state object given to StartNew, so function receives exactly
            // the param the caller passed.
            return taskfactory.StartNew<TResult>((p) =>
            {

                // The same early-cancellation check as the other overload, so a token canceled
                // just after the task starts still ends the task as Canceled before function runs.
                if (cancellToken.IsCancellationRequested)
                {
                    cancellToken.ThrowIfCancellationRequested();
                }
                //耗时操作
                return function.Invoke(p);

            }, param, cancellToken);
        }
    }
}
