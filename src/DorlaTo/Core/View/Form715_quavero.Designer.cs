namespace DorlaTo.Core.View
{
    partial class Form715_quavero
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctNetwork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTitle)).BeginInit();
            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFeedBack)).BeginInit();
            this.SuspendLayout();
            // 
            // Form715_quavero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1024, 756);
            this.Name = "Form715_quavero";
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.Controls.SetChildIndex(this.pnlTool, 0);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctNetwork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTitle)).EndInit();
            this.pnlTool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFeedBack)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
