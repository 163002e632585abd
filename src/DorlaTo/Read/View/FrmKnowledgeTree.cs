/*
 * Shows a local HTML page in an embedded browser and passes JSON messages between that page and
 * KnowledgeService. On Load the browser is placed in pnlContent and navigated to the page. When
 * the page posts "ready", the form replies with an error if there is no network; otherwise it
 * sends the chapter list as "fillChapter". Later "getChapterContent" requests are answered with
 * "fillTopic", and "download" passes its data to the OnDownload callback. Closing the form
 * disposes it and clears the cached instance, so the next Instance call builds a new form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Json;
using DorlaTo.Common.Res;
using DorlaTo.CustomControl.Controls.CommonBaseDlg;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Model.ServerModel;
using Newtonsoft.Json;
using DorlaTo.Common.Global;

namespace DorlaTo.Read.View
{
    public partial class FrmKnowledgeTree : FrmVFourDlg
    {
        /// <summary>
        /// Holds the live form; set back to null on closing so Instance builds a fresh form rather
        /// than returning a disposed one.
        /// </summary>
        private static FrmKnowledgeTree _instance;
        public static FrmKnowledgeTree Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FrmKnowledgeTree();
                }
                return _instance;
            }
        }
        /// <summary>
        /// Private, so forms are obtained through Instance; SetPoint runs after InitializeComponent
        /// and overrides the designer's client size.
        /// </summary>
        private FrmKnowledgeTree()
        {
            this.InitializeComponent();
            this.Icon = Icon.FromHandle(ImageResource.core_setup_logo.GetHicon());
            this.SetCloseVisible(true);
            this.SetMinVisible(true);
            this.SetPoint();
            this.FormClosing += FrmKnowledgeTree_FormClosing;
        }
        /// <summary>
        /// Disposing here releases the form and its browser view as it closes; clearing _instance
        /// lets Instance create a new form next time.
        /// </summary>
        void FrmKnowledgeTree_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
            _instance = null;
            GC.Collect();
        }

        #region 旧版资源中心
        private void SetPoint()
        {
            // Width is the working-area width capped at 1024, and height is the full working-area
            // height. For a 1366x728 working area this gives 1024x728 at (171, 0).
            this.Size = new Size(SystemInformation.WorkingArea.Width < 1024 ? SystemInformation.WorkingArea.Width : 1024, SystemInformation.WorkingArea.Height);
            this.Location = new Point((SystemInformation.WorkingArea.Width - this.Width) / 2, this.Height > SystemInformation.WorkingArea.Height ? 0 : (SystemInformation.WorkingArea.Height - this.Height) / 2);
        }
        private IBrowser web_view;
        /// <summary>
        /// Called from Load, once per form instance. The message handler is attached before Init
        /// and Navigate so messages from the loaded page reach web_view_MessageReceivedEvent.
        /// </summary>
        private void InitWeb()
        {
            this.web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser("FrmKnowledgeTree");
            this.web_view.MessageReceivedEvent += web_view_MessageReceivedEvent;
            this.web_view.View.BackColor = Color.White;
            this.web_view.View.Dock = DockStyle.Fill;
            this.web_view.View.AllowDrop = false;
            this.pnlContent.Controls.Add(this.web_view.View);
            web_view.Init();
            BrowserUri uri = new BrowserUri();
            uri.AbsolutePath = AppDomain.CurrentDomain.BaseDirectory;
            uri.RelativePath = "assets/resourceCenter/Knowledge.html";
            uri.Query = null;
            uri.CertPath = "chrome://uclass/content/";
            this.web_view.Navigate(uri);
        }

        /// <summary>
        /// The message must be JSON with "action" and "data" fields, and unknown actions fall
        /// through the switch and are ignored.
        /// </summary>
        void web_view_MessageReceivedEvent(string url, string message)
        {
            dynamic dyn = JsonConvert.DeserializeObject(message);
            string action = dyn.action;
            dynamic data = dyn.data;
            switch (action)
            {
                case "ready":
                    if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.HasNet)
                    {
                        web_view.PostWebPageMessage("{\"action\":\"error\"}");
                    }
                    else
                    {
                        LoadPage();
                    }
                    break;
                case "getChapterContent":
                    // Here data is an array: index 0 is the knowledge id, indexes 1 and 2 are
                    // passed on as strings, and index 3 is parsed as an int.
                    string knwoledgeId = data[0].ToString();
                    Action getTopicAction = () =>
                        {
                            TopicResult result = KnowledgeService.Instance.GetTopicByKnowledgeId(Convert.ToInt32(data[3].ToString()), 2, knwoledgeId, GlobalVariant.Instance.MbookAttribute.phase_id, GlobalVariant.Instance.MbookAttribute.subject_id, data[1].ToString(), data[2].ToString());
                            dynamic strModel = new DynamicJsonObject(null);
                            strModel.action = "fillTopic";
                            strModel.data = result;
                            this.web_view.PostWebPageMessage(strModel.ToString());
                        };
                    // Invoke runs the service call and the reply on the form's thread and returns
                    // only when they finish.
                    this.Invoke(getTopicAction);
                    break;
                case "download":
                    this.Invoke(new Action(()=>
                    {
                        if (this.OnDownload != null)
                        {
                            this.OnDownload(data.ToString());
                        }
                    }));
                    break;
            }
        }

        private void LoadPage()
        {
            // The chapter list is fetched for the current book's subject and phase. The page
            // receives it converted by GetCatlogJson, along with the subject id in "sub".
            KnowledgeResult Charpterlist = KnowledgeService.Instance.GetKnowledgeList(GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.phase_id);
            //初始化接口
            dynamic strModel = new DynamicJsonObject(null);
            strModel.action = "fillChapter";
            strModel.data = this.GetCatlogJson(Charpterlist);
            strModel.sub = GlobalVariant.Instance.MbookAttribute.subject_id;
            this.web_view.PostWebPageMessage(strModel.ToString());
        }
        /// <summary>
        /// Returns an empty list when the input or its result is null, and null if any exception is
        /// thrown during conversion.
        /// </summary>
        private List<TEXTBOOK_CHAPTER> GetCatlogJson(KnowledgeResult Charpterlist)
        {
            try
            {
                List<TEXTBOOK_CHAPTER> lstChapter = new List<TEXTBOOK_CHAPTER>();

                if (Charpterlist != null && Charpterlist.result != null)
                {
                    foreach (Knowledge itmCharacter in Charpterlist.result)
                    {
                        // Entries whose parent_id is "-1" are left out, so only child entries
                        // reach the page.
                        if (itmCharacter.parent_id != "-1")
                        {
                            TEXTBOOK_CHAPTER chapter = new TEXTBOOK_CHAPTER();
                            chapter.id = itmCharacter.id;
                            chapter.cha_name = itmCharacter.name;
                            chapter.up_id = itmCharacter.parent_id;
                            // The chapter number joins parent id and sort, for example parent "12"
                            // with sort 3 gives "12.3".
                            chapter.cha_number = itmCharacter.parent_id + "." + itmCharacter.sort;
                            chapter.tb_id = "";
                            lstChapter.Add(chapter);
                        }
                    }
                }
                return lstChapter;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Loading the form is what starts the browser and its page.
        /// </summary>
        private void FrmKnowledgeTree_Load(object sender, EventArgs e)
        {
            InitWeb();
        }
        #endregion
    }
}
