using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.ICore.IUserAtionRec;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.PersonalCenter.View
{
    /// <summary>
    /// The join-class dialog: shows the server's class search page (class/searchClass.do), as
    /// FrmCreateClass shows the create page.
    /// </summary>
    [ComVisible(true)]
    public class FrmJoin : FrmBaseBigMsgDlg
    {
        private WebBrowserExt webBrowser1;
        private IUserActionService _IUserActionService;

        public FrmJoin(IUserActionService IUserActionService)
        {
            _IUserActionService = IUserActionService;
            webBrowser1 = new WebBrowserExt { Location = new Point(1, 46), Size = new Size(620, 364), Name = "webBrowser1" };
            ClientSize = new Size(622, 411);
            Text = "加入班级";
            Controls.Add(webBrowser1);
            webBrowser1.ObjectForScripting = this;
            Load += FrmJoin_Load;
        }

        private void FrmJoin_Load(object sender, EventArgs e)
        {
            string url = string.Format("{0}class/searchClass.do?paramNewpage={1}", WebClient.ValtetroUri, DateTime.Now.Ticks);
            webBrowser1.Navigate(url, null);
            _IUserActionService.AddUserActionTime("classSpace_JoinClass");
        }

        /// <summary>
        /// Called by the page script once the class is joined.
        /// </summary>
        public void AddClass(string class_name, string class_num)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
