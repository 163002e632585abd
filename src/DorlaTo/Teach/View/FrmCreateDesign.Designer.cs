namespace DorlaTo.Teach.View
{
    partial class FrmCreateDesign
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnType = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.pnlBody = new DorlaTo.Common.Controls.BorderPanel();
            this.scrBar = new DorlaTo.Common.Controls.ScrollBarEx();
            this.flowPnl = new DorlaTo.Teach.ZenmeVexList.View.FixedBackgroundFlowLayoutPanel();
            this.borderPanel1 = new DorlaTo.Common.Controls.BorderPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.pnlBody.SuspendLayout();
            this.flowPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(797, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(784, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIco.Location = new System.Drawing.Point(268, 8);
            // 
            // btnType
            // 
            this.btnType.BackColor = System.Drawing.Color.White;
            this.btnType.DownBackColor = System.Drawing.Color.White;
            this.btnType.DownFontColor = System.Drawing.Color.Black;
            this.btnType.DownImage = null;
            this.btnType.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnType.FlatAppearance.BorderSize = 0;
            this.btnType.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnType.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnType.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnType.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnType.ForeColor = System.Drawing.Color.Black;
            this.btnType.HandleEvent = true;
            this.btnType.HoverFontColor = System.Drawing.Color.Black;
            this.btnType.HoverImage = null;
            this.btnType.IsDefault1 = false;
            this.btnType.Location = new System.Drawing.Point(31, 60);
            this.btnType.Margin = new System.Windows.Forms.Padding(0);
            this.btnType.Mode = false;
            this.btnType.Name = "btnType";
            this.btnType.NormalBackColor = System.Drawing.Color.White;
            this.btnType.NormalFontColor = System.Drawing.Color.Black;
            this.btnType.NormalImage = null;
            this.btnType.Selected = false;
            this.btnType.SelectedFontColor = System.Drawing.Color.Black;
            this.btnType.SelectedImage = null;
            this.btnType.Size = new System.Drawing.Size(142, 35);
            this.btnType.TabIndex = 1;
            this.btnType.Tag = "0";
            this.btnType.Text = "新授课";
            this.btnType.UseVisualStyleBackColor = false;
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.White;
            this.pnlBody.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.pnlBody.BorderWidth = 1;
            this.pnlBody.Controls.Add(this.flowPnl);
            this.pnlBody.Controls.Add(this.scrBar);
            this.pnlBody.Location = new System.Drawing.Point(30, 95);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBody.Size = new System.Drawing.Size(765, 465);
            this.pnlBody.TabIndex = 2;
            this.pnlBody.UseCustomDraw = true;
            // 
            // scrBar
            // 
            this.scrBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.scrBar.LargeChange = 100;
            this.scrBar.Location = new System.Drawing.Point(745, 1);
            this.scrBar.Name = "scrBar";
            this.scrBar.Size = new System.Drawing.Size(19, 463);
            this.scrBar.TabIndex = 0;
            // 
            // flowPnl
            // 
            this.flowPnl.Controls.Add(this.borderPanel1);
            this.flowPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPnl.DrawLineImage = null;
            this.flowPnl.Location = new System.Drawing.Point(1, 1);
            this.flowPnl.LogonImage = null;
            this.flowPnl.Name = "flowPnl";
            this.flowPnl.Size = new System.Drawing.Size(744, 463);
            this.flowPnl.TabIndex = 1;
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.Transparent;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(39, 189, 226);
            this.borderPanel1.BorderWidth = 1;
            this.borderPanel1.Location = new System.Drawing.Point(3, 3);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(115, 130);
            this.borderPanel1.TabIndex = 0;
            this.borderPanel1.UseCustomDraw = true;
            this.borderPanel1.Visible = false;
            // 
            // FrmCreateDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 594);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.btnType);
            this.Name = "FrmCreateDesign";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择模版";
            this.Controls.SetChildIndex(this.btnType, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.pnlBody.ResumeLayout(false);
            this.flowPnl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnType;
        private DorlaTo.Common.Controls.BorderPanel pnlBody;
        private DorlaTo.Teach.ZenmeVexList.View.FixedBackgroundFlowLayoutPanel flowPnl;
        private DorlaTo.Common.Controls.BorderPanel borderPanel1;
        private DorlaTo.Common.Controls.ScrollBarEx scrBar;
    }
}
