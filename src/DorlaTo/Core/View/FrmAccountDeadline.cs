/*
 * Shows a dialog whose body is a local HTML page loaded into a WebBrowser, and drives that page
 * through script calls once it has loaded. The form hands an AccountDead object to the page as its
 * scripting object, so page script can close the dialog. The int given to the constructor picks
 * which state the page is told to show.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
namespace DorlaTo.Core.View {
    public class FrmAccountDeadline : FrmBaseBigMsgDlg {
        private int _type = 0;
        private WebBrowser wb;
        private IContainer components = null;

        public FrmAccountDeadline() {
            InitializeComponent();
            initWb();
        }

        /// <summary>
        /// The parameterless constructor runs first, so navigation has already started before _type
        /// is set. The value is read only in initWbDocment, which the DocumentCompleted handler
        /// calls.
        /// </summary>
        public FrmAccountDeadline(int type=0)
            :this() {
                _type = type;
        }
        private void initWb() {
            string fullpath = System.AppDomain.CurrentDomain.BaseDirectory;
            string absolutFilePath = "";
            // The page is looked up relative to the application's base directory, not the working
            // directory.
            absolutFilePath = System.IO.Path.Combine(fullpath, "assets\\deadline\\deadline.htm");
            wb.ObjectForScripting = new AccountDead(this);
            wb.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wb_DocumentCompleted);
            wb.Navigate(absolutFilePath);
        }

        void wb_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e) {
            initWbDocment();
        }
        private void initWbDocment() {
            // For type 0, user DeadStatus 2 becomes page state 1 and status 1 becomes state 0. Any
            // other status sends no setState, but ErrorInfo is still passed. Types 1 and 2 both
            // set state 2, and any other type calls no script.
            if (_type == 0) {
                if (GlobalVariant.Instance.User.DeadStatus == 2)
                    wb.Document.InvokeScript("setState", new object[] { 1 });
                else if (GlobalVariant.Instance.User.DeadStatus == 1)
                    wb.Document.InvokeScript("setState", new object[] { 0 });
                wb.Document.InvokeScript("setExpireinfo", new object[] { GlobalVariant.Instance.User.ErrorInfo });
            } else if (_type == 1) {
                wb.Document.InvokeScript("setState", new object[] { 2 });
            }else if(_type==2){
                wb.Document.InvokeScript("setState", new object[] { 2 });
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.wb = new WebBrowser();
            ((ISupportInitialize)this.pbxClose).BeginInit();
            ((ISupportInitialize)this.pspliter).BeginInit();
            this.SuspendLayout();
            this.pbxClose.Location = new Point(319, 12);
            this.pspliter.Location = new Point(306, 0);
            this.wb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.wb.Location = new Point(3, 47);
            this.wb.MinimumSize = new Size(20, 20);
            this.wb.Name = "wb";
            this.wb.ScrollBarsEnabled = false;
            this.wb.Size = new Size(349, 258);
            this.wb.TabIndex = 3;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(355, 320);
            this.Controls.Add(this.wb);
            this.Name = "FrmAccountDeadline";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "系统提示";
            this.Controls.SetChildIndex(this.wb, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            ((ISupportInitialize)this.pbxClose).EndInit();
            ((ISupportInitialize)this.pspliter).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// ComVisible lets the WebBrowser expose this object to page script as its external object.
    /// CloseWin closes the form it was built with.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public class AccountDead {
        private Form _frm;
        public AccountDead(Form frm) {
            _frm = frm;
        }
        public void CloseWin() {
            _frm.Close();
        }
    }
}
