/*
 * Preview tool window for animation elements. It fills itself with one animation control panel. On
 * each Show it gives that panel the shown control, cast to a SWF player, before the base class
 * shows the window.
 */
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.CommonCon.Annimal;
using DorlaTo.ICore.ITeach;

namespace DorlaTo.CommonCon.AudioVideo
{
    public class UcAnimalPreviewToolWindow : TeachPreviewToolWindow
    {
        private UcAnnimalPlayerCltToolWindow tool;
        private IUcSWFPlayer iplayer;
        public UcAnimalPreviewToolWindow()
        {
            AddControlclt();
        }

        public override void Show(ITeachControl control)
        {
            TeachControl _teachControl = control as TeachControl;
            // The direct cast throws if the shown control is not a UcSWFPlayer; a null control
            // passes through as null.
            iplayer = (UcSWFPlayer)_teachControl;
            tool.Iucplayer = iplayer;
            base.Show(control);
        }

        private void AddControlclt()
        {
            tool = new UcAnnimalPlayerCltToolWindow();
            tool.Dock = DockStyle.Fill;
            Controls.Add(tool);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Name = "UcAnimalPreviewToolWindow";
            this.Size = new System.Drawing.Size(531, 45);
            this.ResumeLayout(false);

        }

        #endregion

        //生命周期管理
        protected override void DisposedReference()
        {
            // References are cleared before the base class does its own cleanup.
            tool = null;
            iplayer = null;
            base.DisposedReference();
        }
    }
}
