namespace DorlaTo.Teach.View
{

    partial class FrmCourse925
    {
        /// <summary>
        /// Required designer variable.
        /// </summary> 
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
       protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContent = new DorlaTo.Common.Controls.CustomPanle.PanelEx();
            this.ucNavigate1 = new DorlaTo.Teach.Controls.UcCourseNavigate925();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContent.BackColor1 = System.Drawing.Color.Transparent;
            this.pnlContent.BackColor2 = System.Drawing.Color.Transparent;
            this.pnlContent.BorderWidth = 0;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(1012, 519);
            this.pnlContent.TabIndex = 2;
            // 
            // ucNavigate1
            // 
            this.ucNavigate1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucNavigate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(183)))), ((int)(((byte)(182)))));
            this.ucNavigate1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucNavigate1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucNavigate1.FrmCourseValue = null;
            this.ucNavigate1.Location = new System.Drawing.Point(0, 519);
            this.ucNavigate1.Margin = new System.Windows.Forms.Padding(0);
            this.ucNavigate1.Name = "ucNavigate1";
            this.ucNavigate1.Size = new System.Drawing.Size(1010, 108);
            this.ucNavigate1.TabIndex = 0;
            this.ucNavigate1.ViewModel = null;
            // 
            // FrmCourse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.ClientSize = new System.Drawing.Size(1012, 627);
            this.ControlBox = false;
            this.Controls.Add(this.ucNavigate1);
            this.Controls.Add(this.pnlContent);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCourse";
            this.ShowInTaskbar = false;
            this.Text = "FrmCourse";
            this.ResumeLayout(false);

        }

        #endregion

        private DorlaTo.Teach.Controls.UcCourseNavigate925 ucNavigate1;
        private DorlaTo.Common.Controls.CustomPanle.PanelEx pnlContent;
    }
}
