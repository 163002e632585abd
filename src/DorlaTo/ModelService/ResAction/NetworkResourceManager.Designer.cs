namespace DorlaTo.ModelService.ResAction
{
    partial class NetworkResourceManager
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.resGridView = new System.Windows.Forms.DataGridView();
            this.alarmPic = new System.Windows.Forms.PictureBox();
            this.resName = new DorlaTo.Common.CustomDataGirdViewCell.DataGridViewTextBoxImage();
            this.PreView = new System.Windows.Forms.DataGridViewImageColumn();
            this.resType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.resGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPic)).BeginInit();
            this.SuspendLayout();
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.resGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.resGridView.ColumnHeadersHeight = 28;
            this.resGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.resGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.resName,
            this.PreView,
            this.resType,
            this.source});
            this.resGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resGridView.Location = new System.Drawing.Point(0, 0);
            this.resGridView.Margin = new System.Windows.Forms.Padding(4);
            this.resGridView.MultiSelect = false;
            this.resGridView.Name = "resGridView";
            this.resGridView.ReadOnly = true;
            this.resGridView.RowHeadersVisible = false;
            this.resGridView.RowTemplate.Height = 23;
            this.resGridView.Size = new System.Drawing.Size(464, 594);
            this.resGridView.TabIndex = 0;
            this.resGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.resGridView_CellClick);
            this.resGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.resGridView_CellMouseDown);
            this.resGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.resGridView_CellMouseEnter);
            this.resGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.resGridView_DragEnter);
            // 
            // alarmPic
            // 
            this.alarmPic.BackColor = System.Drawing.Color.Transparent;
            this.alarmPic.Location = new System.Drawing.Point(168, 182);
            this.alarmPic.Margin = new System.Windows.Forms.Padding(4);
            this.alarmPic.Name = "alarmPic";
            this.alarmPic.Size = new System.Drawing.Size(133, 62);
            this.alarmPic.TabIndex = 1;
            this.alarmPic.TabStop = false;
            this.alarmPic.Visible = false;
            // 
            // resName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.resName.DefaultCellStyle = dataGridViewCellStyle2;
            this.resName.FillWeight = 100.2783F;
            this.resName.Image = null;
            this.resName.Name = "resName";
            this.resName.ReadOnly = true;
            this.resName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PreView
            // 
            this.PreView.FillWeight = 30F;
            this.PreView.MinimumWidth = 30;
            this.PreView.Name = "PreView";
            this.PreView.ReadOnly = true;
            this.PreView.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // resType
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.resType.DefaultCellStyle = dataGridViewCellStyle3;
            this.resType.FillWeight = 55.38097F;
            this.resType.MinimumWidth = 50;
            this.resType.Name = "resType";
            this.resType.ReadOnly = true;
            this.resType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.resType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // source
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.source.DefaultCellStyle = dataGridViewCellStyle4;
            this.source.FillWeight = 65.76167F;
            this.source.MinimumWidth = 70;
            this.source.Name = "source";
            this.source.ReadOnly = true;
            this.source.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NetworkResourceManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.alarmPic);
            this.Controls.Add(this.resGridView);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "NetworkResourceManager";
            this.Size = new System.Drawing.Size(464, 594);
            this.Resize += new System.EventHandler(this.NetworkResourceManager_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.resGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPic)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.DataGridView resGridView;
        private System.Windows.Forms.PictureBox alarmPic;
        private global::DorlaTo.Common.CustomDataGirdViewCell.DataGridViewTextBoxImage resName;
        private System.Windows.Forms.DataGridViewImageColumn PreView;
        private System.Windows.Forms.DataGridViewTextBoxColumn resType;
        private System.Windows.Forms.DataGridViewTextBoxColumn source;

    }
}
