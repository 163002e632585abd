/*
 * Shows a reader window that hosts an embedded browser page, with an owned overlay form kept on
 * top of it. OnLoad creates the overlay and then calls initReader. initReader takes a Clone of the
 * commodity service's current commodity, builds the path to the book page's index.html, and
 * creates and navigates the browser. It also subscribes to the main view service's HostChanging
 * event, so the reader can close itself when another form takes the host. Dispose unhooks both
 * event handlers. Two small EventArgs classes carry a dictionary entry and a search type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Unity;
using System.Drawing.Imaging;

namespace DorlaTo.Read.View
{    
    /// <summary>
    /// Event data for a media type change; the sys_dic entry is set once in the constructor and may
    /// be null.
    /// </summary>
    public class MediatypeChangedArgs : EventArgs
    {
        public DorlaTo.Model.Database.sys_dic Dic
        {
            get { return _dic; }
        }
        DorlaTo.Model.Database.sys_dic _dic = null;
        public MediatypeChangedArgs(DorlaTo.Model.Database.sys_dic dic)
        {
            _dic = dic;
        }
    }
    public class FrmMuMediaReader : DorlaTo.Platform.Core.MVVM.FrmViewBase
    {
        DorlaTo.Platform.ICore.IBrowser web_view; 
        DorlaTo.ModelService.ICommityService icommitySvr;
        DorlaTo.Model.CommidityModel.CurrentCommidity m_CurrentCommidity;
        DorlaTo.Platform.ICore.IMainViewService imainview = null;
        /// <summary>
        /// Overlay created in OnLoad; its visibility follows this form's through the VisibleChanged
        /// handler.
        /// </summary>
        FrmOpacity childForm;
        private DorlaTo.Common.CharHelper.StringDataHelper _resHelper;
        private System.ComponentModel.IContainer components = null;
        public FrmMuMediaReader()
        {
            // The resource helper is created before SetBranchResource, which reads the title text
            // from it.
            ResHelper_Init();          

            InitializeComponent();
            SetBranchResource();
            IsMdiForm = false;
            // Disposed releases the resource helper, so GetStringValue must not be called after
            // disposal.
            this.Disposed += new EventHandler(FrmMuMediaReader_Dispose);
        }

        private void SetBranchResource()
        {
            this.lblTitle.Text =  _resHelper.GetStringValue("FrmMuMediaReader.text", "阅读器");
        }

        void FrmMuMediaReader_Dispose(object sender, EventArgs e)
        {
            ResHelper_Dispose();
        }

        private void ResHelper_Init()
        {
            _resHelper = new DorlaTo.Common.CharHelper.StringDataHelper("FrmMuMediaReader");
        }

        private void ResHelper_Dispose()
        {
            if (_resHelper != null) _resHelper.Dispose();
            _resHelper = null;
        }

        void FrmBookthumbs_VisibleChanged(object sender, EventArgs e)
        {
            // Subscribed only in OnLoad, after childForm exists, so the overlay is never null when
            // this runs.
            childForm.Visible = this.Visible;
        }
        private void FrmMuMediaReader_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void SetBackGround()
        {
            DorlaTo.Platform.Core.App.MyApp.ThemeContext.ThemeName = DorlaTo.Common.Global.GlobalVariant.Instance.UserConfig.MainViewBackColor;
            SetTransparent();
        }
        private void SetTransparent()
        {
        }
        /// <param name="url">url已经处理好的目录</param>
        void initCef(string url)
        {
            // The browser is keyed by this form's Name, and its view fills the form; AllowDrop is
            // off so nothing can be dropped onto the page.
            web_view = DorlaTo.Platform.Core.App.MyApp.BrowserManager.BrowserFactory.CreateBrowser(this.Name);
            web_view.MessageReceivedEvent += new Action<string, string>(web_view_MessageReceivedEvent);
            web_view.View.Dock = System.Windows.Forms.DockStyle.Fill;
            web_view.View.AllowDrop = false;
            this.Controls.Add(web_view.View);


            // Init runs after the view is in Controls and before Navigate.
            web_view.Init();
            DorlaTo.Platform.Core.Browser.BrowserUri browserUri = new DorlaTo.Platform.Core.Browser.BrowserUri()
            {
                AbsolutePath = url
            };
            web_view.Navigate(browserUri);
        }
        void web_view_MessageReceivedEvent(string url, string messageBody)
        {
        }
        private void pbback_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        public void setscreen(bool screen)
        {
            // Without a shell there is no main view to resize, so the call does nothing.
            if (DorlaTo.Platform.Core.App.MyApp.Instance.Shell == null)
                return;
            DorlaTo.Platform.ICore.IMainViewService a = (DorlaTo.Platform.ICore.IMainViewService)DorlaTo.Platform.Core.App.MyApp.Instance.Shell;
            a.FuLLForm(this, screen);
        }
        private void initReader()
        {
            icommitySvr = DorlaTo.ModelService.Service.CommityService.Instance;
            m_CurrentCommidity = icommitySvr.CurrentCommidity.Clone();
            //prepare url
            string url = string.Format("{0}\\{1}", m_CurrentCommidity.CurrentMatOrAssModel.GetBookPageDir(), "index.html");
            initCef(url);
            IUnityContainer container = DorlaTo.Platform.Core.App.MyApp.ServiceLocator.GetInstance<IUnityContainer>();
            imainview = container.Resolve<DorlaTo.Platform.ICore.IMainViewService>();
            // The handler is only live after OnLoad has called initReader.
            imainview.HostChanging += new Func<Form, Form, bool>(imainview_HostChaning);
        }




        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
          
            //最上层的透明窗体
            childForm = new FrmOpacity();
            childForm.Owner = this;
            childForm.Dock = DockStyle.Fill;
            // Owner keeps the overlay above this form; it is moved to this form's Location after
            // it is shown.
            childForm.Show();
            childForm.BringToFront();
            this.VisibleChanged += new EventHandler(FrmBookthumbs_VisibleChanged);

            if (childForm != null)
                childForm.Location = this.Location;

            initReader();

            this.Text = _resHelper.GetStringValue("FrmMuMediaReader.text", "阅读器");

            this.pnlTitle.Visible = false;

            // Passes false to the shell's FuLLForm for this form.
            setscreen(false);
        }

        bool imainview_HostChaning(Form arg1, Form arg2)
        {
            // Every path returns true; only the last path closes. For example, a switch from this
            // reader to FrmLearningArchives, between two forms of the same name, or back to this
            // form keeps the reader open, while a switch to any other form closes it.
            if (arg1.Name == "FrmMuMediaReader" && arg2.Name == "FrmLearningArchives")
                return true;

            if (arg1.Name == arg2.Name)
                return true;
            if (arg2.Name == this.Name)
                return true;

            // Unsubscribing before Close keeps a later host change from reaching this closed form.
            if (imainview != null)
                imainview.HostChanging -= new Func<Form, Form, bool>(imainview_HostChaning);
            this.Close();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Clears references and unsubscribes from VisibleChanged and HostChanging before the
            // base class disposes the controls.
            web_view = null;
            childForm = null;
            VisibleChanged -= new EventHandler(FrmBookthumbs_VisibleChanged);
            if (imainview != null)
                imainview.HostChanging -= new Func<Form, Form, bool>(imainview_HostChaning);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(44, 12);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(855, 1);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // FrmMuMediaReader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 768);
            this.MaximumSize = new System.Drawing.Size(1366, 768);
            this.MinimumSize = new System.Drawing.Size(970, 726);
            this.Name = "FrmMuMediaReader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmMuMediaReader";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    /// <summary>
    /// Event data for a search type change; BAIDU is only the field's initial value, since the
    /// constructor always sets it.
    /// </summary>
    public class SearchTypeChangedArgs : EventArgs
    {
        public NetResourceSearchType SearchType
        {
            get { return _searchtype; }
        }
        NetResourceSearchType _searchtype = NetResourceSearchType.BAIDU;
        public SearchTypeChangedArgs(NetResourceSearchType searchtype)
        {
            _searchtype = searchtype;
        }
    }
}
