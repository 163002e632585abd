/*
 * Progress dialog on the shared big-message base: the constructor sets caption and label, callers
 * push progress through SetValue, and clicking the close label or its panel sets
 * DialogResult.Cancel and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DorlaTo.Common;

namespace DorlaTo.Read.Controls
{
    public partial class ProcessDialog : DorlaTo.Common.Controls.FrmBaseBigMsgDlg
    {
        public ProcessDialog(string caption, string label)
        {
            InitializeComponent();
            this.SetFontForControl();
            // Handlers are attached only after InitializeComponent has created closeBtn and
            // closePanel.
            this.Registor();
            this.Text = caption;
            this.infolbl.Text = label;

        }

        private void SetFontForControl()
        {
            this.closeBtn.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            this.infolbl.Font = FontHelper.Instance.SongTiFont(7.8f, FontStyle.Regular);
        }

        private void Registor()
        {
            this.closeBtn.Click += new EventHandler(closeBtn_Click);
            this.closePanel.Click += new EventHandler(closePanel_Click);
        }

        public void SetValue(int value)
        {
            // The bar keeps ProgressBar's default 0 to 100 range, so 50 shows half full and a
            // value outside that range throws ArgumentOutOfRangeException.
            this.process.Value = value;
        }


        private void closePanel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Same Cancel-and-close as the label handlers; being virtual, derived dialogs can override
        /// it.
        /// </summary>
        protected virtual void pbxClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
