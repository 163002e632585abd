namespace DorlaTo.TransferTask
{
    partial class UcFileTransferingItem
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tableLayoutPanelContent = new System.Windows.Forms.TableLayoutPanel();
            this.pnlPause = new System.Windows.Forms.Panel();
            this.lblShowCompleted = new System.Windows.Forms.Label();
            this.btnPause = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblremaintime = new System.Windows.Forms.Label();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.fileTransfersBar = new DorlaTo.Common.Controls.FileTransfersBar();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.pnlstatus = new System.Windows.Forms.Panel();
            this.pbxStatus = new System.Windows.Forms.PictureBox();
            this.pnlSelected = new System.Windows.Forms.Panel();
            this.cbxSelect = new System.Windows.Forms.CheckBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.tableLayoutPanelContent.SuspendLayout();
            this.pnlPause.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            this.pnlstatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxStatus)).BeginInit();
            this.pnlSelected.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelContent
            // 
            this.tableLayoutPanelContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelContent.ColumnCount = 8;
            this.tableLayoutPanelContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanelContent.Controls.Add(this.pnlPause, 7, 0);
            this.tableLayoutPanelContent.Controls.Add(this.lblSpeed, 6, 0);
            this.tableLayoutPanelContent.Controls.Add(this.lblremaintime, 5, 0);
            this.tableLayoutPanelContent.Controls.Add(this.pnlProgress, 4, 0);
            this.tableLayoutPanelContent.Controls.Add(this.lblFileSize, 3, 0);
            this.tableLayoutPanelContent.Controls.Add(this.pnlstatus, 1, 0);
            this.tableLayoutPanelContent.Controls.Add(this.pnlSelected, 0, 0);
            this.tableLayoutPanelContent.Controls.Add(this.lblFileName, 2, 0);
            this.tableLayoutPanelContent.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelContent.Name = "tableLayoutPanelContent";
            this.tableLayoutPanelContent.RowCount = 1;
            this.tableLayoutPanelContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelContent.Size = new System.Drawing.Size(735, 31);
            this.tableLayoutPanelContent.TabIndex = 0;
            // 
            // pnlPause
            // 
            this.pnlPause.Controls.Add(this.lblShowCompleted);
            this.pnlPause.Controls.Add(this.btnPause);
            this.pnlPause.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPause.Location = new System.Drawing.Point(654, 0);
            this.pnlPause.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPause.Name = "pnlPause";
            this.pnlPause.Size = new System.Drawing.Size(81, 31);
            this.pnlPause.TabIndex = 7;
            // 
            // lblShowCompleted
            // 
            this.lblShowCompleted.AutoSize = true;
            this.lblShowCompleted.Location = new System.Drawing.Point(4, 8);
            this.lblShowCompleted.Name = "lblShowCompleted";
            this.lblShowCompleted.Size = new System.Drawing.Size(95, 12);
            this.lblShowCompleted.TabIndex = 1;
            this.lblShowCompleted.Text = "正在检测数据...";
            this.lblShowCompleted.Visible = false;
            // 
            // btnPause
            // 
            this.btnPause.BackColor = System.Drawing.Color.White;
            this.btnPause.DownBackColor = System.Drawing.Color.White;
            this.btnPause.DownFontColor = System.Drawing.Color.Black;
            this.btnPause.DownImage = null;
            this.btnPause.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPause.FlatAppearance.BorderSize = 0;
            this.btnPause.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnPause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnPause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPause.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPause.ForeColor = System.Drawing.Color.Black;
            this.btnPause.HandleEvent = true;
            this.btnPause.HoverFontColor = System.Drawing.Color.Black;
            this.btnPause.HoverImage = null;
            this.btnPause.IsDefault1 = false;
            this.btnPause.Location = new System.Drawing.Point(3, 3);
            this.btnPause.Mode = true;
            this.btnPause.Name = "btnPause";
            this.btnPause.NormalBackColor = System.Drawing.Color.White;
            this.btnPause.NormalFontColor = System.Drawing.Color.Black;
            this.btnPause.NormalImage = null;
            this.btnPause.Selected = false;
            this.btnPause.SelectedFontColor = System.Drawing.Color.Black;
            this.btnPause.SelectedImage = null;
            this.btnPause.Size = new System.Drawing.Size(75, 25);
            this.btnPause.TabIndex = 0;
            this.btnPause.Text = "暂停";
            this.btnPause.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSpeed.Location = new System.Drawing.Point(597, 0);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(54, 31);
            this.lblSpeed.TabIndex = 6;
            this.lblSpeed.Text = "0kb/s";
            this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblremaintime
            // 
            this.lblremaintime.AutoSize = true;
            this.lblremaintime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblremaintime.Location = new System.Drawing.Point(477, 0);
            this.lblremaintime.Name = "lblremaintime";
            this.lblremaintime.Size = new System.Drawing.Size(114, 31);
            this.lblremaintime.TabIndex = 5;
            this.lblremaintime.Text = "00:00:00";
            this.lblremaintime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.fileTransfersBar);
            this.pnlProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProgress.Location = new System.Drawing.Point(330, 3);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(141, 25);
            this.pnlProgress.TabIndex = 4;
            // 
            // fileTransfersBar
            // 
            this.fileTransfersBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileTransfersBar.FileSize = ((long)(0));
            this.fileTransfersBar.Location = new System.Drawing.Point(5, 5);
            this.fileTransfersBar.Name = "fileTransfersBar";
            this.fileTransfersBar.Size = new System.Drawing.Size(131, 14);
            this.fileTransfersBar.TabIndex = 0;
            this.fileTransfersBar.Text = "fileTransfersBar1";
            this.fileTransfersBar.TotalTransfersSize = ((long)(0));
            // 
            // lblFileSize
            // 
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFileSize.Location = new System.Drawing.Point(270, 0);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(54, 31);
            this.lblFileSize.TabIndex = 3;
            this.lblFileSize.Text = "0MB";
            this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlstatus
            // 
            this.pnlstatus.Controls.Add(this.pbxStatus);
            this.pnlstatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlstatus.Location = new System.Drawing.Point(63, 3);
            this.pnlstatus.Name = "pnlstatus";
            this.pnlstatus.Size = new System.Drawing.Size(54, 25);
            this.pnlstatus.TabIndex = 1;
            // 
            // pbxStatus
            // 
            this.pbxStatus.Location = new System.Drawing.Point(20, 3);
            this.pbxStatus.Name = "pbxStatus";
            this.pbxStatus.Size = new System.Drawing.Size(15, 17);
            this.pbxStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbxStatus.TabIndex = 0;
            this.pbxStatus.TabStop = false;
            // 
            // pnlSelected
            // 
            this.pnlSelected.Controls.Add(this.cbxSelect);
            this.pnlSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelected.Location = new System.Drawing.Point(3, 3);
            this.pnlSelected.Name = "pnlSelected";
            this.pnlSelected.Size = new System.Drawing.Size(54, 25);
            this.pnlSelected.TabIndex = 0;
            // 
            // cbxSelect
            // 
            this.cbxSelect.AutoSize = true;
            this.cbxSelect.Location = new System.Drawing.Point(18, 5);
            this.cbxSelect.Name = "cbxSelect";
            this.cbxSelect.Size = new System.Drawing.Size(15, 14);
            this.cbxSelect.TabIndex = 0;
            this.cbxSelect.UseVisualStyleBackColor = true;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFileName.Location = new System.Drawing.Point(123, 0);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(141, 31);
            this.lblFileName.TabIndex = 2;
            this.lblFileName.Text = "文件名称";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UcFileTransferingItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelContent);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(112)))), ((int)(((byte)(163)))));
            this.Name = "UcFileTransferingItem";
            this.Size = new System.Drawing.Size(735, 36);
            this.tableLayoutPanelContent.ResumeLayout(false);
            this.tableLayoutPanelContent.PerformLayout();
            this.pnlPause.ResumeLayout(false);
            this.pnlPause.PerformLayout();
            this.pnlProgress.ResumeLayout(false);
            this.pnlstatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxStatus)).EndInit();
            this.pnlSelected.ResumeLayout(false);
            this.pnlSelected.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelContent;
        private System.Windows.Forms.Panel pnlPause;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblremaintime;
        private System.Windows.Forms.Panel pnlProgress;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Panel pnlstatus;
        private System.Windows.Forms.Panel pnlSelected;
        private System.Windows.Forms.Label lblFileName;
        private DorlaTo.Common.Controls.FileTransfersBar fileTransfersBar;
        private System.Windows.Forms.PictureBox pbxStatus;
        private System.Windows.Forms.CheckBox cbxSelect;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnPause;
        private System.Windows.Forms.Label lblShowCompleted;
    }
}
