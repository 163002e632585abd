/*
 * Shows a borderless, topmost form that spans every screen, with corner images and two drop-handle
 * images. Dragging either handle with the left button moves the form up or down. Double-clicking a
 * handle slides the form down and closes it, and Escape also closes it. _startPoint and _isMove
 * hold the drag state between mouse moves, and mouse up resets it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Curtain.Properties;

namespace Curtain
{
    public partial class frmCurtain : Form
    {
        /// <summary>
        /// Only the Y value is used: where inside the handle the current drag began.
        /// </summary>
        private Point _startPoint;
        private bool _isMove;
        /// <summary>
        /// Pixels from the bottom at which a drag closes the form.
        /// </summary>
        private readonly int lessBorder = 100;

        public frmCurtain()
        {
            InitializeComponent();
        }

        private void frmCurtain_Load(object sender, EventArgs e)
        {
            CoverFullScreen();
        }

        /// <summary>
        /// 占据整个屏幕
        /// </summary>
        private void CoverFullScreen()
        {
            // VirtualScreen spans all monitors, so the form covers every display and not just the
            // primary one.
            Rectangle rect = SystemInformation.VirtualScreen;
            Left = rect.Left;
            Top = rect.Top;
            Width = rect.Width;
            Height = rect.Height;

            pb_leftup.Location = new Point(0, 0);
            pb_leftup.Size = new System.Drawing.Size(311, 457);
            pb_leftup.Image = Resources.leftup;
            pb_leftdown.Image = Resources.leftdown;
            pb_leftdown.Location = new Point(0, Height - 391);
            pb_leftdown.Size = new Size(655, 391);

            pb_rightup.Image = Resources.rightup;
            // Corner images are placed from the new size; on a 1920-wide screen this image starts
            // at x 1688.
            pb_rightup.Location = new Point(Width - 232, 0);
            pb_rightup.Size = new Size(232, 454);
            pb_rightdown.Image = Resources.rightdown;
            pb_rightdown.Location = new Point(Width - 457, Height - 289);
            pb_rightdown.Size = new System.Drawing.Size(457, 289);

            pb_dropleft.Location = new Point(40, 0);
            pb_dropright.Location = new Point(Width - 40, 0);
        }

        /// <summary>
        /// 回到开始位置
        /// </summary>
        private void BackFallCurtain()
        {
            // Moves one pixel per pass, with no pause, until the top edge has dropped a full form
            // height; then it closes.
            while (Top < Height)
            {
                Top += 1;
            }
            Close();
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            BackFallCurtain();
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!_isMove)
                {
                    // Records the grab point once per drag, so later moves are measured from it.
                    _startPoint.Y = e.Y;
                    _isMove = true;
                }

                // e.Y is relative to the handle, which moves with the form, so this gives the
                // form's new top.
                int y = Top + e.Y - _startPoint.Y;
                if (y <= 0)
                {
                    Top = 0;
                }
                else if (Top >= Height - lessBorder)
                {
                    // The test uses the current Top, not y: with Height 1080, the form closes on
                    // the first move after Top reaches 980.
                    Close();
                }
                else
                {
                    Top = y;
                }
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            _isMove = false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // These are the window message codes for WM_KEYDOWN and WM_SYSKEYDOWN.
            const int wmKeyDown = 256;
            const int wmSysKeyDown = 260;

            if (msg.Msg == wmKeyDown || msg.Msg == wmSysKeyDown)
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        Close();
                        break;
                }
            }

            // Returning false lets every key, Escape included, go on through normal processing.
            return false;
        }
    }
}
