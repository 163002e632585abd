/*
 * Hosts one caller-supplied control filling the dialog's panel, disposes that control when the
 * form is disposed, and lets an OnClose subscriber take over the close button.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Controls;

namespace DorlaTo.Homework.NewHomeWork
{
    public partial class FrmPopWin : FrmBaseBigMsgDlg
    {
        public FrmPopWin()
        {
            InitializeComponent();
            RegisterHandler();
        }

        private Control _ctl;

        public event Action OnClose;

        #region Function
        public void AddControl(Control ctrl)
        {
            // Only the most recently added control is kept for disposal.
            _ctl = ctrl;
            ctrl.Dock = DockStyle.Fill;
            panel1.Controls.Add(ctrl);
        }
        #endregion

        #region Common
        private void RegisterHandler()
        {
            this.Disposed += FrmPopWin_Disposed;
        }

        private void UnRegisterHandler()
        {
            this.Disposed -= FrmPopWin_Disposed;
        }


        private void DisposeRef()
        {
            // The IsDisposed check skips a control already disposed elsewhere.
            if (_ctl != null && !_ctl.IsDisposed)
            {
                _ctl.Dispose();
                _ctl = null;
            }
        }

        private void FrmPopWin_Disposed(object sender, EventArgs e)
        {
            this.UnRegisterHandler();
            this.DisposeRef();
        }

        protected override void pbxClose_Click(object sender, EventArgs e)
        {
            // With a subscriber, the base close handling is skipped entirely, so the subscriber
            // decides whether the form closes.
            if (OnClose != null)
            {
                OnClose();
                return;
            }
            base.pbxClose_Click(sender, e);
        }
        #endregion
    }
}
