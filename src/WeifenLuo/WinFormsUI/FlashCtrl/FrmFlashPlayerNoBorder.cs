/*
 * Hosts a flash control and a message label in a borderless black 800x600 form centred on screen.
 * Both fill the form, and LoadFile makes exactly one of them visible. The file given to the
 * constructor is loaded when the form loads. Subclasses reach the player through the protected
 * fields.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AxShockwaveFlashObjects;

namespace WeifenLuo.WinFormsUI.FlashCtrl
{
    /// <summary>
    /// 无边框的 Flash 播放窗体(可嵌入面板)：载入 swf 文件并播放；文件不存在时显示提示。
    /// </summary>
    public class FrmFlashPlayerNoBorder : Form
    {
        protected AxShockwaveFlash flashPlayer;
        protected Label lblMessage;

        public FrmFlashPlayerNoBorder(string fileName, string title)
        {
            this.FileName = fileName;
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(800, 600);
            this.StartPosition = FormStartPosition.CenterScreen;

            this.lblMessage = new Label();
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.ForeColor = Color.White;
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMessage.Visible = false;

            this.flashPlayer = new AxShockwaveFlash();
            // The control's properties are set and the control is added to the form between
            // BeginInit and EndInit, so its setup is completed together.
            this.flashPlayer.BeginInit();
            this.flashPlayer.Dock = DockStyle.Fill;
            this.flashPlayer.Name = "flashPlayer";
            this.Controls.Add(this.flashPlayer);
            // Both controls dock to fill the form; only their visibility decides which one is
            // seen.
            this.Controls.Add(this.lblMessage);
            this.flashPlayer.EndInit();
        }

        /// <summary>播放的 swf 文件</summary>
        public string FileName { get; private set; }

        /// <summary>Flash 控件</summary>
        public AxShockwaveFlash FlashPlayer { get { return flashPlayer; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Loading is done here, not in the constructor, so the file is opened only when the
            // form is about to be shown.
            LoadFile(FileName);
        }

        /// <summary>
        /// 载入并播放 swf；文件不存在时隐藏播放器并显示提示，返回 false。
        /// </summary>
        public bool LoadFile(string fileName)
        {
            // FileName is updated even when the file is missing, so the message and later callers
            // can name the path that failed.
            FileName = fileName;
            bool exists = !string.IsNullOrEmpty(fileName) && File.Exists(fileName);
            flashPlayer.Visible = exists;
            lblMessage.Visible = !exists;
            if (!exists)
            {
                // An empty path and a missing file get different messages; a missing file's
                // message includes its path.
                lblMessage.Text = string.IsNullOrEmpty(fileName) ? "没有要播放的文件" : "文件不存在：" + fileName;
                return false;
            }
            // Loading into layer 0 replaces the main movie, and Play then makes sure it is
            // running.
            flashPlayer.LoadMovie(0, fileName);
            flashPlayer.Play();
            return true;
        }
    }
}
