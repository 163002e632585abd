namespace DorlaTo.Homework.NewHomeWork
{
    partial class FrmViewAnswerProduce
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
            this.imageproduce = new System.Windows.Forms.PictureBox();
            this.pnlerror = new System.Windows.Forms.Panel();
            this.labmemo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRestore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageproduce)).BeginInit();
            this.pnlerror.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(785, 1);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(725, 8);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIco.Location = new System.Drawing.Point(373, 8);
            // 
            // pbxMin
            // 
            this.pbxMin.Location = new System.Drawing.Point(739, 1);
            // 
            // pbxRestore
            // 
            this.pbxRestore.Location = new System.Drawing.Point(762, 1);
            // 
            // imageproduce
            // 
            this.imageproduce.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageproduce.BackColor = System.Drawing.Color.White;
            this.imageproduce.Location = new System.Drawing.Point(2, 35);
            this.imageproduce.Name = "imageproduce";
            this.imageproduce.Size = new System.Drawing.Size(816, 469);
            this.imageproduce.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imageproduce.TabIndex = 8;
            this.imageproduce.TabStop = false;
            // 
            // pnlerror
            // 
            this.pnlerror.BackColor = System.Drawing.Color.White;
            this.pnlerror.Controls.Add(this.labmemo);
            this.pnlerror.Controls.Add(this.pictureBox1);
            this.pnlerror.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.pnlerror.Location = new System.Drawing.Point(284, 170);
            this.pnlerror.Name = "pnlerror";
            this.pnlerror.Size = new System.Drawing.Size(364, 61);
            this.pnlerror.TabIndex = 9;
            this.pnlerror.Visible = false;
            // 
            // labmemo
            // 
            this.labmemo.AutoSize = true;
            this.labmemo.Location = new System.Drawing.Point(67, 17);
            this.labmemo.Name = "labmemo";
            this.labmemo.Size = new System.Drawing.Size(118, 24);
            this.labmemo.TabIndex = 1;
            this.labmemo.Text = "图片下载失败";
            this.labmemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(13, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // FrmViewAnswerProduce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 520);
            this.Controls.Add(this.pnlerror);
            this.Controls.Add(this.imageproduce);
            this.Name = "FrmViewAnswerProduce";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "答题过程";
            this.Controls.SetChildIndex(this.pbxMin, 0);
            this.Controls.SetChildIndex(this.pbxRestore, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.imageproduce, 0);
            this.Controls.SetChildIndex(this.pnlerror, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageproduce)).EndInit();
            this.pnlerror.ResumeLayout(false);
            this.pnlerror.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.PictureBox imageproduce;
        private System.Windows.Forms.Panel pnlerror;
        private System.Windows.Forms.Label labmemo;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
