/*
 * Creates a new teaching design by asking for a name, then opening a remote editing page for the
 * chosen chapter in an embedded browser. The file path is the name plus ".doc" in the
 * teaching-design folder. If that file already exists, a warning is shown and no browser is
 * opened. The page reports a "save" message; the form then marks itself saved and closes. Closing
 * before that asks the user for confirmation first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.ICore;
using DorlaTo.Teach.Controls;
using Gecko;
using DorlaTo.Common;
using DorlaTo.ModelService.Service;
using Newtonsoft.Json;

namespace DorlaTo.Teach.View
{
    public partial class FrmCreateJyDesign : Form,ITeachDesign, IDisposable
    {
        public FrmCreateJyDesign()
        {
            InitializeComponent();
            addEvent();
            // Releases the browser when the form is disposed. Clearing the field makes a later
            // Dispose call skip it.
            Disposed += (o, e) =>
            {
                if (web_view != null)
                {
                    web_view.Dispose();
                    web_view = null;
                }
            };
        }
        /// <summary>
        /// The name dialog opens during construction, so the browser exists before the form is
        /// shown only if a valid, unused name was entered.
        /// </summary>
        public FrmCreateJyDesign(int type, string bookId, string chapterId)
            : this()
        {
            this.BookID = bookId;
            this.ChapterID = chapterId;
            createDesign();
        }
        public void Dispose()
        {
            if (web_view != null)
            {
                web_view.Dispose();
                web_view = null;
            }
            removeEvent();
            base.Dispose();
        }
        private string _selectFile;
        private string BookID;
        private string ChapterID;
        private IBrowser web_view;
        private string teachfile;
        private bool needSave;

        private void createDesign()
        {
            // FrmFileName hands the entered text to CreateDesign through getTextHandler.
            using (FrmFileName frm = new FrmFileName())
            {
                frm.InitialData("请输入教学设计名称!", "新建教学设计");
                frm.getTextHandler = new FrmFileName.GetTextHandler(CreateDesign);
                frm.ShowDialog();
            }
        }

        private void addEvent()
        {
            // Once a save has set needSave, closing proceeds silently; otherwise answering No to
            // the prompt cancels the close.
            FormClosing += new FormClosingEventHandler((o, e) =>
            {
                if (needSave)
                {
                    return;
                }
                if (MessageBox.Show("当前教学设计尚未保存,保存请单击保存教案按钮！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                e.Cancel = false;
                return;
            });
        }
        private void removeEvent()
        {

            FormClosing -= new FormClosingEventHandler((o, e) =>
                  {

                      return;
                  });
          
        }
        private void CreateDesign(string desName)
        {
            // A name "Plan1" becomes "Plan1.doc" inside the configured TeachDesign folder.
            // teachfile is set before the existence check.
            desName = Path.Combine(GlobalVariant.Instance.TeachDesign, desName + ".doc");
            teachfile = desName;
            if (File.Exists(desName))
            {
                MessageBoxDlg boxDlg = new MessageBoxDlg();
                boxDlg.InitialData("已存在同名文件!", "提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                boxDlg.ShowDialog();
                return;
            }
            InitWebView();
            // Stores the design path together with its book and chapter ids, after the browser has
            // started loading.
            DesignService.Instance.SetToXml(desName, this.BookID, this.ChapterID);

        }
        #region WebView
        /// <summary>
        ///  初始化WebView控件
        /// </summary>
        private void InitWebView()
        {
            web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(Name);
            web_view.MessageReceivedEvent += new Action<string, string>(web_view_MessageReceivedEvent);
            web_view.View.BackColor = Color.White;
            web_view.View.AllowDrop = false;
            web_view.View.Dock = DockStyle.Fill;
            this.Controls.Add(web_view.View);
            web_view.Init();

            // Backslashes become forward slashes for the query, e.g. "D:\\x\\a.doc" gives
            // "path=D:/x/a.doc".
            String path = string.Format("path={0}", teachfile.Replace("\\", "/"));
            var uri = new BrowserUri
            {
                Scheme = BrowserUriScheme.http,
                AbsolutePath = DorlaTo.Common.CharHelper.ConfigAppSettingsHelper.GetInstance().GetStringValue("jysj", "http://192.168.0.38/jy/"),
                RelativePath = string.Format("jy/ws/uclass/writeplan/{0}", this.ChapterID),
                Query = path,
            };
            web_view.Navigate(uri);
        }
        private void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            // Unlike the network-drive view, "ready" needs no reply here.
            if ("ready" == messageBody)
            {
                return;
            }
            OnRecieveMessage(messageBody);
        }
        //窗体接收消息处理，不显示赋值界面
        public void OnRecieveMessage(string msg)
        {
            try
            {
                dynamic obj = JsonConvert.DeserializeObject(msg);
                string action = obj.action;
                dynamic p = obj.arguments;
                switch (action)
                {
                    case "save":
                        // needSave is set before Close so the FormClosing handler lets the form
                        // close without prompting.
                        MethodInvoker inv = () =>
                        {
                            needSave = true;
                            MessageBox.Show("保存成功！");
                            Close();
                            
                        };
                        // Invoke runs the dialog and Close on the form's own thread.
                        this.Invoke(inv);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion

       
    }
}
