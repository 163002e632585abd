/*
 * Shows a message with two orange "是"/"否" buttons. The constructor creates and styles both buttons
 * and hooks Load and Paint. Load then positions the buttons from the form's final height, and each
 * Paint draws the current Message. A caller passes the text to the constructor and reads
 * DialogResult after either button closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Res;

namespace DorlaTo.UI.cs.common
{
    /// <summary>
    /// Yes/no dialog. Callers read DialogResult: OK for "是" and Cancel for "否"; both buttons close
    /// the form.
    /// </summary>
    public class CheckVersionDialog : FrmBaseBigMsgDlg
    {
        /// <summary>
        /// Both buttons are created in InitControls and dereferenced later in the Load handler, so
        /// InitControls must run before the form loads.
        /// </summary>
        private ButtonEx _btnOK = null;
        private ButtonEx _btnCancle = null;
        public String Message { get; set; }

        public CheckVersionDialog()
        {
            InitControls();
            // The handlers are attached after InitControls, so the buttons already exist when Load
            // first fires.
            this.Load += new EventHandler(CheckVersionDialog_Load);
            this.Paint += new PaintEventHandler(CheckVersionDialog_Paint);
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the buttons and handlers exist before
        /// Message is set.
        /// </summary>
        public CheckVersionDialog(string msg)
            : this()
        {
            this.Message = msg;
        }

        /// <summary>
        /// Creates and styles the buttons but leaves their Location unset; CheckVersionDialog_Load
        /// sets it.
        /// </summary>
        private void InitControls()
        {
            this.pbxClose.Image = ImageResource.massageDlg_close_up;
            // The size is in pixels, not points, and the two buttons share this single Font
            // instance.
            Font buttonFont = new Font("宋体", 20, FontStyle.Bold, GraphicsUnit.Pixel);
            Color cff6600 = ColorTranslator.FromHtml("#ff6600");
            Color cwite = Color.White;

            _btnOK = new ButtonEx();
            _btnOK.Text = "是";
            _btnOK.Click += new EventHandler(_btnOK_Click);
            _btnOK.Width = 68;
            _btnOK.Height = 30;
            _btnOK.Font = buttonFont;
            // The chained assignment gives every state the same white, so the text color does not
            // change on hover, selection or press.
            _btnOK.ForeColor = _btnOK.NormalFontColor = _btnOK.HoverFontColor = _btnOK.SelectedFontColor = _btnOK.DownFontColor = cwite;
            _btnOK.BackColor = cff6600;

            this.Controls.Add(_btnOK);

            _btnCancle = new ButtonEx();
            _btnCancle.Text = "否";
            _btnCancle.Click += new EventHandler(_btnCancle_Click);
            _btnCancle.Width = 68;
            _btnCancle.Height = 30;
            _btnCancle.Font = buttonFont;
            _btnCancle.ForeColor = _btnCancle.NormalFontColor = _btnCancle.HoverFontColor = _btnCancle.SelectedFontColor = _btnCancle.DownFontColor = cwite;
            _btnCancle.BackColor = cff6600;

            this.Controls.Add(_btnCancle);
        }

        void _btnCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void _btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void CheckVersionDialog_Load(object sender, EventArgs e)
        {
            // Buttons are placed on Load, once Height is final. Both sit at Height minus twice the
            // button height: a Height of 222 gives y = 162, with the bottom edge at 192.
            _btnOK.Location = new Point(80, this.Height - this._btnOK.Height * 2);
            // The y-value reuses _btnOK.Height, and the two rows match because both buttons are 30
            // tall. OK spans x 80 to 148, which leaves a 22-pixel gap before Cancel at 170.
            _btnCancle.Location = new Point(170, this.Height - this._btnOK.Height * 2);
        }

        void CheckVersionDialog_Paint(object sender, PaintEventArgs e)
        {
            Font messageFont = new Font("宋体", 14f, GraphicsUnit.Pixel);
            // Message is drawn on every repaint, so a change made while the dialog is shown
            // appears only after the next Paint.
            e.Graphics.DrawString(this.Message, messageFont, Brushes.Black, new PointF(20, 60));
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.SuspendLayout();
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // CheckVersionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(298, 222);
            this.Name = "CheckVersionDialog";
            this.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
