using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Controls.StripRenderer;

namespace WeifenLuo.WinFormsUI.Controls.CustomToolStrip
{
    /// <summary>
    /// 平面工具条。AutoHide=true 时鼠标离开工具条后自动隐藏(由所有者再显示)。
    /// </summary>
    public class UcToolStrip : ToolStrip
    {
        public UcToolStrip()
        {
            Renderer = new UcToolStripRenderer();
            GripStyle = ToolStripGripStyle.Hidden;
        }

        /// <summary>鼠标离开后自动隐藏</summary>
        [DefaultValue(false)]
        public bool AutoHide { get; set; }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Moving onto a child item also raises MouseLeave; only a pointer outside the strip hides it.
            if (AutoHide && Visible && !ClientRectangle.Contains(PointToClient(Cursor.Position)))
                Visible = false;
        }
    }
}
