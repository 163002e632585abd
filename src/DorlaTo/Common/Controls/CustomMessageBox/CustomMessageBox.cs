/*
 * Shows a borderless, topmost dialog that draws one line of message text above one or two
 * clickable panels, which act as buttons, and reports the choice through DialogResult. The
 * constructor sets the font, hooks the form's Paint handler, then calls Inital, which splits the
 * message on an optional flag string, measures the pieces to size the form and builds the button
 * panels. MessageBox_Paint repeats the measurement to center the text, drawing the flag string
 * between pieces in a larger font and another color. Each panel's colors live in fields that the
 * mouse handlers change before forcing a repaint, and the Click handlers set DialogResult, which
 * closes the form when it is shown modally.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DorlaTo.Common.Controls.CustomMessageBox
{
    public class CustomMessageBox : Form
	{
		private MessageBoxButtonType _buttontype = MessageBoxButtonType.Ok;
		/// <summary>
		/// Lower bound on the form width; narrower measured text is still shown in a form this
		/// wide.
		/// </summary>
		private int _minWidth = 400;
		private Color _lineColor = System.Drawing.Color.FromArgb(119, 119, 119);
		private Color _backgroundColor = System.Drawing.Color.FromArgb(85, 85, 85);
		private Color _cancelNormalColor = System.Drawing.Color.White;
		private Color _cancelOverColor = System.Drawing.Color.White;
		private Color _cancelDownColor = System.Drawing.Color.White;
		private Color _cancelDownBackgroundColor = System.Drawing.Color.FromArgb(51, 51, 51);
		private Color _okNormalColor = System.Drawing.Color.White;
		private Color _okOverColor = System.Drawing.Color.White;
		private Color _okDownColor = System.Drawing.Color.White;
		private Color _okDownBackgroundColor = System.Drawing.Color.FromArgb(51, 51, 51);
		private Color _textColor = System.Drawing.Color.White;
		/// <summary>
		/// Color used only for the flag string drawn between message pieces.
		/// </summary>
		private Color _textFlagColor = System.Drawing.Color.FromArgb(255, 187, 51);
		private Color _okColor = System.Drawing.Color.White;
		private Color _cancelColor = System.Drawing.Color.White;
		/// <summary>
		/// These two background fields are the live button state read by the panel Paint handlers;
		/// the mouse handlers overwrite them.
		/// </summary>
		private Color _okBackgroundColor = System.Drawing.Color.FromArgb(85, 85, 85);
		private Color _cancelBackgroundColor = System.Drawing.Color.FromArgb(85, 85, 85);
		private string _info = string.Empty;
		private string _flag = string.Empty;
		/// <summary>
		/// The flag font is larger than the message font, which is why the flag is drawn higher in
		/// MessageBox_Paint.
		/// </summary>
		private Font _infofont = FontHelper.Instance.SongTiFont(16F, FontStyle.Regular);
		private Font _flagfont = FontHelper.Instance.SongTiFont(24F, FontStyle.Regular);
		private IContainer components = null;
		public CustomMessageBox(string info, MessageBoxButtonType buttontype,string flag="")
		{
			this.InitializeComponent();
			this.Font = FontHelper.Instance.SongTiFont(12F, FontStyle.Regular);
			this.Registor();
			this.Inital(info, buttontype, flag);
		}
		/// <summary>
		/// The width is the sum of the piece widths plus one flag width between each pair of
		/// pieces, never after the last. With pieces measuring 120 and 150 and a flag of 30, width
		/// is 300, the form becomes 326 and is then raised to 400; a total of 500 would give 526.
		/// </summary>
		private void Inital(string info, MessageBoxButtonType buttontype,string flag="")
		{
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.BackColor = this._backgroundColor;
			this._info = info;
			this._flag = flag;
			this._buttontype = buttontype;
			string[] flags = {_flag};
			string[] messages=_info.Split(flags,StringSplitOptions.None);
			int width=0;
			int pieceIndex=0;

			foreach(string s in messages)
			{
				width+=(int)this.CreateGraphics().MeasureString(s,_infofont).Width;
				if(_flag.Length>0&&(pieceIndex<messages.Length-1))
					width+=(int)this.CreateGraphics().MeasureString(_flag,this._flagfont).Width;
				pieceIndex++;				
			}
			this.Width = width + 26;
			if (this._infofont.FontFamily.Name.ToString() == "宋体")
			{
				this.Height = 79;
			}
			this.Width = ((this.Width > this._minWidth) ? this.Width : this._minWidth);
			System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
			this.Controls.Add(panel);
			// With two buttons, the cancel panel fills the left half and the OK panel the right,
			// leaving a 2-pixel gap for the divider. For a width of 400, cancel spans x 0 to 198,
			// OK starts at 201 and the divider is drawn at 200.
			if (this._buttontype == MessageBoxButtonType.OkAndCancel)
			{
				System.Windows.Forms.Panel panel2 = new System.Windows.Forms.Panel();
				this.Controls.Add(panel2);
				panel2.Width = this.Width / 2 - 1;
				panel2.Height = 27;
				panel2.Location = new System.Drawing.Point(0, 53);
				panel2.BackColor = this.BackColor;
				panel2.Paint+= new System.Windows.Forms.PaintEventHandler(this.cancelpanel_Paint);
				panel2.MouseDown+= new System.Windows.Forms.MouseEventHandler(this.cancelpanel_MouseDown);
				panel2.MouseUp+= new System.Windows.Forms.MouseEventHandler(this.cancelpanel_MouseUp);
				panel2.MouseEnter+= new System.EventHandler(this.cancelpanel_MouseEnter);
				panel2.MouseLeave+= new System.EventHandler(this.cancelpanel_MouseLeave);
				panel2.Click+= new System.EventHandler(this.cancelpanel_Click);
				panel.Width = this.Width / 2 - 1;
				panel.Location = new System.Drawing.Point(this.Width / 2 + 1, 53);
			}
			else
			{
				panel.Width = this.Width;
				panel.Location = new System.Drawing.Point(0, 53);
			}
			// The panels start at y 53, just under the separator line that MessageBox_Paint draws
			// at y 52.
			panel.Height = 27;
			panel.BackColor = this.BackColor;
			panel.Paint+= new System.Windows.Forms.PaintEventHandler(this.okpanel_Paint);
			panel.MouseDown+= new System.Windows.Forms.MouseEventHandler(this.okpanel_MouseDown);
			panel.MouseUp+= new System.Windows.Forms.MouseEventHandler(this.okpanel_MouseUp);
			panel.MouseEnter+= new System.EventHandler(this.okpanel_MouseEnter);
			panel.MouseLeave+= new System.EventHandler(this.okpanel_MouseLeave);
			panel.Click+= new System.EventHandler(this.okpanel_Click);
		}
        private void Registor()
		{
			this.Paint+=new PaintEventHandler(this.MessageBox_Paint);
		}
		/// <summary>
		/// Repeats the width calculation from Inital so that painting can center the text; each
		/// piece width is truncated to an int before summing.
		/// </summary>
		private float MeasureString()
		{
			string[] flags = {_flag};
			string[] messages=_info.Split(flags,StringSplitOptions.None);
			int width=0;
			int pieceIndex=0;

			foreach(string s in messages)
			{
				width+=(int)this.CreateGraphics().MeasureString(s,_infofont).Width;
				if(_flag.Length>0&&(pieceIndex<messages.Length-1))
					width+=(int)this.CreateGraphics().MeasureString(_flag,this._flagfont).Width;
				pieceIndex++;				
			}
			return width;
		}
		private void UnRegistor()
		{
			this.Paint-=new PaintEventHandler(this.MessageBox_Paint);		
        }
		/// <summary>
		/// Height is forced back to 79 on every paint. The vertical divider is drawn only for types
		/// other than Ok, Cancel and Close. The text starts at half the unused width, e.g. (400 -
		/// 300) / 2 = 50.
		/// </summary>
		private void MessageBox_Paint(object sender, PaintEventArgs e)
		{
			if (this.Height!=79)
			    this.Height=79;
		    e.Graphics.DrawLine(new System.Drawing.Pen(new System.Drawing.SolidBrush(this._lineColor)), new System.Drawing.Point(0, 52), new System.Drawing.Point(this.Width, 52));
			if (this._buttontype != MessageBoxButtonType.Ok && this._buttontype != MessageBoxButtonType.Cancel && this._buttontype != MessageBoxButtonType.Close)
			{
				e.Graphics.DrawLine(new System.Drawing.Pen(new System.Drawing.SolidBrush(this._lineColor)), new System.Drawing.Point(this.Width / 2, 54), new System.Drawing.Point(this.Width / 2, this.Height - 2));
			}
			float start=(this.Width -MeasureString())/ 2F;
			if(_flag!=string.Empty)
			{
				string[] flags = {_flag};
				string[] messages=_info.Split(flags,StringSplitOptions.None);
				int pieceIndex=0;
				// Pieces sit at y 17.5 and the larger flag at y 10.5; the loop stops after the
				// last piece so no trailing flag is drawn.
				foreach(string s in messages)
				{
					PointF ptInfo= new PointF(start,17.5f);
					start+=e.Graphics.MeasureString(s,this._infofont).Width;
					e.Graphics.DrawString(s, this._infofont, new System.Drawing.SolidBrush(this._textColor), ptInfo);
					if(messages.Length-1==pieceIndex)
						break;
					PointF ptflag= new PointF(start,10.5f);
					start+=e.Graphics.MeasureString(_flag,this._flagfont).Width;
					e.Graphics.DrawString(this._flag, this._flagfont, new SolidBrush(this._textFlagColor), ptflag);				
					pieceIndex++;	
				}						
			}
			else 
			{
				PointF ptInfo= new PointF(start,17.5f);
				e.Graphics.DrawString(this._info, this._infofont, new System.Drawing.SolidBrush(this._textColor), ptInfo);
			}
		}
		/// <summary>
		/// Mouse handlers for the OK panel only change its color fields; Refresh repaints the panel
		/// at once so the new colors show. They run in the order enter, down, up, leave.
		/// </summary>
		private void okpanel_MouseLeave(object sender, System.EventArgs e)
		{
			this._okColor = this._okNormalColor;
			this._okBackgroundColor = System.Drawing.Color.FromArgb(85, 85, 85);
			System.Windows.Forms.Panel panel = sender as System.Windows.Forms.Panel;
			panel.Refresh();
		}
		private void okpanel_MouseEnter(object sender, System.EventArgs e)
		{
			this._okBackgroundColor = System.Drawing.Color.FromArgb(119, 119, 119);
			this._okColor = this._okOverColor;
			System.Windows.Forms.Panel panel = sender as System.Windows.Forms.Panel;
			panel.Refresh();
		}
		private void okpanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this._okBackgroundColor = System.Drawing.Color.White;
			this._okColor = this._okOverColor;
			System.Windows.Forms.Panel panel = sender as System.Windows.Forms.Panel;
			panel.Refresh();
		}
		private void okpanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this._okBackgroundColor = this._okDownBackgroundColor;
			this._okColor = this._okDownColor;
			System.Windows.Forms.Panel panel = sender as System.Windows.Forms.Panel;
			panel.Refresh();
		}
		/// <summary>
		/// The label depends on the button type, so a single panel can show the cancel or close
		/// label, but okpanel_Click still reports DialogResult.OK for it.
		/// </summary>
		private void okpanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Windows.Forms.Panel panel = sender as System.Windows.Forms.Panel;
			e.Graphics.FillRectangle(new System.Drawing.SolidBrush(this._okBackgroundColor), new System.Drawing.Rectangle(0, 0, panel.Width, panel.Height));
			System.Drawing.SizeF sizeF = default(System.Drawing.SizeF);
			string text = string.Empty;
			switch (this._buttontype)
			{
			case MessageBoxButtonType.Ok:
				text = "确定";
				break;
			case MessageBoxButtonType.Cancel:
				text = "取消";
				break;
			case MessageBoxButtonType.Close:
				text = "关闭";
				break;
			case MessageBoxButtonType.OkAndCancel:
				text = "确定";
				break;
			}
			sizeF = e.Graphics.MeasureString(text, this._infofont);
			// The label is centered by subtracting its measured size from the panel size and
			// halving each axis.
			e.Graphics.DrawString(text, this._infofont, new System.Drawing.SolidBrush(this._okColor), new System.Drawing.PointF((panel.Width - sizeF.Width) / 2F, (panel.Height - sizeF.Height) / 2F));
		}
		/// <summary>
		/// These mirror the OK panel handlers but use the cancel color fields; they are attached
		/// only in the two-button layout.
		/// </summary>
		private void cancelpanel_MouseLeave(object sender, System.EventArgs e)
		{
			this._cancelBackgroundColor = System.Drawing.Color.FromArgb(85, 85, 85);
			this._cancelColor = this._cancelNormalColor;
			System.Windows.Forms.Panel panel = sender as System.Windows.Forms.Panel;
			panel.Refresh();
		}
		private void cancelpanel_MouseEnter(object sender, System.EventArgs e)
		{
			this._cancelBackgroundColor = System.Drawing.Color.FromArgb(119, 119, 119);
			this._cancelColor = this._cancelOverColor;
			System.Windows.Forms.Panel panel = sender as System.Windows.Forms.Panel;
			panel.Refresh();
		}
		private void cancelpanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this._cancelBackgroundColor = System.Drawing.Color.White;
			this._cancelColor = this._cancelOverColor;
			System.Windows.Forms.Panel panel = sender as System.Windows.Forms.Panel;
			panel.Refresh();
		}
		private void cancelpanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this._cancelBackgroundColor = this._cancelDownBackgroundColor;
			this._cancelColor = this._cancelDownColor;
			System.Windows.Forms.Panel panel = sender as System.Windows.Forms.Panel;
			panel.Refresh();
		}
		/// <summary>
		/// The cancel panel always draws the same fixed label, centered the same way as the OK
		/// label.
		/// </summary>
		private void cancelpanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Windows.Forms.Panel panel = sender as System.Windows.Forms.Panel;
			e.Graphics.FillRectangle(new System.Drawing.SolidBrush(this._cancelBackgroundColor), new System.Drawing.Rectangle(0, 0, panel.Width, panel.Height));
			System.Drawing.SizeF sizeF = default(System.Drawing.SizeF);
			string text = "取消";
			sizeF = e.Graphics.MeasureString(text, this._infofont);
			e.Graphics.DrawString(text, this._infofont, new System.Drawing.SolidBrush(this._cancelColor), new System.Drawing.PointF((panel.Width - sizeF.Width) / 2F, (panel.Height - sizeF.Height) / 2F));
		}
		/// <summary>
		/// Setting DialogResult on a form shown with ShowDialog closes it and returns this value to
		/// the caller.
		/// </summary>
		private void cancelpanel_Click(object sender, System.EventArgs e)
		{
			base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
		private void okpanel_Click(object sender, System.EventArgs e)
		{
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Sets the form to be borderless and topmost; the client size and font set here are
		/// replaced later by the constructor and Inital.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(257, 56);
			this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			base.Name = "CustomMessageBox";
			this.Text = "MessageBox";
			base.TopMost = true;  
			base.ResumeLayout(false);
		}
	}
}
