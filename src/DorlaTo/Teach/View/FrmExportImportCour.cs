/*
 * Runs a courseware export to a file, or an import from one, on a BackgroundWorker and shows the
 * outcome in this dialog. The caller first calls ExportCourseware(model, file) or
 * ImportCourseware(file); each sets the mode and the file and builds a fresh worker, but neither
 * starts it. DoWork picks the private export or import from IsExport, and an exception sets
 * errored instead of propagating. RunWorkerCompleted then fills the progress bar and picks the
 * icon and message, and a successful import also raises ImprotCompleted. Closing the form requests
 * cancellation of the worker.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// 导出导入课件
    /// </summary>
    public partial class FrmExportImportCour : FrmBaseBigMsgDlg
    {
        /// <summary>
        /// A new worker is built by each public export or import call; OnClosed cancels it if one
        /// exists.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BgWorker;

        /// <summary>
        /// DoWork sets this to true on any exception and RunWorkerCompleted reads it. Nothing
        /// resets it to false, so after one failure every later completion on this form reports an
        /// error.
        /// </summary>
        private bool errored = false;

        /// <summary>
        /// SaveProgress calls this delegate through Control.Invoke so that zip progress reaches the
        /// UI thread.
        /// </summary>
        private TransferInvoke TransferProgressInvoke;

        public delegate void TransferInvoke(object sender, object e);

        /// <summary>
        /// This is the courseware to export, assigned by the public ExportCourseware.
        /// </summary>
        public DorlaTo.Model.TeachModel.CoursewareModel _openModel;

        /// <summary>
        /// This callback receives the imported model. When it is null, the import does nothing and
        /// completion reports an error.
        /// </summary>
        public Action<DorlaTo.Model.TeachModel.CoursewareModel> OpenCourseModel { get; set; }

        private log4net.ILog _logger = log4net.LogManager.GetLogger("moduleTeach");

        /// <summary>
        /// This holds the raw result of the last import, before the cast to CoursewareModel.
        /// </summary>
        public DorlaTo.Model.CommidityModel.BookModel _currentMode { get; set; }

        /// <summary>
        /// This flag picks the branch in both DoWork and RunWorkerCompleted. It stays true unless
        /// ImportCourseware sets it to false.
        /// </summary>
        private bool IsExport = true;

        private string FileName { get; set; }

        public event EventHandler<EventArgs> ImprotCompleted;

        public FrmExportImportCour()
        {
            InitializeComponent();
            this.RecordRegister();
            this.FormClosed +=new FormClosedEventHandler(FrmExportImportCour_FormClosed);
        }

        /// <summary>
        /// 导出课件
        /// </summary>
        /// <param name="courseware"></param>
        /// <param name="fileName"></param>
        public void ExportCourseware(DorlaTo.Model.TeachModel.CoursewareModel courseware, string fileName)
        {
            // This only prepares export state and a worker with progress reporting and
            // cancellation enabled; the worker is not started here.
            this.SetImg(DorlaTo.Common.Res.ImageResource.massageBigDlg_Msg_Asterisk);
            this.IsExport = true;
            this.FileName = fileName;
            this._openModel = courseware;
            this.BgWorker = new System.ComponentModel.BackgroundWorker();
            this.BgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgWorker_DoWork);
            this.BgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BgWorker_ProgressChanged);
            this.BgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgWorker_RunWorkerCompleted);
            this.BgWorker.WorkerReportsProgress = true;
            this.BgWorker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// 导入课件
        /// </summary>
        /// <param name="fileName"></param>
        public void ImportCourseware(string fileName)
        {
            this.SetImg(DorlaTo.Common.Res.ImageResource.massageBigDlg_Msg_Asterisk);
            // The setup matches the export one, but the label and title change to import text, and
            // _openModel is left as it was.
            this.lblMsg.Text = "导入教学演示课件";
            this.Text ="提示" ;
            this.IsExport = false;
            this.FileName = fileName;
            this.BgWorker = new System.ComponentModel.BackgroundWorker();
            this.BgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgWorker_DoWork);
            this.BgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BgWorker_ProgressChanged);
            this.BgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgWorker_RunWorkerCompleted);
            this.BgWorker.WorkerSupportsCancellation = true;
            this.BgWorker.WorkerReportsProgress = true;
        }
        void BgWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The OK icon and a full bar are set first, and the error branches then replace only
            // the icon and text, so the bar also ends full after a failure.
            this.SetImg(DorlaTo.Common.Res.ImageResource.massageBigDlg_Msg_OK);
            this.progressBar.Value = progressBar.Maximum;
            if (this.IsExport)
            {
                //如果发生错误,提示导出课件出错
                if (errored)
                {
                    this.SetImg(DorlaTo.Common.Res.ImageResource.massageBigDlg_Msg_Error);
                    this.lblMsg.Text = "导出课件出错!";
                    return;
                }
                this.lblMsg.Text = "课件导出完成";
                this.StartAnimate();
            }
            else
            {
                // Without a callback the imported model cannot be handed over, so import is
                // reported as failed, as is an error during the import.
                if (errored || this.OpenCourseModel == null)
                {
                    this.SetImg(DorlaTo.Common.Res.ImageResource.massageBigDlg_Msg_Error);
                    this.lblMsg.Text = "导入过程中出现错误!";
                    return;
                }
                this.lblMsg.Text = "导入课件成功!";
                if (ImprotCompleted != null)
                {
                    // This is raised only after a successful import; an export never raises it.
                    this.ImprotCompleted.Invoke(this, new EventArgs());
                }
                this.StartAnimate();
            }
        }
        void BgWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }
        /// <summary>
        /// This runs on the worker thread. The catch keeps exceptions out of
        /// RunWorkerCompletedEventArgs.Error, so failure is signalled only through errored.
        /// </summary>
        void BgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                if (this.IsExport)
                {
                    ExportCourseware();
                }
                else
                {
                    ImportCourseware();
                }
            }
            catch (Exception ex)
            {
                errored = true;
                this._logger.DebugFormat("导入导出课件出错:{0}-{1}", ex.Message, ex.StackTrace);
            }
        }

        //导出课件
        void ExportCourseware()
        {
            // SaveProgress takes the base ZipProgressEventArgs, so the same method serves as both
            // the save handler and the extract handler.
            EventHandler<Ionic.Zip.SaveProgressEventArgs> progressHandle = new EventHandler<Ionic.Zip.SaveProgressEventArgs>(SaveProgress);
            DorlaTo.ModelService.Service.CommityService.Instance.ExportData(_openModel, FileName, progressHandle);
        }

        //导入课件
        void ImportCourseware()
        {
            if (this.OpenCourseModel == null)
            {
                // When there is no callback the method returns quietly, and RunWorkerCompleted
                // reports the error because OpenCourseModel is null.
                return;
            }

            EventHandler<Ionic.Zip.ExtractProgressEventArgs> progressHandle = new EventHandler<Ionic.Zip.ExtractProgressEventArgs>(SaveProgress);
            var commodity = DorlaTo.ModelService.Service.CommityService.Instance.ImportFromFile(FileName, progressHandle, null);
            _currentMode = commodity;
            // If the import returns something other than a CoursewareModel, the cast passes null
            // to the callback. The callback runs on the worker thread, not the UI thread.
            this.OpenCourseModel(commodity as DorlaTo.Model.TeachModel.CoursewareModel);
        }

        private void SaveProgress(object sender, Ionic.Zip.ZipProgressEventArgs arg)
        {
            // The call is skipped until the window handle exists, because Control.Invoke needs
            // one. Invoke blocks the worker until the UI thread has run the delegate.
            if (this.IsHandleCreated)
            {
                Invoke(TransferProgressInvoke, new object[] { sender, arg });
            }           
        }

        private void RecordRegister()
        {
            DorlaTo.Book.CustomControl.ButtonExtension.FormLifeRecord(this, "FrmTeachDrawToolExportImport");            
        }

        private void FrmExportImportCour_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (this.BgWorker != null)
            {
                // CancelAsync only sets CancellationPending; DoWork does not read it, so an export
                // or import that is already running continues to its end.
                this.BgWorker.CancelAsync();
            }
        }

        #region 设置或释放图片
        void SetImg(System.Drawing.Image img)
        {
            // The image is assigned through the SetImage extension with a selector for the Image
            // property, not by direct assignment.
            pbxMsg.SetImage(t => t.Image, img);
        }
        #endregion
    }
}
