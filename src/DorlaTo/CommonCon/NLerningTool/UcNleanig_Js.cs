/*
 * Hosts an HTML equation editor in an embedded browser and moves its content into the
 * SubjectToolObject model. LoadControl creates the browser. For a new object, InitID goes into the
 * page query; for an existing one, the content is sent as a setMathContent message when the page
 * reports "ready". Any other message from the page is stored as InitID and signals autoResetEvent,
 * which SaveData waits on after sending getMathContent. WndProc forwards data from a custom window
 * message to the page as an action message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using DorlaTo.ICore.ITeach;
using DorlaTo.Common.WindowsSdk;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.Core.App;
using DorlaTo.Model.TeachModel.Object;
using System.Threading;

namespace DorlaTo.CommonCon.NLerningTool
{
    public partial class UcNleanig_Js : TeachControl
    {
        /// <summary>
        /// Created in InitWebView and disposed in DisposedReference.
        /// </summary>
        private IBrowser web_view = null;
        /// <summary>
        /// Set once the saved content has been sent to the page, so later "ready" messages do not
        /// send it again.
        /// </summary>
        bool _loaded = false;
        /// <summary>
        /// Static, so the one event is shared by every instance of the control; the message handler
        /// sets it and SaveData waits on it.
        /// </summary>
        private static System.Threading.AutoResetEvent autoResetEvent = new System.Threading.AutoResetEvent(false);

        public bool Loaded
        {
            get { return _loaded; }
            set { _loaded = value; }
        }
        
        public UcNleanig_Js(ITeachControlType controlType)
        {
           
            ControlType = controlType;
            InitializeComponent();
            //双缓冲处理
            //开启重绘(强制执行OnPaint及以后的部分), 开启双缓冲区绘图, 重绘所有像素
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Disposes the browser if one was created, then clears the reference so a second call does
        /// nothing.
        /// </summary>
        protected override void DisposedReference()
        {
            if (web_view != null)
            {
                web_view.Dispose();
            }
            web_view = null;
            base.DisposedReference();
        }

        /// <summary>
        /// The message handler is attached before Navigate, so it can receive what the page sends
        /// once it loads. The page path is the base directory plus
        /// tool/EquationEditor\equationEditor.html. For example, a cmdStr of "a:b" gives the query
        /// "a=b".
        /// </summary>
        private void InitWebView(string cmdStr)
        {
            web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(Name);
            web_view.MessageReceivedEvent += web_view_MessageReceivedEvent;
            web_view.View.BackColor = System.Drawing.Color.White;
            web_view.View.AllowDrop = false;
            web_view.View.Dock = DockStyle.Fill;
            this.Controls.Add(web_view.View);
            web_view.Init();
            BrowserUri uri = new BrowserUri
            {
                AbsolutePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tool/"),
                RelativePath = "EquationEditor\\equationEditor.html",
                Query = String.IsNullOrEmpty(cmdStr) ? "" :toQuerystr(cmdStr)
            };
            web_view.Navigate(uri);
        }

        void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            //加载完成事件
            if ("ready" == messageBody)
            {
                if (!Loaded &&
                    !((SubjectToolObject)Model).NewObj)
                {
                    // Only existing objects get their stored InitID sent here; new objects already
                    // passed it in the query string.
                    web_view.PostWebPageMessage( makeEditMsg("setMathContent", new string[]{((SubjectToolObject)Model).InitID}));
                    Loaded = true;
                }
            }
            else
            {
                 ((SubjectToolObject)Model).InitID = messageBody;
                 autoResetEvent.Set();
            }
        
        }
        /// <summary>
        /// For example, makeEditMsg("setMathContent", new[] { "x" }) yields
        /// {"action":"setMathContent","arguments":["x"]}.
        /// </summary>
        public static string makeEditMsg(string action, string[] args)
        {
            return JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                { "action", action },
                { "arguments", args }
            });
        }
        /// <summary>
        /// Returns the text after the first colon, or the whole string if there is none; "a:b:c"
        /// gives "b".
        /// </summary>
        private string GetCmdString(string cmdstr)
        {
            if(cmdstr.IndexOf(':') == -1)
            {
                return cmdstr;
            }
            return cmdstr.Split(':')[1];
        }

        /// <summary>
        /// Expects at least one colon, because strArr[1] is read; anything after a second colon is
        /// dropped.
        /// </summary>
        private string toQuerystr(string str)
        {
            var strArr = str.Split(':');
            var key = strArr[0];
            var val = strArr[1];

            return string.Format("{0}={1}", key, val);
        }
        /// <summary>
        /// Uses the part before the colon as the action and the part after it as the only argument,
        /// so "k:v" becomes {"action":"k","arguments":["v"]}.
        /// </summary>
        private string toJson(string str)
        {
            var strArr = str.Split(':');
            var key = strArr[0];
            var val = strArr[1];
            return makeEditMsg(key, new string[]{val});
        }

        /// <summary>
        /// A new object takes its content from InitID and its size from DefaultObjSize; an existing
        /// one starts with no query and receives its content on "ready".
        /// </summary>
        public override void LoadControl()
        {
            base.LoadControl();
            var model = Model as SubjectToolObject;
            string args = "";
            if (model.NewObj)
            {
                args = model.InitID;
                Size = model.DefaultObjSize;
            }
            else
            {
                args = "";
            }
            InitWebView(args);

            model.ToolHwnd =this.Handle;
            // The scale values are this control's size relative to its parent, so a 200-high
            // control in an 800-high parent gives 0.25. Parent must be set by this point.
            model.ScaleHeight = this.Size.Height * 1.0f / this.Parent.Size.Height * 1.0f;
            model.ScaleWidth = this.Size.Width * 1.0f / this.Parent.Size.Width * 1.0f;
        }

        public override void SaveData()
        {
            base.SaveData();
            // Waits for the page's answer (a message other than "ready"), which becomes InitID; a
            // page that doesn't answer keeps the content it had.
            web_view.PostWebPageMessage("{\"action\":\"getMathContent\",\"arguments\":[\"\"]}");
            // Blocks the calling thread for up to two seconds and returns whether or not the page
            // answered.
            autoResetEvent.WaitOne(2000);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        public override void ChangingState(ControlState state)
        {
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_TEACH_DATA = 0x0465;
            switch (m.Msg)
            {
                // The lParam is marshalled into SENDDATASTRUCT, and its lpData, in
                // "action:argument" form, is turned into a message by toJson.
                case WM_TEACH_DATA:

                    var type = typeof(SENDDATASTRUCT);
                    var data = (SENDDATASTRUCT)m.GetLParam(type);
                    web_view.PostWebPageMessage(toJson(data.lpData));
                    break;

            }
        }

        

    }
}
