/*
 * A video element control that holds two players, both docked to fill it: a UCVlcPlayer and a
 * Windows Media Player ActiveX control. On load, files with a .mpg or .mpeg extension go to the
 * Windows Media Player and every other file goes to the VLC player, with the unused player hidden.
 * The control subscribes to the teach bus when it is built. It closes the VLC player when the page
 * or project changes or a project is loaded, and stops it when the courseware state changes. On
 * dispose it unsubscribes and then closes the VLC player.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.Service;
using WeifenLuo.WinFormsUI.AudioVideoCtl;
using System.IO;
using DorlaTo.Define;
using DorlaTo.Common;

namespace DorlaTo.CommonCon.AudioVideo
{
    public class UCVideo : TeachControl
    {
        private System.ComponentModel.IContainer components = null;
        public UCVlcPlayer ucVlcPlayer;
        //添加使用WMP控件播放器组件WMP
        public AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
      

        public UCVideo(ITeachControlType controlType)
        {
            ControlType = controlType;
            // The players are created before subscribing, because the bus handlers use
            // ucVlcPlayer.
            InitializeComponent();
            AddEvent();
        }

        /// <summary>
        /// The extension check is case-sensitive, so "a.mpg" goes to Windows Media Player while
        /// "a.MPG" and "a.mp4" stay on the VLC player.
        /// </summary>
        void SetDifShow()
        {
            //播放平台做MPEG的音视频的特殊处理：使用播放器控件
            if (Path.GetExtension(Model.ResourceFileName) == ".mpg" || Path.GetExtension(Model.ResourceFileName) == ".mpeg")
            {
                ucVlcPlayer.Visible = false;
                axWindowsMediaPlayer1.Visible = true;
                SetMediaPlayer(Model.ResourceFileName);
                return;
            }
            //播放平台做特殊处理
            ucVlcPlayer.Visible = true;
            axWindowsMediaPlayer1.Visible = false;
        }
        /// <summary>
        /// 将地址赋值到播放器控件
        /// </summary>
        /// <param name="url"></param>
        public void SetMediaPlayer(string url)
        {
            this.axWindowsMediaPlayer1.URL = url;
            // Stopping right after the URL is set keeps the file from playing when Windows Media
            // Player's autoStart is on.
            this.axWindowsMediaPlayer1.Ctlcontrols.stop();
        }

        void TeachContext_StatChanged(CoursewareState obj)
        {
            // This is the only handler that checks ucVlcPlayer for null; the others call it
            // directly.
            if (ucVlcPlayer != null)
                ucVlcPlayer.Stop();
        }

        private void UCVideo_Disposed(object sender, EventArgs e)
        {
            RemoveEvent();
            // Unsubscribing first means no bus event reaches the player after it is closed.
            ucVlcPlayer.Close();
        }

        void TeachContext_ProjectChanged(ProjectModel arg1, ProjectModel arg2, CoursewareState arg3)
        {
            ucVlcPlayer.Close();
        }

        void TeachContext_PageChanged(PageModel arg1, PageModel arg2, CoursewareState arg3)
        {
            ucVlcPlayer.Close();
        }

        void TeachBus_ProjectAction(ProjectModel project, ICore.Bus.ProjectActionType actionType)
        {
            if (actionType == ICore.Bus.ProjectActionType.Load)
            {
                ucVlcPlayer.Close();
            }
        }


        public override void LoadControl()
        {
            base.LoadControl();
            SetDifShow();
        }

        public override Rectangle GetPreviewToolBound()
        {
            // The width is at least 497, the toolbar's own width, so a control 300 wide gets 497
            // and one 640 wide gets 640. The rectangle starts at y = Height, directly under the
            // control, and is 37 high.
            var width = 497;
            if (Width > 497)
            {
                width = Width;
            }
            return new Rectangle(0, Height, width, 37);
        }

        private void AddEvent()
        {
            ControlType.TeachBus.ProjectAction += TeachBus_ProjectAction;
            ControlType.TeachBus.TeachContext.PageChanged += TeachContext_PageChanged;
            ControlType.TeachBus.TeachContext.ProjectChanged += TeachContext_ProjectChanged;
            ControlType.TeachBus.TeachContext.StatChanged += TeachContext_StatChanged;
            this.Disposed += UCVideo_Disposed;
        }
        private void RemoveEvent()
        {
            this.Disposed -= UCVideo_Disposed;
            // Unsubscribing stops at the first null: a null bus skips all four handlers, and a
            // null context skips the three context handlers.
            if (ControlType.TeachBus == null)
            {
                return;
            }
            ControlType.TeachBus.ProjectAction -= TeachBus_ProjectAction;
            if (ControlType.TeachBus.TeachContext == null)
            {
                return;
            }
            ControlType.TeachBus.TeachContext.PageChanged -= TeachContext_PageChanged;
            ControlType.TeachBus.TeachContext.ProjectChanged -= TeachContext_ProjectChanged;
            ControlType.TeachBus.TeachContext.StatChanged -= TeachContext_StatChanged;

        }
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

        /// <summary>
        /// The ActiveX player's OcxState is set between BeginInit and EndInit, which is the order
        /// AxHost needs to restore its saved state from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCVideo));
            this.ucVlcPlayer = new WeifenLuo.WinFormsUI.AudioVideoCtl.UCVlcPlayer();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            //这是和播放器加载框架代码相关的设置
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // ucVlcPlayer
            // 
            this.ucVlcPlayer.BackColor = System.Drawing.Color.Black;
            this.ucVlcPlayer.CurrentPosition = 0;
            this.ucVlcPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVlcPlayer.InitPlaytime = 0;
            this.ucVlcPlayer.Location = new System.Drawing.Point(0, 0);
            this.ucVlcPlayer.Name = "ucVlcPlayer";
            this.ucVlcPlayer.PlayStatus = WeifenLuo.WinFormsUI.AudioVideoCtl.PlayStatus.Stop;
            this.ucVlcPlayer.Size = new System.Drawing.Size(150, 150);
            this.ucVlcPlayer.TabIndex = 1;
            this.ucVlcPlayer.Volume = 0;

            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(0, 0);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(150, 150);
            this.axWindowsMediaPlayer1.TabIndex = 2;
            
            // 
            // UCVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axWindowsMediaPlayer1);
            this.Controls.Add(this.ucVlcPlayer);
            
            //播放平台双缓冲
            this.DoubleBuffered = true;
            this.Name = "UCVideo";
                    
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
