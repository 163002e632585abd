using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.AudioVideoCtl
{
    partial class FrmVlcVideoPlayer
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblplayeTime = new System.Windows.Forms.Label();
            this.lblTatolPlayTime = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.timerPlay = new System.Windows.Forms.Timer(this.components);
            this.msPosition = new WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider();
            this.ucVlcPlayer = new WeifenLuo.WinFormsUI.AudioVideoCtl.UCVlcPlayer();
            this.ucPlayeClt1 = new WeifenLuo.WinFormsUI.AudioVideoCtl.UCPlayeClt();
            this.btnmIn = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.SuspendLayout();
            // 
            // btnMaxMin
            // 
            this.btnMaxMin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(159)))), ((int)(((byte)(219)))));
            this.btnMaxMin.FlatAppearance.BorderSize = 0;
            this.btnMaxMin.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(159)))), ((int)(((byte)(219)))));
            this.btnMaxMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(159)))), ((int)(((byte)(219)))));
            this.btnMaxMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(159)))), ((int)(((byte)(219)))));
            this.btnMaxMin.Location = new System.Drawing.Point(523, 10);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Location = new System.Drawing.Point(87, 13);
            this.lblTitle.Size = new System.Drawing.Size(393, 14);
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(549, 10);
            // 
            // lblplayeTime
            // 
            this.lblplayeTime.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblplayeTime.AutoSize = true;
            this.lblplayeTime.ForeColor = System.Drawing.Color.White;
            this.lblplayeTime.Location = new System.Drawing.Point(6, 473);
            this.lblplayeTime.Name = "lblplayeTime";
            this.lblplayeTime.Size = new System.Drawing.Size(53, 12);
            this.lblplayeTime.TabIndex = 5;
            this.lblplayeTime.Text = "00:00:00";
            // 
            // lblTatolPlayTime
            // 
            this.lblTatolPlayTime.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lblTatolPlayTime.AutoSize = true;
            this.lblTatolPlayTime.ForeColor = System.Drawing.Color.White;
            this.lblTatolPlayTime.Location = new System.Drawing.Point(515, 473);
            this.lblTatolPlayTime.Name = "lblTatolPlayTime";
            this.lblTatolPlayTime.Size = new System.Drawing.Size(53, 12);
            this.lblTatolPlayTime.TabIndex = 6;
            this.lblTatolPlayTime.Text = "00:00:00";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(466, 494);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "open";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // timerPlay
            // 
            this.timerPlay.Interval = 1000;
            // 
            // msPosition
            // 
            this.msPosition.Animated = false;
            this.msPosition.AnimationSize = 0.2F;
            this.msPosition.AnimationSpeed = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.AnimateSpeed.Normal;
            this.msPosition.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.msPosition.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.msPosition.BackGroundImage = null;
            this.msPosition.ButtonAccentColor = System.Drawing.Color.DarkSlateGray;
            this.msPosition.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(214)))));
            this.msPosition.ButtonColor = System.Drawing.Color.White;
            this.msPosition.ButtonCornerRadius = ((uint)(2u));
            this.msPosition.ButtonSize = new System.Drawing.Size(12, 12);
            this.msPosition.ButtonStyle = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.ButtonType.Round;
            this.msPosition.ContextMenuStrip = null;
            this.msPosition.LargeChange = 2;
            this.msPosition.Location = new System.Drawing.Point(65, 469);
            this.msPosition.Maximum = 10;
            this.msPosition.Minimum = 0;
            this.msPosition.Name = "msPosition";
            this.msPosition.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.msPosition.ShowButtonOnHover = false;
            this.msPosition.Size = new System.Drawing.Size(444, 19);
            this.msPosition.SliderFlyOut = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.FlyOutStyle.None;
            this.msPosition.SmallChange = 1;
            this.msPosition.SmoothScrolling = true;
            this.msPosition.TabIndex = 4;
            this.msPosition.TickColor = System.Drawing.Color.DarkGray;
            this.msPosition.TickStyle = System.Windows.Forms.TickStyle.None;
            this.msPosition.TickType = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.TickMode.Standard;
            this.msPosition.TrackBorderColor = System.Drawing.Color.White;
            this.msPosition.TrackDepth = 1;
            this.msPosition.TrackFillColor = System.Drawing.Color.White;
            this.msPosition.TrackProgressColor = System.Drawing.Color.White;
            this.msPosition.TrackShadow = true;
            this.msPosition.TrackShadowColor = System.Drawing.Color.DarkGray;
            this.msPosition.TrackStyle = WeifenLuo.WinFormsUI.AudioVideoCtl.UCMediaSlider.TrackType.Value;
            this.msPosition.Value = 0;
            this.msPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.msPosition_MouseDown);
            this.msPosition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.msPosition_MouseMove);
            this.msPosition.MouseUp += new System.Windows.Forms.MouseEventHandler(this.msPosition_MouseUp);
            // 
            // ucVlcPlayer
            // 
            this.ucVlcPlayer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.ucVlcPlayer.BackColor = System.Drawing.Color.Black;
            this.ucVlcPlayer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ucVlcPlayer.CurrentPosition = 0;
            this.ucVlcPlayer.InitPlaytime = 0;
            this.ucVlcPlayer.Location = new System.Drawing.Point(8, 42);
            this.ucVlcPlayer.Name = "ucVlcPlayer";
            this.ucVlcPlayer.PlayStatus = PlayStatus.Stoping;
            this.ucVlcPlayer.Size = new System.Drawing.Size(564, 421);
            this.ucVlcPlayer.TabIndex = 3;
            this.ucVlcPlayer.Volume = 0;
            // 
            // ucPlayeClt1
            // 
            this.ucPlayeClt1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.ucPlayeClt1.Location = new System.Drawing.Point(7, 484);
            this.ucPlayeClt1.Name = "ucPlayeClt1";
            this.ucPlayeClt1.Size = new System.Drawing.Size(564, 57);
            this.ucPlayeClt1.TabIndex = 2;
            // 
            // btnmIn
            // 
            this.btnmIn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnmIn.BackColor = System.Drawing.Color.Transparent;
            this.btnmIn.DownBackColor = System.Drawing.Color.Transparent;
            this.btnmIn.DownFontColor = System.Drawing.Color.Black;
            this.btnmIn.DownImage = null;
            this.btnmIn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnmIn.FlatAppearance.BorderSize = 0;
            this.btnmIn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnmIn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnmIn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnmIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnmIn.ForeColor = System.Drawing.Color.Black;
            this.btnmIn.HandleEvent = true;
            this.btnmIn.HoverFontColor = System.Drawing.Color.Black;
            this.btnmIn.HoverImage = null;
            this.btnmIn.IsDefault1 = false;
            this.btnmIn.Location = new System.Drawing.Point(497, 10);
            this.btnmIn.Mode = false;
            this.btnmIn.Name = "btnmIn";
            this.btnmIn.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnmIn.NormalFontColor = System.Drawing.Color.Black;
            this.btnmIn.NormalImage = null;
            this.btnmIn.Selected = false;
            this.btnmIn.SelectedFontColor = System.Drawing.Color.Black;
            this.btnmIn.SelectedImage = null;
            this.btnmIn.Size = new System.Drawing.Size(16, 16);
            this.btnmIn.TabIndex = 10;
            this.btnmIn.UseVisualStyleBackColor = false;
            this.btnmIn.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // FrmVlcVideoPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 550);
            this.Controls.Add(this.btnmIn);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblTatolPlayTime);
            this.Controls.Add(this.lblplayeTime);
            this.Controls.Add(this.msPosition);
            this.Controls.Add(this.ucVlcPlayer);
            this.Controls.Add(this.ucPlayeClt1);
            this.DoubleBuffered = true;
            this.Name = "FrmVlcVideoPlayer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmVlcVideoPlayer";
            this.SizeChanged += new System.EventHandler(this.FrmVlcVideoPlayer_SizeChanged);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.ucPlayeClt1, 0);
            this.Controls.SetChildIndex(this.ucVlcPlayer, 0);
            this.Controls.SetChildIndex(this.msPosition, 0);
            this.Controls.SetChildIndex(this.lblplayeTime, 0);
            this.Controls.SetChildIndex(this.lblTatolPlayTime, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.btnmIn, 0);
            this.Controls.SetChildIndex(this.btnMaxMin, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected UCPlayeClt ucPlayeClt1;
        protected UCVlcPlayer ucVlcPlayer;
        protected UCMediaSlider msPosition;
        protected Label lblplayeTime;
        protected Label lblTatolPlayTime;
        protected Timer timerPlay;
        protected Button button1;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnmIn;
        
    }
}
