namespace DorlaTo.Bookshelf.View
{
    partial class DorlaToList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel fp;
        private UcCourseItem ucCourseItem1;
        private UcCourseItem ucCourseItem2;
        private UcCourseItem ucCourseItem3;
        private UcCourseItem ucCourseItem4;
        private UcCourseItem ucCourseItem5;
        private UcCourseItem ucCourseItem6;
        private UcCourseItem ucCourseItem7;
        private UcCourseItem ucCourseItem8;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.fp = new System.Windows.Forms.FlowLayoutPanel();
            this.ucCourseItem1 = new DorlaTo.Bookshelf.View.UcCourseItem();
            this.ucCourseItem2 = new DorlaTo.Bookshelf.View.UcCourseItem();
            this.ucCourseItem3 = new DorlaTo.Bookshelf.View.UcCourseItem();
            this.ucCourseItem4 = new DorlaTo.Bookshelf.View.UcCourseItem();
            this.ucCourseItem5 = new DorlaTo.Bookshelf.View.UcCourseItem();
            this.ucCourseItem6 = new DorlaTo.Bookshelf.View.UcCourseItem();
            this.ucCourseItem7 = new DorlaTo.Bookshelf.View.UcCourseItem();
            this.ucCourseItem8 = new DorlaTo.Bookshelf.View.UcCourseItem();
            this.fp.SuspendLayout();
            this.SuspendLayout();
            // 
            // fp
            // 
            this.fp.AutoScroll = true;
            this.fp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.fp.Controls.Add(this.ucCourseItem1);
            this.fp.Controls.Add(this.ucCourseItem2);
            this.fp.Controls.Add(this.ucCourseItem3);
            this.fp.Controls.Add(this.ucCourseItem4);
            this.fp.Controls.Add(this.ucCourseItem5);
            this.fp.Controls.Add(this.ucCourseItem6);
            this.fp.Controls.Add(this.ucCourseItem7);
            this.fp.Controls.Add(this.ucCourseItem8);
            this.fp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fp.Location = new System.Drawing.Point(0, 0);
            this.fp.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.fp.Name = "fp";
            this.fp.Size = new System.Drawing.Size(399, 397);
            this.fp.TabIndex = 0;
            // 
            // ucCourseItem1
            // 
            this.ucCourseItem1.Location = new System.Drawing.Point(2, 3);
            this.ucCourseItem1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucCourseItem1.Name = "ucCourseItem1";
            this.ucCourseItem1.ShownLine = false;
            this.ucCourseItem1.Size = new System.Drawing.Size(232, 21);
            this.ucCourseItem1.SplitLine = false;
            this.ucCourseItem1.TabIndex = 1;
            this.ucCourseItem1.Title = "      电子教材";
            this.ucCourseItem1.TitleBold = true;
            // 
            // ucCourseItem2
            // 
            this.ucCourseItem2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ucCourseItem2.Location = new System.Drawing.Point(2, 30);
            this.ucCourseItem2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucCourseItem2.Name = "ucCourseItem2";
            this.ucCourseItem2.ShownLine = true;
            this.ucCourseItem2.Size = new System.Drawing.Size(320, 21);
            this.ucCourseItem2.SplitLine = false;
            this.ucCourseItem2.TabIndex = 2;
            this.ucCourseItem2.Title = "      电子教材";
            this.ucCourseItem2.TitleBold = false;
            // 
            // ucCourseItem3
            // 
            this.ucCourseItem3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ucCourseItem3.Location = new System.Drawing.Point(2, 57);
            this.ucCourseItem3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucCourseItem3.Name = "ucCourseItem3";
            this.ucCourseItem3.ShownLine = true;
            this.ucCourseItem3.Size = new System.Drawing.Size(320, 21);
            this.ucCourseItem3.SplitLine = false;
            this.ucCourseItem3.TabIndex = 3;
            this.ucCourseItem3.Title = "      电子教材";
            this.ucCourseItem3.TitleBold = false;
            // 
            // ucCourseItem4
            // 
            this.ucCourseItem4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ucCourseItem4.Location = new System.Drawing.Point(2, 84);
            this.ucCourseItem4.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucCourseItem4.Name = "ucCourseItem4";
            this.ucCourseItem4.ShownLine = true;
            this.ucCourseItem4.Size = new System.Drawing.Size(320, 21);
            this.ucCourseItem4.SplitLine = false;
            this.ucCourseItem4.TabIndex = 4;
            this.ucCourseItem4.Title = "      电子教材";
            this.ucCourseItem4.TitleBold = false;
            // 
            // ucCourseItem5
            // 
            this.ucCourseItem5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ucCourseItem5.Location = new System.Drawing.Point(2, 111);
            this.ucCourseItem5.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucCourseItem5.Name = "ucCourseItem5";
            this.ucCourseItem5.ShownLine = true;
            this.ucCourseItem5.Size = new System.Drawing.Size(320, 21);
            this.ucCourseItem5.SplitLine = false;
            this.ucCourseItem5.TabIndex = 5;
            this.ucCourseItem5.Title = "      电子教材";
            this.ucCourseItem5.TitleBold = false;
            // 
            // ucCourseItem6
            // 
            this.ucCourseItem6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ucCourseItem6.Location = new System.Drawing.Point(2, 138);
            this.ucCourseItem6.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucCourseItem6.Name = "ucCourseItem6";
            this.ucCourseItem6.ShownLine = true;
            this.ucCourseItem6.Size = new System.Drawing.Size(320, 21);
            this.ucCourseItem6.SplitLine = false;
            this.ucCourseItem6.TabIndex = 6;
            this.ucCourseItem6.Title = "      电子教材";
            this.ucCourseItem6.TitleBold = false;
            // 
            // ucCourseItem7
            // 
            this.ucCourseItem7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ucCourseItem7.Location = new System.Drawing.Point(2, 165);
            this.ucCourseItem7.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucCourseItem7.Name = "ucCourseItem7";
            this.ucCourseItem7.ShownLine = true;
            this.ucCourseItem7.Size = new System.Drawing.Size(320, 21);
            this.ucCourseItem7.SplitLine = false;
            this.ucCourseItem7.TabIndex = 7;
            this.ucCourseItem7.Title = "      电子教材";
            this.ucCourseItem7.TitleBold = false;
            // 
            // ucCourseItem8
            // 
            this.ucCourseItem8.Location = new System.Drawing.Point(2, 192);
            this.ucCourseItem8.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucCourseItem8.Name = "ucCourseItem8";
            this.ucCourseItem8.ShownLine = false;
            this.ucCourseItem8.Size = new System.Drawing.Size(322, 5);
            this.ucCourseItem8.SplitLine = true;
            this.ucCourseItem8.TabIndex = 8;
            this.ucCourseItem8.Title = "";
            this.ucCourseItem8.TitleBold = false;
            // 
            // DorlaToList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fp);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "DorlaToList";
            this.Size = new System.Drawing.Size(399, 397);
            this.fp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
