namespace DorlaTo.Teach.Controls
{
    partial class UcCourseNavigate925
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.btnlineDraw = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnPrev = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnSelect = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnNext = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnRubber = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnCancel = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.customPage1 = new DorlaTo.Common.Controls.UcPager();
            this.btnBackBoard = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnHome = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnlineDraw
            // 
            this.btnlineDraw.BackColor = System.Drawing.Color.Transparent;
            this.btnlineDraw.ForeColor = System.Drawing.Color.Black;
            this.btnlineDraw.IsSelected = false;
            this.btnlineDraw.Location = new System.Drawing.Point(313, 12);
            this.btnlineDraw.Name = "btnlineDraw";
            this.btnlineDraw.Size = new System.Drawing.Size(80, 80);
            this.btnlineDraw.TabIndex = 18;
            this.btnlineDraw.Tag = "page";
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPrev.ForeColor = System.Drawing.Color.Black;
            this.btnPrev.IsSelected = false;
            this.btnPrev.Location = new System.Drawing.Point(0, 35);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(55, 34);
            this.btnPrev.TabIndex = 10;
            this.btnPrev.TabStop = false;
            this.btnPrev.Tag = "select";
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.IsSelected = false;
            this.btnSelect.Location = new System.Drawing.Point(205, 12);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(80, 80);
            this.btnSelect.TabIndex = 17;
            this.btnSelect.Tag = "page";
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.ForeColor = System.Drawing.Color.Black;
            this.btnNext.IsSelected = false;
            this.btnNext.Location = new System.Drawing.Point(110, 35);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(55, 34);
            this.btnNext.TabIndex = 15;
            this.btnNext.Tag = "page";
            // 
            // btnRubber
            // 
            this.btnRubber.BackColor = System.Drawing.Color.Transparent;
            this.btnRubber.ForeColor = System.Drawing.Color.Black;
            this.btnRubber.IsSelected = false;
            this.btnRubber.Location = new System.Drawing.Point(421, 12);
            this.btnRubber.Name = "btnRubber";
            this.btnRubber.Size = new System.Drawing.Size(80, 80);
            this.btnRubber.TabIndex = 16;
            this.btnRubber.Tag = "page";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsSelected = false;
            this.btnCancel.Location = new System.Drawing.Point(529, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.TabStop = false;
            this.btnCancel.Tag = "draw";
            // 
            // customPage1
            // 
            this.customPage1.BackColor = System.Drawing.Color.FromArgb(71, 71, 71);
            this.customPage1.ComboxPage = null;
            this.customPage1.Controller = null;
            this.customPage1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.customPage1.Location = new System.Drawing.Point(355, 0);
            this.customPage1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.customPage1.Name = "customPage1";
            this.customPage1.OwnerControl = null;
            this.customPage1.OwnerForm = null;
            this.customPage1.PageNumber = 0;
            this.customPage1.PageTotal = 0;
            this.customPage1.Size = new System.Drawing.Size(150, 35);
            this.customPage1.TabIndex = 13;
            this.customPage1.ThumbsPage = null;
            this.customPage1.Ttip = null;
            this.customPage1.Visible = false;
            // 
            // btnBackBoard
            // 
            this.btnBackBoard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackBoard.BackColor = System.Drawing.Color.Transparent;
            this.btnBackBoard.ForeColor = System.Drawing.Color.Black;
            this.btnBackBoard.IsSelected = false;
            this.btnBackBoard.Location = new System.Drawing.Point(917, 20);
            this.btnBackBoard.Name = "btnBackBoard";
            this.btnBackBoard.Size = new System.Drawing.Size(64, 64);
            this.btnBackBoard.TabIndex = 12;
            this.btnBackBoard.TabStop = false;
            this.btnBackBoard.Tag = "full";
            // 
            // btnHome
            // 
            this.btnHome.BackColor = System.Drawing.Color.Transparent;
            this.btnHome.ForeColor = System.Drawing.Color.Black;
            this.btnHome.IsSelected = false;
            this.btnHome.Location = new System.Drawing.Point(22, 32);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(98, 41);
            this.btnHome.TabIndex = 14;
            this.btnHome.Tag = "page";
            this.btnHome.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnPrev);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnRubber);
            this.panel1.Controls.Add(this.btnlineDraw);
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Location = new System.Drawing.Point(213, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(610, 108);
            this.panel1.TabIndex = 19;
            // 
            // UcCourseNavigate925
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.customPage1);
            this.Controls.Add(this.btnBackBoard);
            this.Controls.Add(this.btnHome);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UcCourseNavigate";
            this.Size = new System.Drawing.Size(1024, 108);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DorlaTo.Common.Controls.CustomButton.ImageButton btnHome;
        private DorlaTo.Common.Controls.UcPager customPage1;
        private DorlaTo.Common.Controls.CustomButton.ImageButton btnBackBoard;
        private DorlaTo.Common.Controls.CustomButton.ImageButton btnCancel;
        public DorlaTo.Common.Controls.CustomButton.ImageButton btnPrev;
        public DorlaTo.Common.Controls.CustomButton.ImageButton btnNext;
        private DorlaTo.Common.Controls.CustomButton.ImageButton btnRubber;
        private DorlaTo.Common.Controls.CustomButton.ImageButton btnSelect;
        private DorlaTo.Common.Controls.CustomButton.ImageButton btnlineDraw;
        private System.Windows.Forms.Panel panel1;
    }
}
