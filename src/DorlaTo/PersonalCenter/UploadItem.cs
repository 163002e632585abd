/*
 * Shows one file upload as a row with a status icon, the file name, a progress bar, a speed
 * readout and pause and delete links. The constructor reads the file size and applies the starting
 * status. Afterwards the owner drives the row through the Status, Porcess, Speed and TaskModel
 * setters, and each Status change reruns RefreshStatus to switch which controls are visible.
 * Clicking the delete or pause link only raises DeleteTask or StopTask with the row as sender,
 * leaving the action to subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Res;
using System.IO;
namespace DorlaTo.PersonalCenter
{
    public partial class UploadItem : UserControl
    {
        static string spaceNotEnough = "您的空间不足，不能完成上传";
        static string outOfRuler = "不能上传超过10M的文件";
        static string uploadCompleted = "上传完成";
        /// <summary>
        /// Starts as CONTINUM; only the TaskModel setter changes it.
        /// </summary>
        UploadModel model = UploadModel.CONTINUM;
        public event EventHandler DeleteTask;
        public event EventHandler StopTask;
        private string filename = "";
        public UploadItem(UploadStatus status, string filename)
        {
            this.InitializeComponent();
            this.filename = filename;
            // Set before RefreshStatus, which reads this field to choose the layout.
            this.status = status;
            RefreshStatus();
            this.titlelab.Text = this.filename;
            // FileInfo.Length throws FileNotFoundException when the path does not exist, so the
            // row can only be built for an existing file.
            FileInfo info = new FileInfo(filename);
            this.filesize = info.Length;
        }

        private void RefreshStatus()
        {
            // Only UPLOADING shows the speed labels and the pause link. COMPLETED and the two
            // fault states hide the progress bar and show the message label, in black for
            // completion and red for faults. Any unlisted value leaves the controls as they were.
            switch (this.status)
            {
                case UploadStatus.NORMAL:
                    this.alarmlab.Visible = false;
                    this.probar.Visible = true;
                    this.statusicon.Image = global::DorlaTo.Common.Res.ImageResource.classspace_share_waitupload;
                     this.speedlab.Visible = false;
                     this.speedTxtLab.Visible = false;
                    this.stoplab.Visible = false;
                    break;
                case UploadStatus.COMPLETED:
                    this.alarmlab.ForeColor = Color.Black;
                    this.alarmlab.Visible = true;
                    this.probar.Visible = false;
                    this.statusicon.Image = global::DorlaTo.Common.Res.ImageResource.classspace_share_completed;
                    this.alarmlab.Text = UploadItem.uploadCompleted;
                     this.speedlab.Visible = false;
                     this.speedTxtLab.Visible = false;
                    this.stoplab.Visible = false;
                    break;
                case UploadStatus.UPLOADING:
                    this.alarmlab.Visible = false;
                    this.probar.Visible = true;
                    this.statusicon.Image = global::DorlaTo.Common.Res.ImageResource.classspace_share_uploading; 
                      this.speedlab.Visible = true;
                      this.speedTxtLab.Visible = true;
                     this.stoplab.Visible = true;
                    break;
                case UploadStatus.FAULT_SPACENOTENOUGH:
                    this.alarmlab.ForeColor = Color.Red;
                    this.alarmlab.Visible = true;
                    this.probar.Visible = false;
                    this.statusicon.Image = global::DorlaTo.Common.Res.ImageResource.classspace_share_fault;
                    this.alarmlab.Text = UploadItem.spaceNotEnough;
                    this.speedlab.Visible = false;
                    this.speedTxtLab.Visible = false;
                    this.stoplab.Visible = false;
                    break;
                case UploadStatus.FAULT_OUTOFRULER:
                    this.alarmlab.ForeColor = Color.Red;
                    this.alarmlab.Visible = true;
                    this.probar.Visible = false;
                    this.statusicon.Image = global::DorlaTo.Common.Res.ImageResource.classspace_share_fault;
                    this.alarmlab.Text = UploadItem.outOfRuler;
                     this.speedlab.Visible = false;
                     this.speedTxtLab.Visible = false;
                    this.stoplab.Visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Raised with this row, not the label, as sender, so a subscriber can tell which upload to
        /// remove.
        /// </summary>
        private void deletelab_Click(object sender, EventArgs e)
        {
            if (DeleteTask != null)
            { 
                DeleteTask(this,e);
            }
        }

        private void stoplab_Click(object sender, EventArgs e)
        {
            if (StopTask != null)
            {
                StopTask(this,e);
            }
        }

        /// <summary>
        /// Setting this updates the pause link's text; clicking the link never changes this value
        /// itself.
        /// </summary>
        public UploadModel TaskModel
        {
            get
            {
                return this.model;
            }
            set
            {
                this.model = value;
                // Values other than CONTINUM and STOP are stored but leave the label text
                // unchanged.
                if (this.model == UploadModel.CONTINUM)
                {
                    this.stoplab.Text = "继续";
                }
                else if (this.model == UploadModel.STOP)
                {
                    this.stoplab.Text = "暂停";
                }
            }
        }

        long bytesTotal = 0;
        public long Speed
        {
            get
            {
                return this.bytesTotal;
            }
            set
            {
                this.bytesTotal = value;
                // Divides the stored value by 1024 for the label; for example, 5120 shows 5 k/s.
                double k = this.bytesTotal / 1024;
                this.speedlab.Text = string.Format("{0} k/s", k);
            }
        }

        public int Porcess
        {
            get
            {
                return this.probar.Value;
            }
            set
            {
                // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
                // which the designer leaves at the default range of 0 to 100.
                this.probar.Value = value;
            }
        }

        public string FilePath
        {
            get
            {
                // The same path shown in the title label and read for the size in the constructor.
                return this.filename;
            }
        }
        public long FileSize
        {
            get
            {
                // Byte length captured once at construction; later changes to the file on disk are
                // not reflected.
                return this.filesize;
            }
        }


        long filesize = 0;

        UploadStatus status;

        public UploadStatus Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
                // Each assignment reapplies the layout, even when the value is unchanged.
                this.RefreshStatus();
            }
        }
    }
}
