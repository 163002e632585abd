namespace DorlaTo.CommonCon.TableEx
{
    partial class UcTable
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvtable = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsuinsrow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsdinsrow = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsdel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslinscol = new System.Windows.Forms.ToolStripMenuItem();
            this.tsrinscol = new System.Windows.Forms.ToolStripMenuItem();
            this.tsdelcol = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvtable)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvtable
            // 
            this.dgvtable.AllowUserToAddRows = false;
            this.dgvtable.AllowUserToDeleteRows = false;
            this.dgvtable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvtable.BackgroundColor = System.Drawing.Color.White;
            this.dgvtable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvtable.ColumnHeadersVisible = false;
            this.dgvtable.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvtable.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvtable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvtable.GridColor = System.Drawing.Color.Black;
            this.dgvtable.Location = new System.Drawing.Point(0, 0);
            this.dgvtable.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dgvtable.MinimumSize = new System.Drawing.Size(200, 100);
            this.dgvtable.Name = "dgvtable";
            this.dgvtable.RowHeadersVisible = false;
            this.dgvtable.RowTemplate.Height = 25;
            this.dgvtable.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvtable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvtable.Size = new System.Drawing.Size(296, 291);
            this.dgvtable.TabIndex = 1;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsuinsrow,
            this.tsdinsrow,
            this.tlsdel,
            this.toolStripSeparator3,
            this.tslinscol,
            this.tsrinscol,
            this.tsdelcol});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 164);
            // 
            // tsuinsrow
            // 
            this.tsuinsrow.Name = "tsuinsrow";
            this.tsuinsrow.Size = new System.Drawing.Size(152, 22);
            this.tsuinsrow.Text = "在上方插入行";
            this.tsuinsrow.Click += new System.EventHandler(this.inserturow_Click);
            // 
            // tsdinsrow
            // 
            this.tsdinsrow.Name = "tsdinsrow";
            this.tsdinsrow.Size = new System.Drawing.Size(152, 22);
            this.tsdinsrow.Text = "在下方插入行";
            this.tsdinsrow.Click += new System.EventHandler(this.insertdrow_Click);
            // 
            // tlsdel
            // 
            this.tlsdel.Name = "tlsdel";
            this.tlsdel.Size = new System.Drawing.Size(152, 22);
            this.tlsdel.Text = "删除行";
            this.tlsdel.Click += new System.EventHandler(this.tlsdel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // tslinscol
            // 
            this.tslinscol.Name = "tslinscol";
            this.tslinscol.Size = new System.Drawing.Size(152, 22);
            this.tslinscol.Text = "在左侧插入列";
            this.tslinscol.Click += new System.EventHandler(this.insertlcol_Click);
            // 
            // tsrinscol
            // 
            this.tsrinscol.Name = "tsrinscol";
            this.tsrinscol.Size = new System.Drawing.Size(152, 22);
            this.tsrinscol.Text = "在右侧插入列";
            this.tsrinscol.Click += new System.EventHandler(this.insertrcol_Click);
            // 
            // tsdelcol
            // 
            this.tsdelcol.Name = "tsdelcol";
            this.tsdelcol.Size = new System.Drawing.Size(152, 22);
            this.tsdelcol.Text = "删除列";
            this.tsdelcol.Click += new System.EventHandler(this.删除单元格列ToolStripMenuItem_Click);
            // 
            // UcTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvtable);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimumSize = new System.Drawing.Size(200, 100);
            this.Name = "UcTable";
            this.Size = new System.Drawing.Size(296, 291);
            ((System.ComponentModel.ISupportInitialize)(this.dgvtable)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.DataGridView dgvtable;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tlsdel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsdelcol;
        private System.Windows.Forms.ToolStripMenuItem tsuinsrow;
        private System.Windows.Forms.ToolStripMenuItem tsdinsrow;
        private System.Windows.Forms.ToolStripMenuItem tslinscol;
        private System.Windows.Forms.ToolStripMenuItem tsrinscol;
    }
}
