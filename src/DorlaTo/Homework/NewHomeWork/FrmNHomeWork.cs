using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using DorlaTo.Common.Controls;
using DorlaTo.Homework.Common;
using DorlaTo.ICore.UI;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Homework.NewHomeWork
{
    /// <summary>
    /// The homework window. In Publish_Homework mode the teacher picks the class, the subject, the name and the due
    /// date above the page, the page holds the chosen topics (ViewModel.data), and 发布作业 / 保存 run the view model's
    /// AssigningHwClick / SaveLocalHomeWork. Other modes (doing a homework, the exercise book) show the page only.
    /// The page talks in MessageHeader messages; what the view model sends back goes to the page by its EnumHomeWork name.
    /// </summary>
    public class FrmNHomeWork : HomeWorkDesign
    {
        protected IBrowser web_view;
        protected ILog _logger = LogManager.GetLogger("moduleHomework");
        private Panel panel1;
        private Panel pnlPublish;
        private Label lblClass;
        private ComboBox cmbClass;
        private Label lblSubject;
        private ComboBox cmbSubject;
        private Label lblName;
        private TextBox txtName;
        private Label lblDate;
        private DateTimePicker dtpDate;
        private Button btnPublish;
        private Button btnSave;

        public FrmNHomeWork()
            : base(new HomeWorkViewModel())
        {
            InitializeComponent();
        }

        public EnumHomeWork HwModel
        {
            get { return ViewModel.HwModel; }
            set { ViewModel.HwModel = value; }
        }

        /// <summary>
        /// The topics of the homework, as the page handed them over.
        /// </summary>
        public List<TopicModel> Topics
        {
            get
            {
                // data can hold any shape the page sent. A JSON round trip turns it into
                // TopicModel and stores the result back, so later AddRange and RemoveAll calls
                // change ViewModel.data itself. Null yields a stored empty list.
                var list = ViewModel.data as List<TopicModel>;
                if (list == null)
                {
                    list = ViewModel.data == null ? new List<TopicModel>()
                        : JsonConvert.DeserializeObject<List<TopicModel>>(JsonConvert.SerializeObject(ViewModel.data)) ?? new List<TopicModel>();
                    ViewModel.data = list;
                }
                return list;
            }
        }

        protected virtual string PagePath
        {
            get { return "tool/html/homework/homework.htm"; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Both handlers are hooked here and unhooked in Dispose.
            ViewModel.EventHwHandler += ViewModel_EventHwHandler;
            ViewModel.EventAssigningHw += ViewModel_EventAssigningHw;
            // The bar is filled before the page is created, so its choices are in the view model
            // before the page reports ready.
            pnlPublish.Visible = HwModel == EnumHomeWork.Publish_Homework;
            if (pnlPublish.Visible)
            {
                InitPublish();
            }
            InitWebView();
        }

        protected override void OnInitializeBinding()
        {
            base.OnInitializeBinding();
            // The name is stored trimmed, and the due date keeps only its date part.
            txtName.TextChanged += (o, e) => ViewModel.HomeName = txtName.Text.Trim();
            dtpDate.ValueChanged += (o, e) => ViewModel.HwDate = dtpDate.Value.Date;
        }

        protected override void OnInitializeCommands()
        {
            base.OnInitializeCommands();
            CommandManager.Bind(ViewModel.AssigningHwClick, btnPublish);
            CommandManager.Bind(ViewModel.SaveLocalHomeWork, btnSave);
        }

        /// <summary>
        /// The classes that have students (as FrmChooseClass offers them) and the subjects; nothing is chosen at first.
        /// </summary>
        private void InitPublish()
        {
            dtpDate.Value = ViewModel.HwDate;
            try
            {
                // Only classes with at least one student are offered. The same list backs the
                // combo, so SelectedIndex picks the matching entry from it.
                var classes = (ViewModel.GetAllClass() ?? new List<Range>()).Where(s => s.scount > 0).ToList();
                cmbClass.DataSource = classes.Select(s => new { id = s.classId, name = s.className }).ToList();
                cmbClass.DisplayMember = "name";
                // Clearing the selection happens before the handler below is attached, so it does
                // not reach the view model.
                cmbClass.SelectedIndex = -1;
                cmbClass.SelectedIndexChanged += (o, e) =>
                {
                    // An index of -1 means no class is chosen, and both class fields go back to
                    // null.
                    var cls = cmbClass.SelectedIndex < 0 ? null : classes[cmbClass.SelectedIndex];
                    ViewModel.classIds = cls == null ? null : cls.classId;
                    ViewModel.classes = cls == null ? null : cls.className;
                };
                // The handler is attached after the data source is set, so only a later change of
                // selection reaches the view model.
                cmbSubject.DataSource = ViewModel.SetDataSource();
                cmbSubject.DisplayMember = "display";
                cmbSubject.SelectedIndexChanged += (o, e) =>
                {
                    var sub = cmbSubject.SelectedItem as Subject;
                    ViewModel.SubjectID = sub == null ? null : sub.name;
                    ViewModel.SubjectName = sub == null ? null : sub.display;
                };
            }
            catch (Exception ex)
            {
                // On failure the window still opens, with the combos left as far as they were
                // filled.
                _logger.Warn("读取班级和学科失败", ex);
            }
        }

        private void InitWebView()
        {
            web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(this.Name);
            web_view.MessageReceivedEvent += web_view_MessageReceivedEvent;
            web_view.View.Dock = DockStyle.Fill;
            web_view.View.AllowDrop = false;
            panel1.Controls.Add(web_view.View);
            // The browser is initialized before it navigates.
            web_view.Init();
            web_view.Navigate(new BrowserUri
            {
                AbsolutePath = AppDomain.CurrentDomain.BaseDirectory,
                RelativePath = PagePath,
                Query = string.Format("model={0}&userid={1}", HwModel, DorlaTo.Common.Global.GlobalVariant.Instance.User.id),
                Symbol = "#",
                CertPath = "chrome://uclass/content/"
            });
        }

        private void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            RecieveCefMsg(messageBody);
        }

        /// <summary>
        /// A message of the page: "ready" once it can take data, else an action with its arguments.
        /// </summary>
        public void RecieveCefMsg(string messageBody)
        {
            if (messageBody == "ready")
            {
                // BeginInvoke runs the handler on the window's thread, whatever thread the browser
                // raises the message on.
                BeginInvoke(new MethodInvoker(OnPageReady));
                return;
            }
            try
            {
                var msg = JsonConvert.DeserializeObject<ActionMsg>(messageBody);
                BeginInvoke(new MethodInvoker(() => OnRecieveMessage(msg)));
            }
            catch (Exception ex)
            {
                // A message that is not valid JSON is logged and dropped.
                _logger.Warn("接收到消息异常:", ex);
            }
        }

        /// <summary>
        /// The page can take data: it gets what the window holds, and the view model starts its mode.
        /// </summary>
        protected virtual void OnPageReady()
        {
            // The content is posted before DoHw, so the page holds the topics before the mode
            // starts.
            if (ViewModel.data != null)
            {
                PostToPage(MessageHeader.ShowHomeworkContent, ViewModel.data);
            }
            ViewModel.DoHw();
        }

        /// <summary>
        /// What the page asks for; arguments as the page sends them.
        /// </summary>
        public virtual void OnRecieveMessage(ActionMsg msg)
        {
            try
            {
                // Null arguments become an empty array. A missing argument then throws on indexing
                // and is logged below.
                object[] args = msg.arguments ?? new object[0];
                switch (msg.action)
                {
                    case MessageHeader.AppendTopic:
                        var added = JsonConvert.DeserializeObject<List<TopicModel>>(args[0].ToString());
                        // Topics are matched by the id of their first entry. The filter is
                        // evaluated as each item is inserted, so a duplicate within the same batch
                        // is dropped too.
                        Topics.AddRange(added.Where(t => !Topics.Any(s => s.data[0].topic.id == t.data[0].topic.id)));
                        PostToPage(MessageHeader.ShowHomeworkContent, Topics);
                        break;
                    case MessageHeader.DeleteTopic:
                        // Every topic with that id is removed, not only the first one.
                        Topics.RemoveAll(t => t.data[0].topic.id == args[0].ToString());
                        PostToPage(MessageHeader.ShowHomeworkContent, Topics);
                        break;
                    case MessageHeader.addTopic:
                        PostToPage(MessageHeader.ShowChapterContent, ViewModel.AppendTopicIndexs(args[0].ToString()));
                        break;
                    case MessageHeader.EidtTopic:
                        PostToPage(MessageHeader.ShowChapterContent, ViewModel.UpdateTopic(args[0].ToString(), args[1].ToString()));
                        break;
                    case MessageHeader.explainTopic:
                        ViewModel.explainTopic(args[0].ToString(), args[1].ToString(), args[2].ToString());
                        break;
                    case MessageHeader.CommitHomeworkResult:
                        ViewModel.submithomework(args[0].ToString());
                        break;
                    case MessageHeader.ViewSingleStuHomeworkResult:
                        // From here data holds the arguments as strings, and the mode switches to
                        // viewscoreresult before DoHw runs.
                        ViewModel.data = args.Select(a => a.ToString()).ToList();
                        ViewModel.HwModel = EnumHomeWork.viewscoreresult;
                        ViewModel.DoHw();
                        break;
                    case MessageHeader.getUserHomeworkAnswer:
                        ViewModel.ViewStudentProduce(args[0].ToString(), args[1].ToString(), args[2].ToString());
                        break;
                    case MessageHeader.viewUserScoreHistory:
                        ViewModel.ShowUserScore(args[0].ToString(), args[1].ToString());
                        break;
                    case MessageHeader.BackHomepage:
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("处理页面消息异常:", ex);
            }
        }

        protected void PostToPage(string action, object data)
        {
            // Until the browser exists, messages are dropped.
            if (web_view == null)
            {
                return;
            }
            string msg = HomeWorkCommon.makeEditMsg(action, data);
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => web_view.PostWebPageMessage(msg)));
            }
            else
            {
                web_view.PostWebPageMessage(msg);
            }
        }

        private void ViewModel_EventHwHandler(object json, EnumHomeWork kind, object data)
        {
            // The enum member's name becomes the page action, so renaming a member changes the
            // message the page receives.
            PostToPage(kind.ToString(), data);
        }

        /// <summary>
        /// The outcome of 发布作业; a published homework refreshes the list and closes this window.
        /// </summary>
        private void ViewModel_EventAssigningHw(string message)
        {
            using (MessageBoxDlg dialog = new MessageBoxDlg())
            {
                dialog.InitialData(message, "", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                dialog.ShowDialog();
            }
            // Success is recognised only by this exact text; any other message keeps the window
            // open.
            if (message == "作业发布成功!")
            {
                try
                {
                    // A failed refresh is only logged, and the window still closes.
                    FacadeExtension.UILayer(MyApp.Facade).HomeWorkUI.RefreshHomeWorkUI();
                }
                catch (Exception ex)
                {
                    _logger.Warn(ex);
                }
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handlers are unhooked so the view model no longer calls into a disposed
                // window.
                ViewModel.EventHwHandler -= ViewModel_EventHwHandler;
                ViewModel.EventAssigningHw -= ViewModel_EventAssigningHw;
                if (web_view != null)
                {
                    web_view.Dispose();
                    web_view = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 is moved to child index 0 so it is docked last and fills the space left below
        /// pnlPublish.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel { Dock = DockStyle.Fill, Name = "panel1" };
            this.pnlPublish = new Panel { Dock = DockStyle.Top, Height = 44, Name = "pnlPublish", BackColor = Color.White };
            this.lblClass = new Label { Text = "布置对象", AutoSize = true, Location = new Point(10, 14) };
            this.cmbClass = new ComboBox { Name = "cmbClass", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(70, 10), Width = 130 };
            this.lblSubject = new Label { Text = "学科", AutoSize = true, Location = new Point(210, 14) };
            this.cmbSubject = new ComboBox { Name = "cmbSubject", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(246, 10), Width = 100 };
            this.lblName = new Label { Text = "作业名称", AutoSize = true, Location = new Point(356, 14) };
            this.txtName = new TextBox { Name = "txtName", Location = new Point(416, 10), Width = 160 };
            this.lblDate = new Label { Text = "截止日期", AutoSize = true, Location = new Point(586, 14) };
            this.dtpDate = new DateTimePicker { Name = "dtpDate", Format = DateTimePickerFormat.Short, Location = new Point(646, 10), Width = 110 };
            this.btnPublish = new Button { Name = "btnPublish", Text = "发布作业", Location = new Point(766, 9), Size = new Size(76, 26) };
            this.btnSave = new Button { Name = "btnSave", Text = "保存", Location = new Point(848, 9), Size = new Size(60, 26) };
            this.pnlPublish.Controls.AddRange(new Control[] { lblClass, cmbClass, lblSubject, cmbSubject, lblName, txtName, lblDate, dtpDate, btnPublish, btnSave });
            this.SuspendLayout();
            this.ClientSize = new Size(916, 592);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlPublish);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Name = "FrmNHomeWork";
            this.Text = "作业";
            this.ResumeLayout(false);
        }
    }
}
