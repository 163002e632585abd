/*
 * Runs a caller-supplied task behind a progress dialog and lets that task drive the dialog's bar,
 * title and message through the IProgressBar_ and IMessageControl_ methods. Run stores the
 * parameter and builds a BackgroundWorker, and the worker starts only when the form is shown.
 * DoWork hands the task that parameter plus a Progress object wrapped around this form. The public
 * methods at the bottom move each call onto the form's thread. Closing or cancelling while the
 * worker is busy raises the flag that CheckUserAborted reports, and the button's text decides the
 * DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Res;


namespace WeifenLuo.WinFormsUI.Controls.ProgressBar
{
    public partial class FrmProgress : FrmBaseBigMsgDlg, IProgressBar
    {
        /// <summary>
        /// Stays null until Run is called; while it is null, showing the form starts nothing and
        /// cancelling only closes.
        /// </summary>
        System.ComponentModel.BackgroundWorker BgWorker = null;
        /// <summary>
        /// Set only when the worker is still busy at close or cancel time, and never reset
        /// afterwards.
        /// </summary>
        private bool m_bUserCanceled; 
        public object Parameter
        {
            get;
            set;
        }
        public bool SaveErrored
        {
            get
            {
                return errored;
            }
        }
        public ExcuteTask ExcuteTask {
            get; set;
        }

        /// <summary>
        /// Set when the task throws; nothing sets it back to false, so SaveErrored stays true for
        /// the life of the form.
        /// </summary>
        bool errored = false;
        public FrmProgress()
        {
            InitializeComponent();
            this.m_bUserCanceled = false;
        }

        /// <summary>
        /// Must be called before the form is shown, because the Shown handler is what calls
        /// RunWorkerAsync; here the worker is only configured.
        /// </summary>
        public void Run(object param)
        {
            Parameter = param;

            this.pbxMsg.Image = ImageResource.massageBigDlg_Msg_OK; 
            BgWorker = new System.ComponentModel.BackgroundWorker();
            BgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(BgWorker_DoWork);
            BgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(BgWorker_ProgressChanged);
            BgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(BgWorker_RunWorkerCompleted);
            BgWorker.WorkerReportsProgress = true;
            BgWorker.WorkerSupportsCancellation = true;
        }

        private void BgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // With no task set, the worker finishes at once and RunWorkerCompleted treats the
                // run as a success.
                if (ExcuteTask == null)
                    return;
                IProgress pg = new Progress();
                pg.SetProgressBar(this);

                // Control.Invoke runs the task on the form's UI thread and blocks this worker
                // thread until the task returns; an exception thrown inside the task is rethrown
                // here and caught below.
                this.Invoke(ExcuteTask, Parameter, pg);
            }
            catch
            {
                errored = true;
            }
        }

        private void BgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (BgWorker != null)
            {
                if (BgWorker.IsBusy)
                {
                    this.m_bUserCanceled = true;
                    BgWorker.CancelAsync();
                }
            }
            // The text check works because RunWorkerCompleted assigns that same literal only on
            // success, so a close after a good run returns OK and any other close returns Cancel.
            if (this.btnCancel.Text == "确定")
            {
                this.DialogResult = DialogResult.OK;
            }
            else 
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void BgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Filling the bar first shows a full bar whichever way the task ended.
            this.progressBar.Value = this.progressBar.Maximum;
            this.pbxMsg.Image = ImageResource.massageBigDlg_Msg_OK; 
            // On error the form stays open with the button text unchanged, so the user's later
            // close yields Cancel. On success the form closes and disposes itself.
            if (errored)
            {
                this.pbxMsg.Image = ImageResource.massageBigDlg_Msg_Asterisk;
                this.lblMsg.Text = "任务处理中出现错误";
            }
            else
            {
                this.pbxMsg.Image = ImageResource.massageBigDlg_Msg_OK;
                this.lblMsg.Text = "任务处理成功！";

                this.btnCancel.Text = "确定";
                Close();
                Dispose();
            }
        }

        /// <summary>
        /// Starting here rather than in Run means the window handle that Invoke and BeginInvoke
        /// need already exists when the task first calls back.
        /// </summary>
        private void FrmSaveProject_Shown(object sender, EventArgs e)
        {
            if (BgWorker != null)
            {
                BgWorker.RunWorkerAsync();
            }
        }

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            if (BgWorker != null)
            {
                if (BgWorker.IsBusy)
                {
                    this.m_bUserCanceled = true;
                    BgWorker.CancelAsync();
                }
            }
            // Close below raises OnClosing, which applies the same cancel and result checks again.
            if (this.btnCancel.Text == "确定")
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
            Close();
        }
        #region IProgress成员

        /// <summary>
        /// Returns the flag raised by OnClosing or btnCancel_Click while the worker was busy.
        /// </summary>
        public bool CheckUserAborted()
        {
            return this.m_bUserCanceled;
        }
        #endregion IProgress成员

        private void ProgressBar_SetTitle(string value)
        {
            this.Text = value;
        }

        private void ProgressBar_SetMinimum(int value)
        {
            this.progressBar.Minimum = value;
        }

        private int ProgressBar_GetMinimum()
        {
            return this.progressBar.Minimum;
        }

        private void ProgressBar_SetMaximum(int value)
        {
            this.progressBar.Maximum = value;

        }

        private int ProgressBar_GetMaximum()
        {
            return this.progressBar.Maximum;
        }

        /// <summary>
        /// Clamps into the bar's range, since ProgressBar rejects an out-of-range Value. With
        /// Minimum 0 and Maximum 100, 150 becomes 100 and -5 becomes 0.
        /// </summary>
        private void ProgressBar_SetValue(int value)
        {
            if (value > this.progressBar.Maximum)
                this.progressBar.Value = this.progressBar.Maximum;
            else if (value < this.progressBar.Minimum)
                this.progressBar.Value = this.progressBar.Minimum;
            else
                this.progressBar.Value = value;
        }

        private int ProgressBar_GetValue()
        {
            return this.progressBar.Value;
        }

        private void ProgressBar_Refresh()
        {
            this.progressBar.Refresh();
        }

        private void MessageControl_SetText(string value)
        {
            this.lblMsg.Text = value;
        }

        private string MessageControl_GetText()
        {
            return this.lblMsg.Text;
        }

        private void MessageControl_Refresh()
        {
            this.lblMsg.Refresh();
        }

        #region IProgress成员

        /// <summary>
        /// Each public method below wraps its private counterpart in a delegate so that calls from
        /// any thread run on the form's thread. Setters mostly use BeginInvoke and do not wait.
        /// </summary>
        private delegate void DProgressBar_SetTitle(string title);
        //设置标题
        public void IProgressBar_SetTitle(string value)
        {
            DProgressBar_SetTitle pbs = ProgressBar_SetTitle;
            this.BeginInvoke(pbs, value);
        }

        private delegate void DProgressBar_SetMinimum(int value);
        /// <summary>
        /// 设置最小值
        /// </summary>
        /// <param name="value"></param>
        public void IProgressBar_SetMinimum(int value)
        {
            DProgressBar_SetMinimum pbs = ProgressBar_SetMinimum;
            this.BeginInvoke(pbs, value);
        }

        private delegate int DProgressBar_GetMinimum();
        /// <summary>
        /// 获取最小值
        /// </summary>
        /// <returns></returns>
        public int IProgressBar_GetMinimum()
        {
            DProgressBar_GetMinimum pbs = ProgressBar_GetMinimum;
            // Getters use the blocking Invoke because they need the result, which comes back as an
            // object and is converted through its string form.
            return Convert.ToInt32(this.Invoke(pbs).ToString());
        }

        private delegate void DProgressBar_SetMaximum(int value);
        /// <summary>
        /// 设置最大值
        /// </summary>
        /// <param name="value"></param>
        public void IProgressBar_SetMaximum(int value)
        {
            DProgressBar_SetMaximum pbs = ProgressBar_SetMaximum;
            this.BeginInvoke(pbs, value);
        }

        private delegate int DProgressBar_GetMaximum();
        /// <summary>
        /// 获取最大值
        /// </summary>
        /// <returns></returns>
        public int IProgressBar_GetMaximum()
        {
            DProgressBar_GetMaximum pbs = ProgressBar_GetMaximum;
            return Convert.ToInt32(this.Invoke(pbs).ToString());
        }

        private delegate void DProgressBar_SetValue(int value);
        /// <summary>
        /// 设置当前值
        /// </summary>
        /// <param name="value"></param>
        public void IProgressBar_SetValue(int value)
        {
            DProgressBar_SetValue pbs = ProgressBar_SetValue;
            // Unlike the other setters, this one waits for the update, so a later
            // IProgressBar_GetValue sees the clamped value.
            this.Invoke(pbs, value);
        }

        private delegate int DProgressBar_GetValue();
        /// <summary>
        /// 获取当前值
        /// </summary>
        /// <returns></returns>
        public int IProgressBar_GetValue()
        {
            DProgressBar_GetValue pbs = ProgressBar_GetValue;
            return Convert.ToInt32(this.Invoke(pbs).ToString());
        }

        private delegate void DProgressBar_Refresh();
        /// <summary>
        /// 刷新窗体
        /// </summary>
        public void IProgressBar_Refresh()
        {
            DProgressBar_Refresh pbs = ProgressBar_Refresh;
            this.BeginInvoke(pbs);
        }

        private delegate void DMessageControl_SetText(string value);
        /// <summary>
        /// 设置标签文本
        /// </summary>
        /// <param name="value"></param>
        public void IMessageControl_SetText(string value)
        {
            DMessageControl_SetText pbs = MessageControl_SetText;
            this.BeginInvoke(pbs, value);
        }

        private delegate string DMessageControl_GetText();
        /// <summary>
        /// 获取标签文本
        /// </summary>
        /// <returns></returns>
        public string IMessageControl_GetText()
        {
            DMessageControl_GetText pbs = MessageControl_GetText;
            // Invoke returns the label text boxed as object, and ToString turns it back into a
            // string.
            return this.Invoke(pbs).ToString();
        }

        private delegate void DMessageControl_Refresh();
        /// <summary>
        /// 刷新标签
        /// </summary>
        public void IMessageControl_Refresh()
        {
            DMessageControl_Refresh pbs = MessageControl_Refresh;
            this.BeginInvoke(pbs);
        }


        private delegate void DRefresh();
        /// <summary>
        /// Queues a repaint of the whole form, not only the bar or the label.
        /// </summary>
        public void IRefresh()
        {
            DRefresh method = Refresh;
            this.BeginInvoke(method);
        }
        #endregion IProgress成员
    }
}
