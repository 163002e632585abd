/*
 * Shows one completed homework and downloads its attachments. InitialData fills the answer box and
 * the grade area, then adds one link per attachment below the "附件：" label, making both the
 * attachment panel and the whole control taller. Clicking a link fetches download details from
 * HomevorkSvrManager and asks for a save path. It then builds an FtpServerInf and hands it to an
 * IResourceFileManager resolved from the Unity container. A Notification then lets the user open
 * the transfer task module.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Model.ServerModel;
using DorlaTo.ICore;
using Unity;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.ICore.ITransfer;
using System.IO;
using DorlaTo.ModelService;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.Common.Extension;



namespace  DorlaTo.Bookshelf
{
    /// <summary>
    /// Shows one completed homework: the student's answer, the teacher's grade and comment, and one
    /// download link per attachment.
    /// </summary>
    public class UCShowHomeworkDone : UserControl
    {
        public UCShowHomeworkDone()
        {
            // Builds only the designer layout. The check icon is set later in OnLoad, so it stays
            // empty until the control loads.
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in the designer, where the resource image is not loaded.
            if (!this.DesignMode)
            {
                InitialImage();
            }
        }

        private void InitialImage()
        {
            // Uses the Common.Extension SetImage helper, with a selector naming the picture box's
            // Image property.
            pbxCheck.SetImage(t => t.Image, ImageResource.homework_pg_lc);
        }

        /// <summary>
        /// 显示一份作业的完成情况
        /// </summary>
        /// <param name="homeWorkCompleteColection"></param>
        public void InitialData(HomeWorkCompleteColection homeWorkCompleteColection)
        {
            // A null memo shows as empty, because TextBox treats null Text as an empty string.
            tbxHomeWorkDetail.Text = homeWorkCompleteColection.homeWorkComplete.memo;
            // A markStatus of "0" means not yet marked, so rank is ignored, and the comment box
            // and its tooltip are cleared.
            if (homeWorkCompleteColection.homeWorkComplete.markStatus == "0")
            {
                lblPingJia.Text = "作业暂时未批阅";
                lblPingYu.Text ="";
                // Setting an empty caption removes any tooltip an earlier call put on the comment
                // box.
                this.toolTip.SetToolTip(this.lblPingYu, lblPingYu.Text);
            }
            else
            {
                string pingjia ="";
                // Only rank codes "1" to "4" have grade words. Any other value, including null,
                // shows the fallback text.
                switch (homeWorkCompleteColection.homeWorkComplete.rank)
                {
                    case "1":
                        pingjia="优秀";
                        break;
                    case "2":
                        pingjia="良好";
                        break;
                    case "3":
                        pingjia="合格";
                        break;
                    case "4":
                        pingjia="再努力";
                        break;
                    default:
                        pingjia ="未评价";
                        break;
                }
                lblPingJia.Text = pingjia;
                lblPingYu.Text = homeWorkCompleteColection.homeWorkComplete.comment;
                // The comment also goes into the tooltip, so a long comment can be read on hover
                // as well as by scrolling the box.
                this.toolTip.SetToolTip(this.lblPingYu, homeWorkCompleteColection.homeWorkComplete.comment);
            }
            // Links start just right of label2 on its row, each 20 px lower. With the designer
            // sizes that is x = 69 + 44 + 5 = 118.
            int x = label2.Location.X + label2.Width;
            // The first link shares label2's row, which is y = 3 with the designer layout.
            int y = label2.Location.Y;
            int Height = 20;
            // Lets the panel scroll if the links reach past its bounds.
            pnlDownLoadFiles.AutoScroll = true;
            // Links appear in attList order, top to bottom.
            foreach (HomeWorkDisAtt homeWorkDisAtt in homeWorkCompleteColection.attList)
            {
                LinkLabel lbl = new LinkLabel();
                lbl.Text = homeWorkDisAtt.title + "  下载";
                lbl.Location = new Point(x + 5, y);
                lbl.AutoSize = true;
                // The click handler reads the attachment back from Tag.
                lbl.Tag = homeWorkDisAtt;
                // All links share one handler, which tells them apart by sender and Tag.
                lbl.Click += new EventHandler(lbl_Click);
                pnlDownLoadFiles.Controls.Add(lbl);
                y += Height;
                // The panel is docked Top, so growing it pushes panel1 down. The control grows by
                // the same amount so the grading area stays inside it.
                pnlDownLoadFiles.Height += Height;
                this.Height += Height;
            }
            // The designer height of 27 already fits the first row, so one row of growth is taken
            // back. With 3 attachments the panel ends at 27 + 60 - 20 = 67. With none it stays at
            // 27.
            if (pnlDownLoadFiles.Height > 30)
            {
                pnlDownLoadFiles.Height -= Height;
                this.Height -= Height;
            }
        }
        /// <summary>
        /// Asks the server for the attachment's download address, lets the user choose a save path,
        /// then queues an FTP download. Only the first result is used.
        /// </summary>
        private void lbl_Click(object sender, EventArgs e)
        {
            LinkLabel lbl = sender as LinkLabel;
            if (lbl == null)
            { return; }
            HomeWorkDisAtt homeWorkDisAtt = lbl.Tag as HomeWorkDisAtt;
            if (homeWorkDisAtt == null)
            {
                return;
            }
            // A new manager is made on every click. The attachment id, the literal "1" and the
            // current user's id and org id are passed as they stand.
            HomevorkSvrManager homeworkSvrManager = new HomevorkSvrManager();
            att_DownCollections att_DownCollection = homeworkSvrManager.att_Down(homeWorkDisAtt.attId, "1", GlobalVariant.Instance.User.id, GlobalVariant.Instance.User.org_id);
            // A null reply or an empty result list shows the error box instead.
            if (att_DownCollection != null && att_DownCollection.result.Count > 0)
            {
                string src = "";
                // The trailing '/' is trimmed so a relativeURL starting with '/' joins with one
                // slash: "/files/" + "/a.doc" gives "/files/a.doc".
                if (att_DownCollection.result[0].ftpRelativeURL != null)
                    src = att_DownCollection.result[0].ftpRelativeURL.TrimEnd('/') + att_DownCollection.result[0].relativeURL;
                else
                    src = att_DownCollection.result[0].relativeURL;
                FileInfo f = new FileInfo(src);
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    // Offers the attachment title as the default file name.
                    sfd.FileName = homeWorkDisAtt.title;

                    // If the user cancels, nothing is queued and no notification appears.
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // The registration name "ResourceTaskManager" must match the one used in
                        // the Unity container.
                        IResourceFileManager ResourceFileManager = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
                        FtpServerInf servInf = new  FtpServerInf();
                        servInf.FtpUsername = att_DownCollection.result[0].ftpUser;
                        servInf.FtpPassword = att_DownCollection.result[0].ftpPWD;
                        servInf.FtpHost = att_DownCollection.result[0].ftpHost;
                        // ftpPort must be a decimal integer string, or int.Parse throws
                        // FormatException.
                        servInf.FtpHostPort = int.Parse(att_DownCollection.result[0].ftpPort);
                        // The key is the relative path without its leading slashes.
                        servInf.Key =  att_DownCollection.result[0].relativeURL.TrimStart('/');
                        servInf.Bucket = att_DownCollection.result[0].httpURL;
                        servInf.TransTp = att_DownCollection.result[0].deviceType;
                        // src is the remote path built above, sfd.FileName is the chosen local
                        // destination and the title is the display name.
                        ResourceFileTaskInf transInf = ResourceFileManager.StartftpDownload(servInf, src, sfd.FileName, homeWorkDisAtt.title, null, null, null, null);
                        string mes = homeWorkDisAtt.title + "已经添加到下载列表！点击查看！";
                        // The notification is shown once the task has been queued, whatever the
                        // transfer's later outcome.
                        new Notification(mes)
                        {
                            // Clicking the notification opens the transfer task module.
                            MsgCliceCallBacHandler = () =>
                            {
                                //点击回调
                                string moduleAction = "moduleTransferTask";
                                // The main view service is resolved when the notification is
                                // clicked, not when the download starts.
                                IMainViewService mainViewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
                                mainViewService.PerformClick(moduleAction);
                            }
                        }.Show();
                    }
                }
            }
            else
            {
                // A modal error box, disposed by the using block once closed.
                using (MessageBoxDlg msg = new MessageBoxDlg())
                {
                    msg.InitialData("获取下载地址失败！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                    msg.ShowDialog();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the toolTip, so disposing it also disposes the tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked-Top controls stack in reverse order of adding. panel2 is added last, so it sits
        /// at y = 0, pnlDownLoadFiles at 89 and panel1 at 89 + 27 = 116.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbxHomeWorkDetail = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlDownLoadFiles = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblPingJia = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pbxCheck = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblPingYu = new System.Windows.Forms.TextBox();
            this.panel2.SuspendLayout();
            this.pnlDownLoadFiles.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tbxHomeWorkDetail);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(550, 89);
            this.panel2.TabIndex = 6;
            // 
            // tbxHomeWorkDetail
            // 
            this.tbxHomeWorkDetail.Location = new System.Drawing.Point(118, 6);
            this.tbxHomeWorkDetail.Multiline = true;
            this.tbxHomeWorkDetail.Name = "tbxHomeWorkDetail";
            this.tbxHomeWorkDetail.ReadOnly = true;
            this.tbxHomeWorkDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxHomeWorkDetail.Size = new System.Drawing.Size(410, 77);
            this.tbxHomeWorkDetail.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Location = new System.Drawing.Point(55, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "  解答：";
            // 
            // pnlDownLoadFiles
            // 
            this.pnlDownLoadFiles.Controls.Add(this.label2);
            this.pnlDownLoadFiles.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDownLoadFiles.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.pnlDownLoadFiles.Location = new System.Drawing.Point(0, 89);
            this.pnlDownLoadFiles.Name = "pnlDownLoadFiles";
            this.pnlDownLoadFiles.Size = new System.Drawing.Size(550, 27);
            this.pnlDownLoadFiles.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(69, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "附件：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.panel1.Location = new System.Drawing.Point(0, 116);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(550, 118);
            this.panel1.TabIndex = 8;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(252)))), ((int)(((byte)(204)))));
            this.panel3.Controls.Add(this.lblPingYu);
            this.panel3.Controls.Add(this.lblPingJia);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.pbxCheck);
            this.panel3.Location = new System.Drawing.Point(13, 6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(514, 109);
            this.panel3.TabIndex = 0;
            // 
            // lblPingJia
            // 
            this.lblPingJia.AutoSize = true;
            this.lblPingJia.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPingJia.Location = new System.Drawing.Point(34, 36);
            this.lblPingJia.Name = "lblPingJia";
            this.lblPingJia.Size = new System.Drawing.Size(89, 12);
            this.lblPingJia.TabIndex = 8;
            this.lblPingJia.Text = "作业暂时未批阅";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(21, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "老师批改：";
            // 
            // pbxCheck
            // 
            this.pbxCheck.Location = new System.Drawing.Point(5, 8);
            this.pbxCheck.Name = "pbxCheck";
            this.pbxCheck.Size = new System.Drawing.Size(18, 18);
            this.pbxCheck.TabIndex = 7;
            this.pbxCheck.TabStop = false;
            // 
            // lblPingYu
            // 
            this.lblPingYu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(252)))), ((int)(((byte)(204)))));
            this.lblPingYu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPingYu.Location = new System.Drawing.Point(36, 51);
            this.lblPingYu.Multiline = true;
            this.lblPingYu.Name = "lblPingYu";
            this.lblPingYu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lblPingYu.Size = new System.Drawing.Size(467, 55);
            this.lblPingYu.TabIndex = 9;
            // 
            // UCShowHomeworkDone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(253)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlDownLoadFiles);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UCShowHomeworkDone";
            this.Size = new System.Drawing.Size(550, 237);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlDownLoadFiles.ResumeLayout(false);
            this.pnlDownLoadFiles.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCheck)).EndInit();
            this.ResumeLayout(false);

        }

        #region 字段
        private Panel panel2;
        private TextBox tbxHomeWorkDetail;
        private Label label4;
        /// <summary>
        /// Its height of 27 is changed at runtime by InitialData, as attachment links are added.
        /// </summary>
        private Panel pnlDownLoadFiles;
        private Label label2;
        private Panel panel1;
        private Panel panel3;
        private Label label3;
        private PictureBox pbxCheck;
        /// <summary>
        /// Holds the grade word. It starts with the not-yet-marked text until InitialData runs.
        /// </summary>
        private Label lblPingJia;
        /// <summary>
        /// Created with components, so it is disposed with them.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// A borderless multiline TextBox with panel3's background colour, so a long teacher
        /// comment scrolls inside the grading area.
        /// </summary>
        private TextBox lblPingYu;
        private System.ComponentModel.IContainer components = null;
        #endregion



        //事件回调处理
        private static MsgCliceCallBac bd = null;
    }
}
