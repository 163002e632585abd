/*
 * Lists the Word templates for one lesson type and makes a named copy of the one the user picks,
 * or imports a given document directly. In the listing path, BindData first seeds the user's
 * template folder from a shared folder when it is missing. It then collects .doc files, newest
 * first, into fileList and starts a BackgroundWorker whose progress reports make AddUCT build one
 * tile per file on the UI thread. Double-clicking a tile asks for a name, and CreateDesign copies
 * the template into the TeachDesign folder, registers it with DesignService and opens it. The path
 * constructor does the same copy, register and open through CopyDesign.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.Tools;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.ICore;
using DorlaTo.Teach.ZenmeVexList.View;
using DorlaTo.Teach.Controls;

namespace DorlaTo.Teach.View
{
    public partial class FrmCreateDesign : FrmBaseBigMsgDlg, ITeachDesign
    {
        /// <summary>
        /// Drives both the button caption in SetBtn and the template subfolder name used by
        /// BindData and SharedTemplatePath.
        /// </summary>
        private int dtype;          //0.新授课1.习题课2.复习课3.评价课 
        /// <summary>
        /// The worker reports positions in this list, so the list must stay unchanged while the
        /// worker runs.
        /// </summary>
        public List<string> fileList;
        /// <summary>
        /// Holds the template picked by double-click, which CreateDesign copies from; after a copy
        /// it holds the new file's path.
        /// </summary>
        private string _selectFile; 
        private string BookID;
        private string ChapterID;
        private BackgroundWorker Bw;
        private DateTime createTime;

        #region 导入教学设计文档
        /// <summary>
        /// This constructor skips BindData, so no tiles are listed; the given document is copied
        /// and opened at once.
        /// </summary>
        public FrmCreateDesign(int type, string bookID, string chapterID, string path)
        {
            InitializeComponent();
            btnType.BackColor = ColorTranslator.FromHtml("#37a1e4");
            dtype = type;
            BookID = bookID;
            ChapterID = chapterID;
            scrBar.Visible = false;
            SetBtn();
            //加载模板
            CopyDesign(path);
        } 
        #endregion

        #region 构初始
        /// <param name="type">0.新授课1.习题课2.复习课3.评价课 </param>
        public FrmCreateDesign(int type, string bookID, string chapterID)
        {
            InitializeComponent();
            btnType.BackColor = ColorTranslator.FromHtml("#37a1e4");
            dtype = type;
            BookID = bookID;
            ChapterID = chapterID;
            scrBar.Visible = false;
            SetBtn();
            BindData();
        }
        #endregion

        #region 设置按钮
        /// <summary>
        /// 设置按钮
        /// </summary>
        private void SetBtn()
        {
            // Any value outside 0–3 leaves the designer caption "新授课".
            switch (dtype)
            {
                case 0:
                    btnType.Text = "新授课";
                    break;
                case 1:
                    btnType.Text = "习题课";
                    break;
                case 2:
                    btnType.Text = "复习课";
                    break;
                case 3:
                    btnType.Text = "评价课";
                    break;
                default:

                    break;
            }
        }
        #endregion

        #region 导入外部教学设计
        /// <summary>
        /// Replaces fileList with this one path even if the file is missing; the worker only starts
        /// when it exists, and then adds a single tile.
        /// </summary>
        public void ImportTeachDesign(string path)
        {
            fileList = new List<string>();
            fileList.Add(path);
            if (File.Exists(path))
            {
                Bw = new BackgroundWorker();
                Bw.WorkerSupportsCancellation = true;
                Bw.WorkerReportsProgress = true;
                //做什么
                Bw.DoWork += Bw_DoWork;
                //一些时间报告(如progressbar绑定)
                Bw.ProgressChanged += Bw_ProgressChanged;
                //作完了什么
                Bw.RunWorkerCompleted += Bw_RunWorkerCompleted;
                //开始执行异步隔离
                Bw.RunWorkerAsync();
            }
        }
        #endregion

        #region 绑定进度条效果
        /// <summary>
        /// The shared templates of a lesson type: TemplateDir with its user id folder as "0".
        /// </summary>
        internal static string SharedTemplatePath(int type)
        {
            // The path is split on backslashes, every segment equal to the user id becomes "0",
            // and the segments are joined again before the type folder and a trailing backslash
            // are added. Example: with id "15", TemplateDir "D:\T\15\tpl" and type 2, the result
            // is "D:\T\0\tpl\2\".
            return Path.Combine(string.Join("\\", GlobalVariant.Instance.TemplateDir.Split('\\').Select(s => s == GlobalVariant.Instance.User.id ? "0" : s)), type.ToString()) + "\\";
        }

        private void BindData()
        {
            //0.新授课1.习题课2.复习课3.评价课,对应模板子目录
            string path = Path.Combine(GlobalVariant.Instance.TemplateDir, dtype.ToString()) + "\\";
            // This also removes borderPanel1, the hidden selection frame that the designer put in
            // flowPnl; a tile takes it back on double-click.
            flowPnl.Controls.Clear();
            //1.如果该路径没有文件夹复制一份过去
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                // The user's template folder is new, so it is seeded from the shared folder. That
                // folder's path is the same one with the user id folder of TemplateDir replaced by
                // "0".
                string fpath = SharedTemplatePath(dtype);
                // Only files at the top level of the shared folder are copied. If the shared
                // folder does not exist, Directory.GetFiles throws, and the new empty user folder
                // stays.
                string[] _fileArr = Directory.GetFiles(fpath);
                foreach (string item in _fileArr)
                {
                    FileHelper.CopyFile(item, path + Path.GetFileName(item));
                }
            }
            //2.绑定数据ListBox下拉菜单，图片
            scrBar.Maximum = 100;//初始化，否则设置超出，异常
            if (Directory.Exists(path))
            {
                var dirInfo = new DirectoryInfo(path);
                // Subfolders are searched too. Contains(".doc") also matches ".docx" and any other
                // extension that starts with ".doc".
                var files = dirInfo.EnumerateFiles("*", SearchOption.AllDirectories).Where(info => info.Extension.Contains(".doc") || info.Extension.Contains(".docx")).OrderByDescending(info => info.CreationTime);
                fileList = files.Select(d => d.FullName).ToList();
                // With no documents no worker starts, so SetScrollValue never runs and the bar
                // stays hidden.
                if (files.Count() > 0)
                {
                    Bw = new BackgroundWorker();
                    Bw.WorkerSupportsCancellation = true;
                    Bw.WorkerReportsProgress = true;
                    //做什么
                    Bw.DoWork += Bw_DoWork;
                    //一些时间报告(如progressbar绑定)
                    Bw.ProgressChanged += Bw_ProgressChanged;
                    //作完了什么
                    Bw.RunWorkerCompleted += Bw_RunWorkerCompleted;
                    //开始执行异步隔离
                    Bw.RunWorkerAsync();
                }
            }
        } 
        #endregion

        #region 异步完成后
        void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetScrollValue();
        }
        #endregion

        #region  异步处理
        void Bw_ProgressChanged2(object sender, ProgressChangedEventArgs e)
        {
            int i = (int)e.UserState;
            try
            {
                MethodInvoker method = () =>
                {
                    AddUCT(fileList[i]);
                };
                this.Invoke(method);
            }
            catch { }

        }
        void Bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged runs on the thread that started the worker, here the UI thread.
            // UserState carries the list index. Any exception is swallowed, so a file whose tile
            // fails is just skipped.
            int i = (int)e.UserState;
            try
            {
                MethodInvoker method = () =>
                {

                    AddUCT(fileList[i]);
                };
                this.Invoke(method);
            }
            catch { }
        }
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // No file work happens here: each index from 0 to Count-1 is only reported, so every
            // tile is built on the UI thread.
            for (int i = 0; i < fileList.Count; i++)
            {
                Bw.ReportProgress(i, i);
            }
        } 
        #endregion

        #region 添加换成
        /// <summary>
        /// 添加换成
        /// </summary>
        /// <param name="file"></param>
        private void AddUCT(string file)
        {
            UCTemplate uct = new UCTemplate();
            uct.lblName.Text = Path.GetFileName(file); //系统文件带.doc
            uct.picIcon.DoubleClick += (o, e) =>
            {
                // The single shared selection frame moves into the clicked tile and fills it.
                borderPanel1.Dock = DockStyle.Fill;
                borderPanel1.Visible = true;
                uct.Controls.Add(borderPanel1);
                flowPnl.Focus();
                
                _selectFile = file;
                // The name dialog is modal. CreateDesign runs through getTextHandler when the
                // dialog supplies a name. This form then closes whether or not a copy was made.
                using (FrmFileName frm = new FrmFileName())
                {
                    frm.InitialData("请输入教学设计名称!", "新建教学设计");
                    frm.getTextHandler = new FrmFileName.GetTextHandler(CreateDesign);
                    frm.ShowDialog();
                }
                this.Close();
            };
            flowPnl.SuspendLayout();
            flowPnl.Controls.Add(uct);
            flowPnl.ResumeLayout();
        } 
        #endregion

        #region 复制本地教学设计并打开
        public void CopyDesign(string path)
        {
            // The target keeps the source's base name but always gets ".doc". Example:
            // "C:\x\plan.docx" becomes "plan.doc" in the TeachDesign folder.
            string desName = Path.GetFileNameWithoutExtension(path);//系统文件名
            desName = Path.Combine(GlobalVariant.Instance.TeachDesign,(desName + ".doc"));
            // If a file with that name exists, a warning is shown and nothing is copied or
            // registered.
            if (File.Exists(desName))
            {
                MessageBoxDlg msg = new MessageBoxDlg();
                msg.InitialData("已存在同名文件!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning); 
                msg.ShowDialog();
                return;
            }
            //复制本地文件到教学设计目录
            FileHelper.CopyFile(path, desName);
            // The book and chapter are recorded before the copy is checked to exist, and the file
            // opens only if the copy is present.
            DesignService.Instance.SetToXml(desName, BookID, ChapterID);
            if (File.Exists(desName))
            {
                _selectFile = desName;
                DesignService.Instance.OpenDesign(desName);
            }
        }
        /// <summary>
        /// 复制并打开教学设计
        /// </summary>
        /// <param name="desName"></param>
        private void CreateDesign(string desName)
        {
            desName = Path.Combine(GlobalVariant.Instance.TeachDesign,(desName + ".doc"));//防止重名
            // Same duplicate rule as CopyDesign, so an existing design is never overwritten.
            if (File.Exists(desName))
            {
                
                MessageBoxDlg msg = new MessageBoxDlg();
                msg.InitialData("已存在同名文件!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                msg.ShowDialog();
              
                return;
            }
            //复制本地文件到教学设计目录
            FileHelper.CopyFile(_selectFile, desName);
            DesignService.Instance.SetToXml(desName, BookID, ChapterID);
            if (File.Exists(desName))
            {
                _selectFile = desName;
                //打开教学设计 
                DesignService.Instance.OpenDesign(desName);
            }
        } 
        #endregion

        #region 进程退出处理
        private void process_Exited(object sender, EventArgs e)
        {
            Process process = sender as Process;
            if (process != null)
            {
                process.Dispose();
                process = null;
            }
        } 
        #endregion

        #region 设置滚轮的相关属性
        /// <summary>
        /// 设置滚轮的相关属性，max，largchange,visiable
        /// </summary>
        private void SetScrollValue()
        {
            // A throwaway tile supplies the tile width. The row height is borderPanel1's height
            // plus the tile's bottom margin, and rows are rounded up. Example: tiles 124 wide with
            // margins in the 744-wide panel give 6 columns; 25 tiles need 4 rows plus 1, so 5
            // rows. At 133 per row that is 665 pixels, 200 taller than the 465-high body.
            UCTemplate uctn = new UCTemplate();
            int h = this.borderPanel1.Height + uctn.Margin.Bottom;
            int w = uctn.Width + uctn.Margin.Left + uctn.Margin.Right;
            int len = this.flowPnl.Width / w;
            int row = this.flowPnl.Controls.Count / len;
            if ((this.flowPnl.Controls.Count % len) > 0)
            {
                row = row + 1;
            }
            // The bar is shown only when the rows are taller than pnlBody, and nothing here hides
            // it again. The flow panel's scroll range is set to the same maximum.
            if ((row * h - this.pnlBody.Height) > 0)
            {
                this.scrBar.Visible = true;
                this.scrBar.Maximum = row * h - this.pnlBody.Height;
                this.flowPnl.VerticalScroll.Maximum = scrBar.Maximum;
                this.scrBar.Refresh();
            }
        } 
        #endregion
    }
}
