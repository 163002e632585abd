using System.Windows.Forms;
namespace DorlaTo.Schedule.Curriculas
{
    partial class UcCurricula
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
            this.pnltitle = new System.Windows.Forms.Panel();
            this.pback = new System.Windows.Forms.Panel();
            this.btnexport = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.btninport = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.patention = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btncancle = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.btnsave = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dgvCurricula = new System.Windows.Forms.DataGridView();
            this.panel7 = new System.Windows.Forms.Panel();
            this.labbookref = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labatermtitle = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pnltoolbar = new System.Windows.Forms.Panel();
            this.AddRow = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.picdel = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGirdViewUcInputColumn1 = new DorlaTo.Schedule.Curriculas.DataGirdViewUcInputColumn();
            this.dataGirdViewUcInputColumn2 = new DorlaTo.Schedule.Curriculas.DataGirdViewUcInputColumn();
            this.dataGirdViewUcInputColumn3 = new DorlaTo.Schedule.Curriculas.DataGirdViewUcInputColumn();
            this.dataGirdViewUcInputColumn4 = new DorlaTo.Schedule.Curriculas.DataGirdViewUcInputColumn();
            this.dataGirdViewUcInputColumn5 = new DorlaTo.Schedule.Curriculas.DataGirdViewUcInputColumn();
            this.dataGirdViewUcInputColumn6 = new DorlaTo.Schedule.Curriculas.DataGirdViewUcInputColumn();
            this.dataGirdViewUcInputColumn7 = new DorlaTo.Schedule.Curriculas.DataGirdViewUcInputColumn();
            this.dataGirdViewUcInputColumn8 = new DorlaTo.Schedule.Curriculas.DataGirdViewUcInputColumn();
            this.pnltitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnexport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btninport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patention)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btncancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnsave)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurricula)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnltoolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AddRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picdel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnltitle
            // 
            this.pnltitle.Controls.Add(this.pback);
            this.pnltitle.Controls.Add(this.btnexport);
            this.pnltitle.Controls.Add(this.btninport);
            this.pnltitle.Controls.Add(this.patention);
            this.pnltitle.Controls.Add(this.label1);
            this.pnltitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnltitle.Location = new System.Drawing.Point(0, 0);
            this.pnltitle.Name = "pnltitle";
            this.pnltitle.Size = new System.Drawing.Size(648, 46);
            this.pnltitle.TabIndex = 2;
            // 
            // pback
            // 
            this.pback.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pback.Location = new System.Drawing.Point(26, 43);
            this.pback.Name = "pback";
            this.pback.Size = new System.Drawing.Size(598, 3);
            this.pback.TabIndex = 6;
            // 
            // btnexport
            // 
            this.btnexport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnexport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnexport.DisenabledImage = null;
            this.btnexport.DownImage = null;
            this.btnexport.HoverImage = null;
            this.btnexport.Location = new System.Drawing.Point(532, 7);
            this.btnexport.Mode = true;
            this.btnexport.Name = "btnexport";
            this.btnexport.NormalImage = null;
            this.btnexport.Selected = false;
            this.btnexport.SelectedImage = null;
            this.btnexport.Size = new System.Drawing.Size(75, 29);
            this.btnexport.TabIndex = 5;
            this.btnexport.TabStop = false;
            this.btnexport.Text = "导出";
            this.btnexport.Click += new System.EventHandler(this.btnexport_Click);
            // 
            // btninport
            // 
            this.btninport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btninport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btninport.DisenabledImage = null;
            this.btninport.DownImage = null;
            this.btninport.HoverImage = null;
            this.btninport.Location = new System.Drawing.Point(452, 7);
            this.btninport.Mode = true;
            this.btninport.Name = "btninport";
            this.btninport.NormalImage = null;
            this.btninport.Selected = false;
            this.btninport.SelectedImage = null;
            this.btninport.Size = new System.Drawing.Size(75, 29);
            this.btninport.TabIndex = 4;
            this.btninport.TabStop = false;
            this.btninport.Text = "导入";
            this.btninport.Click += new System.EventHandler(this.btninport_Click);
            // 
            // patention
            // 
            this.patention.Location = new System.Drawing.Point(26, 9);
            this.patention.Name = "patention";
            this.patention.Size = new System.Drawing.Size(35, 29);
            this.patention.TabIndex = 3;
            this.patention.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(138)))), ((int)(((byte)(198)))));
            this.label1.Location = new System.Drawing.Point(65, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "温馨提示:请导入.sch格式的课程表";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btncancle);
            this.panel3.Controls.Add(this.btnsave);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 500);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(648, 68);
            this.panel3.TabIndex = 3;
            // 
            // btncancle
            // 
            this.btncancle.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btncancle.DisenabledImage = null;
            this.btncancle.DownImage = null;
            this.btncancle.HoverImage = null;
            this.btncancle.Location = new System.Drawing.Point(545, 22);
            this.btncancle.Mode = true;
            this.btncancle.Name = "btncancle";
            this.btncancle.NormalImage = null;
            this.btncancle.Selected = false;
            this.btncancle.SelectedImage = null;
            this.btncancle.Size = new System.Drawing.Size(75, 29);
            this.btncancle.TabIndex = 3;
            this.btncancle.TabStop = false;
            this.btncancle.Text = "取消";
            this.btncancle.Click += new System.EventHandler(this.btncancle_Click);
            // 
            // btnsave
            // 
            this.btnsave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnsave.DisenabledImage = null;
            this.btnsave.DownImage = null;
            this.btnsave.HoverImage = null;
            this.btnsave.Location = new System.Drawing.Point(447, 23);
            this.btnsave.Mode = true;
            this.btnsave.Name = "btnsave";
            this.btnsave.NormalImage = null;
            this.btnsave.Selected = false;
            this.btnsave.SelectedImage = null;
            this.btnsave.Size = new System.Drawing.Size(75, 29);
            this.btnsave.TabIndex = 2;
            this.btnsave.TabStop = false;
            this.btnsave.Text = "保存";
            this.btnsave.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 46);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(648, 454);
            this.panel2.TabIndex = 4;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.dgvCurricula);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(28, 33);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(592, 379);
            this.panel8.TabIndex = 10;
            // 
            // dgvCurricula
            // 
            this.dgvCurricula.AllowUserToAddRows = false;
            this.dgvCurricula.AllowUserToDeleteRows = false;
            this.dgvCurricula.AllowUserToResizeColumns = false;
            this.dgvCurricula.AllowUserToResizeRows = false;
            this.dgvCurricula.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvCurricula.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCurricula.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(249)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(138)))), ((int)(((byte)(198)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCurricula.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCurricula.ColumnHeadersHeight = 30;
            this.dgvCurricula.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(138)))), ((int)(((byte)(198)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCurricula.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCurricula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCurricula.EnableHeadersVisualStyles = false;
            this.dgvCurricula.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(206)))), ((int)(((byte)(231)))));
            this.dgvCurricula.Location = new System.Drawing.Point(0, 0);
            this.dgvCurricula.Name = "dgvCurricula";
            this.dgvCurricula.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvCurricula.RowHeadersVisible = false;
            this.dgvCurricula.RowTemplate.Height = 50;
            this.dgvCurricula.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvCurricula.Size = new System.Drawing.Size(592, 379);
            this.dgvCurricula.TabIndex = 7;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.labbookref);
            this.panel7.Controls.Add(this.label2);
            this.panel7.Controls.Add(this.label3);
            this.panel7.Controls.Add(this.labatermtitle);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(28, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(592, 33);
            this.panel7.TabIndex = 9;
            // 
            // labbookref
            // 
            this.labbookref.AutoSize = true;
            this.labbookref.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labbookref.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.labbookref.Location = new System.Drawing.Point(231, 8);
            this.labbookref.Name = "labbookref";
            this.labbookref.Size = new System.Drawing.Size(37, 14);
            this.labbookref.TabIndex = 7;
            this.labbookref.Text = "引用";
            this.labbookref.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labbookref.Click += new System.EventHandler(this.labbookref_Click);
            this.labbookref.MouseEnter += new System.EventHandler(this.labbookref_MouseEnter);
            this.labbookref.MouseLeave += new System.EventHandler(this.labbookref_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(215, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "请";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(268, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "所需要的教材!";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labatermtitle
            // 
            this.labatermtitle.AutoSize = true;
            this.labatermtitle.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labatermtitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(110)))), ((int)(((byte)(31)))));
            this.labatermtitle.Location = new System.Drawing.Point(6, 9);
            this.labatermtitle.Name = "labatermtitle";
            this.labatermtitle.Size = new System.Drawing.Size(192, 14);
            this.labatermtitle.TabIndex = 0;
            this.labatermtitle.Text = "2011-2012 第二学期课程表";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.pnltoolbar);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(28, 412);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(592, 42);
            this.panel6.TabIndex = 7;
            // 
            // pnltoolbar
            // 
            this.pnltoolbar.BackColor = System.Drawing.Color.White;
            this.pnltoolbar.Controls.Add(this.AddRow);
            this.pnltoolbar.Controls.Add(this.picdel);
            this.pnltoolbar.Location = new System.Drawing.Point(2, 3);
            this.pnltoolbar.Name = "pnltoolbar";
            this.pnltoolbar.Size = new System.Drawing.Size(111, 36);
            this.pnltoolbar.TabIndex = 1;
            // 
            // AddRow
            // 
            this.AddRow.DialogResult = System.Windows.Forms.DialogResult.None;
            this.AddRow.DisenabledImage = null;
            this.AddRow.DownImage = null;
            this.AddRow.HoverImage = null;
            this.AddRow.Location = new System.Drawing.Point(11, 3);
            this.AddRow.Mode = true;
            this.AddRow.Name = "AddRow";
            this.AddRow.NormalImage = null;
            this.AddRow.Selected = false;
            this.AddRow.SelectedImage = null;
            this.AddRow.Size = new System.Drawing.Size(29, 29);
            this.AddRow.TabIndex = 2;
            this.AddRow.TabStop = false;
            this.AddRow.Click += new System.EventHandler(this.AddRow_Click);
            // 
            // picdel
            // 
            this.picdel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.picdel.DisenabledImage = null;
            this.picdel.DownImage = null;
            this.picdel.HoverImage = null;
            this.picdel.Location = new System.Drawing.Point(68, 3);
            this.picdel.Mode = true;
            this.picdel.Name = "picdel";
            this.picdel.NormalImage = null;
            this.picdel.Selected = false;
            this.picdel.SelectedImage = null;
            this.picdel.Size = new System.Drawing.Size(29, 29);
            this.picdel.TabIndex = 1;
            this.picdel.TabStop = false;
            this.picdel.Click += new System.EventHandler(this.picdel_Click);
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(620, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(28, 454);
            this.panel5.TabIndex = 6;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(28, 454);
            this.panel4.TabIndex = 5;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "课节";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 63;
            // 
            // dataGirdViewUcInputColumn1
            // 
            this.dataGirdViewUcInputColumn1.HeaderText = "时间";
            this.dataGirdViewUcInputColumn1.Name = "dataGirdViewUcInputColumn1";
            this.dataGirdViewUcInputColumn1.ReadOnly = true;
            this.dataGirdViewUcInputColumn1.Width = 63;
            // 
            // dataGirdViewUcInputColumn2
            // 
            this.dataGirdViewUcInputColumn2.HeaderText = "星期日";
            this.dataGirdViewUcInputColumn2.Name = "dataGirdViewUcInputColumn2";
            this.dataGirdViewUcInputColumn2.ReadOnly = true;
            this.dataGirdViewUcInputColumn2.Width = 63;
            // 
            // dataGirdViewUcInputColumn3
            // 
            this.dataGirdViewUcInputColumn3.HeaderText = "星期一";
            this.dataGirdViewUcInputColumn3.Name = "dataGirdViewUcInputColumn3";
            this.dataGirdViewUcInputColumn3.ReadOnly = true;
            this.dataGirdViewUcInputColumn3.Width = 63;
            // 
            // dataGirdViewUcInputColumn4
            // 
            this.dataGirdViewUcInputColumn4.HeaderText = "星期二";
            this.dataGirdViewUcInputColumn4.Name = "dataGirdViewUcInputColumn4";
            this.dataGirdViewUcInputColumn4.ReadOnly = true;
            this.dataGirdViewUcInputColumn4.Width = 64;
            // 
            // dataGirdViewUcInputColumn5
            // 
            this.dataGirdViewUcInputColumn5.HeaderText = "星期三";
            this.dataGirdViewUcInputColumn5.Name = "dataGirdViewUcInputColumn5";
            this.dataGirdViewUcInputColumn5.ReadOnly = true;
            this.dataGirdViewUcInputColumn5.Width = 63;
            // 
            // dataGirdViewUcInputColumn6
            // 
            this.dataGirdViewUcInputColumn6.HeaderText = "星期四";
            this.dataGirdViewUcInputColumn6.Name = "dataGirdViewUcInputColumn6";
            this.dataGirdViewUcInputColumn6.ReadOnly = true;
            this.dataGirdViewUcInputColumn6.Width = 63;
            // 
            // dataGirdViewUcInputColumn7
            // 
            this.dataGirdViewUcInputColumn7.HeaderText = "星期五";
            this.dataGirdViewUcInputColumn7.Name = "dataGirdViewUcInputColumn7";
            this.dataGirdViewUcInputColumn7.ReadOnly = true;
            this.dataGirdViewUcInputColumn7.Width = 63;
            // 
            // dataGirdViewUcInputColumn8
            // 
            this.dataGirdViewUcInputColumn8.HeaderText = "星期六";
            this.dataGirdViewUcInputColumn8.Name = "dataGirdViewUcInputColumn8";
            this.dataGirdViewUcInputColumn8.ReadOnly = true;
            this.dataGirdViewUcInputColumn8.Width = 63;
            // 
            // UcCurricula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnltitle);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "UcCurricula";
            this.Size = new System.Drawing.Size(648, 568);
            this.pnltitle.ResumeLayout(false);
            this.pnltitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnexport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btninport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patention)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btncancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnsave)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurricula)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.pnltoolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AddRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picdel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel pnltitle;
        private Panel panel3;
        private Panel panel2;
        private DataGridView dgvCurricula;
        private Panel panel7;
        private Label label1;
        private Label labatermtitle;
        private Panel pnltoolbar;
        private Panel panel6;
        private Panel panel5;
        private Panel panel4;
        private Panel panel8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private PictureBox patention;
        private DorlaTo.Common.Controls.CustomButton.PictureButton picdel;
        private DorlaTo.Common.Controls.CustomButton.PictureButton btnsave;
        private DorlaTo.Common.Controls.CustomButton.PictureButton btncancle;
        private DataGirdViewUcInputColumn dataGirdViewUcInputColumn1;
        private DataGirdViewUcInputColumn dataGirdViewUcInputColumn2;
        private DataGirdViewUcInputColumn dataGirdViewUcInputColumn3;
        private DataGirdViewUcInputColumn dataGirdViewUcInputColumn4;
        private DataGirdViewUcInputColumn dataGirdViewUcInputColumn5;
        private DataGirdViewUcInputColumn dataGirdViewUcInputColumn6;
        private DataGirdViewUcInputColumn dataGirdViewUcInputColumn7;
        private DataGirdViewUcInputColumn dataGirdViewUcInputColumn8;
        private DorlaTo.Common.Controls.CustomButton.PictureButton AddRow;
        private DorlaTo.Common.Controls.CustomButton.PictureButton btnexport;
        private DorlaTo.Common.Controls.CustomButton.PictureButton btninport;
        private Panel pback;
        private Label labbookref;
        private Label label2;
        private Label label3;
    }
}
