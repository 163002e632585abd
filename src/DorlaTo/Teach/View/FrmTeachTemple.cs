/*
 * Manages Word template files for four class types, each kept in its own folder under
 * GlobalVariant.Instance.TemplateDir. A type button's Tag is assigned to SelectType, whose setter
 * rebuilds _currentPath and calls BindData. BindData lists the .doc/.docx files newest first into
 * fileList, then starts a BackgroundWorker that only reports indexes, and each reported index adds
 * one UCTemplate tile on the UI thread. Clicking a tile's icon records selectFile, which the add,
 * delete and set-default buttons use before each calls BindData again. The custom scroll bar
 * drives the flow panel's vertical scroll, and closing the form unhooks events, clears images and
 * disposes the form.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using System.Drawing.Printing;
using DorlaTo.Common.Controls;
using DorlaTo.Common.FileHelper;
using System.Linq;
using DorlaTo.Common.Global;
using System.Reflection;
using log4net;
using DorlaTo.Common.Controls.CustomButton;
using System;

namespace DorlaTo.Teach.View
{
    public partial class FrmTeachTemple : FrmBaseBigMsgDlg
    {
        #region 类型
        /// <summary>
        /// 类型 0 新授课 1 习题课 2复习课 3评价学习
        /// </summary>
        private int SelectType 
        {
            // _selectType starts at -1 to mean "not chosen yet"; the first read turns it into 0,
            // so an unset type behaves like the first button.
            get 
            {
                if (_selectType == -1) 
                {
                    _selectType = 0;
                }
                return _selectType;
            }
            set
            {
                _selectType = value;
                // The trailing backslash matters because later code appends bare file names with
                // +, e.g. type 2 gives TemplateDir\2\ and then TemplateDir\2\a.doc. Every
                // assignment, even of the same value, reloads the tile list.
                _currentPath = Path.Combine(GlobalVariant.Instance.TemplateDir, SelectType.ToString()) + "\\";
                BindData();
            }
        }
        /// <summary>
        /// -1 is the unset marker checked by the SelectType getter.
        /// </summary>
        private int _selectType = -1;
        //模板文件路径
        private string _currentPath;
        //当前选择的模版
        private string selectFile;

        #endregion

        #region 初始化
        //当前选中的按钮
        private ButtonEx LastSelectBtn = null;
        //加载定时模板数据列表
        List<string> fileList;
        /// <summary>
        /// The images and styles must be applied after InitializeComponent has created the
        /// controls. The scroll bar stays hidden until SetScrollValue finds more rows than fit.
        /// </summary>
        public FrmTeachTemple()
        {
            InitializeComponent();
            OnImageInitial();
            ControlInitial();
            BindEvents();
            this.DoubleBuffered = true;
            scrBar.Visible = false;
            // Calling the handler directly with btnNew (Tag "0") marks it selected and sets
            // SelectType, which performs the first load.
            topBtn_Click(btnNew, EventArgs.Empty);
        }

        /// <summary>
        /// Rebuilds the tiles for the current type folder. If the folder does not exist yet, it is
        /// created and seeded by copying the files from the shared template path for this type.
        /// </summary>
        private void BindData()
        {
            if (Bw != null)
            {
                // The old worker is cancelled and the reference is dropped. Any progress it still
                // raises then fails the sender != Bw check and adds no tiles to the new list.
                Bw.CancelAsync();
                Bw = null;
            }
            flowPnl.Controls.Clear();
            if (!Directory.Exists(_currentPath))
            {
                Directory.CreateDirectory(_currentPath);
                // The shared templates live in the same folder under the user id folder "0" of
                // TemplateDir.
                var path = FrmCreateDesign.SharedTemplatePath(SelectType);
                foreach (string file in Directory.GetFiles(path))
                {
                    FileHelper.CopyFile(file, _currentPath + Path.GetFileName(file));
                }
            }
            DirectoryInfo root = new DirectoryInfo(_currentPath);
            // AllDirectories also picks up files moved into the default subfolder by
            // btnTempDefault_Click. Contains(".doc") matches both ".doc" and ".docx", because
            // ".docx" contains ".doc".
            var infos = root.EnumerateFiles("*", System.IO.SearchOption.AllDirectories).Where(info => info.Extension.Contains(".doc") || info.Extension.Contains(".docx")).OrderByDescending(info => info.CreationTime);
            // fileList is the snapshot that the worker's indexes point into. btnTempAdd_Click also
            // checks it for duplicate names.
            fileList = infos.Select(d => d.FullName).ToList();
            // When the folder holds no templates, no worker starts, so Bw stays null and
            // SetScrollValue is not called.
            if (infos.Count() > 0)
            {
                Bw = new System.ComponentModel.BackgroundWorker();
                Bw.WorkerSupportsCancellation = true;
                Bw.WorkerReportsProgress = true;
                Bw.DoWork += Bw_DoWork;
                Bw.ProgressChanged += Bw_ProgressChanged;
                Bw.RunWorkerCompleted += Bw_RunWorkerCompleted; ;
                // The file count is passed as the worker argument. Bw_DoWork reads it back from
                // e.Argument.
                Bw.RunWorkerAsync(fileList.Count);
            }
        }

        /// <summary>
        /// Runs after all indexes have been reported or after cancellation, so the tile count is
        /// final when the scroll range is computed.
        /// </summary>
        void Bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            SetScrollValue();
        }

        /// <summary>
        /// UserState carries the index into fileList. Any exception raised while adding a tile is
        /// caught and ignored, so loading continues with the next index.
        /// </summary>
        void Bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (sender != Bw) return;
            MethodInvoker action = null;
            int i = (int)e.UserState;
            try
            {
                if (action == null) action = delegate { AddUCT(fileList[i]); };
                this.Invoke(action);
            }
            catch
            { }
        }

        /// <summary>
        /// Does no file work itself; it only emits each index 0..count-1 as both progress and
        /// state, checking for cancellation before each one. For example, a count of 3 reports 0, 1
        /// and 2.
        /// </summary>
        void Bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var worker = (System.ComponentModel.BackgroundWorker)sender;
            int count = (int)e.Argument;
            for (int i = 0; i < count; i++)
            {
                if (worker.CancellationPending) { e.Cancel = true; return; }
                worker.ReportProgress(i, i);
            }
        }

        /// <summary>
        /// The worker currently feeding tiles, replaced by each BindData. Its identity is what lets
        /// stale progress events be told apart.
        /// </summary>
        private System.ComponentModel.BackgroundWorker Bw;
        /// <summary>
        /// The tile shows the file name without extension. The click closure captures the full
        /// path.
        /// </summary>
        private void AddUCT(string file)
        {
            UCTemplate uct = new UCTemplate();
            uct.lblName.Text = Path.GetFileNameWithoutExtension(file);
            // borderPanel1 is a single shared highlight. A control has only one parent, so adding
            // it to the clicked tile removes it from the previous tile and only one tile ever
            // looks selected. Focusing flowPnl keeps mouse-wheel events going to the panel.
            uct.picIcon.Click += (object o, EventArgs e) => { borderPanel1.Dock = DockStyle.Fill; borderPanel1.Visible = true; uct.Controls.Add(borderPanel1); selectFile = file; flowPnl.Focus(); };
            flowPnl.SuspendLayout();
            flowPnl.Controls.Add(uct);
            flowPnl.ResumeLayout();
        }
        #endregion

        #region 外观初始化
        /// <summary>
        /// The four type buttons share a stretched background image, which SetSelectedBtn removes
        /// from whichever button is selected.
        /// </summary>
        protected void OnImageInitial()
        {
            btnNew.SetImage(i => i.BackgroundImage, ImageResource.teach_courseware_ClassTypeBg);
            btnNew.BackgroundImageLayout = ImageLayout.Stretch;
            btnExerc.SetImage(i => i.BackgroundImage, ImageResource.teach_courseware_ClassTypeBg);
            btnExerc.BackgroundImageLayout = ImageLayout.Stretch;
            btnReview.SetImage(i => i.BackgroundImage, ImageResource.teach_courseware_ClassTypeBg);
            btnReview.BackgroundImageLayout = ImageLayout.Stretch;
            btnEvalua.SetImage(i => i.BackgroundImage, ImageResource.teach_courseware_ClassTypeBg);
            btnEvalua.BackgroundImageLayout = ImageLayout.Stretch;
            btnTempAdd.SetImage(i => i.LefteImage, ImageResource.teach_courseware_tempAdd);
            btnTempDefault.SetImage(i => i.LefteImage, ImageResource.teach_courseware_tempDefault);
            btnTempDel.SetImage(i => i.LefteImage, ImageResource.teach_courseware_tempDel);
            picSlipt1.SetImage(i => i.Image, ImageResource.teach_courseware_split);
            picSlipt2.SetImage(i => i.Image, ImageResource.teach_courseware_split);
            picSlipt3.SetImage(i => i.Image, ImageResource.teach_courseware_split);
        }

        /// <summary>
        /// 空间初始样式
        /// </summary>
        private void ControlInitial()
        {
            // #37a1e4 becomes the back colour of the type buttons; it shows through when a
            // button's background image is cleared.
            Color red = System.Drawing.ColorTranslator.FromHtml("#37a1e4");
            btnNew.BackColor = btnExerc.BackColor = btnEvalua.BackColor = btnReview.BackColor = red;
            // This chained assignment sets the type buttons' selected font colour and the three
            // action buttons' back colour all to Transparent.
            btnNew.SelectedFontColor =
                btnExerc.SelectedFontColor =
                btnReview.SelectedFontColor =
                btnEvalua.SelectedFontColor =
                btnTempAdd.BackColor =
                btnTempDefault.BackColor =
                btnTempDel.BackColor = Color.Transparent;
        }


        /// <summary>
        /// 设置选中状态的按钮
        /// </summary>
        private void SetSelectedBtn(ButtonEx btn)
        {
            // Restores the background image on the previously selected button and clears it on the
            // new one. LastSelectBtn remembers the selection so the next call can undo it.
            SuspendLayout();
            switch (btn)
            {
                case null:
                    return;
                default:
                    if (null != LastSelectBtn)
                    {
                        LastSelectBtn.Selected = false;
                        LastSelectBtn.SetImage(i => i.BackgroundImage, ImageResource.teach_courseware_ClassTypeBg);
                    }
                    btn.Selected = true;
                    btn.SetImage(i => i.BackgroundImage, null);
                    LastSelectBtn = btn;
                    break;
            }
            ResumeLayout(true);
        }
        #endregion
        #region 绑定事件
        /// <summary>
        /// The button, wheel and scroll subscriptions made here are removed again in UnRegEvents,
        /// so a new one should be added in both places.
        /// </summary>
        private void BindEvents()
        {
            this.btnNew.Click += new System.EventHandler(this.topBtn_Click);
            this.btnReview.Click += new System.EventHandler(this.topBtn_Click);
            this.btnEvalua.Click += new System.EventHandler(this.topBtn_Click);
            this.btnExerc.Click += new System.EventHandler(this.topBtn_Click);
            this.btnTempAdd.Click += new System.EventHandler(this.btnTempAdd_Click);
            this.btnTempDel.Click += new System.EventHandler(this.btnTempDel_Click);
            this.btnTempDefault.Click += new System.EventHandler(this.btnTempDefault_Click);
            this.flowPnl.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.flowPnl_MouseWheel);
            this.scrBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrBar_Scroll);
            flowPnl.Click += new EventHandler(flowPnl_Click);
            this.FormClosed += FrmTeachPro_FormClosed;
        }

        /// <summary>
        /// Works out how many rows the tiles need, using a fresh UCTemplate's size plus margins.
        /// For example, 783 px width and 120 px per tile gives 6 tiles per row; 14 tiles then give
        /// 2 rows plus a remainder, so 3 rows. Only when the rows are taller than the panel is the
        /// bar shown and its ranges set.
        /// </summary>
        private void SetScrollValue()
        {
            UCTemplate uct = new UCTemplate();
            int controlHeight = uct.Height + uct.Margin.Bottom + uct.Margin.Top;
            int controlWidth = uct.Width + uct.Margin.Left + uct.Margin.Right;
            int rowCt = flowPnl.Width / controlWidth;
            int rr = flowPnl.Controls.Count / rowCt;
            if (flowPnl.Controls.Count % rowCt > 0) { rr = rr + 1; }
            if (rr * controlHeight > flowPnl.Height)
            {
                scrBar.Visible = true;
                scrBar.Maximum = flowPnl.Height;
                //滚动条长度                
                flowPnl.VerticalScroll.Maximum = scrBar.LargeChange = flowPnl.Height - flowPnl.VerticalScroll.Maximum;
            }
        }

        /// <summary>
        /// 检查是否选择模板
        /// </summary>
        /// <returns>true选择</returns>
        private bool checkClick()
        {
            // selectFile is null until a tile icon is clicked. It is also reset by a type switch
            // and after a successful default or delete, so the user must pick a tile again.
            bool result = true;
            if (selectFile == null)
            {
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    dlg.InitialData("请选择一项模板进行操作!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Info);
                    dlg.ShowDialog();
                }
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Successes are shown as a non-modal Notification, while failures and prompts use the
        /// modal MessageBoxDlg.
        /// </summary>
        private void showMsg(string msg)
        {
            Notification ns = new Notification(msg);
            ns.Show();
        }

        /// <summary>
        /// 设为默认模板
        /// </summary>
        private void btnTempDefault_Click(object sender, EventArgs e)
        {
            // Keeps the default template in a "default" subfolder of the type folder. For example,
            // with _currentPath ...\1\, an existing ...\1\default\a.doc is moved back to
            // ...\1\a.doc, and the selected ...\1\b.doc is moved to ...\1\default\b.doc.
            if (checkClick())
            {
                string defaultPath = Path.Combine(_currentPath, "default\\");
                string newPath = defaultPath + Path.GetFileName(selectFile);
                try
                {
                    if (!System.IO.Directory.Exists(defaultPath))
                    {
                        System.IO.Directory.CreateDirectory(defaultPath);
                    }
                    var oldfile = Directory.GetFiles(defaultPath).FirstOrDefault();
                    if (oldfile != null && oldfile != newPath)
                        File.Move(oldfile, oldfile.Replace("default\\", ""));
                    FileHelper.MoveFile(selectFile, newPath);
                }
                catch (Exception ex)
                {
                    // File errors are only logged. Whether the change worked is judged afterwards
                    // by checking that the target file exists.
                    _logger.Error(ex.Message);
                }
                // Because BindData enumerates recursively, the moved file still shows up after the
                // reload.
                BindData();
                if (File.Exists(defaultPath + Path.GetFileName(selectFile)))
                {
                    selectFile = null;
                    showMsg("设置成功!");
                    return;
                }
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    dlg.InitialData("设置失败!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Info);
                    dlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        private void btnTempDel_Click(object sender, EventArgs e)
        {
            // Asks for confirmation before deleting the selected file. If the file is already
            // gone, it reports that and reloads, so tiles for missing files disappear.
            if (checkClick())
            {
                if (File.Exists(selectFile))
                {
                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {
                        dlg.InitialData("确定要删除吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Question);
                        var re = dlg.ShowDialog();
                        if (re == DialogResult.OK)
                        {
                            File.Delete(selectFile);
                            BindData();
                            // The tiles have just been rebuilt, so the old selection no longer has
                            // a highlighted tile.
                            selectFile = null;
                            showMsg("删除成功!");
                        }
                    }

                }
                else
                {
                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {
                        dlg.InitialData("文件不存在！", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Info);
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            BindData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 添加模板
        /// </summary>
        private void btnTempAdd_Click(object sender, EventArgs e)
        {
            // Only one .doc/.docx file is picked, and it is copied to the root of the current type
            // folder.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            fileDialog.RestoreDirectory = true;
            fileDialog.Multiselect = false;
            fileDialog.Filter = "模板文件(*.doc;*docx)|*.doc;*.docx";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string exc = Path.GetFileName(fileDialog.FileName);
                // Duplicates are checked by file name only, ignoring case, against fileList. That
                // list includes files in the default subfolder, so a name matching the default
                // template is also refused.
                if (!fileList.Any(f => string.Equals(Path.GetFileName(f), exc, StringComparison.OrdinalIgnoreCase)))
                {
                    FileHelper.CopyFile(fileDialog.FileName, _currentPath + exc);
                    BindData();
                }
                else
                {
                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {
                        dlg.InitialData("已存在同名模板，请更改文件名后再试！", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Info);
                        dlg.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// 选择模板类别
        /// </summary>
        private void topBtn_Click(object sender, EventArgs e)
        {
            // Each type button's Tag holds "0" to "3", which is converted to the type number.
            var SelectBtn = sender as ButtonEx;
            SetSelectedBtn(SelectBtn);
            // The selection is cleared before SelectType is assigned, because its setter rebuilds
            // all tiles.
            selectFile = null;
            SelectType = Convert.ToInt32(SelectBtn.Tag);
        }

        /// <summary>
        /// 滚动条滚动
        /// </summary>
        void flowPnl_MouseWheel(object sender, MouseEventArgs e)
        {
            // One standard wheel notch (Delta 120) moves 10 units. Scrolling up gives a positive
            // Delta and so lowers the value, and the result is clamped between 0 and the flow
            // panel's VerticalScroll.Maximum.
            int speed = e.Delta / 12;
            if (scrBar.Value - speed > flowPnl.VerticalScroll.Maximum)
            {
                scrBar.Value = flowPnl.VerticalScroll.Maximum;
            }
            else if (scrBar.Value - speed < 0)
            {
                scrBar.Value = 0;
            }
            else
            {
                scrBar.Value = scrBar.Value - speed;
            }
        }

        /// <summary>
        /// 滚动条变化
        /// </summary>
        void scrBar_Scroll(object sender, ScrollEventArgs e)
        {
            // A new value of 0 is applied to the flow panel as 1, and any other value is passed
            // through unchanged.
            if (e.NewValue == 0)
            {
                flowPnl.VerticalScroll.Value = 1;
            }
            else
            {
                flowPnl.VerticalScroll.Value = e.NewValue;
            }
        }

        /// <summary>
        /// Clicking empty space gives the panel focus so that it receives mouse-wheel events.
        /// </summary>
        void flowPnl_Click(object sender, EventArgs e)
        {
            flowPnl.Focus();
        }
        #endregion

        #region 销毁

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal when their
        /// target and method match.
        /// </summary>
        private void UnRegEvents()
        {
            this.btnNew.Click -= new System.EventHandler(this.topBtn_Click);
            this.btnReview.Click -= new System.EventHandler(this.topBtn_Click);
            this.btnEvalua.Click -= new System.EventHandler(this.topBtn_Click);
            this.btnExerc.Click -= new System.EventHandler(this.topBtn_Click);
            this.btnTempAdd.Click -= new System.EventHandler(this.btnTempAdd_Click);
            this.btnTempDel.Click -= new System.EventHandler(this.btnTempDel_Click);
            this.flowPnl.MouseWheel -= new System.Windows.Forms.MouseEventHandler(this.flowPnl_MouseWheel);
            this.scrBar.Scroll -= new System.Windows.Forms.ScrollEventHandler(this.scrBar_Scroll);
            this.btnTempDefault.Click -= new System.EventHandler(this.btnTempDefault_Click);
        }
        /// <summary>
        /// Clears every image assigned in OnImageInitial.
        /// </summary>
        private void OnImageDispose()
        {
            btnNew.SetImage(i => i.BackgroundImage, null);
            btnExerc.SetImage(i => i.BackgroundImage, null);
            btnReview.SetImage(i => i.BackgroundImage, null);
            btnEvalua.SetImage(i => i.BackgroundImage, null);
            btnTempAdd.SetImage(i => i.LefteImage, null);
            btnTempDefault.SetImage(i => i.LefteImage, null);
            btnTempDel.SetImage(i => i.LefteImage, null);
            picSlipt1.SetImage(i => i.Image, null);
            picSlipt2.SetImage(i => i.Image, null);
            picSlipt3.SetImage(i => i.Image, null);
        }

        /// <summary>
        /// 销毁资源
        /// </summary>
        private void FrmTeachPro_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Handlers are removed and images released before Dispose(true), which also disposes
            // the designer's components container.
            UnRegEvents();
            OnImageDispose();
            Dispose(true);
        }

        //日志
        private static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
    }
}
