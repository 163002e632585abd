/*
 * Shows one finished transfer as a row, or with ShowAsTableHead the column titles above such rows.
 * InitialData fills the labels from a FileTransferInf and keeps that object for callers, and
 * Selected reads and sets the check box. The columns are placed in code by LayoutColumns, which
 * runs again on every size change, and OnPaint draws the row's bottom separator.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DorlaTo.ICore.ITransfer;
using DorlaTo.TransferTool.Model.Transfer;

namespace DorlaTo.TransferTask
{
    /// <summary>
    /// A row of the finished lists (downloads and uploads): select box, file name, size and the
    /// time the transfer ended; with ShowAsTableHead it is the list's header row.
    /// </summary>
    public class UcFileTransferCompletedItem : UserControl
    {
        private readonly CheckBox cbxSelect = new CheckBox();
        private readonly Label lblFileName = new Label();
        private readonly Label lblFileSize = new Label();
        private readonly Label lblEndTime = new Label();
        private bool _tableHead;

        public UcFileTransferCompletedItem()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.White;
            cbxSelect.SetBounds(20, 8, 16, 16);
            lblFileName.AutoEllipsis = true;
            foreach (Label l in new[] { lblFileName, lblFileSize, lblEndTime })
            {
                l.TextAlign = ContentAlignment.MiddleLeft;
            }
            Controls.AddRange(new Control[] { cbxSelect, lblFileName, lblFileSize, lblEndTime });
            // Lays the columns out once for the default size; OnSizeChanged repeats this later.
            LayoutColumns();
        }

        public FileTransferInf FileTransferInf { get; private set; }

        public bool Selected
        {
            get { return cbxSelect.Checked; }
            set { cbxSelect.Checked = value; }
        }

        public bool ShowAsTableHead
        {
            get { return _tableHead; }
            set
            {
                _tableHead = value;
                // Turning the header off only shows the check box again; the titles, colour and
                // height set below stay.
                cbxSelect.Visible = !value;
                if (value)
                {
                    lblFileName.Text = "文件名";
                    lblFileSize.Text = "大小";
                    lblEndTime.Text = "完成时间";
                    BackColor = Color.FromArgb(255, 233, 192);
                    // Changing Height raises OnSizeChanged, which stretches the labels to the new
                    // 26 px height.
                    Height = 26;
                }
                Invalidate();
            }
        }

        public void InitialData(FileTransferInf ftfi)
        {
            FileTransferInf = ftfi;
            lblFileName.Text = ftfi.Title;
            long size = ftfi.RemoteFileSize;
            // When the remote size is missing or not positive, the local file's length is used if
            // that file exists; otherwise the given size is kept.
            if (size <= 0 && !string.IsNullOrEmpty(ftfi.LocalFileName) && File.Exists(ftfi.LocalFileName))
            {
                size = new FileInfo(ftfi.LocalFileName).Length;
            }
            lblFileSize.Text = SizeHelper.GetText(size);
            // DateTime.MinValue means there is no end time, and it shows as blank.
            lblEndTime.Text = ftfi.TransferEndTime == DateTime.MinValue ? "" : ftfi.TransferEndTime.ToString("yyyy-MM-dd HH:mm");
        }

        private void LayoutColumns()
        {
            // The name column gets what is left after the 60 px margin, the 100 px size column and
            // the 140 px time column, with a minimum of 100. For example, width 640 gives 340,
            // which puts the size column at 400 and the time column at 500.
            int name = Math.Max(100, Width - 60 - 100 - 140);
            lblFileName.SetBounds(60, 0, name, Height);
            lblFileSize.SetBounds(60 + name, 0, 100, Height);
            lblEndTime.SetBounds(160 + name, 0, 140, Height);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutColumns();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(229, 242, 251)))
            {
                // Using Height - 1 keeps the separator inside the client area.
                e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
            }
        }
    }
}
