/*
 * Represents one page shown in an owner form's browser, which it reaches only through the Owner
 * set by SetOwnerForm; before that, and after Dispose clears Owner, its browser calls do nothing.
 * The browser reports page events through the Callee methods, which forward to virtual hooks that
 * subclasses override. When loading finishes, the product and branch types are sent to JavaScript
 * and the page is activated. Calls into JavaScript are serialized with a new message id that is
 * returned, so replies can be matched to their calls.
 */
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
using DorlaTo.Common;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Common.XmlHelper;
using Newtonsoft.Json;

namespace DorlaTo.Platform.Core.Browser
{
    public class WebPage : IWebPage, IDisposable
    {
        protected readonly string RootPath;

        public WebPage(string name = "", string url="")
        {
            RootPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "assets/");
            Name = name;
            Url = ResolveUrl (url).Replace('\\', '/');
        }

        public virtual void Init(IBrowser browser, string name, string url)
        {
            Name = name;
            Url = ResolveUrl(url).Replace('\\', '/');
        }

        protected IWebForm Owner
        {
            get;
            private set;
        }
        
        /// <summary>
        /// This is null until SetOwnerForm is called and again after Dispose, which is why every
        /// browser call below checks it first.
        /// </summary>
        private IBrowser BrowserCore
        {
            get
            {
                if (Owner != null)
                    return Owner.Browser;

                return null;
            }
        }

        #region 方法
        //页面开始加载，通知js修改样式类型
        protected virtual void OnPageLoading()
        {

        }

        //页面加载完毕，通知js的激活size渲染操作
        protected virtual void OnPageLoaded()
        {
            
            // Enum.GetName gives null for a value the enum does not define, so JavaScript would
            // then receive a null type.
            InvokeJsFunction("dorlato.SetType", Enum.GetName(typeof(DorlaTo.Common.XmlHelper.ProductType), XMlHelperForVType.Instance.ProductType),
                Enum.GetName(typeof(DorlaTo.Common.XmlHelper.BranchType), XMlHelperForVType.Instance.BranchType));
            Activate();
        }

        protected virtual void OnWebPageMessageReceived(string messageBody)
        {
        }

        protected virtual bool OnActivate()
        {
            return false;
        }

        protected virtual bool OnDeactivate()
        {
            return false;
        }

        /// <summary>
        /// The base OnActivate returns false, so page_activate reaches JavaScript only when a
        /// subclass override returns true.
        /// </summary>
        protected virtual void Activate()
        {
            if(OnActivate())
                InvokeJsFunction("page_activate");
        }

        protected virtual void Deactivate()
        {
            if (OnDeactivate())
                InvokeJsFunction("page_deactivate");
        }

        //与C#同步操作，异步回调
        protected void SyncCsPost<T>(Action<T> action, T id)
        {
            // The action is queued on the shell form without waiting; if the shell is not a Form,
            // the action is dropped.
            Form formCore = MyApp.Instance.Shell as Form;

            //C#更新UI界面
            if (formCore != null)
            {
                formCore.BeginInvoke(action, id);
            }
        }

        //与JS同步操作，异步回调
        protected void SyncJsPost<T>(Action<T> action, T id)
        {
            if (BrowserCore == null)
                return;
            
            System.Windows.Forms.Control uiDispatcher = BrowserCore.View;

            if (uiDispatcher == null)
                return;

            //JS更新UI界面
            if (uiDispatcher.GetValidlHandle() && uiDispatcher.InvokeRequired)
            {
                uiDispatcher.BeginInvoke(action, id);
            }
            else
                action(id);
        }

        //由子类继承,设置界面层级以及样式
        protected virtual void SetControlStyle(IWebForm owner)
        {
        }

        private bool IsCurrentPage(string url)
        {
            return this.Url == url;
        }

