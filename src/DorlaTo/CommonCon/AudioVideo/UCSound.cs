/*
 * Hosts one VLC-based player that fills the sound element and ties the player's state to
 * teaching-bus events. The constructor stores the control type, builds the player, then subscribes
 * through the type's TeachBus. Closing a project, or changing page or project, closes the player;
 * a state change only stops it. On disposal the control unsubscribes, clears the background image
 * and closes the player. Preview tools are placed in a strip just below the control.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.ICore.Bus;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.TeachModel;
using WeifenLuo.WinFormsUI.AudioVideoCtl;

namespace DorlaTo.CommonCon.AudioVideo
{
    /// <summary>
    /// 音频播放控件
    /// </summary>
    public class UCSound : TeachControl
    {
        /// <summary>
        /// Public because the sound preview tool window reads this player to drive playback for the
        /// shown element.
        /// </summary>
        public UCVlcPlayer ucVlcPlayer;

        public UCSound(ITeachControlType controlType)
        {
            // Must be set before AddEvent, which subscribes through ControlType.TeachBus.
            ControlType = controlType;

            InitializeComponent();

            AddEvent();
        }

        #region Overrides of UserControl

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // The background image is applied only at run time, not while the designer hosts the
            // control.
            if (!DesignMode)
            {
                InitialImage();
            }
        }
        #endregion

        #region Overrides of TeachControl

        public override void LoadControl()
        {
            base.LoadControl();

        }
        #endregion

        public override System.Drawing.Rectangle GetPreviewToolBound()
        {
            // The strip starts at the control's bottom edge (y = Height) and is 497 by 37, the
            // same size the sound preview tool window gives itself.
            return new System.Drawing.Rectangle(0, Height, 497, 37);
        }

        #region 私有方法
        private void TeachContext_StatChanged(CoursewareState obj)
        {
            // This is the only handler that checks the player for null; the others call it
            // directly.
            if (ucVlcPlayer!=null)
            {
                ucVlcPlayer.Stop();
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        private void UCVideo_Disposed(object sender, System.EventArgs e)
        {

            RemoveEvent();

            DisposeImage();
            // The player is closed after its image is cleared, while it is still referenced.
            ucVlcPlayer.Close();
        }
        /// <summary>
        /// 课件切换完成后清空播放器的状态
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        /// <param name="arg3"></param>
        private void TeachContext_PageChanged(PageModel arg1, PageModel arg2, CoursewareState arg3)
        {
            ucVlcPlayer.Close();
        }

        /// <summary>
        /// 课件切换完成后清空播放器的状态
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        /// <param name="arg3"></param>
        private void TeachContext_ProjectChanged(ProjectModel arg1, ProjectModel arg2, CoursewareState arg3)
        {
            ucVlcPlayer.Close();
        }

        /// <summary>
        /// 在工程关闭后清空播放器的状态
        /// </summary>
        /// <param name="project"></param>
        /// <param name="actionType"></param>
        private void TeachBus_ProjectAction(ProjectModel project, ProjectActionType actionType)
        {
            // Only the Close action resets the player; every other action type is ignored.
            if (actionType == ProjectActionType.Close)
            {
                ucVlcPlayer.Close();
            }
        }
        #endregion

        private void InitialImage()
        {
            // SetImage takes an expression that picks the property to set; DisposeImage passes
            // null to the same property to clear it.
            ucVlcPlayer.SetImage(t => t.BackgroundImage, ImageResource.teach_filecmd_audio);
            ucVlcPlayer.BackgroundImageLayout = ImageLayout.Stretch;
        }

        private void DisposeImage()
        {
            ucVlcPlayer.SetImage(t => t.BackgroundImage, null);
        }

        #region 事件管理

        private void AddEvent()
        {
            ControlType.TeachBus.ProjectAction += TeachBus_ProjectAction;
            ControlType.TeachBus.TeachContext.PageChanged += TeachContext_PageChanged;
            ControlType.TeachBus.TeachContext.ProjectChanged += TeachContext_ProjectChanged;
            ControlType.TeachBus.TeachContext.StatChanged += TeachContext_StatChanged;
            // The Disposed subscription is what triggers unsubscribing and closing the player when
            // the control is disposed.
            Disposed += UCVideo_Disposed;
        }

        private void RemoveEvent()
        {
            Disposed -= UCVideo_Disposed;
            // If the bus or its context is already null, the method returns early and the later
            // handlers are left as they are.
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
        #endregion

        #region 组件设计器生成的代码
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
        private IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ucVlcPlayer = new UCVlcPlayer();
            this.SuspendLayout();
            // 
            // ucVlcPlayer
            // 
            this.ucVlcPlayer.BackColor = System.Drawing.Color.White;
            this.ucVlcPlayer.CurrentPosition = 0D;
            this.ucVlcPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVlcPlayer.Location = new System.Drawing.Point(0, 0);
            this.ucVlcPlayer.Name = "ucVlcPlayer";
            this.ucVlcPlayer.PlayStatus = PlayStatus.Stop;
            this.ucVlcPlayer.Size = new System.Drawing.Size(32, 32);
            this.ucVlcPlayer.TabIndex = 0;
            this.ucVlcPlayer.Volume = 0;
            // 
            // UCSound
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucVlcPlayer);
            this.Name = "UCSound";
            this.Size = new System.Drawing.Size(32, 32);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
