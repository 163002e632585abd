/*
 * Shows a dialog that loads a local intro HTML page from the tool directory into an embedded
 * browser, choosing the page by product branch. Its checkbox controls whether the marketing dialog
 * is shown again, and the setting is saved to user config.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using System.IO;
using DorlaTo.Common;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;

using XmlHelper = DorlaTo.Common.XmlHelper;

namespace DorlaTo.Core.View
{
    public partial class FrmMarketing_Aldadex : FrmBaseBigMsgDlg
    {
        public FrmMarketing_Aldadex()
        {
            InitializeComponent();
            // The checkbox font is set in code rather than through the designer.
            SetFontForControl();
            this.chkUnShow.CheckedChanged += new EventHandler(chkUnShow_CheckedChanged);

            // Only the PACKAGE_QUAVERO branch shows intro0; every other branch shows intro1.
            if (GlobalVariant.Instance.ProductProject.BranchType == XmlHelper.BranchType.PACKAGE_QUAVERO)
            {
                webBrowser1.Navigate(Path.Combine(GlobalVariant.Instance.GetToolDir, "intro\\intro0.html"));
            }
            else
            {
                webBrowser1.Navigate(Path.Combine(GlobalVariant.Instance.GetToolDir, "intro\\intro1.html"));
            }
           
        }

        void chkUnShow_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box stores IsShowmarketing = false. The config is saved on every toggle,
            // not when the dialog closes.
            GlobalVariant.Instance.UserConfig.IsShowmarketing = !chkUnShow.Checked;
            MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
        }

        private void SetFontForControl()
        {
            chkUnShow.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
        }
    }
}
