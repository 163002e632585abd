/*
 * Script object for the error page that WebBrowserExt lays over a failed page. The constructor
 * sets itself as the ObjectForScripting of the error browser, so that page's script can call
 * Reload on the main browser.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using DorlaTo.Common;
using DorlaTo.Platform.Error;
using DorlaTo.Platform.Util;
using System.Windows.Forms;
using System.Web;
using DorlaTo.Platform.Core.App.NetMon;
namespace DorlaTo.Platform.Core.App
{
    /// <summary>
    /// ComVisible is required for the browser's script to reach the public methods of this class.
    /// </summary>
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    [ComVisibleAttribute(true)]
    public class FormObjectForScriptingHelper1
    {
        WebBrowserExt _webBrowser;
        log4net.ILog _logger = log4net.LogManager.GetLogger("moduleCore");
        public FormObjectForScriptingHelper1(WebBrowserExt browser, WebBrowser errBrowser)
        {
            _webBrowser = browser;
            errBrowser.ObjectForScripting = this;
        }
        private void _form_Load(object sender, EventArgs e)
        {
        }


        public void Reload()
        {
            // TimeoutHandler returns true when it has already handled a CAS page by navigating or
            // refreshing. Only otherwise is the main browser refreshed here.
            if (!_webBrowser.TimeoutHandler(_webBrowser.Url))
            {
                _webBrowser.Refresh();
            }
        }


    }
}
