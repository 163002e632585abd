/*
 * Shows one attachment's transfer progress. InitialData binds the control to a ResourceFileTaskInf
 * and subscribes to that transfer's TransferProgress event. The handler thins out the updates and
 * marshals them onto the UI thread, where UpdateControlProgress copies the byte counts into the
 * progress bar. Compeleted reads or forces the bar's full state, and ShowText exposes the label
 * text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DorlaTo.Common.Res;
using DorlaTo.ICore.ITransfer;
using DorlaTo.ModelService.TeachAction;
using DorlaTo.Common.Extension;

namespace DorlaTo.Homework
{
    public partial class UCShowFileProgras : UserControl
    {
        public UCShowFileProgras()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The icon is loaded only at run time, not in the designer.
            if (!this.DesignMode)
            {
                InitialImage();
            }
        }

        /// <summary>
        /// 初始化图标
        /// </summary>
        private void InitialImage()
        {
            pbxload.SetImage(t => t.Image, ImageResource.homework_annex);
        }

        /// <summary>
        /// 表明这个文件是属于哪个作业附件的
        /// </summary>
        public string fileName = "";

        /// <summary>
        /// 文件名称
        /// </summary>
        public string fileTitle = "";

        /// <summary>
        /// 附件的URL
        /// </summary>
        public string relativeUrl = "";

        /// <summary>
        /// 大小
        /// </summary>
        public string size = "";

        public ResourceFileTaskInf ResourceFileTaskInf;

        private TransferInvoke TransferProgressInvoke = null;

        #region 传输进度
        /// <summary>
        /// Must be called before progress is reported, and calling it twice subscribes the handler
        /// twice. A transfer already in the Completed state shows a full bar at once.
        /// </summary>
        public void InitialData(ResourceFileTaskInf resinf)
        {
            ResourceFileTaskInf = resinf;

            fileTransfersBar.FileSize = resinf.FileTransferInf.RemoteFileSize;

            TransferProgressInvoke = new TransferInvoke(UpdateControlProgress);

            if (resinf.FileTransferInf.FileTransferState == FileTransferState.Completed)
            {
                fileTransfersBar.TotalTransfersSize = fileTransfersBar.FileSize;
            }

            resinf.FileTransferInf.Transfer.TransferProgress += new EventHandler<TransferProgressEventArgs>(Transfer_TransferProgress);
        }

        /// <summary>
        /// Byte count of the last update forwarded to the UI thread; each new event is compared
        /// against it.
        /// </summary>
        private long lastTransferred = 0;
        private void Transfer_TransferProgress(object sender, TransferProgressEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                // Forwards an update only after more than 1% of the total has arrived since the
                // last one: with 10,000,000 bytes in total, the threshold is 100,000. Integer
                // division makes the threshold 0 for totals under 100 bytes, so every increase is
                // forwarded then. The update that reaches the full total is always forwarded.
                if (e.BytesTransferred - lastTransferred > e.BytesTotalNeedTransferred / 100)
                {
                    lastTransferred = e.BytesTransferred;
                    // Invoke is synchronous, so the calling thread waits until the bar has been
                    // updated on the UI thread.
                    this.Invoke(TransferProgressInvoke, sender, e);
                }
                else if (e.BytesTransferred == e.BytesTotalNeedTransferred)
                {
                    this.Invoke(TransferProgressInvoke, sender, e);
                }
            }
        }


        /// <summary>
        /// 判断是否传输完成，如果设置为true表示传输完毕
        /// </summary>
        public bool Compeleted
        {
            get { return fileTransfersBar.TotalTransfersSize == fileTransfersBar.FileSize; }
            set
            {
                // Setting false changes nothing; only true fills the bar.
                if (value)
                {
                    fileTransfersBar.TotalTransfersSize = fileTransfersBar.FileSize;
                }
            }
        }

        public string ShowText
        {
            get { return lblMsg.Text; }
            set { lblMsg.Text = value; }
        }
        #endregion

        #region 跨线程设置进度条
        private void UpdateControlProgress(object sender, object data)
        {
            var evArg = data as TransferProgressEventArgs;

            // The bar's FileSize is replaced by the event's total, so it can differ from the
            // RemoteFileSize set in InitialData.
            fileTransfersBar.FileSize = evArg.BytesTotalNeedTransferred;
            fileTransfersBar.TotalTransfersSize = evArg.BytesTransferred;
        }
        #endregion
    }
}
