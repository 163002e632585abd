/*
 * Shows SysInfo notices in a borderless grid with no headers. Each row shows a bullet cell, the
 * abstract text and the send date, keeps the id in a hidden column, and stores the SysInfo object
 * in the row's Tag. SetDataSource fills the rows and replaces whatever the grid held before.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Helper;
using DorlaTo.Platform.Core.ViewModel;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Util;
using DorlaTo.Platform.Error;
using DorlaTo.ViewModel.HomeModel;
using DorlaTo.Common.Global;

namespace DorlaTo.Schedule.UcModules
{
    public class UcClassInfo : UserControl
    {
        private IContainer components;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn msgID;
        private DataGridViewTextBoxColumn noticebz;
        private DataGridViewTextBoxColumn msg;
        private DataGridViewTextBoxColumn noticeDate;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        
        public UcClassInfo()
        {
            InitializeComponent();
            // Only the four designer columns are used; the widths set here override the designer's
            // noticebz width of 10.
            dataGridView1.AutoGenerateColumns = false;
            noticebz.Width = 15;
            noticeDate.Width = 130; 
        }

        public void SetDataSource(List<SysInfo> datas)
        {
            // Clearing first makes each call a full replace; the datas list must not be null, or
            // the foreach throws.
            dataGridView1.Rows.Clear();
            foreach (SysInfo _data in datas)
            {
                dataGridView1.Rows.Add();
                // Each cell is written, by column name, to the row just added at index RowCount -
                // 1.
                dataGridView1.Rows[dataGridView1.RowCount - 1].Cells["noticeBZ"].Value = "   ·";
                dataGridView1.Rows[dataGridView1.RowCount - 1].Cells["msgID"].Value = _data.ann_id;
                dataGridView1.Rows[dataGridView1.RowCount - 1].Cells["msg"].Value = _data.ann_abstract;
                // send_time goes through Convert.ToDateTime and is shown as date only, so any time
                // of day drops to its yyyy-MM-dd form.
                dataGridView1.Rows[dataGridView1.RowCount - 1].Cells["noticeDate"].Value = Convert.ToDateTime(_data.send_time).ToString("yyyy-MM-dd");
                dataGridView1.Rows[dataGridView1.RowCount - 1].Tag = _data;
            }
            // Clearing CurrentCell leaves no cell highlighted after a refill.
            dataGridView1.CurrentCell = null;
        }

        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            ExcepionHandler.TryCatchUILayer(() =>
                {
                }, ErrorCode.ERR_HOME_GETDATA_FAIL);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills its width, while msgID and noticebz have AutoSizeMode None, so msg and
        /// noticeDate split the remaining width in proportion to their FillWeight.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle msgIDCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle noticebzCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle msgCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle noticeDateCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle column1CellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle column2CellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle column3CellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle column4CellStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.msgID = new DataGridViewTextBoxColumn();
            this.noticebz = new DataGridViewTextBoxColumn();
            this.msg = new DataGridViewTextBoxColumn();
            this.noticeDate = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.msgID,
            this.noticebz,
            this.msg,
            this.noticeDate});
            gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = Color.White;
            gridCellStyle.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            gridCellStyle.ForeColor = Color.FromArgb(76, 73, 72);
            gridCellStyle.SelectionBackColor = Color.White;
            gridCellStyle.SelectionForeColor = Color.FromArgb(76, 73, 72);
            gridCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = gridCellStyle;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 25;
            this.dataGridView1.Size = new Size(510, 313);
            this.dataGridView1.TabIndex = 6;
            this.dataGridView1.DoubleClick += new EventHandler(this.dataGridView1_DoubleClick);
            // 
            // msgID
            // 
            this.msgID.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.msgID.DataPropertyName = "ann_id";
            msgIDCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            msgIDCellStyle.SelectionForeColor = Color.FromArgb(64, 64, 64);
            this.msgID.DefaultCellStyle = msgIDCellStyle;
            this.msgID.FillWeight = 1F;
            this.msgID.HeaderText = "消息ID";
            this.msgID.Name = "msgID";
            this.msgID.Visible = false;
            // 
            // noticebz
            // 
            this.noticebz.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.noticebz.DataPropertyName = "msgbz";
            noticebzCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            noticebzCellStyle.SelectionForeColor = Color.FromArgb(64, 64, 64);
            this.noticebz.DefaultCellStyle = noticebzCellStyle;
            this.noticebz.HeaderText = "标号";
            this.noticebz.Name = "noticebz";
            this.noticebz.ReadOnly = true;
            this.noticebz.Resizable = DataGridViewTriState.False;
            this.noticebz.Width = 10;
            // 
            // msg
            // 
            this.msg.DataPropertyName = "info";
            msgCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            msgCellStyle.Padding = new Padding(10, 0, 0, 0);
            msgCellStyle.SelectionForeColor = Color.FromArgb(64, 64, 64);
            this.msg.DefaultCellStyle = msgCellStyle;
            this.msg.FillWeight = 5.882355F;
            this.msg.HeaderText = "消息内容";
            this.msg.Name = "msg";
            this.msg.ReadOnly = true;
            this.msg.Resizable = DataGridViewTriState.False;
            // 
            // noticeDate
            // 
            this.noticeDate.DataPropertyName = "send_time";
            noticeDateCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            noticeDateCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            noticeDateCellStyle.SelectionForeColor = Color.FromArgb(64, 64, 64);
            this.noticeDate.DefaultCellStyle = noticeDateCellStyle;
            this.noticeDate.FillWeight = 214.1176F;
            this.noticeDate.HeaderText = "发布时间";
            this.noticeDate.Name = "noticeDate";
            this.noticeDate.ReadOnly = true;
            this.noticeDate.Resizable = DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ann_id";
            column1CellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = column1CellStyle;
            this.dataGridViewTextBoxColumn1.FillWeight = 1F;
            this.dataGridViewTextBoxColumn1.HeaderText = "消息ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "msgbz";
            column2CellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = column2CellStyle;
            this.dataGridViewTextBoxColumn2.HeaderText = "标号";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.Width = 10;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "info";
            column3CellStyle.Padding = new Padding(10, 0, 0, 0);
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = column3CellStyle;
            this.dataGridViewTextBoxColumn3.FillWeight = 5.882355F;
            this.dataGridViewTextBoxColumn3.HeaderText = "消息内容";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.Width = 13;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "send_time";
            column4CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = column4CellStyle;
            this.dataGridViewTextBoxColumn4.FillWeight = 214.1176F;
            this.dataGridViewTextBoxColumn4.HeaderText = "发布时间";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.Width = 487;
            // 
            // UcClassInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "UcClassInfo";
            this.Size = new Size(510, 313);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
