using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Controls.TrunPage;

namespace DorlaTo.Common.Controls
{
    partial class PageControl
    {
        private ButtonEx prePageBtn;
        private ButtonEx nextPageBtn;
        private ImageButton listBtn;
        private System.Windows.Forms.Label pageNumLab;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pageNumLab = new System.Windows.Forms.Label();
            this.listBtn = new ImageButton();
            this.nextPageBtn = new ButtonEx();
            this.prePageBtn = new ButtonEx();
            this.SuspendLayout();
            // 
            // pageNumLab
            // 
            this.pageNumLab.BackColor = System.Drawing.Color.Transparent;
            this.pageNumLab.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pageNumLab.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pageNumLab.ForeColor = System.Drawing.Color.Black;
            this.pageNumLab.Location = new System.Drawing.Point(32, 6);
            this.pageNumLab.Name = "pageNumLab";
            this.pageNumLab.Size = new System.Drawing.Size(29, 17);
            this.pageNumLab.TabIndex = 3;
            this.pageNumLab.Text = "1234";
            this.pageNumLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pageNumLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pageNumLab_MouseDown);
            // 
            // listBtn
            // 
            this.listBtn.BackColor = System.Drawing.Color.Transparent;
            this.listBtn.IsSelected = false;
            this.listBtn.Location = new System.Drawing.Point(31, 3);
            this.listBtn.Name = "listBtn";
            this.listBtn.Size = new System.Drawing.Size(48, 22);
            this.listBtn.TabIndex = 2;
            this.listBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBtn_MouseDown);
            // 
            // nextPageBtn
            // 
            this.nextPageBtn.BackColor = System.Drawing.Color.Transparent;
            this.nextPageBtn.DownFontColor = System.Drawing.Color.Transparent;
            this.nextPageBtn.DownImage = null;
            this.nextPageBtn.FlatAppearance.BorderSize = 0;
            this.nextPageBtn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.nextPageBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.nextPageBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.nextPageBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nextPageBtn.ForeColor = System.Drawing.Color.Transparent;
            this.nextPageBtn.HoverFontColor = System.Drawing.Color.Transparent;
            this.nextPageBtn.HoverImage = null;
            this.nextPageBtn.Location = new System.Drawing.Point(79, 4);
            this.nextPageBtn.Mode = false;
            this.nextPageBtn.Name = "nextPageBtn";
            this.nextPageBtn.NormalFontColor = System.Drawing.Color.Transparent;
            this.nextPageBtn.NormalImage = null;
            this.nextPageBtn.Selected = false;
            this.nextPageBtn.SelectedFontColor = System.Drawing.Color.Transparent;
            this.nextPageBtn.SelectedImage = null;
            this.nextPageBtn.Size = new System.Drawing.Size(24, 20);
            this.nextPageBtn.TabIndex = 1;
            this.nextPageBtn.UseVisualStyleBackColor = false;
            this.nextPageBtn.Click += new System.EventHandler(this.nextPageBtn_Click);
            // 
            // prePageBtn
            // 
            this.prePageBtn.BackColor = System.Drawing.Color.Transparent;
            this.prePageBtn.DownFontColor = System.Drawing.Color.Transparent;
            this.prePageBtn.DownImage = null;
            this.prePageBtn.FlatAppearance.BorderSize = 0;
            this.prePageBtn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.prePageBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.prePageBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.prePageBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.prePageBtn.ForeColor = System.Drawing.Color.Transparent;
            this.prePageBtn.HoverFontColor = System.Drawing.Color.Transparent;
            this.prePageBtn.HoverImage = null;
            this.prePageBtn.Location = new System.Drawing.Point(4, 4);
            this.prePageBtn.Mode = false;
            this.prePageBtn.Name = "prePageBtn";
            this.prePageBtn.NormalFontColor = System.Drawing.Color.Transparent;
            this.prePageBtn.NormalImage = null;
            this.prePageBtn.Selected = false;
            this.prePageBtn.SelectedFontColor = System.Drawing.Color.Transparent;
            this.prePageBtn.SelectedImage = null;
            this.prePageBtn.Size = new System.Drawing.Size(24, 20);
            this.prePageBtn.TabIndex = 0;
            this.prePageBtn.UseVisualStyleBackColor = false;
            this.prePageBtn.Click += new System.EventHandler(this.prePageBtn_Click);
            // 
            // PageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pageNumLab);
            this.Controls.Add(this.listBtn);
            this.Controls.Add(this.nextPageBtn);
            this.Controls.Add(this.prePageBtn);
            this.Name = "PageControl";
            this.Size = new System.Drawing.Size(109, 28);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
