/*
 * Shares one picked file with chosen classes: it checks the file size, checks each chosen class's
 * free space, uploads the file through a transfer task, and then registers the share with the
 * service. The constructor fills classlist with one checkbox per class. AddFile places the picked
 * file as the single UploadItem, and shareBtn_Click starts the upload. Progress and completion
 * callbacks are moved onto the UI thread, and completion registers the share. The item and task
 * fields are shared by all handlers. The enabled state of the buttons, classlist and checkAll
 * controls which step the user can take next.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.ICore.ITransfer;
using DorlaTo.PersonalCenter.Service;
using System.Security.Cryptography;

namespace DorlaTo.PersonalCenter.View
{
    /// <summary>
    /// Dialog that shares one file of up to 10 MB with the selected classes. It holds at most one
    /// UploadItem and one transfer task at a time.
    /// </summary>
    public class ShareFileDlg : FrmBaseBigMsgDlg
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button openfileBtn;
        private System.Windows.Forms.Button shareBtn;
        private System.Windows.Forms.Panel itemList;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label alarmLab2;
        private System.Windows.Forms.Label alarmLab1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel classlist;
        private System.Windows.Forms.Panel layoutList;
        private System.Windows.Forms.CheckBox checkAll;

        /// <summary>
        /// Releases the components container only when disposing managed resources, then lets the
        /// base dialog release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. itemList is framed by four blue 2 px panels docked to its edges, and
        /// layoutList fills the remaining space. panel1 scrolls the taller classlist. shareBtn
        /// starts disabled, so nothing can be shared until AddFile enables it. The inherited
        /// pbxClose, pspliter, pctIco and btnIco are repositioned here, and each SetChildIndex(…,
        /// 0) moves a control to the front in turn, so pspliter ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.openfileBtn = new System.Windows.Forms.Button();
            this.shareBtn = new System.Windows.Forms.Button();
            this.itemList = new System.Windows.Forms.Panel();
            this.layoutList = new System.Windows.Forms.Panel();
            this.alarmLab2 = new System.Windows.Forms.Label();
            this.alarmLab1 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.classlist = new System.Windows.Forms.FlowLayoutPanel();
            this.checkAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.itemList.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(551, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(538, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // openfileBtn
            // 
            this.openfileBtn.Location = new System.Drawing.Point(17, 46);
            this.openfileBtn.Name = "openfileBtn";
            this.openfileBtn.Size = new System.Drawing.Size(66, 24);
            this.openfileBtn.TabIndex = 3;
            this.openfileBtn.Text = "添加文件";
            this.openfileBtn.UseVisualStyleBackColor = true;
            this.openfileBtn.Click += new System.EventHandler(this.openfileBtn_Click);
            // 
            // shareBtn
            // 
            this.shareBtn.Enabled = false;
            this.shareBtn.Location = new System.Drawing.Point(501, 299);
            this.shareBtn.Name = "shareBtn";
            this.shareBtn.Size = new System.Drawing.Size(66, 24);
            this.shareBtn.TabIndex = 4;
            this.shareBtn.Text = "共享";
            this.shareBtn.UseVisualStyleBackColor = true;
            this.shareBtn.Click += new System.EventHandler(this.shareBtn_Click);
            // 
            // itemList
            // 
            this.itemList.BackColor = System.Drawing.Color.White;
            this.itemList.Controls.Add(this.layoutList);
            this.itemList.Controls.Add(this.alarmLab2);
            this.itemList.Controls.Add(this.alarmLab1);
            this.itemList.Controls.Add(this.panel5);
            this.itemList.Controls.Add(this.panel4);
            this.itemList.Controls.Add(this.panel3);
            this.itemList.Controls.Add(this.panel2);
            this.itemList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.itemList.Location = new System.Drawing.Point(17, 76);
            this.itemList.Name = "itemList";
            this.itemList.Size = new System.Drawing.Size(550, 217);
            this.itemList.TabIndex = 5;
            // 
            // layoutList
            // 
            this.layoutList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutList.Location = new System.Drawing.Point(2, 2);
            this.layoutList.Name = "layoutList";
            this.layoutList.Size = new System.Drawing.Size(546, 213);
            this.layoutList.TabIndex = 6;
            // 
            // alarmLab2
            // 
            this.alarmLab2.AutoSize = true;
            this.alarmLab2.Location = new System.Drawing.Point(32, 195);
            this.alarmLab2.Name = "alarmLab2";
            this.alarmLab2.Size = new System.Drawing.Size(341, 13);
            this.alarmLab2.TabIndex = 5;
            this.alarmLab2.Text = "每个文件大小限制为10MB,空间不够时请及时清理无用文件";
            // 
            // alarmLab1
            // 
            this.alarmLab1.AutoSize = true;
            this.alarmLab1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.alarmLab1.Location = new System.Drawing.Point(8, 188);
            this.alarmLab1.Name = "alarmLab1";
            this.alarmLab1.Size = new System.Drawing.Size(58, 30);
            this.alarmLab1.TabIndex = 4;
            this.alarmLab1.Text = "· ";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(548, 2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(2, 213);
            this.panel5.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(2, 213);
            this.panel4.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 215);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(550, 2);
            this.panel3.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(550, 2);
            this.panel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.classlist);
            this.panel1.Location = new System.Drawing.Point(19, 334);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(441, 67);
            this.panel1.TabIndex = 6;
            // 
            // classlist
            // 
            this.classlist.Dock = System.Windows.Forms.DockStyle.Top;
            this.classlist.Location = new System.Drawing.Point(0, 0);
            this.classlist.Name = "classlist";
            this.classlist.Size = new System.Drawing.Size(441, 67);
            this.classlist.TabIndex = 0;
            // 
            // checkAll
            // 
            this.checkAll.AutoSize = true;
            this.checkAll.Location = new System.Drawing.Point(19, 307);
            this.checkAll.Name = "checkAll";
            this.checkAll.Size = new System.Drawing.Size(81, 17);
            this.checkAll.TabIndex = 7;
            this.checkAll.Text = "所有班级";
            this.checkAll.UseVisualStyleBackColor = true;
            this.checkAll.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // ShareFileDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(587, 420);
            this.Controls.Add(this.checkAll);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.itemList);
            this.Controls.Add(this.shareBtn);
            this.Controls.Add(this.openfileBtn);
            this.Name = "ShareFileDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "上传文件";
            this.Controls.SetChildIndex(this.openfileBtn, 0);
            this.Controls.SetChildIndex(this.shareBtn, 0);
            this.Controls.SetChildIndex(this.itemList, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.checkAll, 0);
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.itemList.ResumeLayout(false);
            this.itemList.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the service already exists when
        /// GetClasses is called. The same instance handles class lookup, space checks, upload,
        /// pause, resume, cancel and share registration.
        /// </summary>
        DorlaTo.ModelService.Service.ClassShareService service = new DorlaTo.ModelService.Service.ClassShareService();
        public ShareFileDlg()
        {
            // Classes are fetched before InitializeComponent, but AddClasses needs classlist to
            // exist, so it runs afterwards. A null result leaves the list empty.
            MyClassResult cs = service.GetClasses(GlobalVariant.Instance.User.id);

            InitializeComponent();
            if (cs != null)
            {
                AddClasses(cs);
            }

            // layoutList was added first and fills itemList, so the hint labels are raised above
            // it.
            alarmLab1.BringToFront();
            alarmLab2.BringToFront();
        }

        private void openfileBtn_Click(object sender, EventArgs e)
        {
            // The dialog has no filter, so any file can be picked. Cancelling leaves the current
            // item and buttons unchanged.
            OpenFileDialog f = new OpenFileDialog();
            if (DialogResult.OK == f.ShowDialog())
                AddFile(f.FileName);
        }

        /// <summary>
        /// Puts the file into the list as the item to share.
        /// </summary>
        protected void AddFile(string fileName)
        {
            {
                // Only one file is kept; picking another replaces the previous item.
                if (item != null)
                    layoutList.Controls.Remove(item);
                // Each new item starts as NORMAL, so a space fault from an earlier share attempt
                // does not carry over to the next file.
                item = new UploadItem(UploadStatus.NORMAL, fileName);
                layoutList.Controls.Add(item);
                layoutList.Dock = DockStyle.Fill;
                alarmLab1.Visible = false;
                alarmLab2.Visible = false;
                // A missing file makes CheckUploadRule throw after the item is already in the list
                // and the hints are hidden.
                if(!CheckUploadRule(fileName))
                    item.Status = UploadStatus.FAULT_OUTOFRULER; 

                item.Width = layoutList.Width;
                item.Location = new Point(0, 0);
                if (item.Status == UploadStatus.FAULT_OUTOFRULER || item.Status == UploadStatus.FAULT_SPACENOTENOUGH)
                {
                    // A file over the limit leaves openfileBtn enabled, so the user can pick a
                    // replacement straight away.
                    shareBtn.Enabled = false;
                }
                else
                {
                    shareBtn.Enabled = true;
                    // Picking another file stays disabled until the item is deleted or the upload
                    // completes.
                    openfileBtn.Enabled = false;
                }
                // The handlers are attached to this item only. The item raises them from its own
                // pause and delete controls.
                item.DeleteTask += item_DeleteTask;
                item.StopTask += item_StopTask;
            }
        }

        void item_StopTask(object sender, EventArgs e)
        {
            // Both branches act on the single task field, whatever item raised the event.
            UploadItem uploadItem = sender as UploadItem;
            // TaskModel names the action the item offers next. STOP means the upload is running
            // and can be paused; CONTINUM means it is paused and can be resumed.
            if (uploadItem.TaskModel == UploadModel.CONTINUM)
            {
                service.ResumeTask(task);
                uploadItem.TaskModel = UploadModel.STOP;
            }
            else if (uploadItem.TaskModel == UploadModel.STOP)
            {
                service.PauseTask(task);
                uploadItem.TaskModel = UploadModel.CONTINUM;
            }
        }

        void item_DeleteTask(object sender, EventArgs e)
        {
            // The transfer is paused while the prompt is shown, so it does not advance. Answering
            // No resumes it.
            if (task != null)
                service.PauseTask(task);

            // A prompt appears only while uploading. A NORMAL, COMPLETED or faulted item is
            // removed without asking.
            UploadItem uploadItem = sender as UploadItem;
            if (uploadItem.Status == UploadStatus.UPLOADING)
            {
                MessageBoxDlg msg = new MessageBoxDlg();
                msg.InitialData("当前文件正在上传中，是否要停止并删除任务？", "提示", MessageBoxButtons.YesNo, MessageBoxDlgIcon.Warning);
                if (msg.ShowDialog() == DialogResult.No)
                {
                    if (task!=null)
                        service.ResumeTask(task);
                    return;
                }
            }
            if (task != null)
                service.CancelTask(task);

            // The item field still points at the removed control, so the next AddFile removes it
            // again with no effect.
            layoutList.Controls.Remove(uploadItem);
            openfileBtn.Enabled = true;
            shareBtn.Enabled = false;
            // Resetting the removed item to NORMAL keeps pbxClose_Click from prompting or touching
            // task for it later.
            uploadItem.Status = UploadStatus.NORMAL;
            classlist.Enabled = true;
            checkAll.Enabled = true;
        }

        /// <summary>
        /// Null until the first share starts, and replaced by each later share. The pause, resume,
        /// cancel and close paths all use it.
        /// </summary>
        ResourceFileTaskInf task;
        private void shareBtn_Click(object sender, EventArgs e)
        {

            // Inputs are locked while sharing, and every early return below unlocks them.
            shareBtn.Enabled = false;
            classlist.Enabled = false;
            checkAll.Enabled = false;

            string classIds = "";
            // Every control in classlist is a CheckBox added by AddClasses, with its class_id held
            // in Tag.
            foreach (CheckBox box in classlist.Controls)
            {
                // Unchecked boxes give an empty id and are skipped. Checked ids 3 and 7 build
                // "3,7".
                string classId = box.Checked?box.Tag as string:"";
                if (classId.Length > 0)
                    classIds = classIds.Length==0?classId:string.Format("{0},{1}",classIds,classId);
            }

            if(classIds.Length==0)
            {
                MessageBoxDlg msg = new MessageBoxDlg();
                msg.InitialData("请选择您要共享的班级", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                msg.ShowDialog();
                shareBtn.Enabled = true;
                classlist.Enabled = true;
                checkAll.Enabled = true;
                return;
            }

            bool enoughSpace = true;
            string classNames = "";
            // The comma list is sent in one call. The result holds one entry per class to check.
            ClassSpaceInfoResult spaceInfo = service.GetClassAvaildableSpace(classIds);
            // Every class without enough space is collected, so one message can list them all.
            foreach(ClassSpaceInfo info in spaceInfo.result)
            {
                // For example, with a file size of 8, classes reporting 5 and 20 put only the
                // first class in the message.
                if (info.AVAILABLE_CAPACITY < item.FileSize)
                {
                    classNames = string.Format("{0}\n{1}剩余空间{2}MB", classNames, info.CLASS_NAME, info.AVAILABLE_CAPACITY);
                    enoughSpace = false;
                }
            }
            if (!enoughSpace)
            {
                shareBtn.Enabled = true;
                classlist.Enabled = true;
                checkAll.Enabled = true;
                string msgstr = "以下班级空间不足，请重新选择班级，或者清理空间\n\n";
                msgstr = string.Format("{0}{1}", msgstr, classNames);
                MessageBoxDlg msg = new MessageBoxDlg();
                msg.InitialData(msgstr, "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                msg.ShowDialog();
                // Inputs were re-enabled above, so the user can change the selection and press
                // share again. The item keeps this status until a retry sets it to UPLOADING.
                item.Status = UploadStatus.FAULT_SPACENOTENOUGH;
                return;
            }


            // The file is read again at share time, so the name, length and hash reflect the file
            // as it is now, not when it was picked.
            var file = new FileInfo(item.FilePath);
            // The returned object supplies the FTP user, password, host and port, the relative
            // path, the fileId, the device id and type, and the HTTP URL used below.
            var url = service.GetUploadInfomation(GlobalVariant.Instance.User.id, GlobalVariant.Instance.User.user_type, GlobalVariant.Instance.User.org_id);
            // The stored name is the fileId plus the original extension, while title keeps the
            // user's file name. For example, fileId "abc" and "notes.pdf" give filename "abc.pdf",
            // relativeUrl relativeURL + "abc.pdf" and suffix "pdf".
            ShareFileSuccessed shareInfo = new ShareFileSuccessed()
            {
                fileId = url.fileId,
                title = file.Name,
                size = file.Length,
                relativeUrl = url.relativeURL + url.fileId + file.Extension,
                suffix = file.Extension.Replace(".", ""),
                md5 = md5_hash(file.FullName),
                filename = url.fileId + file.Extension,
                creator = GlobalVariant.Instance.User.name,
                creatorId = GlobalVariant.Instance.User.id,
                deviceId = url.deviceId,
                classId = classIds,
                orgId = GlobalVariant.Instance.User.org_id
            };

            // The remote path must stay equal to shareInfo.relativeUrl. shareInfo travels with the
            // task and comes back as param.Param in UploadCompleted.
            task = service.UploadShareFile(url.ftpUser, url.ftpPWD, url.ftpHost, url.ftpPort, url.relativeURL + url.fileId + file.Extension, item.FilePath, file.Name, UploadCompleted, UploadProgress, shareInfo, url.httpURL, url.deviceType.ToString());
            // Set after the task starts, so closing or deleting sees UPLOADING only for a started
            // transfer.
            item.Status = UploadStatus.UPLOADING;
            item.TaskModel = UploadModel.STOP;
        }

        /// <summary>
        /// Reads the whole file through MD5. On any exception it returns the exception text instead
        /// of a hash, so the caller still gets a string.
        /// </summary>
        public string md5_hash(string path)
        {
            try
            {
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                var md5 = new MD5CryptoServiceProvider();
                var hash = md5.ComputeHash(fs);
                // BitConverter gives "AB-CD-..."; removing the dashes leaves 32 uppercase hex
                // characters.
                string hashstr = BitConverter.ToString(hash);
                hashstr = hashstr.Replace("-", "");
                fs.Close();
                return hashstr;
            }
            catch (Exception e)
            {
                return e.ToString();
            }
        }

        /// <summary>
        /// Runs once the FTP transfer finishes. It restores the inputs, registers the share, marks
        /// the item COMPLETED and shows the confirmation dialog, all on the UI thread.
        /// </summary>
        private void UploadCompleted(DorlaTo.ICore.ITransfer.ResourceFileTaskInf param)
        {
            // Transfer callbacks can arrive on a worker thread. Invoke runs this on the UI thread
            // and blocks the caller until it returns.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(()=>{UploadCompleted(param);}));
            }
            else
            {
                checkAll.Enabled = true;
                shareBtn.Enabled = true;
                classlist.Enabled = true;
                // This is the ShareFileSuccessed built in shareBtn_Click. The share is registered
                // only after the FTP upload completes.
                ShareFileSuccessed successed = (ShareFileSuccessed)param.Param;
                service.ShareFileSuccessed(successed.fileId, successed.title, successed.size, successed.relativeUrl, successed.suffix, successed.md5, successed.filename, successed.creator, successed.creatorId, successed.deviceId, successed.classId, successed.orgId);
                // COMPLETED is not UPLOADING, so closing or deleting after this point no longer
                // prompts.
                item.Status = UploadStatus.COMPLETED;
                openfileBtn.Enabled = true;

                ShareFileMsgDlg shareFileMsgBox = new ShareFileMsgDlg();
                shareFileMsgBox.ShowDialog();
            }
        }

        /// <summary>
        /// Called repeatedly during the transfer. It pushes the raw speed value and a whole
        /// percentage to the item.
        /// </summary>
        private void UploadProgress(long bytesTransferred, int bytesPerSecond, long totalsize)
        {
            if(InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { UploadProgress(bytesTransferred, bytesPerSecond, totalsize); }));
            }
            else
            {
                item.Speed = bytesPerSecond;
                // For example, 2,621,440 of 10,485,760 bytes gives 25.
                item.Porcess = (int)(((double)bytesTransferred) / totalsize * 100);
            }
        }

        /// <summary>
        /// Each class becomes an unchecked box whose text is the class name and whose Tag is its
        /// id. At 135 px wide, three boxes fit across the 441 px classlist.
        /// </summary>
        private void AddClasses(MyClassResult classes)
        {
            foreach (ClassInfo info in classes.result)
            {
                CheckBox box = new CheckBox();
                box.AutoSize = false;
                box.Width = 135;
                box.Height = 16;
                box.Text = info.class_name;
                box.Tag = info.class_id;
                classlist.Controls.Add(box);
                box.Click += box_Click;
            }

            // Rows are ceil(n / 3), since three 135 px boxes fit across. For example, 7 classes
            // give 3 rows and a height of 5*4 + 3*16 = 68.
            int row = classlist.Controls.Count / 3 + (classlist.Controls.Count % 3 > 0 ? 1 : 0);
            classlist.Height = 5*(row+1) + row*16;

            if(panel1.VerticalScroll.Visible)
            {
                // The scrollbar only shows when classlist is taller than panel1's 67 px, so row is
                // at least 1 here.
                panel1.VerticalScroll.SmallChange = 100 / row;
                panel1.VerticalScroll.LargeChange = panel1.VerticalScroll.SmallChange;
            }
        }

        /// <summary>
        /// Click fires only for user clicks. By the time it is raised, the box's Checked already
        /// holds its new value.
        /// </summary>
        void box_Click(object sender, EventArgs e)
        {
            CheckBox box = sender as CheckBox;
            if (box.Checked)
            {
                // checkAll becomes checked only when every class box is checked. With 3 boxes of
                // which 2 are checked, it stays as it is.
                bool allChecked = true;
                foreach (CheckBox boxItem in classlist.Controls)
                {
                    if (!boxItem.Checked)
                        allChecked = false;
                }
                // Checking checkAll runs checkBox1_CheckedChanged, which re-checks boxes that are
                // already checked. That has no further effect.
                if (allChecked)
                    checkAll.Checked = true;
            }
            else
            {
                // The handler is detached so that unchecking "all" here leaves the other class
                // boxes as they are. Class boxes use Click rather than CheckedChanged, so when
                // checkAll sets them in code this handler does not run again.
                checkAll.CheckedChanged -= checkBox1_CheckedChanged;
                checkAll.Checked = false;
                checkAll.CheckedChanged += checkBox1_CheckedChanged;
            }

        }

        /// <summary>
        /// Returns true only for an existing file of at most 10 MB. Larger files return false, and
        /// a missing file throws.
        /// </summary>
        protected bool CheckUploadRule(string filename)
        {
            var uploadDef = false;

            FileInfo file = new FileInfo(filename);
            // A missing file throws here instead of returning false.
            if (!file.Exists)
                throw new Exception("文件不存在");

            // The limit includes 10 MB itself: exactly 10,485,760 bytes gives 10.0 and passes, and
            // one byte more fails.
            float size = (float)((float)file.Length / 1024.0 / 1024.0);
            if (size <= 10)
                uploadDef = true;
            return uploadDef;
        }

        /// <summary>
        /// Overrides the base close button. When nothing is uploading, including after completion,
        /// a fault or a deletion, it closes straight away.
        /// </summary>
        protected override void pbxClose_Click(object sender, System.EventArgs e)
        {
            // The task is paused before asking; No resumes it and keeps the dialog open.
            if (item != null && item.Status == UploadStatus.UPLOADING)
            {
                service.PauseTask(task);
                MessageBoxDlg msg = new MessageBoxDlg();
                msg.InitialData("当前文件正在上传中，是否要停止并删除任务？", "提示", MessageBoxButtons.YesNo, MessageBoxDlgIcon.Warning);
                if (msg.ShowDialog() == DialogResult.No)
                {
                    service.ResumeTask(task);
                    return;
                }

                service.CancelTask(task);
            }

            // Closes only after any running task has been cancelled, or when no task was running.
            base.Close();
        }

        /// <summary>
        /// Null until the first file is picked. shareBtn stays disabled until then, so the share
        /// handler always has an item.
        /// </summary>
        UploadItem item;
        /// <summary>
        /// Applies the checkAll state to every class box. Setting Checked in code does not raise
        /// Click, so box_Click does not run for these boxes. With no classes loaded, checking it
        /// changes nothing, and sharing still reports that no class is selected.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkAll.Checked)
            {
                foreach (CheckBox box in classlist.Controls)
                {
                    box.Checked = true;
                }
            }
            else
            {
                foreach (CheckBox box in classlist.Controls)
                {
                    box.Checked = false;
                }
            }
        }


    }
}