        private string ResolveUrl(string url)
        {
            string assetsRoot = "assets://";

            if (url.StartsWith(assetsRoot))
            {
                // string.Replace swaps every occurrence of the prefix, not only the leading one.
                return url.Replace(assetsRoot, "file://" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "assets/"));
            }
            else
                return url;
        }

        public virtual string GetInjectFrameJs(Uri uri)
        {
            return "";
        }

        #endregion 方法

        #region IWebPage 接口实现

        public void SetOwnerForm(IWebForm form)
        {
            Owner = form;

            SetControlStyle(Owner);
        }

        public bool IsVisible
        {
            get;
            set;
        }

        public string Name
        {
            get;
            protected set;
        }

        public string Url
        {
            get;
            protected set;
        }

        public virtual void Load()
        {
            if (BrowserCore == null)
                return;

            IsVisible = true;

            BrowserCore.Navigate(this);
        }

        /// <summary>
        /// Deactivate has to run before Dispose, because Dispose clears Owner, after which
        /// page_deactivate could no longer reach JavaScript.
        /// </summary>
        public virtual void UnLoad()
        {
            IsVisible = false;

            Deactivate();
            
            Dispose();
        }
        #endregion IBrowser

        #region IBrowserCore参数
        /// <summary>
        /// This returns an empty string when there is no browser; otherwise it returns the id of a
        /// message that asks for no callback.
        /// </summary>
        public string InvokeJsFunction(string action, params object[] param)
        {
            if (BrowserCore == null)
                return "";

            string msgId = JsonHelper.GenerateMessageId();

            BrowserCore.InvokeScript(JsonHelper.SerializeMsg(msgId, null, action, param));

            return msgId;
        }

        public string InvokeJsResultFunction(string action, params object[] param)
        {
            if (BrowserCore == null)
                return "";

            string msgId = JsonHelper.GenerateMessageId();

            string funcName = "";

            // An action of the form "name:callback" is split at the first colon; for example,
            // "showdxcomp:done" sends action "showdxcomp" with callback "done".
            int index = action.IndexOf(':');

            if ( index > -1)
            {
                funcName = action.Substring(index + 1);

                action = action.Substring(0, index);
            }
            else
            {
                // With no colon, the callback name is the direct caller's method name plus
                // "_result"; a call from ShowDxComp gives "ShowDxComp_result".
                StackFrame stackFrame = new StackFrame(1);
                funcName = stackFrame.GetMethod().Name + "_result";
            }

            //JavaScript回执回调命名规则规定为csharphandle_functionName_result,如csharphandle_showdxcomp_result           
            BrowserCore.InvokeScript(JsonHelper.SerializeMsg(msgId, funcName, action, param));

            return msgId;
        }

        public void PostWebPageMessage(string messageBody)
        {
            if (BrowserCore == null)
                return;

            BrowserCore.PostWebPageMessage(messageBody);
        }

        public void PostErrorMessage(string messageError, string tag, string msgId)
        {
            if (BrowserCore == null)
                return;

            BrowserCore.PostErrorMessage(messageError, tag, msgId);
        }
        #endregion

        /// <summary>
        /// The Callee methods are the entry points the browser side uses to reach the protected
        /// hooks.
        /// </summary>
        public void CalleeMessageReceived(string message)
        {
            OnWebPageMessageReceived(message);
        }

        public void CalleePageLoading()
        {
            OnPageLoading();
        }

        public void CalleePageLoaded()
        {
            OnPageLoaded();
        }

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Owner is cleared only on explicit disposal; on the finalizer path IsDisposed is
            // still set, but nothing else changes. Calling Dispose again only repeats the same
            // steps.
            IsDisposed = true;
            if (disposing)
            {
                //dispose elements
                Owner = null;
            }
            if (disposing)
                GC.SuppressFinalize(this);
        }

        ~WebPage()
        {
            Dispose(false);
        }

        public bool IsDisposed { get; private set; }


        #endregion

        public void Reload() {
            if (BrowserCore != null)
                BrowserCore.Reload();
        }

        protected void GoNamePage(string name)
        {
            // The empty string is only the unused argument of the posted action; the work runs
            // later on the shell's UI thread.
            SyncCsPost((s) =>
            {
                //找到该页面名 对应的index，tab自动换到对应页签
                IMainViewService svc = MyApp.ServiceLocator.GetInstance<IMainViewService>();
                // string.Format turns a null name into an empty string, and the extra null
                // argument is ignored.
                svc.PerformClick(string.Format("{0}",name,null));
            }, "");
        }
    }
}
