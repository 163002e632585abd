/*
 * Shows a progress dialog while files are turned into book resources on a BackgroundWorker. One
 * constructor takes a file list and wires OnFileDrop; the other takes one file with hotzone
 * geometry and wires OnAddHotZone. The Shown handler starts the worker with the matching argument.
 * The worker reports percentages through Progress, the UI thread updates the label and bar, and
 * the dialog sets DialogResult and disposes itself when the worker completes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using DorlaTo.Common.CharHelper;
using System.Runtime.InteropServices;
using DorlaTo.ICore.CommonModel.ResModel;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.CommidityModel;
using System.ComponentModel;

namespace DorlaTo.ModelService.ResAction
{
    public partial class FileCopyProcessView : DorlaTo.Common.Controls.FrmBaseBigMsgDlg
    {
        /// <summary>
        /// Set on the UI thread by the close button and read on the worker thread before each file.
        /// </summary>
        private bool exit = false;
        private String[] filelist = null;
        private String _path;
        private CopyResourceInfo copyResourceInfo;
        private StringDataHelper _resHelper;
        /// <summary>
        /// Decides which argument FileCopyProcessView_Shown passes; each Init method sets it
        /// together with its DoWork handler.
        /// </summary>
        private CopyType type=CopyType.copy_resource;
        private CopyHotZone copyHotzone=new CopyHotZone();
        private BackgroundWorker fileDropWorker = new BackgroundWorker();

        [DllImport("kernel32.dll ", EntryPoint = "Sleep")]
        private static extern void Sleep(int dwMilliseconds);

        private List<ResourceBase> _resourceBases;
        public List<ResourceBase> ResourceBases
        {
            get { return _resourceBases; }

            set { _resourceBases = value; }
        }

        private ResourceParam _resourceParam = null;

        public ResourceParam ResourceParamValue
        {
            get { return _resourceParam; }
            set { _resourceParam = value; }

        }
        public event EventHandler<ModelService.ServiceEventArgs.ResourceEventArgs>
            AfterCreateResourceHandler;
        /// <summary>
        /// Multi-file constructor. Localized texts are set after InitializeComponent because the
        /// controls must exist first; _resHelper is created at the start and released when the form
        /// is disposed.
        /// </summary>
        public FileCopyProcessView(String[] fileNames,
          ResourceParam resourceParam,string path="")
        {
            ResHelper_Init();
            filelist = fileNames;
            ResourceParamValue = resourceParam;
            _path = path;
            InitializeComponent();
            SetBranchResource();
            InitInsertResource();
            this.Disposed += new EventHandler(FileCopyProcessView_Dispose);
        }
        private void SetBranchResource()
        {
            label1.Text = _resHelper.GetStringValue("FileCopyProcessView.CopyFile","正在复制文件");
            closeBtn.Text = _resHelper.GetStringValue("FileCopyProcessView.Close","关闭");
            this.Text = _resHelper.GetStringValue("FileCopyProcessView.CopyFile","正在复制文件");
        }

        private void FileCopyProcessView_Dispose(object sender, EventArgs e)
        {
            ResHelper_Dispose();
        }

        private void ResHelper_Init()
        {
            _resHelper=new StringDataHelper("FileCopyProcessView");
        }

        private void ResHelper_Dispose()
        {
            if (_resHelper != null)
                _resHelper.Dispose();
            _resHelper = null;
        }
        /// <summary>
        /// Single-file hotzone constructor; unlike the other one it sets no localized text and
        /// creates no _resHelper. The file, vo, type and guid are kept in copyHotzone for
        /// OnAddHotZone.
        /// </summary>
        public FileCopyProcessView(string file,Model.ResModel.Vo.ResourceVo vo,
            string type,string guid,string readername,BookModel bookModel)
        {
            InitializeComponent();
            ResourceParamValue = new ResourceParam();
            ResourceParamValue.BookModel = bookModel;
            InitAddHotZone();
            copyHotzone.vo = vo;
            copyHotzone.filename = file;
            copyHotzone.type = type;
            copyHotzone.guid = guid;
        }
        public void InitAddHotZone()
        {
            type = CopyType.copy_hotzone;
            fileDropWorker.WorkerReportsProgress = true;
            fileDropWorker.WorkerSupportsCancellation = true;
            fileDropWorker.DoWork += new DoWorkEventHandler(OnAddHotZone);
            fileDropWorker.ProgressChanged += new ProgressChangedEventHandler(fileDropWorker_ProgressChanged);
            fileDropWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(fileDropWorker_RunWorkerCompleted);
        }
        private void InitInsertResource()
        {
            type = CopyType.copy_resource;
            fileDropWorker.WorkerReportsProgress = true;
            fileDropWorker.WorkerSupportsCancellation = true;
            fileDropWorker.DoWork += new DoWorkEventHandler(OnFileDrop);
            fileDropWorker.ProgressChanged += new ProgressChangedEventHandler(fileDropWorker_ProgressChanged);
            fileDropWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(fileDropWorker_RunWorkerCompleted);
        }

        private void fileDropWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Abort when DoWork threw, OK otherwise, including after the close button stopped the
            // file loop early.
            this.DialogResult = e.Error == null ? DialogResult.OK : DialogResult.Abort;
            this.Dispose();
        }

        private void fileDropWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            CopyResourceInfo copyResourceInfo = (CopyResourceInfo)e.UserState;

            // UserState is the copyResourceInfo passed by Progress; bStop closes the dialog with
            // OK instead of updating the bar.
            if (copyResourceInfo.bStop)
            {
                this.DialogResult = DialogResult.OK;
                this.Dispose();
            }
            else
            {
                filenameLab.Text = copyResourceInfo.filename;
                progressbar.Value = e.ProgressPercentage;
            }
        }

        private void CurrentProcess(string filename, int process)
        {
            filenameLab.Text = filename;
            progressbar.Value = process;
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            exit = true;
        }
        private void OnAddHotZone(object sender, DoWorkEventArgs e)
        {
            // Marks the parameters as a hotzone and copies position, size, page and chapter from
            // vo before creating the resource; ResourceParamValue is changed in place.
            CopyHotZone copyHotZone = (CopyHotZone)e.Argument;
            ResourceAction resourceAction = new ResourceAction();
            resourceAction.AfterAddResourceHandler += AfterCreateResourceHandler;
            resourceAction.HotzoneType = copyHotZone.type;
            resourceAction.HotzoneGuid = copyHotZone.guid;
            ResourceParamValue.IsHotzone = 1;
            ResourceParamValue.X = copyHotZone.vo.x;
            ResourceParamValue.Y = copyHotZone.vo.y;
            ResourceParamValue.Width = copyHotZone.vo.width;
            ResourceParamValue.Height = copyHotZone.vo.height;
            ResourceParamValue.PageIndex = copyHotZone.vo.indexId;
            ResourceParamValue.ChapterId = copyHotZone.vo.chapterId;
            resourceAction.CreateResourceVo(copyHotZone.filename, ResourceParamValue, "");
            Service.CommityService.Instance.Altered = true;
        }
        public void OnFileDrop(object sender, DoWorkEventArgs e)
        {
            Array fileList = e.Argument as Array;
            AddResources(fileList);
        }
        public void AddResources(Array fileList)
        {
            copyResourceInfo = new CopyResourceInfo();
            ResourceBases = new List<ResourceBase>();

            ResourceAction resourceAction = new ResourceAction();

            // ResourceAction gets Progress so it can report bytes and learn whether to stop, since
            // Progress returns copyResourceInfo.bStop.
            resourceAction.Progress = new Func<long, long, bool>(this.Progress); ;
            resourceAction.AfterAddResourceHandler += AfterCreateResourceHandler;

            // Total bytes of all files, the denominator of every percentage; the cast requires the
            // array to be a string[].
            long filesByteLength = DorlaTo.Common.FileHelper.FileHelper.GetFilesSize((string[])fileList);
            long copyingByteLength = 0;

            for (int i = 0; i < fileList.Length; ++i)
            {
                string file = fileList.GetValue(i) as string;
                copyResourceInfo.filename = Path.GetFileName(file);
                copyResourceInfo.bStop = false;
                // Checked before each file; returning here ends DoWork normally, so
                // RunWorkerCompleted sets DialogResult.OK.
                if (exit)
                {
                    copyResourceInfo.bStop = true;
                    return ;
                }
                ResourceBase resource = resourceAction.CreateResourceModel(file,
                    ResourceParamValue, _path);
                ResourceBases.Add(resource);

                copyingByteLength += (new FileInfo(file)).Length;

                Progress(copyingByteLength, filesByteLength);
                
                // Each next resource is placed 40 units to the right; past 460 X resets to 40 and
                // Y moves down 40. From X=440 the step gives 480, which wraps, so the next file
                // lands at X=40 one row lower.
                ResourceParamValue.X += 40;
                if (ResourceParamValue.X > 460)
                {
                    ResourceParamValue.X = 40;
                    ResourceParamValue.Y += 40;
                }

                Service.CommityService.Instance.Altered = true;
            }
        }

        private bool Progress(long byteCopied, long byteAvaliable)
        {
            // Example: 300 of 1200 bytes gives 0.25 and so 25 percent; a total of 0 bytes reports
            // 0 instead of dividing by zero.
            float progress = byteAvaliable > 0 ? (float)byteCopied / (float)byteAvaliable : 0;

            int uiprogress = (int)(progress * 100);

            // ReportProgress raises ProgressChanged on the UI thread that called RunWorkerAsync,
            // so the worker never touches the controls directly.
            fileDropWorker.ReportProgress(uiprogress, copyResourceInfo);

            return copyResourceInfo.bStop;
        }

        private void FileCopyProcessView_Shown(object sender, EventArgs e)
        {
            // The worker starts only once the form is visible, so progress reports always have
            // shown controls to update.
            if (type == CopyType.copy_resource)
                fileDropWorker.RunWorkerAsync(filelist);
            if (type == CopyType.copy_hotzone)
                fileDropWorker.RunWorkerAsync(copyHotzone);
        }
    }
}
