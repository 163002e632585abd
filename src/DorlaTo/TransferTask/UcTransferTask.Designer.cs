namespace DorlaTo.TransferTask
{
    partial class UcTransferTask
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlTranferingContent = new System.Windows.Forms.Panel();
            this.pnlTransferingDetail = new System.Windows.Forms.Panel();
            this.ucFileTransferingItemHead = new DorlaTo.TransferTask.UcFileTransferingItem();
            this.cbxTranfering = new System.Windows.Forms.CheckBox();
            this.pnlTranferCompeletedContent = new System.Windows.Forms.Panel();
            this.pnlTransferCompeletedDetail = new System.Windows.Forms.Panel();
            this.ucFileTransferCompletedItemHead = new DorlaTo.TransferTask.UcFileTransferCompletedItem();
            this.pnlUploadContent = new System.Windows.Forms.Panel();
            this.pnlUploadDetail = new System.Windows.Forms.Panel();
            this.ucFileTransferingItem1 = new DorlaTo.TransferTask.UcFileTransferingItem();
            this.pnlUploadCompeletContent = new System.Windows.Forms.Panel();
            this.pnlUploadCompeleteDetail = new System.Windows.Forms.Panel();
            this.ucFileTransferCompletedItem1 = new DorlaTo.TransferTask.UcFileTransferCompletedItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnTransfering = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnUploadCompeleted = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnUploading = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnTransferCompleted = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnTranferingDelete = new System.Windows.Forms.Button();
            this.pnlTranferingContent.SuspendLayout();
            this.pnlTranferCompeletedContent.SuspendLayout();
            this.pnlUploadContent.SuspendLayout();
            this.pnlUploadCompeletContent.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTranferingContent
            // 
            this.pnlTranferingContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTranferingContent.BackColor = System.Drawing.Color.White;
            this.pnlTranferingContent.Controls.Add(this.pnlTransferingDetail);
            this.pnlTranferingContent.Controls.Add(this.ucFileTransferingItemHead);
            this.pnlTranferingContent.Location = new System.Drawing.Point(15, 45);
            this.pnlTranferingContent.Name = "pnlTranferingContent";
            this.pnlTranferingContent.Size = new System.Drawing.Size(576, 293);
            this.pnlTranferingContent.TabIndex = 6;
            this.pnlTranferingContent.SizeChanged += new System.EventHandler(this.pnlContent_SizeChanged);
            // 
            // pnlTransferingDetail
            // 
            this.pnlTransferingDetail.AutoScroll = true;
            this.pnlTransferingDetail.BackColor = System.Drawing.Color.White;
            this.pnlTransferingDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTransferingDetail.Location = new System.Drawing.Point(0, 26);
            this.pnlTransferingDetail.Name = "pnlTransferingDetail";
            this.pnlTransferingDetail.Size = new System.Drawing.Size(576, 267);
            this.pnlTransferingDetail.TabIndex = 3;
            this.pnlTransferingDetail.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDetail_Paint);
            // 
            // ucFileTransferingItemHead
            // 
            this.ucFileTransferingItemHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFileTransferingItemHead.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucFileTransferingItemHead.ForeColor = System.Drawing.Color.FromArgb(0, 112, 163);
            this.ucFileTransferingItemHead.Location = new System.Drawing.Point(0, 0);
            this.ucFileTransferingItemHead.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucFileTransferingItemHead.Name = "ucFileTransferingItemHead";
            this.ucFileTransferingItemHead.Selected = false;
            this.ucFileTransferingItemHead.ShowAsTableHead = true;
            this.ucFileTransferingItemHead.Size = new System.Drawing.Size(576, 26);
            this.ucFileTransferingItemHead.TabIndex = 0;
            // 
            // cbxTranfering
            // 
            this.cbxTranfering.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxTranfering.AutoSize = true;
            this.cbxTranfering.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxTranfering.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            this.cbxTranfering.Location = new System.Drawing.Point(28, 365);
            this.cbxTranfering.Name = "cbxTranfering";
            this.cbxTranfering.Size = new System.Drawing.Size(50, 19);
            this.cbxTranfering.TabIndex = 4;
            this.cbxTranfering.Text = "全选";
            this.cbxTranfering.UseVisualStyleBackColor = true;
            this.cbxTranfering.Click += new System.EventHandler(this.cbxTranferDeleted_Click);
            // 
            // pnlTranferCompeletedContent
            // 
            this.pnlTranferCompeletedContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTranferCompeletedContent.BackColor = System.Drawing.Color.White;
            this.pnlTranferCompeletedContent.Controls.Add(this.pnlTransferCompeletedDetail);
            this.pnlTranferCompeletedContent.Controls.Add(this.ucFileTransferCompletedItemHead);
            this.pnlTranferCompeletedContent.Location = new System.Drawing.Point(15, 45);
            this.pnlTranferCompeletedContent.Name = "pnlTranferCompeletedContent";
            this.pnlTranferCompeletedContent.Size = new System.Drawing.Size(576, 293);
            this.pnlTranferCompeletedContent.TabIndex = 8;
            // 
            // pnlTransferCompeletedDetail
            // 
            this.pnlTransferCompeletedDetail.AutoScroll = true;
            this.pnlTransferCompeletedDetail.BackColor = System.Drawing.Color.White;
            this.pnlTransferCompeletedDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTransferCompeletedDetail.Location = new System.Drawing.Point(0, 26);
            this.pnlTransferCompeletedDetail.Name = "pnlTransferCompeletedDetail";
            this.pnlTransferCompeletedDetail.Size = new System.Drawing.Size(576, 267);
            this.pnlTransferCompeletedDetail.TabIndex = 3;
            this.pnlTransferCompeletedDetail.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlTransferCompeletedDetail_Scroll);
            this.pnlTransferCompeletedDetail.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDetail_Paint);
            // 
            // ucFileTransferCompletedItemHead
            // 
            this.ucFileTransferCompletedItemHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFileTransferCompletedItemHead.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucFileTransferCompletedItemHead.ForeColor = System.Drawing.Color.FromArgb(0, 112, 163);
            this.ucFileTransferCompletedItemHead.Location = new System.Drawing.Point(0, 0);
            this.ucFileTransferCompletedItemHead.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucFileTransferCompletedItemHead.Name = "ucFileTransferCompletedItemHead";
            this.ucFileTransferCompletedItemHead.Selected = false;
            this.ucFileTransferCompletedItemHead.ShowAsTableHead = true;
            this.ucFileTransferCompletedItemHead.Size = new System.Drawing.Size(576, 26);
            this.ucFileTransferCompletedItemHead.TabIndex = 4;
            // 
            // pnlUploadContent
            // 
            this.pnlUploadContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUploadContent.BackColor = System.Drawing.Color.White;
            this.pnlUploadContent.Controls.Add(this.pnlUploadDetail);
            this.pnlUploadContent.Controls.Add(this.ucFileTransferingItem1);
            this.pnlUploadContent.Location = new System.Drawing.Point(15, 45);
            this.pnlUploadContent.Name = "pnlUploadContent";
            this.pnlUploadContent.Size = new System.Drawing.Size(576, 293);
            this.pnlUploadContent.TabIndex = 12;
            // 
            // pnlUploadDetail
            // 
            this.pnlUploadDetail.AutoScroll = true;
            this.pnlUploadDetail.BackColor = System.Drawing.Color.White;
            this.pnlUploadDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUploadDetail.Location = new System.Drawing.Point(0, 26);
            this.pnlUploadDetail.Name = "pnlUploadDetail";
            this.pnlUploadDetail.Size = new System.Drawing.Size(576, 267);
            this.pnlUploadDetail.TabIndex = 3;
            this.pnlUploadDetail.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDetail_Paint);
            // 
            // ucFileTransferingItem1
            // 
            this.ucFileTransferingItem1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFileTransferingItem1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucFileTransferingItem1.ForeColor = System.Drawing.Color.FromArgb(0, 112, 163);
            this.ucFileTransferingItem1.Location = new System.Drawing.Point(0, 0);
            this.ucFileTransferingItem1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucFileTransferingItem1.Name = "ucFileTransferingItem1";
            this.ucFileTransferingItem1.Selected = false;
            this.ucFileTransferingItem1.ShowAsTableHead = true;
            this.ucFileTransferingItem1.Size = new System.Drawing.Size(576, 26);
            this.ucFileTransferingItem1.TabIndex = 0;
            // 
            // pnlUploadCompeletContent
            // 
            this.pnlUploadCompeletContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUploadCompeletContent.BackColor = System.Drawing.Color.White;
            this.pnlUploadCompeletContent.Controls.Add(this.pnlUploadCompeleteDetail);
            this.pnlUploadCompeletContent.Controls.Add(this.ucFileTransferCompletedItem1);
            this.pnlUploadCompeletContent.Location = new System.Drawing.Point(15, 45);
            this.pnlUploadCompeletContent.Name = "pnlUploadCompeletContent";
            this.pnlUploadCompeletContent.Size = new System.Drawing.Size(576, 293);
            this.pnlUploadCompeletContent.TabIndex = 13;
            // 
            // pnlUploadCompeleteDetail
            // 
            this.pnlUploadCompeleteDetail.AutoScroll = true;
            this.pnlUploadCompeleteDetail.BackColor = System.Drawing.Color.White;
            this.pnlUploadCompeleteDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUploadCompeleteDetail.Location = new System.Drawing.Point(0, 26);
            this.pnlUploadCompeleteDetail.Name = "pnlUploadCompeleteDetail";
            this.pnlUploadCompeleteDetail.Size = new System.Drawing.Size(576, 267);
            this.pnlUploadCompeleteDetail.TabIndex = 3;
            this.pnlUploadCompeleteDetail.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDetail_Paint);
            // 
            // ucFileTransferCompletedItem1
            // 
            this.ucFileTransferCompletedItem1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFileTransferCompletedItem1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucFileTransferCompletedItem1.ForeColor = System.Drawing.Color.FromArgb(0, 112, 163);
            this.ucFileTransferCompletedItem1.Location = new System.Drawing.Point(0, 0);
            this.ucFileTransferCompletedItem1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucFileTransferCompletedItem1.Name = "ucFileTransferCompletedItem1";
            this.ucFileTransferCompletedItem1.Selected = false;
            this.ucFileTransferCompletedItem1.ShowAsTableHead = true;
            this.ucFileTransferCompletedItem1.Size = new System.Drawing.Size(576, 26);
            this.ucFileTransferCompletedItem1.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.btnTransfering);
            this.panel3.Controls.Add(this.btnUploadCompeleted);
            this.panel3.Controls.Add(this.btnUploading);
            this.panel3.Controls.Add(this.btnTransferCompleted);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(606, 30);
            this.panel3.TabIndex = 16;
            // 
            // btnTransfering
            // 
            this.btnTransfering.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTransfering.DownBackColor = System.Drawing.Color.Empty;
            this.btnTransfering.DownFontColor = System.Drawing.Color.Empty;
            this.btnTransfering.DownImage = null;
            this.btnTransfering.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnTransfering.FlatAppearance.BorderSize = 0;
            this.btnTransfering.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTransfering.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTransfering.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTransfering.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransfering.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnTransfering.ForeColor = System.Drawing.Color.FromArgb(232, 139, 34);
            this.btnTransfering.HandleEvent = true;
            this.btnTransfering.HoverFontColor = System.Drawing.Color.Empty;
            this.btnTransfering.HoverImage = null;
            this.btnTransfering.IsDefault1 = false;
            this.btnTransfering.Location = new System.Drawing.Point(28, 3);
            this.btnTransfering.Mode = false;
            this.btnTransfering.Name = "btnTransfering";
            this.btnTransfering.NormalBackColor = System.Drawing.Color.Empty;
            this.btnTransfering.NormalFontColor = System.Drawing.Color.Empty;
            this.btnTransfering.NormalImage = null;
            this.btnTransfering.Selected = true;
            this.btnTransfering.SelectedFontColor = System.Drawing.Color.FromArgb(232, 139, 34);
            this.btnTransfering.SelectedImage = null;
            this.btnTransfering.Size = new System.Drawing.Size(100, 25);
            this.btnTransfering.TabIndex = 2;
            this.btnTransfering.Text = "正在下载";
            this.btnTransfering.UseVisualStyleBackColor = false;
            this.btnTransfering.Click += new System.EventHandler(this.btnTransfering_Click);
            // 
            // btnUploadCompeleted
            // 
            this.btnUploadCompeleted.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUploadCompeleted.DownBackColor = System.Drawing.Color.Empty;
            this.btnUploadCompeleted.DownFontColor = System.Drawing.Color.Empty;
            this.btnUploadCompeleted.DownImage = null;
            this.btnUploadCompeleted.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnUploadCompeleted.FlatAppearance.BorderSize = 0;
            this.btnUploadCompeleted.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUploadCompeleted.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUploadCompeleted.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUploadCompeleted.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUploadCompeleted.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnUploadCompeleted.HandleEvent = true;
            this.btnUploadCompeleted.HoverFontColor = System.Drawing.Color.Empty;
            this.btnUploadCompeleted.HoverImage = null;
            this.btnUploadCompeleted.IsDefault1 = false;
            this.btnUploadCompeleted.Location = new System.Drawing.Point(478, 3);
            this.btnUploadCompeleted.Mode = false;
            this.btnUploadCompeleted.Name = "btnUploadCompeleted";
            this.btnUploadCompeleted.NormalBackColor = System.Drawing.Color.Empty;
            this.btnUploadCompeleted.NormalFontColor = System.Drawing.Color.Empty;
            this.btnUploadCompeleted.NormalImage = null;
            this.btnUploadCompeleted.Selected = false;
            this.btnUploadCompeleted.SelectedFontColor = System.Drawing.Color.FromArgb(232, 139, 34);
            this.btnUploadCompeleted.SelectedImage = null;
            this.btnUploadCompeleted.Size = new System.Drawing.Size(100, 25);
            this.btnUploadCompeleted.TabIndex = 3;
            this.btnUploadCompeleted.Text = "已经上传  ";
            this.btnUploadCompeleted.UseVisualStyleBackColor = false;
            this.btnUploadCompeleted.Click += new System.EventHandler(this.btnTransfering_Click);
            // 
            // btnUploading
            // 
            this.btnUploading.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUploading.DownBackColor = System.Drawing.Color.Empty;
            this.btnUploading.DownFontColor = System.Drawing.Color.Empty;
            this.btnUploading.DownImage = null;
            this.btnUploading.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnUploading.FlatAppearance.BorderSize = 0;
            this.btnUploading.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUploading.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUploading.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUploading.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUploading.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnUploading.HandleEvent = true;
            this.btnUploading.HoverFontColor = System.Drawing.Color.Empty;
            this.btnUploading.HoverImage = null;
            this.btnUploading.IsDefault1 = false;
            this.btnUploading.Location = new System.Drawing.Point(328, 3);
            this.btnUploading.Mode = false;
            this.btnUploading.Name = "btnUploading";
            this.btnUploading.NormalBackColor = System.Drawing.Color.Empty;
            this.btnUploading.NormalFontColor = System.Drawing.Color.Empty;
            this.btnUploading.NormalImage = null;
            this.btnUploading.Selected = false;
            this.btnUploading.SelectedFontColor = System.Drawing.Color.FromArgb(232, 139, 34);
            this.btnUploading.SelectedImage = null;
            this.btnUploading.Size = new System.Drawing.Size(100, 25);
            this.btnUploading.TabIndex = 2;
            this.btnUploading.Text = "正在上传";
            this.btnUploading.UseVisualStyleBackColor = false;
            this.btnUploading.Click += new System.EventHandler(this.btnTransfering_Click);
            // 
            // btnTransferCompleted
            // 
            this.btnTransferCompleted.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTransferCompleted.DownBackColor = System.Drawing.Color.White;
            this.btnTransferCompleted.DownFontColor = System.Drawing.Color.Empty;
            this.btnTransferCompleted.DownImage = null;
            this.btnTransferCompleted.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnTransferCompleted.FlatAppearance.BorderSize = 0;
            this.btnTransferCompleted.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTransferCompleted.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTransferCompleted.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTransferCompleted.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransferCompleted.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnTransferCompleted.HandleEvent = true;
            this.btnTransferCompleted.HoverFontColor = System.Drawing.Color.Empty;
            this.btnTransferCompleted.HoverImage = null;
            this.btnTransferCompleted.IsDefault1 = false;
            this.btnTransferCompleted.Location = new System.Drawing.Point(178, 3);
            this.btnTransferCompleted.Mode = false;
            this.btnTransferCompleted.Name = "btnTransferCompleted";
            this.btnTransferCompleted.NormalBackColor = System.Drawing.Color.Empty;
            this.btnTransferCompleted.NormalFontColor = System.Drawing.Color.Empty;
            this.btnTransferCompleted.NormalImage = null;
            this.btnTransferCompleted.Selected = false;
            this.btnTransferCompleted.SelectedFontColor = System.Drawing.Color.FromArgb(232, 139, 34);
            this.btnTransferCompleted.SelectedImage = null;
            this.btnTransferCompleted.Size = new System.Drawing.Size(100, 25);
            this.btnTransferCompleted.TabIndex = 3;
            this.btnTransferCompleted.Text = "已经下载  ";
            this.btnTransferCompleted.UseVisualStyleBackColor = false;
            this.btnTransferCompleted.Click += new System.EventHandler(this.btnTransfering_Click);
            // 
            // btnTranferingDelete
            // 
            this.btnTranferingDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTranferingDelete.BackColor = System.Drawing.Color.FromArgb(245, 169, 49);
            this.btnTranferingDelete.FlatAppearance.BorderSize = 0;
            this.btnTranferingDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTranferingDelete.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnTranferingDelete.ForeColor = System.Drawing.Color.White;
            this.btnTranferingDelete.Location = new System.Drawing.Point(98, 360);
            this.btnTranferingDelete.Name = "btnTranferingDelete";
            this.btnTranferingDelete.Size = new System.Drawing.Size(53, 27);
            this.btnTranferingDelete.TabIndex = 17;
            this.btnTranferingDelete.Text = "删 除";
            this.btnTranferingDelete.UseVisualStyleBackColor = false;
            this.btnTranferingDelete.Click += new System.EventHandler(this.btnTranferDeleted_Click);
            // 
            // UcTransferTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnTranferingDelete);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.cbxTranfering);
            this.Controls.Add(this.pnlTranferingContent);
            this.Controls.Add(this.pnlUploadCompeletContent);
            this.Controls.Add(this.pnlUploadContent);
            this.Controls.Add(this.pnlTranferCompeletedContent);
            this.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UcTransferTask";
            this.Size = new System.Drawing.Size(606, 400);
            this.Load += new System.EventHandler(this.UcTransferTask_Load);
            this.pnlTranferingContent.ResumeLayout(false);
            this.pnlTranferCompeletedContent.ResumeLayout(false);
            this.pnlUploadContent.ResumeLayout(false);
            this.pnlUploadCompeletContent.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnTransfering;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnTransferCompleted;
        private System.Windows.Forms.Panel pnlTranferingContent;
        private UcFileTransferingItem ucFileTransferingItemHead;
        private System.Windows.Forms.Panel pnlTransferingDetail;
        private System.Windows.Forms.Panel pnlTranferCompeletedContent;
        private System.Windows.Forms.Panel pnlTransferCompeletedDetail;
        private UcFileTransferCompletedItem ucFileTransferCompletedItemHead;
        private System.Windows.Forms.CheckBox cbxTranfering;
        private System.Windows.Forms.Panel pnlUploadContent;
        private System.Windows.Forms.Panel pnlUploadDetail;
        private UcFileTransferingItem ucFileTransferingItem1;
        private System.Windows.Forms.Panel pnlUploadCompeletContent;
        private System.Windows.Forms.Panel pnlUploadCompeleteDetail;
        private UcFileTransferCompletedItem ucFileTransferCompletedItem1;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnUploading;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnUploadCompeleted;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnTranferingDelete;
    }
}
