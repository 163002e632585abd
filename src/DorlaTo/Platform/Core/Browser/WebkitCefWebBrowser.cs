/*
 * Subclasses the CefGlue Windows Forms browser control; both overrides only forward handle
 * creation and load start to the base.
 */
using Xilium.CefGlue;
using Xilium.CefGlue.WindowsForms;
using System;

namespace DorlaTo.Platform.Core.Browser {
    public class WebkitCefWebBrowser : CefWebBrowser {
        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated(e);
        }

        protected override void OnLoadStart(LoadStartEventArgs e) {
            base.OnLoadStart(e);
        }
    }
}
