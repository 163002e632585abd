using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.CommonCon.TableEx
{
    /// <summary>
    /// Dialog that picks a table size on a grid of cells: moving the mouse marks rows x columns,
    /// a click confirms (DialogResult.OK) with Tabrownum and Tabcolnum set.
    /// </summary>
    public class FrmTableDefineGrid : Form
    {
        private readonly UcTabGrid _grid;
        private readonly Label _lblSize;

        public FrmTableDefineGrid()
        {
            Text = "插入表格";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(230, 220);

            _lblSize = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleCenter, Text = "插入表格" };
            _grid = new UcTabGrid { Dock = DockStyle.Fill };
            _grid.EventGirdChanged += (row, col) =>
            {
                Tabrownum = row;
                Tabcolnum = col;
                _lblSize.Text = row > 0 && col > 0 ? string.Format("{0}x{1} 表格", row, col) : "插入表格";
                return true;
            };
            _grid.EventOk += () =>
            {
                if (Tabrownum > 0 && Tabcolnum > 0)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
            Controls.Add(_grid);
            Controls.Add(_lblSize);
        }

        /// <summary>Picked number of rows.</summary>
        public int Tabrownum { get; private set; }

        /// <summary>Picked number of columns.</summary>
        public int Tabcolnum { get; private set; }
    }
}
