/*
 * Shows the reader's local resources in an embedded web page and carries out the actions that page
 * posts back. Messages arrive through the base class's OnMessageReceivedEvent. They are dispatched
 * by action name to handlers that look the resource up by id, run their UI work through Invoke,
 * and call ReaderService, the reader data interface or the book service helper. OnReady queries
 * local resources, filters and pages them, stores the current page in the resources field, and
 * posts a "fill" message back to the page. Because only the current page is kept, an id sent by
 * the page is found only among the items last filled.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.Common.Json;
using DorlaTo.Common.ResManager;
using DorlaTo.ICore.IReader;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Read.Argment;
using DorlaTo.Read.Controls;
using DorlaTo.Read.Module;
using DorlaTo.Read.Service;
using DorlaTo.Read.ToolBar.Services;

namespace DorlaTo.Read.View
{
    public class FrmMyResource : FrmResourceCenter
    {
        #region Fields

        private static ILog _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private ReadBookServiceHelper _readBookSvr;
        private IReaderData _readSvr;
        private string _readerbz;
        /// <summary>
        /// Supplies the commodity for the local-resource query in OnReady and the commidity model
        /// passed to ResourceInfoDlg.
        /// </summary>
        private CurrentCommidity _commidity;
        /// <summary>
        /// After OnReady this holds only the current page's items, and GetRes searches nothing
        /// else.
        /// </summary>
        private IList<ResourceVo> resources;
        /// <summary>
        /// Page state starts at one page of nine items, with the current page set to 1.
        /// </summary>
        private int pagecount = 1;
        private int pagesize = 9;
        private int currentpage = 1;
        /// <summary>
        /// The setter stores the list and recomputes pagecount as the ceiling of Count divided by
        /// pagesize. For example, 20 items at size 9 give 20/9 = 2 with remainder 2, so 3 pages,
        /// while 18 items give exactly 2 pages.
        /// </summary>
        public IList<ResourceVo> Resources
        {
            get
            {
                return resources;
            }
            set
            {
                resources = value;
                //初始换分页数据
                if (resources.Count % pagesize == 0)
                    pagecount = resources.Count / pagesize;
                else
                    pagecount = resources.Count / pagesize + 1;
                // An empty list would produce 0 pages, so the count is raised to 1 and page 1
                // always exists.
                if (pagecount == 0)
                    pagecount = 1;
            }
        }

        public int PageSize
        {
            get
            {
                return pagesize;
            }
            set
            {
                pagesize = value;
                // The setter reads resources.Count, so a list must already be assigned before
                // PageSize is set. Unlike the Resources setter, it does not raise a zero result to
                // 1.
                if (resources.Count % pagesize == 0)
                    pagecount = resources.Count / pagesize;
                else
                    pagecount = resources.Count / pagesize + 1;
            }
        }

        public int PageCount
        {
            get
            {
                return pagecount;
            }
            set
            {
                pagecount = value;
            }
        }

        /// <summary>
        /// Holds a 1-based page number, which the "page" message sets before OnReady uses it to
        /// choose the slice.
        /// </summary>
        public int CurrentPage
        {
            get
            {
                return currentpage;
            }
            set
            {
                currentpage = value;
            }
        }


        #endregion Fields

        #region Constructors

        /// <summary>
        /// Builds the web view with the title and the HTML page path, then subscribes the message
        /// handler. The public constructor chains here, so the handler is attached before the
        /// reader fields are filled in.
        /// </summary>
        private FrmMyResource()
            : base("系统资源", "assets/resourceCenter/MyResource.html", "")
        {
            InitializeComponent();

            this.SetFontStyle(this.Controls);
            InitWeb();

            base.OnMessageReceivedEvent += new Action<string, object>(FrmMyResource_OnMessageReceivedEvent);
        }

        /// <summary>
        /// The readerbz value keys both the book service helper and the reader data interface. The
        /// callback is kept for the "addLoc" action.
        /// </summary>
        public FrmMyResource(string readerbz, CurrentCommidity commidity, Action<string> callBack)
            : this()
        {
            _readerbz = readerbz;
            _commidity = commidity;
            OnFileOpen = callBack;
            _readBookSvr = new ReadBookServiceHelper(_readerbz);

            // Used by OpenResource to show a resource in the reader.
            _readSvr = BookReaderManager.Instance.GetInterface<IReaderData>(_readerbz, FileDefineService.ReaderDataSvr);
        }

        /// <summary>
        /// Routes each message by its action string. For single-item actions, data[0] holds the
        /// resource id as text. Any exception is logged with only the form name and the message,
        /// and is not rethrown.
        /// </summary>
        void FrmMyResource_OnMessageReceivedEvent(string action, dynamic data)
        {
            try
            {
                switch (action)
                {
                    #region 列表操作

                    //初始化获取数据
                    case "page":
                        //加载分页数据
                        CurrentPage = (int)data[0];
                        // Re-queries and re-fills the page at the newly set page number.
                        OnReady();
                        break;
                    //添加到资源包
                    case "addLoc":
                        {
                            // Passes the action name itself to the callback, on the form's thread.
                            Invoke(new MethodInvoker(() =>
                            {
                                if (OnFileOpen != null)
                                {
                                    OnFileOpen(action);
                                }
                            }));
                        }
                        break;
                    //打开资源
                    case "select":
                        SelectResource(data[0].ToString());
                        break;
                    //删除资源
                    case "delRes":
                        DeleteResource(data[0].ToString());
                        break;
                    //上传资源
                    case "upload":
                        UploadResource(data[0].ToString());
                        break;
                    case "uploadList":
                        // The whole data array is serialized back to JSON text for DealList. The
                        // true flag makes DealList check each item against the upload rules first.
                        DealList(data.ToString(), new Action<List<ResourceVo>>((list) =>
                        {
                            ReaderService.Instance.UploadResource(_readerbz, list);
                        }), true);
                        break;
                    case "deleteList":
                        // The confirmation runs inside the list delegate, so nothing is deleted or
                        // reloaded unless the user presses OK.
                        DealList(data.ToString(), new Action<List<ResourceVo>>((list) =>
                        {
                            using (MessageBoxDlg dlg = new MessageBoxDlg())
                            {
                                dlg.InitialData("是否要删除选中资源？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Quest);
                                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    ReaderService.Instance.DeleteResource(_readerbz, list);
                                    Reload();
                                }
                            }
                        }), false);
                        break;
                    //定位到当前资源
                    case "open":
                        OpenResource(data[0].ToString());
                        break;
                    //编辑资源
                    case "edit":
                        EditResource(data[0].ToString());
                        break;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("{0}发生错误：{1}", this.Name, ex.Message);
            }
        }

        #endregion

        #region Event

        private void OpenResource(string resId)
        {
            try
            {
                ResourceVo vo = GetRes(resId);

                if (vo != null)
                {
                    // Invoke runs the call on the thread that owns the form. Any exception here is
                    // swallowed, so a failure to show the resource does nothing visible.
                    this.Invoke(new Action(() =>
                    {
                        _readSvr.ShowResource(vo, true);
                    }));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the info dialog for the resource and then acts on the dialog's Result: open,
        /// upload or delete.
        /// </summary>
        private void EditResource(string resId)
        {
            ResourceVo vo = GetRes(resId);
            if (vo != null)
            {
                this.Invoke(new System.Action(() =>
                {
                    ResourceInfoDlg dlg = new ResourceInfoDlg(vo, this._commidity.MultimediaBookModel.commidity);
                    // Saves made while the dialog is open go through dlg_Save, which updates the
                    // resource and refills the list.
                    dlg.Save += new EventHandler<ResourceVoArgs>(dlg_Save);
                    dlg.ShowDialog();
                    switch (dlg.Result)
                    {
                        case ResourceOprate.OPEN:
                            OpenResource(resId);
                            break;
                        case ResourceOprate.UPLOAD:
                            string uploadType = "private";
                            // Maps the dialog's PRIVATE choice to "private" and any other choice
                            // to "public".
                            if (dlg.GetUploadConfig() == UploadType.PRIVATE) uploadType = "private"; else uploadType = "public";
                            //记录上传策略
                            if (GlobalVariant.Instance.UserConfig.UploadType != uploadType)
                            {
                                // The user config is updated and persisted only when the choice
                                // differs from what is stored.
                                GlobalVariant.Instance.UserConfig.UploadType = uploadType;
                                MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
                            }
                            // The strategy passed to UploadResource is 3, or 4 when the stored
                            // upload type is "private".
                            int uploadStrategy = 3;//上传策略
                            if (GlobalVariant.Instance.UserConfig.UploadType == "private") uploadStrategy = 4;

                            var reader = BookReaderManager.Instance.GetInterface<IReaderData>(_readerbz, FileDefineService.ReaderDataSvr);
                            //查询附属章节/应用章节
                            var charpter = reader.GetCharpter(dlg.Resource.indexId, false, false);

                            //章节数如果为0，则不上传
                            int ChaptersLength = charpter.Length;
                            // With no chapter for the resource's index, return leaves the delegate
                            // and nothing is uploaded.
                            if (ChaptersLength == 0)
                            {
                                return;
                            }
                            // The first chapter returned becomes the resource's chapter id and
                            // name before the upload.
                            Charpter hotChapter = charpter[0];
                            dlg.Resource.chapterId = hotChapter.pid;
                            dlg.Resource.chapterName = hotChapter.NodeName;

                            // Sends the resource with the chosen strategy, the resource's user
                            // platform id, the user's org id and the book's grade level, subject
                            // and phase ids.
                            _readBookSvr.UploadResource(dlg.Resource, uploadStrategy, dlg.Resource.userPlatformId, DorlaTo.Common.Global.GlobalVariant.Instance.User.org_id, DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.grade_level_id, DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.subject_id, DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.phase_id, true);
                            break;
                        case ResourceOprate.DELETE:
                            DeleteResource(resId);
                            break;
                    }
                }));
            }
        }

        /// <summary>
        /// Persists the edited resource and reloads the current page so the list shows the change.
        /// </summary>
        void dlg_Save(object sender, ResourceVoArgs e)
        {
            _readBookSvr.UpdateResource(e.Resource);
            Reload();
        }

        /// <summary>
        /// Resources whose formatName is "cartoon" only get a notice naming the title. All others
        /// go to ReaderService as a one-item list.
        /// </summary>
        private void UploadResource(string resId)
        {
            ResourceVo vo = GetRes(resId);
            if (vo != null)
            {
                //资源上传限制
                if (vo.formatName.Equals("cartoon"))
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        string msgData = string.Format("《{0}》不支持上传！", vo.title);
                        using (MessageBoxDlg msgBox = new MessageBoxDlg())
                        {
                            msgBox.InitialData(msgData, "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Info);
                            msgBox.ShowDialog();
                        }
                    }));
                }
                else
                    this.Invoke(new MethodInvoker(() =>
                    {
                        //弹出上传资源对话框
                        ReaderService.Instance.UploadResource(_readerbz, new List<ResourceVo> { vo });
                    }));
            }
        }

        /// <summary>
        /// Asks for confirmation on the form's thread and deletes only on OK. Reload runs after
        /// Invoke returns, whatever the answer.
        /// </summary>
        private void DeleteResource(string resId)
        {
            ResourceVo vo = GetRes(resId);
            if (vo != null)
            {
                this.Invoke(new Action(() =>
                {
                    MessageBoxDlg dlg = new MessageBoxDlg();
                    dlg.InitialData("是否要删除选中的资源？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Quest);
                    if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        ReaderService.Instance.DeleteResource(_readerbz, vo);
                    }
                }));
            }
            Reload();
        }

        private void SelectResource(string resId)
        {
            ResourceVo vo = GetRes(resId);
            if (vo != null)
            {
                this.Invoke(new Action(() =>
                {
                    ReaderService.Instance.SelectResource(_readerbz, vo);
                }));
            }
        }

        /// <summary>
        /// Parses data as a JSON array and turns each element into an id string. The rest runs on
        /// the form's thread. An empty selection only shows a prompt. In upload mode, ids whose
        /// resource type ReaderService rejects are set aside, and if any are found, method is not
        /// called for any item.
        /// </summary>
        private void DealList(string data, Action<List<ResourceVo>> method, bool isUpload)
        {
            var array = (JArray)JsonConvert.DeserializeObject(data);
            string[] rids = array.Select(d => d.ToString()).ToArray();
            this.Invoke(new MethodInvoker(() =>
            {
                if (rids == null || rids.Length == 0)
                {
                    using (MessageBoxDlg dlg = new MessageBoxDlg())
                    {
                        dlg.InitialData("请选择要操作的资源", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Info);
                        dlg.ShowDialog();
                    }
                }
                else
                {
                    List<ResourceVo> reses = new List<ResourceVo>();
                    List<ResourceVo> uploadErrorRes = new List<ResourceVo>();
                    foreach (string rid in rids)
                    {
                        ResourceVo res = GetRes(rid.ToString());
                        //检查分享规则
                        if (isUpload && !ReaderService.Instance.CanUpload(res.resTypeName))
                        {
                            uploadErrorRes.Add(res);
                        }
                        else
                        {
                            reses.Add(res);
                        }
                    }
                    if (uploadErrorRes.Count > 0)
                    {
                        // The rejected titles are joined with "、". For example, titles A and B
                        // give "A、B不支持上传，请取消选中后操作！".
                        string msgData = string.Format("{0}不支持上传，请取消选中后操作！", string.Join("、", uploadErrorRes.Select(d => d.title).ToArray()));
                        using (MessageBoxDlg msgBox = new MessageBoxDlg())
                        {
                            msgBox.InitialData(msgData, "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Info);
                            msgBox.ShowDialog();
                        }
                    }
                    else
                    {
                        // Runs the caller's action, either upload or confirmed delete, on every
                        // selected resource.
                        method(reses);
                    }
                }
            }));
        }

        /// <summary>
        /// Returns the first item on the current page with a matching id, or null when none
        /// matches.
        /// </summary>
        private ResourceVo GetRes(string rid)
        {
            return resources.FirstOrDefault(r => r.id == rid);
        }


        #endregion

        #region Public Method

        /// <summary>
        /// Keeps local resources whose format_name is "resource" or "cartoon", then a second filter
        /// keeps those whose res_format is "resource". The page's slice of these is converted to
        /// view objects and sent to the web page.
        /// </summary>
        public override void OnReady()
        {
            //加载本地资源数据
            List<resource> rs = ReaderService.Instance.QureyLocalResources(_readerbz, _commidity);

            //过滤图文以及漫画
            rs = rs.Where(vo => vo.format_name.Equals("resource") ||
                vo.format_name.Equals("cartoon")).ToList();

            var resultsAllBook = rs.Where(i => i.res_format == "resource");//过滤所有pkg
            // pagecount takes the number of filtered items, and this number is sent to the page as
            // _APP_RESULT_COUNT.
            pagecount = resultsAllBook.Count();//总数据

            // Skips PageSize * (CurrentPage - 1) items and takes up to PageSize. For example, page
            // 2 at size 9 skips 9 and yields items 10 to 18.
            rs = resultsAllBook.Skip(PageSize * (CurrentPage - 1)).Take(PageSize).ToList();//当前分页数据

            rs.ForEach(d =>
            {
                // Derives each row's type name from its res_type through ResImageHelper, in lower
                // case. DealList checks this name when it applies the upload rules.
                d.res_type_name = ResImageHelper.GetInstance().GetResTypeByFormat(d.res_type).ToString().ToLower();
            });
            // Replaces the field directly rather than through the Resources setter, so the
            // setter's page calculation does not run here.
            resources = ReaderService.Instance.ConvertToVo(rs);

            // Carries the page size, the result count, the page's items and the current page
            // number to the web page.
            LocalResourceResult r = new LocalResourceResult()
            {
                _APP_P_ROW_SIZE = this.PageSize,
                _APP_RESULT_COUNT = this.PageCount,
                _APP_RESULT_LIST = resources.ToArray(),
                _APP_P_NO = this.CurrentPage
            };
            PostWebPageMessage(MakeMessage("fill", r));
        }

        /// <summary>
        /// Wraps the action name and payload in a DynamicJsonObject and returns its string form as
        /// the message body.
        /// </summary>
        private string MakeMessage(string action, object result)
        {
            dynamic dy = new DynamicJsonObject(null);
            dy.action = action;
            dy.data = result;
            return dy.ToString();
        }


        /// <summary>
        /// Repeats OnReady, re-querying and re-filling the page that is currently selected.
        /// </summary>
        public override void Reload()
        {
            OnReady();
        }
        #endregion


        #region 此类独特函数

        /// <summary>
        /// Disposes the designer components container when disposing, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(1, 1);
            this.button1.TabIndex = 2;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // FrmMyResource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 664);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmMyResource";
            this.Text = "FrmMyResource";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set from the public constructor and invoked only by the "addLoc" action.
        /// </summary>
        private Action<string> OnFileOpen;
        /// <summary>
        /// A 1x1 button added by the designer layout.
        /// </summary>
        private Button button1;
    }
}
