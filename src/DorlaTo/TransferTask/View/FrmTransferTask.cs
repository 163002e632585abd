using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.TransferTask.View
{
    /// <summary>The transfer list window (moduleTransferTask): the downloads and uploads, running and finished.</summary>
    public class FrmTransferTask : FrmViewBase
    {
        public FrmTransferTask()
        {
            Text = "下载管理";
            ViewName = "FrmTransferTask";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 420);
            UcTransferTask task = new UcTransferTask();
            task.Dock = DockStyle.Fill;
            Controls.Add(task);
        }
    }
}
