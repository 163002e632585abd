/*
 * Hosts a reading view (FrmReadeView) as a borderless child filling the content panel, and passes
 * the bottom toolbar's Back, ScreenCut, Reference and Select events on to it. Loading flips the
 * global player name between two slots. Closing creates a Flash control, loads a movie into it on
 * a separate STA thread and stores it under the slot name captured at that moment. It then
 * broadcasts a book reference command and closes the hosted view. Localized title text comes from
 * a string helper that is created before the designer code runs and disposed when the form is
 * disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.App;
using DorlaTo.Read.Controls;
using DorlaTo.ModelService.FlashService;
using System.Threading;

namespace DorlaTo.Read.View
{
    public class FrmRecBook : FrmBaseBigMsgDlg
    {
        private StringDataHelper _resHelper;
        private System.Windows.Forms.Panel pnlContent;
        BottomBar toolbar = new BottomBar();
        
        /// <summary>
        /// Null until OnLoad runs, so the toolbar handlers rely on the form having loaded.
        /// </summary>
        private FrmReadeView frm = null;

        /// <summary>
        /// Slot name read just before definePlayerName flips the global; e.g. global "FlashPlayer1"
        /// gives playerName "FlashPlayer1" and leaves the global as "FlashPlayer2".
        /// </summary>
        string playerName = string.Empty;
        FlashCtrl tmpPlayer = null;
        Form frm1 = null;
        private string MOVIE_NAME = "FlexBookCtrl.swf";

        private System.ComponentModel.IContainer components = null;

        public FrmRecBook()
        {
            // The helper must exist before SetBranchResource reads the title from it.
            ResHelper_Init();
            InitializeComponent();
            SetBranchResource();

            // Centres the toolbar horizontally and places it 15 pixels above the form's bottom
            // edge.
            toolbar.Location = new Point(((this.Width - toolbar.Width) / 2), this.Height - toolbar.Height - 15);
            this.Controls.Add(toolbar);
            toolbar.BringToFront();
            toolbar.Back += new EventHandler(toolbar_Back);
            toolbar.ScreenCut += new EventHandler(toolbar_ScreenCut);
            toolbar.Reference += new EventHandler(toolbar_Reference);
            toolbar.SelectEvent += new EventHandler(toolbar_Select);

            this.Disposed += FrmRecBook_Dispose;
        }

        private void SetBranchResource()
        {

            this.Text = _resHelper.GetStringValue("FrmRecBook.RefBooks", "引用课本");
        }


        void FrmRecBook_Dispose(object sender, EventArgs e)
        {
            ResHelper_Dispose();
        }

        void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("FrmRecBook");
        }

        void ResHelper_Dispose()
        {
            if (_resHelper != null)
                _resHelper.Dispose();
            _resHelper = null;
        }

        void toolbar_Select(object sender, EventArgs e)
        {
            frm.ToSelect();
        }
        void toolbar_Reference(object sender, EventArgs e)
        {
            frm.ReferenceBook();
        }
        void toolbar_ScreenCut(object sender, EventArgs e)
        {
            frm.ToScreenCut();
        }

        void toolbar_Back(object sender, EventArgs e)
        {
            Close();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            definePlayerName();
            frm = new FrmReadeView();
            // A Form can only be added to a panel's Controls when TopLevel is false.
            frm.TopLevel = false;
            frm.ControlBox = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            frm.ShowRecBook();
            pnlContent.Controls.Add(frm);
            frm.Visible = true;
        }


        private void CreatePlayer()
        {
            // The control is sited in a new Form that is never shown, between BeginInit and
            // EndInit.
            tmpPlayer = new FlashCtrl();
            ((System.ComponentModel.ISupportInitialize)(tmpPlayer)).BeginInit();
            frm1 = new Form();
            frm1.Controls.Add(tmpPlayer);
            ((System.ComponentModel.ISupportInitialize)(tmpPlayer)).EndInit();
            string slot = playerName;
            // Copying playerName into a local lets the thread keep the slot taken before
            // definePlayerName changes playerName below.
            ThreadStart ts = delegate { CreateBackPlayer(slot); };
            Thread thread = new Thread(ts);
            // The ActiveX Flash control needs a single-threaded apartment.
            thread.ApartmentState = ApartmentState.STA;
            thread.Start();
            definePlayerName();
        }

        void definePlayerName()
        {
            playerName = GlobalVariant.Instance.PlayerName;
            // Any value other than "FlashPlayer1", including null, maps to "FlashPlayer1".
            if (GlobalVariant.Instance.PlayerName == "FlashPlayer1") GlobalVariant.Instance.PlayerName = "FlashPlayer2";
            else GlobalVariant.Instance.PlayerName = "FlashPlayer1";
        }

        void CreateBackPlayer(string slot)
        {
            tmpPlayer = CreateFlashPlayer(tmpPlayer);
            // The slot is playerName as captured before CreatePlayer calls definePlayerName again,
            // not the current global name.
            if (slot == "FlashPlayer1")
                GlobalVariant.Instance.Player1 = tmpPlayer as object;
            else
                GlobalVariant.Instance.Player2 = tmpPlayer as object;
        }
        public FlashCtrl CreateFlashPlayer(FlashCtrl _flashPlayer)
        {
            try
            {
                // The movie path is the application base directory plus "bin\" and MOVIE_NAME; any
                // load exception is swallowed and the control is returned either way.
                _flashPlayer.LoadMovie(0, AppDomain.CurrentDomain.BaseDirectory + "bin\\" + MOVIE_NAME);
            }
            catch (System.Exception)
            {
            }
            return _flashPlayer;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The player is started and the command sent before the hosted view closes and base
            // closing runs.
            CreatePlayer();
            MyApp.CommandService.GlobalInvoke(StandardCommands.EditorObject.BookRef, null);//通知刷新课本二次解析
            ((Form)this.pnlContent.Controls[0]).Close();
            base.OnFormClosing(e);
        }

        private void pbtnGotoBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void pnlContent_Paint(object sender, PaintEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the string helper is released through
            // the Disposed handler.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlContent = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(862, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(849, 0);
            // 
            // pnlContent
            // 
            this.pnlContent.Location = new System.Drawing.Point(5, 48);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(881, 606);
            this.pnlContent.TabIndex = 3;
            this.pnlContent.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlContent_Paint);
            // 
            // FrmRecBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 671);
            this.Controls.Add(this.pnlContent);
            this.Name = "FrmRecBook";
            this.Text = "引用课本";
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
