using System.ComponentModel;
using System.Windows.Forms;
using DorlaTo.Common.Controls.TrunPage;

namespace DorlaTo.Common.Controls.CustomList
{
    partial class UcList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.customPaging1 = new DorlaTo.Common.Controls.TrunPage.CustomPaging();
            this.SuspendLayout();
            // 
            // customPaging1
            // 
            this.customPaging1.CurrentPage = 1;
            this.customPaging1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.customPaging1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.customPaging1.Location = new System.Drawing.Point(500, 314);
            this.customPaging1.Name = "customPaging1";
            this.customPaging1.PageSize = 30;
            this.customPaging1.RecordCount = 29;
            this.customPaging1.Size = new System.Drawing.Size(113, 29);
            this.customPaging1.TabIndex = 0;
            // 
            // UcList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.customPaging1);
            this.Name = "UcList";
            this.Size = new System.Drawing.Size(656, 386);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomPaging customPaging1;
    }
}
