namespace DorlaTo.CommonCon.AudioVideo
{
    partial class UcSoundToolWindow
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel13 = new System.Windows.Forms.Panel();
            this.ucMediaSlider = new WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider();
            this.btnSound = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnPause = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnStart = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnStop = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblTatolPlayTime = new System.Windows.Forms.Label();
            this.lblplayeTime = new System.Windows.Forms.Label();
            this.msPosition = new WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider();
            this.timerPlay = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel13.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.ucMediaSlider);
            this.panel13.Controls.Add(this.btnSound);
            this.panel13.Location = new System.Drawing.Point(378, 3);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(110, 31);
            this.panel13.TabIndex = 0;
            // 
            // ucMediaSlider
            // 
            this.ucMediaSlider.Animated = false;
            this.ucMediaSlider.AnimationSize = 0.2F;
            this.ucMediaSlider.AnimationSpeed = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.AnimateSpeed.Slow;
            this.ucMediaSlider.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.ucMediaSlider.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ucMediaSlider.BackGroundImage = null;
            this.ucMediaSlider.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(245)))), ((int)(((byte)(233)))));
            this.ucMediaSlider.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(161)))), ((int)(((byte)(114)))));
            this.ucMediaSlider.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(204)))));
            this.ucMediaSlider.ButtonCornerRadius = ((uint)(4u));
            this.ucMediaSlider.ButtonSize = new System.Drawing.Size(13, 13);
            this.ucMediaSlider.ButtonStyle = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.ButtonType.Round;
            this.ucMediaSlider.ContextMenuStrip = null;
            this.ucMediaSlider.LargeChange = 2;
            this.ucMediaSlider.Location = new System.Drawing.Point(38, 5);
            this.ucMediaSlider.Maximum = 100;
            this.ucMediaSlider.Minimum = 0;
            this.ucMediaSlider.Name = "ucMediaSlider";
            this.ucMediaSlider.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.ucMediaSlider.ShowButtonOnHover = false;
            this.ucMediaSlider.Size = new System.Drawing.Size(64, 21);
            this.ucMediaSlider.SliderFlyOut = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.FlyOutStyle.Value;
            this.ucMediaSlider.SmallChange = 1;
            this.ucMediaSlider.SmoothScrolling = true;
            this.ucMediaSlider.TabIndex = 5;
            this.ucMediaSlider.TickColor = System.Drawing.Color.DarkGray;
            this.ucMediaSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ucMediaSlider.TickType = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.TickMode.BottomRight;
            this.toolTip1.SetToolTip(this.ucMediaSlider, "音量");
            this.ucMediaSlider.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ucMediaSlider.TrackDepth = 3;
            this.ucMediaSlider.TrackFillColor = System.Drawing.Color.White;
            this.ucMediaSlider.TrackProgressColor = System.Drawing.Color.Black;
            this.ucMediaSlider.TrackShadow = false;
            this.ucMediaSlider.TrackShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ucMediaSlider.TrackStyle = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.TrackType.Tapered;
            this.ucMediaSlider.Value = 100;
            // 
            // btnSound
            // 
            this.btnSound.DownFontColor = System.Drawing.Color.Black;
            this.btnSound.DownImage = null;
            this.btnSound.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnSound.FlatAppearance.BorderSize = 0;
            this.btnSound.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnSound.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnSound.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnSound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSound.ForeColor = System.Drawing.Color.Black;
            this.btnSound.HandleEvent = true;
            this.btnSound.HoverFontColor = System.Drawing.Color.Black;
            this.btnSound.HoverImage = null;
            this.btnSound.IsDefault1 = false;
            this.btnSound.Location = new System.Drawing.Point(7, 5);
            this.btnSound.Mode = false;
            this.btnSound.Name = "btnSound";
            this.btnSound.NormalFontColor = System.Drawing.Color.Black;
            this.btnSound.NormalImage = null;
            this.btnSound.Selected = false;
            this.btnSound.SelectedFontColor = System.Drawing.Color.Black;
            this.btnSound.SelectedImage = null;
            this.btnSound.Size = new System.Drawing.Size(22, 20);
            this.btnSound.TabIndex = 3;
            this.btnSound.Text = "buttonEx1";
            this.toolTip1.SetToolTip(this.btnSound, "声音");
            this.btnSound.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.btnPause);
            this.panel11.Controls.Add(this.btnStart);
            this.panel11.Controls.Add(this.btnStop);
            this.panel11.Location = new System.Drawing.Point(3, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(110, 31);
            this.panel11.TabIndex = 1;
            // 
            // btnPause
            // 
            this.btnPause.DownFontColor = System.Drawing.Color.Black;
            this.btnPause.DownImage = null;
            this.btnPause.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnPause.FlatAppearance.BorderSize = 0;
            this.btnPause.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnPause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnPause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPause.ForeColor = System.Drawing.Color.Black;
            this.btnPause.HandleEvent = true;
            this.btnPause.HoverFontColor = System.Drawing.Color.Black;
            this.btnPause.HoverImage = null;
            this.btnPause.IsDefault1 = false;
            this.btnPause.Location = new System.Drawing.Point(85, 5);
            this.btnPause.Mode = false;
            this.btnPause.Name = "btnPause";
            this.btnPause.NormalFontColor = System.Drawing.Color.Black;
            this.btnPause.NormalImage = null;
            this.btnPause.Selected = false;
            this.btnPause.SelectedFontColor = System.Drawing.Color.Black;
            this.btnPause.SelectedImage = null;
            this.btnPause.Size = new System.Drawing.Size(18, 21);
            this.btnPause.TabIndex = 2;
            this.btnPause.Text = "buttonEx1";
            this.toolTip1.SetToolTip(this.btnPause, "暂停");
            this.btnPause.UseVisualStyleBackColor = true;
            // 
            // btnStart
            // 
            this.btnStart.DownFontColor = System.Drawing.Color.Black;
            this.btnStart.DownImage = null;
            this.btnStart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnStart.FlatAppearance.BorderSize = 0;
            this.btnStart.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.ForeColor = System.Drawing.Color.Black;
            this.btnStart.HandleEvent = true;
            this.btnStart.HoverFontColor = System.Drawing.Color.Black;
            this.btnStart.HoverImage = null;
            this.btnStart.IsDefault1 = false;
            this.btnStart.Location = new System.Drawing.Point(39, -6);
            this.btnStart.Mode = false;
            this.btnStart.Name = "btnStart";
            this.btnStart.NormalFontColor = System.Drawing.Color.Black;
            this.btnStart.NormalImage = null;
            this.btnStart.Selected = false;
            this.btnStart.SelectedFontColor = System.Drawing.Color.Black;
            this.btnStart.SelectedImage = null;
            this.btnStart.Size = new System.Drawing.Size(36, 42);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "buttonEx1";
            this.toolTip1.SetToolTip(this.btnStart, "播放");
            this.btnStart.UseVisualStyleBackColor = true;
            // 
            // btnStop
            // 
            this.btnStop.DownFontColor = System.Drawing.Color.Black;
            this.btnStop.DownImage = null;
            this.btnStop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnStop.FlatAppearance.BorderSize = 0;
            this.btnStop.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.ForeColor = System.Drawing.Color.Black;
            this.btnStop.HandleEvent = true;
            this.btnStop.HoverFontColor = System.Drawing.Color.Black;
            this.btnStop.HoverImage = null;
            this.btnStop.IsDefault1 = false;
            this.btnStop.Location = new System.Drawing.Point(10, 5);
            this.btnStop.Mode = false;
            this.btnStop.Name = "btnStop";
            this.btnStop.NormalFontColor = System.Drawing.Color.Black;
            this.btnStop.NormalImage = null;
            this.btnStop.Selected = false;
            this.btnStop.SelectedFontColor = System.Drawing.Color.Black;
            this.btnStop.SelectedImage = null;
            this.btnStop.Size = new System.Drawing.Size(19, 20);
            this.btnStop.TabIndex = 0;
            this.btnStop.Text = "buttonEx1";
            this.toolTip1.SetToolTip(this.btnStop, "停止");
            this.btnStop.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.lblTatolPlayTime);
            this.panel12.Controls.Add(this.lblplayeTime);
            this.panel12.Controls.Add(this.msPosition);
            this.panel12.Location = new System.Drawing.Point(122, 3);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(250, 31);
            this.panel12.TabIndex = 2;
            // 
            // lblTatolPlayTime
            // 
            this.lblTatolPlayTime.AutoSize = true;
            this.lblTatolPlayTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lblTatolPlayTime.Location = new System.Drawing.Point(188, 9);
            this.lblTatolPlayTime.Name = "lblTatolPlayTime";
            this.lblTatolPlayTime.Size = new System.Drawing.Size(53, 12);
            this.lblTatolPlayTime.TabIndex = 9;
            this.lblTatolPlayTime.Text = "00:00:00";
            // 
            // lblplayeTime
            // 
            this.lblplayeTime.AutoSize = true;
            this.lblplayeTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lblplayeTime.Location = new System.Drawing.Point(5, 9);
            this.lblplayeTime.Name = "lblplayeTime";
            this.lblplayeTime.Size = new System.Drawing.Size(53, 12);
            this.lblplayeTime.TabIndex = 8;
            this.lblplayeTime.Text = "00:00:00";
            // 
            // msPosition
            // 
            this.msPosition.Animated = false;
            this.msPosition.AnimationSize = 0.2F;
            this.msPosition.AnimationSpeed = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.AnimateSpeed.Slow;
            this.msPosition.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.msPosition.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.msPosition.BackGroundImage = null;
            this.msPosition.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(245)))), ((int)(((byte)(233)))));
            this.msPosition.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(161)))), ((int)(((byte)(114)))));
            this.msPosition.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(204)))));
            this.msPosition.ButtonCornerRadius = ((uint)(2u));
            this.msPosition.ButtonSize = new System.Drawing.Size(12, 12);
            this.msPosition.ButtonStyle = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.ButtonType.Round;
            this.msPosition.ContextMenuStrip = null;
            this.msPosition.LargeChange = 2;
            this.msPosition.Location = new System.Drawing.Point(62, 6);
            this.msPosition.Maximum = 10;
            this.msPosition.Minimum = 0;
            this.msPosition.Name = "msPosition";
            this.msPosition.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.msPosition.ShowButtonOnHover = false;
            this.msPosition.Size = new System.Drawing.Size(120, 19);
            this.msPosition.SliderFlyOut = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.FlyOutStyle.Value;
            this.msPosition.SmallChange = 1;
            this.msPosition.SmoothScrolling = true;
            this.msPosition.TabIndex = 7;
            this.msPosition.TickColor = System.Drawing.Color.DarkGray;
            this.msPosition.TickStyle = System.Windows.Forms.TickStyle.None;
            this.msPosition.TickType = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.TickMode.BottomRight;
            this.toolTip1.SetToolTip(this.msPosition, "播放进度");
            this.msPosition.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.msPosition.TrackDepth = 1;
            this.msPosition.TrackFillColor = System.Drawing.Color.White;
            this.msPosition.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.msPosition.TrackShadow = false;
            this.msPosition.TrackShadowColor = System.Drawing.Color.DarkGray;
            this.msPosition.TrackStyle = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.TrackType.Normal;
            this.msPosition.Value = 0;
            this.msPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.msPosition_MouseDown);
            this.msPosition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.msPosition_MouseMove);
            this.msPosition.MouseUp += new System.Windows.Forms.MouseEventHandler(this.msPosition_MouseUp);
            // 
            // timerPlay
            // 
            this.timerPlay.Interval = 1000;
            this.timerPlay.Tick += new System.EventHandler(this.timerPlay_Tick);
            // 
            // UcSoundToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.panel13);
            this.Controls.Add(this.panel11);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UcSoundToolWindow";
            this.Size = new System.Drawing.Size(497, 37);
            this.panel13.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel13;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnSound;
        private System.Windows.Forms.Panel panel11;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnPause;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnStart;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnStop;
        private System.Windows.Forms.Panel panel12;
        private WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider ucMediaSlider;
        protected System.Windows.Forms.Label lblTatolPlayTime;
        protected System.Windows.Forms.Label lblplayeTime;
        protected WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider msPosition;
        protected System.Windows.Forms.Timer timerPlay;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
