namespace DorlaTo.Read.ResourceBranch
{
    partial class ResourceUploadConfiDlgAldaDex
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.myYunpan = new System.Windows.Forms.RadioButton();
            this.resGridView = new System.Windows.Forms.DataGridView();
            this.resName = new DorlaTo.Common.CustomDataGirdViewCell.DataGridViewTextBoxImage();
            this.resType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.resSort = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cannelBtn = new System.Windows.Forms.Button();
            this.uploadBtn = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resGridView)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(410, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(397, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIco.Location = new System.Drawing.Point(248, 8);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 30;
            this.label8.Text = "上传到：";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.myYunpan);
            this.groupBox1.Location = new System.Drawing.Point(27, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(395, 80);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            // 
            // myYunpan
            // 
            this.myYunpan.AutoSize = true;
            this.myYunpan.Checked = true;
            this.myYunpan.Location = new System.Drawing.Point(27, 35);
            this.myYunpan.Name = "myYunpan";
            this.myYunpan.Size = new System.Drawing.Size(71, 16);
            this.myYunpan.TabIndex = 9;
            this.myYunpan.TabStop = true;
            this.myYunpan.Text = "我的云盘";
            this.myYunpan.UseVisualStyleBackColor = true;
            this.myYunpan.CheckedChanged += new System.EventHandler(this.publicRad_CheckedChanged);
            // 
            // resGridView
            // 
            this.resGridView.AllowDrop = true;
            this.resGridView.AllowUserToAddRows = false;
            this.resGridView.AllowUserToResizeColumns = false;
            this.resGridView.AllowUserToResizeRows = false;
            this.resGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.resGridView.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.resGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.resGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.resGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.resGridView.ColumnHeadersHeight = 28;
            this.resGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.resGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.resName,
            this.resType,
            this.resSort});
            this.resGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resGridView.Location = new System.Drawing.Point(0, 0);
            this.resGridView.MultiSelect = false;
            this.resGridView.Name = "resGridView";
            this.resGridView.RowHeadersVisible = false;
            this.resGridView.RowTemplate.Height = 23;
            this.resGridView.Size = new System.Drawing.Size(393, 200);
            this.resGridView.TabIndex = 31;
            // 
            // resName
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.resName.DefaultCellStyle = dataGridViewCellStyle18;
            this.resName.FillWeight = 110.5718F;
            this.resName.HeaderText = "名称";
            this.resName.Image = null;
            this.resName.Name = "resName";
            this.resName.ReadOnly = true;
            // 
            // resType
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.resType.DefaultCellStyle = dataGridViewCellStyle19;
            this.resType.FillWeight = 50F;
            this.resType.HeaderText = "类型";
            this.resType.MinimumWidth = 50;
            this.resType.Name = "resType";
            this.resType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.resType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // resSort
            // 
            this.resSort.FillWeight = 50F;
            this.resSort.HeaderText = "类别";
            this.resSort.MinimumWidth = 50;
            this.resSort.Name = "resSort";
            this.resSort.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.resSort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.resGridView);
            this.panel1.Location = new System.Drawing.Point(27, 151);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(395, 202);
            this.panel1.TabIndex = 32;
            // 
            // cannelBtn
            // 
            this.cannelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cannelBtn.Location = new System.Drawing.Point(132, 10);
            this.cannelBtn.Name = "cannelBtn";
            this.cannelBtn.Size = new System.Drawing.Size(75, 23);
            this.cannelBtn.TabIndex = 34;
            this.cannelBtn.Text = "取消";
            this.cannelBtn.UseVisualStyleBackColor = true;
            this.cannelBtn.Click += new System.EventHandler(this.cannelBtn_Click);
            // 
            // uploadBtn
            // 
            this.uploadBtn.Location = new System.Drawing.Point(3, 10);
            this.uploadBtn.Name = "uploadBtn";
            this.uploadBtn.Size = new System.Drawing.Size(75, 23);
            this.uploadBtn.TabIndex = 33;
            this.uploadBtn.Text = "上传";
            this.uploadBtn.UseVisualStyleBackColor = true;
            this.uploadBtn.Click += new System.EventHandler(this.uploadBtn_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uploadBtn);
            this.panel3.Controls.Add(this.cannelBtn);
            this.panel3.Location = new System.Drawing.Point(119, 358);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(210, 42);
            this.panel3.TabIndex = 36;
            // 
            // ResourceUploadConfiDlgAldaDex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 421);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Name = "ResourceUploadConfiDlgAldaDex";
            this.Text = "资源上传";
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resGridView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton myYunpan;
        private System.Windows.Forms.DataGridView resGridView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cannelBtn;
        private System.Windows.Forms.Button uploadBtn;
        private System.Windows.Forms.Panel panel3;
        private DorlaTo.Common.CustomDataGirdViewCell.DataGridViewTextBoxImage resName;
        private System.Windows.Forms.DataGridViewComboBoxColumn resType;
        private System.Windows.Forms.DataGridViewComboBoxColumn resSort;
    }
}
