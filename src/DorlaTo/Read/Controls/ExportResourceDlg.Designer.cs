namespace DorlaTo.Read.Controls
{
    partial class ExportResourceDlg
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.chapterCtrl = new ChapterControl();
            this.checkAllChapter = new System.Windows.Forms.CheckBox();
            this.cannelBtn = new System.Windows.Forms.Button();
            this.exportBtn = new System.Windows.Forms.Button();
            this.checkAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(860, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(847, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(3, 48);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.chapterCtrl);
            this.splitContainer1.Size = new System.Drawing.Size(892, 444);
            this.splitContainer1.SplitterDistance = 297;
            this.splitContainer1.TabIndex = 3;
            // 
            // chapterCtrl
            // 
            this.chapterCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chapterCtrl.Location = new System.Drawing.Point(0, 0);
            this.chapterCtrl.Name = "chapterCtrl";
            this.chapterCtrl.Size = new System.Drawing.Size(297, 444);
            this.chapterCtrl.TabIndex = 0;
            this.chapterCtrl.SelectChapter += new DorlaTo.Read.Delegate.SelectChaperEventHandler(this.chapterCtrl_SelectChapter);
            // 
            // checkAllChapter
            // 
            this.checkAllChapter.AutoSize = true;
            this.checkAllChapter.BackColor = System.Drawing.Color.White;
            this.checkAllChapter.Location = new System.Drawing.Point(23, 504);
            this.checkAllChapter.Name = "checkAllChapter";
            this.checkAllChapter.Size = new System.Drawing.Size(15, 14);
            this.checkAllChapter.TabIndex = 7;
            this.checkAllChapter.UseVisualStyleBackColor = false;
            // 
            // cannelBtn
            // 
            this.cannelBtn.Location = new System.Drawing.Point(797, 500);
            this.cannelBtn.Name = "cannelBtn";
            this.cannelBtn.Size = new System.Drawing.Size(75, 23);
            this.cannelBtn.TabIndex = 4;
            this.cannelBtn.UseVisualStyleBackColor = true;
            this.cannelBtn.Click += new System.EventHandler(this.cannelBtn_Click);
            // 
            // exportBtn
            // 
            this.exportBtn.Location = new System.Drawing.Point(695, 500);
            this.exportBtn.Name = "exportBtn";
            this.exportBtn.Size = new System.Drawing.Size(75, 23);
            this.exportBtn.TabIndex = 5;
            this.exportBtn.UseVisualStyleBackColor = true;
            this.exportBtn.Click += new System.EventHandler(this.exportBtn_Click);
            // 
            // checkAll
            // 
            this.checkAll.AutoSize = true;
            this.checkAll.Location = new System.Drawing.Point(324, 504);
            this.checkAll.Name = "checkAll";
            this.checkAll.Size = new System.Drawing.Size(15, 14);
            this.checkAll.TabIndex = 6;
            this.checkAll.UseVisualStyleBackColor = true;
            this.checkAll.CheckedChanged += new System.EventHandler(this.checkAll_CheckedChanged);
            // 
            // ExportResourceDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 540);
            this.Controls.Add(this.checkAllChapter);
            this.Controls.Add(this.checkAll);
            this.Controls.Add(this.exportBtn);
            this.Controls.Add(this.cannelBtn);
            this.Controls.Add(this.splitContainer1);
            this.Name = "ExportResourceDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.cannelBtn, 0);
            this.Controls.SetChildIndex(this.exportBtn, 0);
            this.Controls.SetChildIndex(this.checkAll, 0);
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.checkAllChapter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button cannelBtn;
        private System.Windows.Forms.Button exportBtn;
        private ChapterControl chapterCtrl;
        private DorlaTo.Read.ResourceManager.LocalResourceManager resManager;
        private System.Windows.Forms.CheckBox checkAll;
        private System.Windows.Forms.CheckBox checkAllChapter;
    }
}
