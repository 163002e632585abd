/*
 * Manages the native browser window's life span. Popups are not cancelled, closing is not
 * intercepted, and once a browser exists its native window is resized to match the WindowsForms
 * control that hosts it.
 */
using System;
using System.Windows.Forms;
using Xilium.CefGlue;
using Xilium.CefGlue.WindowsForms;
using DorlaTo.Common.WindowsSdk;

namespace DorlaTo.Platform.Core.Browser
{
    public class WebkitCefWebLifeSpanHandler : CefWebLifeSpanHandler
    {
        protected override bool OnBeforePopup(CefBrowser browser, CefFrame frame, string targetUrl, string targetFrameName, CefPopupFeatures popupFeatures, CefWindowInfo windowInfo, ref CefClient client, CefBrowserSettings settings, ref bool noJavascriptAccess)
        {
            return false;
        }

        protected override void OnAfterCreated(CefBrowser browser)
        {
            base.OnAfterCreated(browser);
            var wb = CefWebBrowser.FromCefBrowser(browser);
            // Only browsers that belong to a CefWebBrowser control are resized.
            if (wb != null)
                BrowserAfterCreated(wb, browser);
        }

        protected override bool DoClose(CefBrowser browser)
        {
            return false;
        }


        internal void BrowserAfterCreated(CefWebBrowser ctrl, CefBrowser browser)
        {
            // 获取浏览器窗口句柄，并将其大小调整为控件大小
            var ptr = browser.GetHost().GetWindowHandle();
            ResizeWindow(ptr, ctrl.Width, ctrl.Height);
        }

        private static void ResizeWindow(IntPtr handle, int width, int height)
        {
            if (handle != IntPtr.Zero)
            {
                // NoMove and NoZOrder make the call change only the size, so the 0,0 position and
                // the zero insert-after handle are ignored.
                WinApi.SetWindowPos(handle, IntPtr.Zero, 0, 0, width, height, SetWindowPosFlags.NoMove | SetWindowPosFlags.NoZOrder);
            }
        }
    }

}
