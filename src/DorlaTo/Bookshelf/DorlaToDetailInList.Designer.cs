using System.Drawing;
using System.Windows.Forms;

using DorlaTo.Common.Extension;
using DorlaTo.Common.Util;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.Bookshelf
{
    partial class DorlaToDetailInList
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbtnBook = new System.Windows.Forms.RadioButton();
            this.pbxBook = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBook)).BeginInit();
            this.SuspendLayout();
            // 
            // rbtnBook
            // 
            this.rbtnBook.AutoSize = true;
            this.rbtnBook.Enabled = false;
            this.rbtnBook.Location = new System.Drawing.Point(15, 39);
            this.rbtnBook.Name = "rbtnBook";
            this.rbtnBook.Size = new System.Drawing.Size(14, 13);
            this.rbtnBook.TabIndex = 0;
            this.rbtnBook.TabStop = true;
            this.rbtnBook.UseVisualStyleBackColor = true;
            // 
            // pbxBook
            // 
            this.pbxBook.Enabled = false;
            this.pbxBook.Location = new System.Drawing.Point(45, 6);
            this.pbxBook.Name = "pbxBook";
            this.pbxBook.Size = new System.Drawing.Size(67, 85);
            this.pbxBook.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxBook.TabIndex = 1;
            this.pbxBook.TabStop = false;
            // 
            // DorlaToDetailInList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbxBook);
            this.Controls.Add(this.rbtnBook);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "DorlaToDetailInList";
            this.Size = new System.Drawing.Size(650, 102);
            ((System.ComponentModel.ISupportInitialize)(this.pbxBook)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private RadioButton rbtnBook;
        private PictureBox pbxBook;
        private static int x1 = 117;
        private static int x2 = 325;
        private static int x3 = 534;
        private static int y = 28;
    }
    
}
