/*
 * Lays a transparent panel exactly over a given control, so that hovering over it shows a titled
 * error tooltip. The constructor copies the control's size and location, then adds the panel to
 * the same parent in front of it. Disposing the panel releases the tooltip.
 */
using System;
using System.Windows.Forms;

namespace DorlaTo.CustomControl.Controls.Tip
{
	public class ErrorTip : Panel
	{
		private Control _shield;
		private string _title;
		private string _msg;
		
		public ErrorTip(Control shield,string title,string msg)
		{
			_shield = shield;
			_title = title;
			_msg = msg;

			this.Disposed += new EventHandler(ErrorTip_Disposed);
			this.Size = _shield.Size;
			this.Location = _shield.Location;
			// The shield must already have a parent. Index 0 brings the overlay to the front.
			_shield.Parent.Controls.Add(this);
			_shield.Parent.Controls.SetChildIndex(this, 0);

			this.InitializeTooltip();
		}

		private void ErrorTip_Disposed(object sender, EventArgs e)
		{
			_shield = null;
			this.DisposeToolTip();
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// With this style the control underneath still shows through.
				cp.ExStyle |= 32; //WS_EX_TRANSPARENT  
				return cp;
			}
		}

		private Ai.Control.ToolTip toolTip1;
		private void InitializeTooltip()
		{
			this.toolTip1 = new Ai.Control.ToolTip();
			this.toolTip1.DelayTime = 10;
			this.toolTip1.AutoClose = 3000;
			this.toolTip1.SetToolTipTitle(this,_title);
			this.toolTip1.SetToolTip(this,_msg);
		}

		private void DisposeToolTip()
		{
			if (this.toolTip1 != null)
			{
				this.toolTip1.Dispose();
				this.toolTip1 = null;
			}
		}
	}
}
