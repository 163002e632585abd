/*
 * Hosts the SysResource.html page inside a resource-center form and answers its requests. The page
 * sends an action name and data to FrmSysResource_OnMessageReceivedEvent, which first checks that
 * the network is online, then stores paging and filter values in fields, queries a service, and
 * posts the result back as a JSON message ("fill", "fillVideo" or "fillQuestion"). Resource and
 * question queries share the static lock obj and the _isTask flag. A request that arrives while
 * _isTask is set returns without querying. The last page of resources is kept in reslist so that
 * download and preview requests can find a resource by its id. Every query takes chapter ids from
 * GetChapterIds, which reads _commidity, so a usable form comes from the public constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.CustomControl.AudioVideoCtl;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ServerModel;
using DorlaTo.ModelService.ResAction;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.Platform.Core.App;
using DorlaTo.Read.Module;
using DorlaTo.Read.ToolBar;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.BookPack;
using DorlaTo.Common;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.Json;
using DorlaTo.ICore.IReader;
using DorlaTo.ModelService.Service;
using System.Drawing;


namespace DorlaTo.Read.View
{
    public  class FrmSysResource : FrmResourceCenter

     {
        /// <summary>
        /// Rows of the last resource page that was filled. The download and fileView actions look
        /// resource ids up here, so an id that is not on that page finds no row.
        /// </summary>
        List<ResourceSearchVo> reslist;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.ComponentModel.IContainer components = null;

        private log4net.ILog _logger = log4net.LogManager.GetLogger("FrmSysResource");
        /// <summary>
        /// Chains to the private constructor, which builds the controls and subscribes the events,
        /// and then stores the reader key and callbacks. If downloadRes is null, the download
        /// actions do nothing.
        /// </summary>
        public FrmSysResource(string reader, CurrentCommidity commidity, Action<ResourceDownloadInfo> downloadRes, string query=null)
            : this(query)
         {
             _commidity = commidity;
             _reader = reader;
             _downloadRes = downloadRes;
         }
         private string _reader;
         private Action<ResourceDownloadInfo> _downloadRes;
          CurrentCommidity _commidity = null;
          /// <summary>
          /// Default page size, replaced by the page size that the getData, video and question
          /// messages carry.
          /// </summary>
          int pageSize = 9;
          FrmKnowledgeTree frmknowledge = null;


          /// <summary>
          /// Default filters. resType "318" forces mType back to "270", and TaskPublic sends "270"
          /// as an empty filter.
          /// </summary>
          string resType = "318";
          string mType = "270";
          /// <summary>
          /// Page index sent to the services, starting at 1.
          /// </summary>
          int index = 1;
          private FrmSysResource(string query)
            : base("DorlaTo.Read.View.FrmSysResource", "assets/resourceCenter/SysResource.html",query)
        {
            InitializeComponent();

            // Makes reslist non-null before the first fill, so a lookup from download or fileView
            // finds nothing instead of throwing.
            if (reslist == null)
            {
                reslist = new List<ResourceSearchVo>();
            }
            SetFontStyle(this.Controls);
            this.OnMessageReceivedEvent += new Action<string, object>(FrmSysResource_OnMessageReceivedEvent);
            this.Load += FrmSysResource_Load;
            this.VisibleChanged += FrmSysResource_VisibleChanged;
        }

        void FrmSysResource_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding this form also closes the knowledge tree. Its FormClosed handler then clears
            // frmknowledge.
            if (!this.Visible&&frmknowledge!=null)
            {
                frmknowledge.Close();
            }
        }

        void FrmSysResource_Load(object sender, EventArgs e)
        {
            // BeginInvoke queues InitWeb to run after the Load handler has returned.
            this.BeginInvoke(new Action(() =>
            {
                this.InitWeb();
            }));
        }

        void FrmSysResource_OnMessageReceivedEvent(string actionName, dynamic data)
        {
            try
            {
                // When offline, the page gets only an error action and no request is handled.
                if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Online)
                {
                    this.PostWebPageMessage("{\"action\":\"error\"}");
                    return;
                }
                switch (actionName)
                {
                    case "getData":
                        if (data != null)
                        {
                            // data is an array of [page, resType, mType, pageSize]. For example,
                            // ["2","318","5","9"] gives index 2 and pageSize 9, and mType is
                            // forced to "270", so TaskPublic sends "" as the mType filter.
                            this.index = Convert.ToInt32(data[0].ToString());
                            this.resType = data[1].ToString();
                            this.mType = data[2].ToString();
                            if (resType == "318")
                            {
                                mType = "270";
                            }
                            this.pageSize = Convert.ToInt32(data[3].ToString());
                        }
                        // With null data, the query reuses the values stored by the previous
                        // request.
                        this.GetResData();
                        break;
                    case "moreQuestion":
                        OpenKnowLedge();
                        break;
                    case "download":
                        // data is a resource id. vo is null when that id is not in reslist.
                        string rid = data.ToString();
                        if (_downloadRes != null)
                        {
                            ResourceDownloadInfo res = new ResourceDownloadInfo();
                            res.vo = reslist.FirstOrDefault(d=>d.resource_id==rid);
                            res.type = ResourceSearchType.File;
                            _downloadRes(res);
                        }
                        break;
                    case "fileView":
                        string Srid = data.ToString();
                        FileView(Srid);
                        break;
                    case "video":
                        // data is [page, pageSize]. This query runs on the calling thread, outside
                        // the lock, and pageSize is also passed as a string in the last argument.
                        index = Convert.ToInt32(data[0].ToString());
                        pageSize = Convert.ToInt32(data[1].ToString());
                        var vresult = VideoSearchService.GetVideoList(GetChapterIds(), index, pageSize, GlobalVariant.Instance.MbookAttribute.phase_id, GlobalVariant.Instance.MbookAttribute.subject_id, pageSize.ToString());
                        FillVideo(vresult);
                        break;
                    case "question":
                        // data is [page, degree, qType, pageSize]. TaskQuestion runs through
                        // BeginInvoke on the UI thread and reads these fields when it runs.
                        this.index = Convert.ToInt32(data[0].ToString());
                        this.degree = data[1].ToString();
                        this.qType = data[2].ToString();
                        this.pageSize = Convert.ToInt32(data[3].ToString());
                        this.BeginInvoke((Action)(() =>
                        {
                            this.TaskQuestion();
                        }));
                       
                        break;
                    case "openVideo":
                        if (data != null)
                        {
                            // data[0] and data[1] go to the shared player together with the
                            // current user's name, id and organisation and the network state as an
                            // int.
                            FrmBDWXNewPlayer.Instance.LoadUrl(data[0].ToString(), data[1].ToString(), GlobalVariant.Instance.User.name
                                , GlobalVariant.Instance.User.id, GlobalVariant.Instance.User.org_name, (int)MyApp.NetworkContext.CurrentNetworkState);
                            FrmBDWXNewPlayer.Instance.Show();
                        
                            FrmBDWXNewPlayer.Instance.RefreshEvent += Instance_RefreshEvent;
                           FrmBDWXNewPlayer.Instance.Activate();
                        }
                        break;
                    case "questionView":
                        // Invoke runs this on the UI thread. The preview's download wraps the
                        // single id in brackets, so "12" is sent as "[12]".
                        this.Invoke(new Action(() =>
                            {
                                FrmPreviewQuestion.Instance.QuestionLoad(data.ToString());
                                FrmPreviewQuestion.Instance.OnDownload += () =>
                                    {
                                         DownloadQuestion(string.Format("[{0}]", data.ToString()));
                                    };
                                FrmPreviewQuestion.Instance.Show();
                                FrmPreviewQuestion.Instance.Activate();
                            }));
                        break;
                    case "downloadQuestion":
                        this.Invoke(new Action(() =>
                            {
                                // Here data is passed as it is, so the page already sends the
                                // bracketed list.
                                DownloadQuestion(data.ToString());
                            }));
                        break;
                    default:
                        break;
                }

            }
            catch (Exception err)
            {
                // Errors from any action are logged and not rethrown, so the page gets no reply
                // for that request.
                _logger.Error("系统资源js交互错误:", err);
            }

        }
        /// <summary>
        /// Builds a Topic-type download whose vo holds only a fixed title and the id list as
        /// TopicJson, then passes it to the stored callback.
        /// </summary>
        private void DownloadQuestion(string data)
        {
            string ids = data;
            if (_downloadRes != null)
            {
                ResourceDownloadInfo res = new ResourceDownloadInfo();
                res.vo = new ResourceSearchVo()
                {
                    title = "试题卡",
                    TopicJson = ids

                };
                res.type = ResourceSearchType.Topic;
                _downloadRes(res);
            }
        }
        /// <summary>
        /// Acts only when GetValidlHandle returns true and the caller is off the UI thread.
        /// Otherwise it returns without opening anything.
        /// </summary>
        private void OpenKnowLedge()
        {
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                    {
                        if (frmknowledge == null)
                        {
                            // Uses the shared FrmKnowledgeTree instance. The FormClosed handler
                            // clears the field so that the next request shows the tree again, and
                            // while the tree stays open a request only restores and activates it.
                            frmknowledge = FrmKnowledgeTree.Instance;
                            frmknowledge.OnDownload = new Action<string>(frmknowledge_OnDownload);
                            frmknowledge.FormClosed += (s, e) =>
                                {
                                    frmknowledge = null;
                                };
                            frmknowledge.Show();
                        }
                        else
                        {
                            frmknowledge.WindowState = FormWindowState.Normal;
                            frmknowledge.Activate();
                        }
                    }));
            }
        }

        void frmknowledge_OnDownload(string obj)
        {
            DownloadQuestion(obj);
        }


        /// <summary>
        /// Static, so the lock serialises queries across every instance of this form. _isTask,
        /// however, belongs to each instance.
        /// </summary>
        static object obj = new object();
        string degree = "";
        string qType = "";
        private void GetQuestion()
        {
            
            // Schedules TaskQuestion through MultisTask with the same first argument that
            // GetResData uses.
            MultisTask.TaskHandler(2, TaskQuestion);
            _logger.Debug("获取试题");

        }
        bool _isTask = false;
        private void TaskQuestion()
        {
            // Skips the query while another query on this form holds the flag.
            if (_isTask)
                return;
            lock (obj)
            {
                _isTask = true;
                try
                {
                    // The paging arguments are the index field and a fixed 2, followed by the
                    // chapter ids and the degree and qType filters from the last question message.
                    var result = KnowledgeService.Instance.GetTopicListByChapter(index, 2, GetChapterIds(), GlobalVariant.Instance.MbookAttribute.phase_id, GlobalVariant.Instance.MbookAttribute.subject_id, degree, qType); ;
                    if (result != null)
                    {
                        FillQuestion(result);
                    }
                }
                finally
                {
                    // Cleared in finally, so an exception from the service does not leave later
                    // queries blocked.
                    _isTask = false;
                }
            }
        }


        void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the closed preview from the global list that FileView added it to, then
            // disposes it.
            GlobalVariant.Instance.PreViewList.Remove(sender);
            (sender as FrmPreView).Dispose();
        }

        void Instance_RefreshEvent(object sender, EventArgs e)
        {
            // Gives the shared player the current network state as an int whenever it raises
            // RefreshEvent.
            FrmBDWXNewPlayer.Instance._netstatus = (int)MyApp.NetworkContext.CurrentNetworkState;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        public override void Reload()
        {
            // Without a commodity, GetChapterIds cannot run, so Reload does nothing.
            if (_commidity != null)
            {
                this.GetResData();
            }
        }

        public override void OnReady()
        {
            // Asks the page for its page size with the getPageSize action once the page is ready.
            dynamic dynamicJson = new DynamicJsonObject();
            dynamicJson.action = "getPageSize";
            this.PostWebPageMessage(dynamicJson.ToString());
        }

        private void FileView(string rid)
        {
            // The preview is bound to the reader key given to this form.
            FrmPreView frm = new FrmPreView(_reader);          
            var data=new ResourceDownloadInfo()
            {
               type=ResourceSearchType.File,
               vo = reslist.FirstOrDefault(d=>d.resource_id==rid)
            };
            frm.Resource = data;
            frm.FormClosed += new FormClosedEventHandler(frm_FormClosed);

            // If rid is not in reslist, vo is null and this line throws. The message handler's
            // catch then logs the error.
            frm.Text = data.vo.title;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.TopLevel = true;
            frm.Show();
            // The preview is shown before Preview is called, and it is tracked in PreViewList
            // until frm_FormClosed removes it.
            GlobalVariant.Instance.PreViewList.Add(frm);
            frm.Preview();

        }
       

      


        private void GetResData()
        {
            // Runs TaskPublic through MultisTask. The lock and _isTask keep resource and question
            // queries from overlapping.
            MultisTask.TaskHandler(2, TaskPublic);

        }


        private void TaskPublic()
        {
            if (_isTask)
                return;
            lock (obj)
            {
                _isTask = true;
                try
                {
                    // Public resources are filtered by the chapter ids and by the book's
                    // publisher, grade level and subject, then by resType. mType "270" is sent as
                    // "" to mean no filter.
                    var result = ResourceSearchService.GetPublicResource(index, pageSize, "", "", GetChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, resType, (mType == "270" ? "" : mType), ""); ;
                    if (result != null)
                    {
                        // A null result leaves both the page and reslist unchanged.
                        FillData(result);
                    }
                }
                finally
                {
                    _isTask = false;
                }
            }
        }
      
        private void FillData(ResourceSearchResult rev)
        {
            dynamic json = new DynamicJsonObject();
            json.action = "fill";
            json.data = rev;
            if (rev._APP_RESULT_LIST != null)
            {
                // reslist is replaced only when the result carries a list, so a result without one
                // keeps the previous page's rows for lookups.
                reslist = rev._APP_RESULT_LIST.ToList();
            }
            this.PostWebPageMessage(json.ToString());
        }

        private void FillVideo(DorlaTo.ModelService.ServerDataService.VideoModel result)
        {
            dynamic json = new DynamicJsonObject();
            json.action = "fillVideo";
            json.data = result;
            this.PostWebPageMessage(json.ToString());
        }
        private void FillQuestion(TopicResult result)
        {
            dynamic json = new DynamicJsonObject();
            json.action = "fillQuestion";
            json.data = result;
            // sub comes from BookAttribute, while the queries use MbookAttribute.
            json.sub = GlobalVariant.Instance.BookAttribute.subject_id;
            this.PostWebPageMessage(json.ToString());

        }
        private string GetChapterIds()
        {
            // For a preparation model, the current chapter's pid is the whole answer.
            var cur = _commidity.MultimediaBookModel as MultimediaBookPreparationModel;
            if (cur != null)
            {
                return cur.CurrentChapter.pid;
            }
            else
            {
                var svr = BookReaderManager.Instance.GetInterface<IReaderData>(_reader, FileDefineService.ReaderDataSvr);
                List<Charpter> minCharpter = new List<Charpter>();
                // Otherwise it gathers the lowest-level chapter nodes of every page, in page
                // order. Repeated chapters across pages are kept.
                foreach (int page in svr.Pages)
                {
                    Charpter[] charpters = svr.GetMinLevelNodes(page);
                    if (charpters.Count() > 0)
                        minCharpter.AddRange(charpters);
                }
                string chapterPids = "";
                foreach (Charpter ct in minCharpter)
                {
                    // Joins the pids with commas. For example, pids "a", "b" and "c" give "a,b,c",
                    // and no chapters give "".
                    if (chapterPids.Length > 0)
                        chapterPids = string.Format("{0},{1}", chapterPids, ct.pid);
                    else
                        chapterPids = string.Format("{0}", ct.pid);
                }
                return chapterPids;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes the form and the base panel2 to 432x720. button2 is added at the origin with a
        /// size of 1x1, and button1 is created but not added to Controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel2.Size = new System.Drawing.Size(432, 720);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(0, 0);
            this.button2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(1, 1);
            this.button2.TabIndex = 2;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // FrmSysResource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(432, 720);
            this.Controls.Add(this.button2);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmSysResource";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.button2, 0);
            this.ResumeLayout(false);

        }
     }
}
