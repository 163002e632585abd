/*
 * Lets script in a WinForms WebBrowser page close the host form or open a link whose scheme picks
 * a handler. The constructor installs this object as the browser's ObjectForScripting, fills the
 * scheme-to-handler table and ties browser disposal to form disposal. navigate takes the text
 * before the first "://" as the key and hands the whole link to the matching handler; links with
 * an unknown scheme or no scheme are only traced.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Permissions;
using DorlaTo.Common.CharHelper;
using System.Collections.Generic;
using DorlaTo.Platform.ICore;
using Microsoft.Practices.Unity;
using DorlaTo.Platform.Core.App;
namespace DorlaTo.Webbrowser
{
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class  FormObjectForScriptingHelper {       

        private Form _form;
        private WebBrowser _webBrowser;
      
        private Dictionary<string, Action<string>> _protocols = new Dictionary<string, Action<string>>();
        public FormObjectForScriptingHelper(Form main, WebBrowser browser)
        {           
            this._webBrowser = browser;
            _webBrowser.ObjectForScripting = this;           
            this._form = main;          
            RegisgterProtocol();
            _form.Disposed += new EventHandler(_form_Disposed);
        }     
      
        private void _form_Load(object sender, EventArgs e)
        {
            
        }

        private void _form_Disposed(object sender, EventArgs e)
        {
            // The browser is released together with its form.
            _webBrowser.Dispose();
        }
       
        public void CloseForm()
        {
            this._form.Close();
        }


     
        public void navigate(string url)
        {
            var resolve = GetProviderResolve(url);
            if (resolve == null)
            {
                Trace.WriteLine(string.Format("无法解析的协议-{0}", url));
                return;
            }
            Trace.WriteLine(string.Format("跳转页面-{0}", url));
            resolve(url);
        }
        
        private Action<string> GetProviderResolve(string uri)
        {
            int pos;
            if ((pos = uri.IndexOf("://")) > 0)
            {
                var protocol = uri.Substring(0, pos);
                if (!this._protocols.ContainsKey(protocol))
                {
                    return null;
                }
                return this._protocols[protocol];
            }
            return null;
        }
      

        private string GetAbsolutePath(string param)
        {
            return param.Substring(param.IndexOf("://") + 3);
        }
        private void RegisgterProtocol() {
            _protocols.Add("http", ResolveHttp);
            _protocols.Add("mbHost", ResolveMbHost);
            _protocols.Add("mbModule", ResolveMbModule);
            // Add throws on a duplicate key, so this runs once per instance.
            _protocols.Add("mbForm", ResolveMbRegister);
        }
        private void ResolveHttp(string param)
        {
            Uri uri;
            // Only the plain http scheme is opened in the default program.
            if (!Uri.TryCreate(param, UriKind.Absolute, out uri) || uri.Scheme != Uri.UriSchemeHttp)
            {
                Trace.WriteLine(string.Format("无法解析的协议-{0}", param));
                return;
            }
            System.Diagnostics.Process.Start(uri.AbsoluteUri);
        }
        private void ResolveMbHost(string param)
        {
            param = this.GetAbsolutePath(param);
            var host = new Uri(ConfigAppSettingsHelper.GetInstance().GetStringValue("host", ""));
            var myUri = new Uri(host, param);
            if (myUri.Scheme != host.Scheme
                || !string.Equals(myUri.Authority, host.Authority, StringComparison.OrdinalIgnoreCase))
            {
                Trace.WriteLine(string.Format("无法解析的协议-{0}", param));
                return;
            }
            System.Diagnostics.Process.Start(myUri.OriginalString);
        }
        private void ResolveMbModule(string param)
        {
             param=this.GetAbsolutePath(param);
             MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>().PerformClick(param);
        }
        private void ResolveMbRegister(string param)
        {
            param = this.GetAbsolutePath(param);
            if (param == "FrmRegister")
            {
                // The form is hidden while the modal dialog runs and closed once it returns; names
                // other than "FrmRegister" are ignored.
                _form.Visible = false;
                FrmRegister frmRegister = new FrmRegister();
                frmRegister.ShowDialog();
                CloseForm();
            }
        }
      
    }
   
}
