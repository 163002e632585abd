namespace DorlaTo.Read.Controls
{
    partial class NavigationBar
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.picNavPrevious = new DorlaTo.Read.Controls.CustomButton.PictureButton();
            this.picNavNext = new DorlaTo.Read.Controls.CustomButton.PictureButton();
            ((System.ComponentModel.ISupportInitialize)(this.picNavPrevious)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNavNext)).BeginInit();
            this.SuspendLayout();
            // 
            // picNavPrevious
            // 
            this.picNavPrevious.DownImage = null;
            this.picNavPrevious.Location = new System.Drawing.Point(0, 0);
            this.picNavPrevious.Name = "picNavPrevious";
            this.picNavPrevious.OverImage = null;
            this.picNavPrevious.Size = new System.Drawing.Size(30, 30);
            this.picNavPrevious.TabIndex = 0;
            this.picNavPrevious.TabStop = false;
            this.picNavPrevious.UpImage = null;
            // 
            // picNavNext
            // 
            this.picNavNext.DownImage = null;
            this.picNavNext.Location = new System.Drawing.Point(0, 40);
            this.picNavNext.Name = "picNavNext";
            this.picNavNext.OverImage = null;
            this.picNavNext.Size = new System.Drawing.Size(30, 30);
            this.picNavNext.TabIndex = 1;
            this.picNavNext.TabStop = false;
            this.picNavNext.UpImage = null;
            // 
            // NavigationBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picNavNext);
            this.Controls.Add(this.picNavPrevious);
            this.Name = "NavigationBar";
            this.Size = new System.Drawing.Size(30, 70);
            ((System.ComponentModel.ISupportInitialize)(this.picNavPrevious)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNavNext)).EndInit();
            this.ResumeLayout(false);
        }

        private DorlaTo.Read.Controls.CustomButton.PictureButton picNavPrevious;
        private DorlaTo.Read.Controls.CustomButton.PictureButton picNavNext;
    }
}
