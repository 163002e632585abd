using DorlaTo.Common.Controls.CustomButton;


namespace DorlaTo.Core.View
{
    public partial class Form715_aldadexzy
    {
        private ImageButton btnCloud;

        private void InitializeComponent()
        {
            this.btnCloud = new ImageButton();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctNetwork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTitle)).BeginInit();
            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFeedBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTuiJianIco)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.btnCloud);
            this.pnlTool.Controls.SetChildIndex(this.btnBookSelf, 0);
            this.pnlTool.Controls.SetChildIndex(this.btnShop, 0);
            this.pnlTool.Controls.SetChildIndex(this.btnCoursewareList, 0);
            this.pnlTool.Controls.SetChildIndex(this.btnHomework, 0);
            this.pnlTool.Controls.SetChildIndex(this.btnClass, 0);
            this.pnlTool.Controls.SetChildIndex(this.pctLogo, 0);
            this.pnlTool.Controls.SetChildIndex(this.btnCloud, 0);
            // 
            // btnMyCloud
            // 
            this.btnCloud.BackColor = System.Drawing.Color.Transparent;
            this.btnCloud.IsSelected = false;
            this.btnCloud.Location = new System.Drawing.Point(431, 18);
            this.btnCloud.Name = "btnMyCloud";
            this.btnCloud.Size = new System.Drawing.Size(61, 77);
            this.btnCloud.TabIndex = 6;
            this.btnCloud.Text = "imageButton1";
            // 
            // Form715_aldadexzy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1024, 756);
            this.Name = "Form715_aldadex_zy";
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.Controls.SetChildIndex(this.pnlTool, 0);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctNetwork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTitle)).EndInit();
            this.pnlTool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFeedBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTuiJianIco)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
