/*
 * Hosts an embedded browser view that fills panel2 and exchanges JSON messages with the page it
 * loads. InitWeb creates the browser, subscribes to its messages and navigates to a page made from
 * the app base directory, _url and _query. Incoming messages with action "ready" call the
 * overridable OnReady, "close" shuts the form, and any other action goes to OnMessageReceivedEvent
 * for subclasses. InitWeb is not called by this class, and PostWebPageMessage does nothing until
 * it has run. On each paint the borderless window is clipped to a shape with bevelled top corners.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.Browser;

namespace DorlaTo.Read.View
{
    public partial class FrmResourceCenter : Form
    {
        /// <summary>
        /// Created in InitWeb, then unsubscribed, disposed and set to null in CloseView.
        /// </summary>
        IBrowser web_view;


        /// <summary>
        /// Passed to the browser factory to choose the browser; _url and _query become the relative
        /// path and query of the navigated page.
        /// </summary>
        string _name;
        string _url;
        string _query;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        public FrmResourceCenter()
        {
            InitializeComponent();
        }


       
        /// <summary>
        /// Chains to the parameterless constructor so the designer controls exist first; no browser
        /// is created until InitWeb runs.
        /// </summary>
        public FrmResourceCenter( string name, string url, string query)
            :this()
        {
            _name = name;
            _url = url;
            _query = query;
         
        }
        /// <summary>
        /// The message handler is attached before Init and Navigate, so an early "ready" from the
        /// page is still received.
        /// </summary>
        protected void InitWeb()
        {
            web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(_name);
            this.web_view.MessageReceivedEvent += web_view_MessageReceivedEvent;
            this.web_view.View.BackColor = Color.White;
            this.web_view.View.AllowDrop = false;
            web_view.View.Dock = DockStyle.Fill;
            this.panel2.Controls.Add(this.web_view.View);
            web_view.Init();
            BrowserUri uri = new BrowserUri();
            uri.AbsolutePath = AppDomain.CurrentDomain.BaseDirectory;
            uri.RelativePath = _url;
            uri.Query = _query;
            uri.CertPath = "chrome://uclass/content/";
            this.web_view.Navigate(uri);
            isInit = true;
        }

        protected void PostWebPageMessage(string msg)
        {
            // Skips the post when InitWeb has not run, the handle does not exist yet, or the form
            // is disposed; Invoke runs the post on the UI thread and blocks the caller until it
            // completes.
            if (isInit && this.IsHandleCreated && !this.IsDisposed)
            {
                this.Invoke(new Action(() =>
                {
                    try
                    {
                        web_view.PostWebPageMessage(msg);
                    }
                    catch { }
                }));
            }
        }

        bool isInit = false;
       
        void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            try
            {

                // Expects a body such as {"action":"ready","data":...}; malformed JSON throws into
                // the empty catch below, so the message is dropped.
                dynamic obj = JsonConvert.DeserializeObject(messageBody);
                string action = obj.action;
                var data = obj.data;
                switch (action)
                {
                    case "ready":
                        OnReady();
                        break;
                    case "close":
                        // Cleared before closing whenever the page itself requests the close.
                        isChange = false;
                        CloseView();
                        break;
                    default:
                        if (OnMessageReceivedEvent != null)
                            OnMessageReceivedEvent(action, data);
                        break;
                }
            }
            catch (Exception) { }
            
        }

        /// <summary>
        /// Raised with the action and its data for every action other than "ready" and "close".
        /// </summary>
        protected event Action<string, object> OnMessageReceivedEvent;

        public bool isChange = true;

        public virtual void OnReady()
        {


        }

        /// <summary>
        /// Runs on the UI thread; the handler is detached before the browser is disposed, so no
        /// further messages reach this form.
        /// </summary>
        public void CloseView()
        {
            this.Invoke(new Action(() =>
            {
                this.web_view.MessageReceivedEvent -= web_view_MessageReceivedEvent;
                this.web_view.Dispose();
                this.web_view = null;
                this.Close();


                this.Dispose();
            }));
        }

        public virtual void Reload()
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        protected void SetFontStyle(Control.ControlCollection controls)
        {

            foreach (Control item in controls)
            {
                // Applies only to the direct children in the collection, not to controls nested
                // inside them.
                item.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // With Width 432, the top edge runs from (3,0) to (429,0), each top corner is cut by a
            // 3-pixel diagonal, and the bottom corners stay square.
            GraphicsPath path = new GraphicsPath();
            // Lines
            path.AddLine(0, 3, 1, 2);
            path.AddLine(1, 2, 2, 1);
            path.AddLine(2, 1, 3, 0);

            path.AddLine(3, 0, Width - 3, 0);
            path.AddLine(Width - 3, 0, Width - 2, 1);
            path.AddLine(Width - 2, 1, Width - 1, 2);
            path.AddLine(Width - 1, 2, Width, 3);

            path.AddLine(Width, 3, Width, Height);
            path.AddLine(Width, Height, 0, Height);
            path.AddLine(0, Height, 0, 3);
            path.CloseAllFigures();
            this.Region = new Region(path);
            base.OnPaint(e);
        }

      
    }
}
