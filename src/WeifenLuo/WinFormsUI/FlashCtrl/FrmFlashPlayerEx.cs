/*
 * Turns the borderless flash form into a standalone player window. It is sizable and shown in the
 * taskbar, its title includes the file name, and Space and Escape act as shortcuts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.FlashCtrl
{
    /// <summary>
    /// 独立的 Flash 播放窗口(动画播放器)：带标题栏，可调整大小，标题为 "标题 - 文件名"。
    /// </summary>
    public class FrmFlashPlayerEx : FrmFlashPlayerNoBorder
    {
        public FrmFlashPlayerEx(string fileName, string title)
            : base(fileName, title)
        {
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.ShowInTaskbar = true;
            // KeyPreview lets the form see key presses before the focused flash control does, so
            // the shortcuts work while the movie has focus.
            this.KeyPreview = true;
            if (!string.IsNullOrEmpty(fileName))
                this.Text = title + " - " + System.IO.Path.GetFileName(fileName);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Space toggles play and pause; Escape closes the player.
            if (e.KeyCode == Keys.Space)
                flashPlayer.Playing = !flashPlayer.Playing;
            else if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
