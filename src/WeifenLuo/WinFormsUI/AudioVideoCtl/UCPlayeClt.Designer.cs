namespace WeifenLuo.WinFormsUI.AudioVideoCtl
{
    partial class UCPlayeClt
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应该处理托管资源为 <c>true</c>,否则 <c>false</c></param>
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucMediaSlider = new UCMediaSlider();
            this.btnSound = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnPause = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnStart = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnStop = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(530, 47);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucMediaSlider);
            this.panel1.Controls.Add(this.btnSound);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(184, 41);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnPause);
            this.panel2.Controls.Add(this.btnStart);
            this.panel2.Controls.Add(this.btnStop);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(193, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(144, 41);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(343, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(184, 41);
            this.panel3.TabIndex = 2;
            // 
            // ucMediaSlider
            // 
            this.ucMediaSlider.Animated = false;
            this.ucMediaSlider.AnimationSize = 0.2F;
            this.ucMediaSlider.AnimationSpeed = UCMediaSlider.AnimateSpeed.Normal;
            this.ucMediaSlider.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.ucMediaSlider.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ucMediaSlider.AutoSize = true;
            this.ucMediaSlider.BackGroundImage = null;
            this.ucMediaSlider.ButtonAccentColor = System.Drawing.Color.DarkSlateGray;
            this.ucMediaSlider.ButtonBorderColor = System.Drawing.Color.FromArgb(217, 216, 214);
            this.ucMediaSlider.ButtonColor = System.Drawing.Color.White;
            this.ucMediaSlider.ButtonCornerRadius = ((uint)(4u));
            this.ucMediaSlider.ButtonSize = new System.Drawing.Size(16, 16);
            this.ucMediaSlider.ButtonStyle = UCMediaSlider.ButtonType.Round;
            this.ucMediaSlider.ContextMenuStrip = null;
            this.ucMediaSlider.LargeChange = 2;
            this.ucMediaSlider.Location = new System.Drawing.Point(45, 11);
            this.ucMediaSlider.Maximum = 100;
            this.ucMediaSlider.Minimum = 0;
            this.ucMediaSlider.Name = "ucMediaSlider";
            this.ucMediaSlider.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.ucMediaSlider.ShowButtonOnHover = false;
            this.ucMediaSlider.Size = new System.Drawing.Size(110, 21);
            this.ucMediaSlider.SliderFlyOut = UCMediaSlider.FlyOutStyle.None;
            this.ucMediaSlider.SmallChange = 1;
            this.ucMediaSlider.SmoothScrolling = true;
            this.ucMediaSlider.TabIndex = 4;
            this.ucMediaSlider.TickColor = System.Drawing.Color.DarkGray;
            this.ucMediaSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ucMediaSlider.TickType = UCMediaSlider.TickMode.Standard;
            this.ucMediaSlider.TrackBorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ucMediaSlider.TrackDepth = 8;
            this.ucMediaSlider.TrackFillColor = System.Drawing.Color.White;
            this.ucMediaSlider.TrackProgressColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.ucMediaSlider.TrackShadow = true;
            this.ucMediaSlider.TrackShadowColor = System.Drawing.Color.DarkGray;
            this.ucMediaSlider.TrackStyle = UCMediaSlider.TrackType.Progress;
            this.ucMediaSlider.Value = 50;
            // 
            // btnSound
            // 
            this.btnSound.BackColor = System.Drawing.Color.White;
            this.btnSound.DownBackColor = System.Drawing.Color.White;
            this.btnSound.DownFontColor = System.Drawing.Color.Black;
            this.btnSound.DownImage = null;
            this.btnSound.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSound.FlatAppearance.BorderSize = 0;
            this.btnSound.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnSound.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSound.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSound.ForeColor = System.Drawing.Color.Black;
            this.btnSound.HandleEvent = true;
            this.btnSound.HoverFontColor = System.Drawing.Color.Black;
            this.btnSound.HoverImage = null;
            this.btnSound.IsDefault1 = false;
            this.btnSound.Location = new System.Drawing.Point(14, 10);
            this.btnSound.Mode = false;
            this.btnSound.Name = "btnSound";
            this.btnSound.NormalBackColor = System.Drawing.Color.White;
            this.btnSound.NormalFontColor = System.Drawing.Color.Black;
            this.btnSound.NormalImage = null;
            this.btnSound.Selected = false;
            this.btnSound.SelectedFontColor = System.Drawing.Color.Black;
            this.btnSound.SelectedImage = null;
            this.btnSound.Size = new System.Drawing.Size(22, 20);
            this.btnSound.TabIndex = 3;
            this.btnSound.Text = "buttonEx1";
            this.btnSound.UseVisualStyleBackColor = false;
            // 
            // btnPause
            // 
            this.btnPause.BackColor = System.Drawing.Color.White;
            this.btnPause.DownBackColor = System.Drawing.Color.White;
            this.btnPause.DownFontColor = System.Drawing.Color.Black;
            this.btnPause.DownImage = null;
            this.btnPause.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPause.FlatAppearance.BorderSize = 0;
            this.btnPause.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnPause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnPause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPause.ForeColor = System.Drawing.Color.Black;
            this.btnPause.HandleEvent = true;
            this.btnPause.HoverFontColor = System.Drawing.Color.Black;
            this.btnPause.HoverImage = null;
            this.btnPause.IsDefault1 = false;
            this.btnPause.Location = new System.Drawing.Point(108, 10);
            this.btnPause.Mode = false;
            this.btnPause.Name = "btnPause";
            this.btnPause.NormalBackColor = System.Drawing.Color.White;
            this.btnPause.NormalFontColor = System.Drawing.Color.Black;
            this.btnPause.NormalImage = null;
            this.btnPause.Selected = false;
            this.btnPause.SelectedFontColor = System.Drawing.Color.Black;
            this.btnPause.SelectedImage = null;
            this.btnPause.Size = new System.Drawing.Size(18, 21);
            this.btnPause.TabIndex = 2;
            this.btnPause.Text = "buttonEx1";
            this.btnPause.UseVisualStyleBackColor = false;
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.White;
            this.btnStart.DownBackColor = System.Drawing.Color.White;
            this.btnStart.DownFontColor = System.Drawing.Color.Black;
            this.btnStart.DownImage = null;
            this.btnStart.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnStart.FlatAppearance.BorderSize = 0;
            this.btnStart.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.ForeColor = System.Drawing.Color.Black;
            this.btnStart.HandleEvent = true;
            this.btnStart.HoverFontColor = System.Drawing.Color.Black;
            this.btnStart.HoverImage = null;
            this.btnStart.IsDefault1 = false;
            this.btnStart.Location = new System.Drawing.Point(56, 6);
            this.btnStart.Mode = false;
            this.btnStart.Name = "btnStart";
            this.btnStart.NormalBackColor = System.Drawing.Color.White;
            this.btnStart.NormalFontColor = System.Drawing.Color.Black;
            this.btnStart.NormalImage = null;
            this.btnStart.Selected = false;
            this.btnStart.SelectedFontColor = System.Drawing.Color.Black;
            this.btnStart.SelectedImage = null;
            this.btnStart.Size = new System.Drawing.Size(31, 28);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "buttonEx1";
            this.btnStart.UseVisualStyleBackColor = false;
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.White;
            this.btnStop.DownBackColor = System.Drawing.Color.White;
            this.btnStop.DownFontColor = System.Drawing.Color.Black;
            this.btnStop.DownImage = null;
            this.btnStop.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnStop.FlatAppearance.BorderSize = 0;
            this.btnStop.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.ForeColor = System.Drawing.Color.Black;
            this.btnStop.HandleEvent = true;
            this.btnStop.HoverFontColor = System.Drawing.Color.Black;
            this.btnStop.HoverImage = null;
            this.btnStop.IsDefault1 = false;
            this.btnStop.Location = new System.Drawing.Point(15, 10);
            this.btnStop.Mode = false;
            this.btnStop.Name = "btnStop";
            this.btnStop.NormalBackColor = System.Drawing.Color.White;
            this.btnStop.NormalFontColor = System.Drawing.Color.Black;
            this.btnStop.NormalImage = null;
            this.btnStop.Selected = false;
            this.btnStop.SelectedFontColor = System.Drawing.Color.Black;
            this.btnStop.SelectedImage = null;
            this.btnStop.Size = new System.Drawing.Size(19, 20);
            this.btnStop.TabIndex = 0;
            this.btnStop.Text = "buttonEx1";
            this.btnStop.UseVisualStyleBackColor = false;
            // 
            // UCPlayeClt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCPlayeClt";
            this.Size = new System.Drawing.Size(530, 47);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnPause;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnStart;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnStop;
        private System.Windows.Forms.Panel panel3;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnSound;
        private UCMediaSlider ucMediaSlider;
    }
}
