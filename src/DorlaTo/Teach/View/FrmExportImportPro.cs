/*
 * Runs one courseware zip export or import on a BackgroundWorker inside a small dialog that shows
 * an icon, a message and a progress bar. The caller picks the mode with ExportProject or
 * ImportProject, which store the file name and build a fresh worker, then shows the form; the
 * Shown handler starts the run. DoWork calls CommityService with a zip progress handler, and
 * SaveProgress marshals each event to the UI thread, where UpdateControlProgress moves the bar.
 * Exceptions thrown by the work are caught into the errored flag, which the completion handler
 * reads to choose the final icon and text. For an import, that handler also raises
 * ImprotCompleted. Closing the form clears the icon and drops the worker, callback and delegate
 * references.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Res;
using DorlaTo.ModelService.Service;
using DorlaTo.Model.CommidityModel;
using log4net;
using DorlaTo.Model.TeachModel;
using Ionic.Zip;
using DorlaTo.Common.Extension;
using DorlaTo.Common;


namespace DorlaTo.Teach.View
{
    /// <summary>
    /// Runs one export or one import of a courseware zip package on a background worker, showing
    /// progress and the final state.
    /// </summary>
    public class FrmExportImportPro : FrmBaseBigMsgDlg
    {
        #region private data
        /// <summary>
        /// The model passed to ExportProject; it is read on the worker thread.
        /// </summary>
        public ProjectModel _openedProjectModel;
        /// <summary>
        /// Must be set before an import runs, because ImportProject returns early without it; it is
        /// invoked on the worker thread and is set to null when the import fails and when the form
        /// closes.
        /// </summary>
        public Action<ProjectModel> OpenedProjectModel { get; set; }
        /// <summary>
        /// Holds the book read by the last import, set on the worker thread even when that book is
        /// not a ProjectModel.
        /// </summary>
        public BookModel _currentMode { get; set; }
        /// <summary>
        /// Used only by the catch in DoWork, and set to null when the form closes.
        /// </summary>
        ILog _logger = LogManager.GetLogger("moduleTeach");

        /// <summary>
        /// Each call to a public setup method builds a new worker; while it is still null, showing
        /// the form starts nothing.
        /// </summary>
        private BackgroundWorker BgWorker;
        /// <summary>
        /// Bound to UpdateControlProgress in the constructor and handed to Invoke with the zip
        /// sender and event arguments.
        /// </summary>
        private TransferInvoke TransferProgressInvoke;

        /// <summary>
        /// Written by the catch on the worker thread and read in RunWorkerCompleted, which runs
        /// after DoWork has returned.
        /// </summary>
        bool errored;

        /// <summary>
        /// 是否是导出
        /// </summary>
        bool IsExportProject = true;
        #endregion

        #region public 属性

        /// <summary>
        /// Path of the zip to write on export or to read on import.
        /// </summary>
        private string FileName { get; set; }

        /// <summary>
        /// 导入完成
        /// </summary>
        public event EventHandler<EventArgs> ImprotCompleted;

        #endregion

        #region constructor
        public FrmExportImportPro()
        {
            InitializeComponent();
            RecordRegister();
            TransferProgressInvoke = new TransferInvoke(UpdateControlProgress);
            // On close, this handler clears the message icon and drops the held references.
            this.FormClosed += FrmExportImportPro_FormClosed;
        }

        void FrmExportImportPro_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisposeImage();
            DisposedReference();
        }
        #endregion

        #region public 方法
        /// <summary>
        /// 导出课件
        /// </summary>
        /// <param name="project"></param>
        public void ExportProject(ProjectModel project, string fileName)
        {
            // This only sets up the worker; the run starts when the dialog is shown, so it must be
            // called before Show.
            SetPbxMsgImage(ImageResource.massageBigDlg_Msg_Asterisk);
            // These fields are read on the worker thread, so they are set here, before Shown
            // starts the run.
            IsExportProject = true;
            this.FileName = fileName;
            this._openedProjectModel = project;
            BgWorker = new BackgroundWorker();

            BgWorker.DoWork += new DoWorkEventHandler(BgWorker_DoWork);
            BgWorker.ProgressChanged += new ProgressChangedEventHandler(BgWorker_ProgressChanged);
            BgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BgWorker_RunWorkerCompleted);

            BgWorker.WorkerReportsProgress = true;
            BgWorker.WorkerSupportsCancellation = true;
        }
        /// <summary>
        /// 导入课件
        /// </summary>
        /// <param name="fileName"></param>
        public void ImportProject(string fileName)
        {
            SetPbxMsgImage(ImageResource.massageBigDlg_Msg_Asterisk);
            // Replaces the export wording that the designer gives the label by default.
            this.lblMsg.Text = "导入教学演示课件";
            this.Text = "提示";
            // As with export, the import starts only when the dialog is shown.
            IsExportProject = false;
            this.FileName = fileName;
            BgWorker = new BackgroundWorker();
            BgWorker.DoWork += new DoWorkEventHandler(BgWorker_DoWork);
            BgWorker.ProgressChanged += new ProgressChangedEventHandler(BgWorker_ProgressChanged);
            BgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BgWorker_RunWorkerCompleted);

            BgWorker.WorkerReportsProgress = true;
            BgWorker.WorkerSupportsCancellation = true;
        }
        #endregion

        #region 方法
        /// <summary>
        /// Runs after DoWork returns, and DoWork never lets an exception out, so failures arrive
        /// only through the errored flag. Success paths end with StartAnimate.
        /// </summary>
        void BgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The OK icon is set first; each failure branch replaces it with the error icon.
            SetPbxMsgImage(ImageResource.massageBigDlg_Msg_OK);
            // The bar is filled before branching, so it also ends full when the run fails.
            progressBar.Value = progressBar.Maximum;
            if (IsExportProject)
            {
                if (errored)
                {
                    SetPbxMsgImage(ImageResource.massageBigDlg_Msg_Error);
                    this.lblMsg.Text = "导出过程中出现错误";
                    return;
                }
                this.lblMsg.Text = "课件导出完成";
                StartAnimate();
                return;
            }
            // An import with no callback set does nothing in ImportProject and ends here in the
            // error state.
            if (OpenedProjectModel == null || errored)
            {
                // Clearing the callback leaves the failed import with no caller reference still
                // held.
                OpenedProjectModel = null;
                SetPbxMsgImage(ImageResource.massageBigDlg_Msg_Error);
                this.lblMsg.Text = "导入过程中出现错误";
                return;
            }
            this.lblMsg.Text = "课件导入完成";
            // Raised on the UI thread, after the callback has already received the imported model
            // on the worker thread.
            if (ImprotCompleted != null)
            {
                ImprotCompleted(this, new EventArgs());
            }
            StartAnimate();
        }

        void BgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the worker thread and catches every exception, so RunWorkerCompleted never sees
        /// an error in its event args.
        /// </summary>
        void BgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (IsExportProject)
                {
                    ExportProject();
                }
                else
                {
                    ImportProject();
                }
            }
            catch (Exception ex)
            {
                errored = true;
                // The message and stack trace are logged at debug level.
                _logger.DebugFormat("导入,导出错误:{0}-{1}", ex.Message, ex.StackTrace);
            }
        }

        private void ExportProject()
        {
            EventHandler<SaveProgressEventArgs> eventProgress = new EventHandler<SaveProgressEventArgs>(SaveProgress);

            // Save progress events come back through SaveProgress while this call runs.
            CommityService.Instance.ExportData(_openedProjectModel, FileName, eventProgress);
        }

        private void ImportProject()
        {
            if (OpenedProjectModel == null)
            {
                return;
            }
            // One handler serves both save and extract progress, as both argument types derive
            // from ZipProgressEventArgs.
            EventHandler<ExtractProgressEventArgs> importeventProgress = new EventHandler<ExtractProgressEventArgs>(SaveProgress);
            BookModel _book = CommityService.Instance.ImportFromFile(FileName, importeventProgress, null);
            // Stored even when the book is not a ProjectModel; the callback below then receives
            // null.
            this._currentMode = _book;
            
            // Called on the worker thread, so the handler must marshal any UI work; it receives
            // null when the imported book is not a ProjectModel.
            OpenedProjectModel(_book as ProjectModel);
        }

        /// <summary>
        /// Both the export and import paths route their zip progress events through this one
        /// method.
        /// </summary>
        private void SaveProgress(Object sender, ZipProgressEventArgs arg)
        {
            if (IsHandleCreated)
            {
                // Progress is raised on the worker thread; Invoke runs the update on the UI thread
                // and waits for it. Events that arrive before the handle exists are dropped.
                base.Invoke(TransferProgressInvoke, sender, arg);
            }
        }

        void UpdateControlProgress(object sender, object data)
        {
            // Both save and extract argument types derive from ZipProgressEventArgs, so this cast
            // holds for the events that either path sends here.
            ZipProgressEventArgs z = data as ZipProgressEventArgs;

            // Only the before-entry events are handled; other zip event types leave the bar as it
            // is.
            if (z.EventType == ZipProgressEventType.Saving_BeforeWriteEntry)
            {
                SaveProgressEventArgs spa = z as SaveProgressEventArgs;
                int total = spa.EntriesTotal;
                int current = spa.EntriesSaved;
            }
            else if (z.EventType == ZipProgressEventType.Extracting_BeforeExtractEntry)
            {
                ExtractProgressEventArgs evt = z as ExtractProgressEventArgs;
                // Three extra steps keep the bar short of full while extracting, e.g. 10 entries
                // give a maximum of 13; completion fills it.
                this.progressBar.Maximum = z.EntriesTotal+3;
                // Maximum is set before Value because a Value above Maximum makes ProgressBar
                // throw ArgumentOutOfRangeException.
                this.progressBar.Value = evt.EntriesExtracted;
            }
        }

        /// <summary>
        /// Starting the run here, once the form is visible, means its handle exists, so
        /// SaveProgress does not drop the progress events.
        /// </summary>
        private void FrmExportImportPro_Shown(object sender, EventArgs e)
        {
            if (BgWorker != null)
            {
                this.BgWorker.RunWorkerAsync();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing the form triggers OnClosed and the FormClosed handler.
            Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (BgWorker != null)
            {
                // CancelAsync throws InvalidOperationException unless WorkerSupportsCancellation
                // is true, which both setup methods set.
                BgWorker.CancelAsync();
            }
        }

        private void RecordRegister()
        {
            Book.CustomControl.ButtonExtension.FormLifeRecord(this, "FrmTeachDrawToolExportImport");
        }

        /// <summary>
        /// All changes to the message icon go through this helper.
        /// </summary>
        private void SetPbxMsgImage(Image img)
        {
            this.pbxMsg.SetImage(t => t.Image, img);
        }

        private void DisposeImage()
        {
            // Passing null removes the icon when the form closes.
            this.pbxMsg.SetImage(t => t.Image, null);
        }

        /// <summary>
        /// Runs from FormClosed after the icon has been cleared.
        /// </summary>
        private void DisposedReference()
        {
            _logger = null;
            this.OpenedProjectModel = null;

            this.BgWorker = null;
            this.TransferProgressInvoke = null;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Designer components are disposed only when disposing is true; the base class handles the
        /// rest.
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

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox pbxMsg;
        private System.Windows.Forms.Label lblMsg;
        /// <summary>
        /// During extraction UpdateControlProgress moves this bar, and the completion handler fills
        /// it.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pbxMsg = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMsg)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(360, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(347, 0);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new System.Drawing.Point(3, 122);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(391, 38);
            this.panel1.TabIndex = 8;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(305, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pbxMsg
            // 
            this.pbxMsg.Location = new System.Drawing.Point(23, 51);
            this.pbxMsg.Name = "pbxMsg";
            this.pbxMsg.Size = new System.Drawing.Size(25, 25);
            this.pbxMsg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxMsg.TabIndex = 9;
            this.pbxMsg.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(54, 57);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(125, 12);
            this.lblMsg.TabIndex = 10;
            this.lblMsg.Text = "正在导出教学演示课件";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(18, 93);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(360, 23);
            this.progressBar.TabIndex = 11;
            // 
            // FrmExportImportPro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(396, 178);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.pbxMsg);
            this.Controls.Add(this.panel1);
            this.Name = "FrmExportImportPro";
            this.Text = "生成演示课件";
            this.Shown += new System.EventHandler(this.FrmExportImportPro_Shown);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pbxMsg, 0);
            this.Controls.SetChildIndex(this.lblMsg, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxMsg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
