/*
 * Borderless, taskbar-less "opening book" notice whose animation is a GIF loaded at construction
 * from img/read/openbook.gif under the application base folder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// 打开书籍进程条窗体
    /// </summary>
    public partial class OpenBookDlg : Form
    {
        public OpenBookDlg()
        {
            InitializeComponent();
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"img", "read\\openbook.gif");

            this.picProcess.Image = Image.FromFile(fileName);
           
        }
    }
}
