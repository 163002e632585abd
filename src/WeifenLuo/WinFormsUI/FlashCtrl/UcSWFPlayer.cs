/*
 * Wraps a flash control in a black user control that loads swf files without starting them. Play
 * and Stop pass straight through to the flash control, and IsPlaying reads its Playing state.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AxShockwaveFlashObjects;

namespace WeifenLuo.WinFormsUI.FlashCtrl
{
    /// <summary>
    /// 可嵌入的 swf 播放控件：LoadFile 载入文件，Play/Stop 控制播放。
    /// </summary>
    public class UcSWFPlayer : UserControl
    {
        private readonly AxShockwaveFlash _flash;

        public UcSWFPlayer()
        {
            BackColor = Color.Black;
            _flash = new AxShockwaveFlash();
            _flash.BeginInit();
            _flash.Dock = DockStyle.Fill;
            _flash.Name = "flash";
            Controls.Add(_flash);
            _flash.EndInit();
        }

        /// <summary>当前载入的文件</summary>
        public string FileName { get; private set; }

        public bool IsPlaying { get { return _flash.Playing; } }

        /// <summary>载入 swf 文件(不开始播放)；文件不存在时返回 false</summary>
        public bool LoadFile(string fileName)
        {
            // The path is recorded even when loading fails.
            FileName = fileName;
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return false;
            _flash.LoadMovie(0, fileName);
            // Loading into layer 0 starts the movie, so it is stopped again at once. This keeps it
            // still until Play is called.
            _flash.StopPlay();
            return true;
        }

        public void Play()
        {
            _flash.Play();
        }

        public void Stop()
        {
            _flash.StopPlay();
        }
    }
}
