/*
 * Shows an account deadline notice over the main window when the current user's DeadStatus is
 * non-zero. ShowDeadDialog is called from timer threads, so it resolves the main view, casts it to
 * a Form and uses BeginInvoke. The posted delegate builds, shows, owns and places
 * FrmAccountDeadline on that form's UI thread. Exceptions raised before the post are logged as
 * warnings. Those inside the delegate happen later on the UI thread, outside this try.
 */
using log4net;
using Unity;
using System.Windows.Forms;
using System;
using System.Drawing;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Core.View;

namespace DorlaTo.Core.VModel
{
    public class AccountDeadHelper
    {
        ILog _logger = LogManager.GetLogger("moduleCore");
        public void ShowDeadDialog(int type = 0)
        {
            try
            {
                if (GlobalVariant.Instance.User.DeadStatus == 0)
                    return;

                IView frmMain = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IView>("viewFrmMain");
                Form frm = frmMain as Form;
                frm.BeginInvoke(new MethodInvoker(() =>
                {
                    FrmAccountDeadline frmAccountDeadline = new FrmAccountDeadline(type);
                    frmAccountDeadline.Show();
                    frmAccountDeadline.Owner = frm;
                    SetPostion(frmAccountDeadline, type);
                }));
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }
        }

        private void SetPostion(Form frm, int type)
        {
            switch (type)
            {
                case 0:
                    // Type 0 places the notice in the bottom-right corner of the primary screen,
                    // flush with the edges of its working area. Other types keep the default location.
                    frm.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - frm.Width, Screen.PrimaryScreen.WorkingArea.Bottom - frm.Height);
                    break;
            }
            // Brings the notice in front for every type, after any positioning.
            frm.BringToFront();
        } 
    }
}
