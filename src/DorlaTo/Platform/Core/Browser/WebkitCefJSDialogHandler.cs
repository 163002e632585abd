using Xilium.CefGlue;
using Xilium.CefGlue.WindowsForms;
using System.Windows.Forms;

namespace DorlaTo.Platform.Core.Browser
{
    // JS 对话框处理
    class WebkitCefJSDialogHandler : CefJSDialogHandler
    {
        /// <summary>
        /// Always handled. The page's text is shown with a confirm question; Yes lets the page
        /// unload and No keeps it.
        /// </summary>
        protected override bool OnBeforeUnloadDialog(CefBrowser browser, string messageText, bool isReload, CefJSDialogCallback callback)
        {
            var result = MessageBox.Show(messageText + "\n是否确认关闭？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            callback.Continue(result == DialogResult.Yes, "");
            return true;
        }

        /// <summary>
        /// 带默认提示文本的对话框交由默认处理，其余对话框以确认框显示
        /// </summary>
        /// <param name="browser">Browser object</param>
        /// <param name="originUrl">Origin URL</param>
        /// <param name="acceptLang">Accept-Language header value</param>
        /// <param name="dialogType">JavaScript dialog message box type</param>
        /// <param name="messageText">Dialog message text</param>
        /// <param name="defaultPromptText">Default prompt text</param>
        /// <param name="callback">Callback to continue (if handled)</param>
        /// <param name="suppressMessage">Set to true to suppress message box (defaults to false)</param>
        /// <returns>True if handled, otherwise false</returns>
        protected override bool OnJSDialog(CefBrowser browser, string originUrl, string acceptLang, CefJSDialogType dialogType, string messageText, string defaultPromptText,
           CefJSDialogCallback callback, out bool suppressMessage)
        {
            // With a non-null defaultPromptText, returning false leaves the dialog to CEF's own
            // handling.
            if (defaultPromptText != null)
            {
                suppressMessage = false;
                return false;
            }
            else
            {
                bool leaveLabel = false;
                // Every other dialog shows as OK/Cancel. OK reports true to the page and Cancel
                // reports false.
                DialogResult result = MessageBox.Show(messageText, "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                if (result == DialogResult.OK)
                    leaveLabel = true;

                callback.Continue(leaveLabel, "");
                suppressMessage = false;
                return true;
            }

        }

        /// <summary>
        /// Nothing to reset, since this handler keeps no dialog state.
        /// </summary>
        protected override void OnResetDialogState(CefBrowser browser)
        {
        }
    }

}
