/*
 * Draws a grey status message next to an icon, optionally followed by fixed black hint lines.
 * SetInfomation stores the new text and repaints at once. The private helpers measure text to
 * highlight a keyword and split text into width-bounded lines.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Res;
using DorlaTo.Read.Controls;

namespace DorlaTo.Read.VideoCenter
{
	public class UCErrorPanl : UserControl
	{
		/// <summary>
		/// When set, OnPaint draws three extra lines at fixed positions under the message.
		/// </summary>
		public bool IsMoreString
		{
			get
			{
				return this._isMoreString;
			}
			set
			{
				this._isMoreString = value;
			}
		}

		public global::System.Drawing.Image Icon
		{
			get
			{
				return this._erroricon;
			}
			set
			{
				this._erroricon = value;
				this.icon.Image = this._erroricon;
			}
		}

		public UCErrorPanl(string information, ErrorType viewtype = ErrorType.NORMAL, string keyword = "")
		{
			// User paint, double buffering and transparent back color are enabled before the child
			// icon is created.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.InitializeComponent();
			this._viewtype = viewtype;
			this._infomation = information;
			this._keyword = keyword;
			this._erroricon = ImageResource.read_frmResource_empty;
			this.icon.Image = this._erroricon;
		}

		public void SetInfomation(string information, ErrorType viewtype = ErrorType.NORMAL, string keyword = "")
		{
			this._infomation = information;
			this._viewtype = viewtype;
			this._keyword = keyword;
			base.Refresh();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Font font = FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);
			SolidBrush solidBrush = new SolidBrush(Color.FromArgb(170, 170, 170));
			// Text narrower than Width-120 is centered and shifted 20 px right. For example, width
			// 414 and text width 200 give x = 127. Wider text wraps in a box starting at x 80.
			if (e.Graphics.MeasureString(this._infomation, font).Width < this.Width - 120)
			{
				e.Graphics.DrawString(this._infomation, font, solidBrush, new PointF((this.Width - e.Graphics.MeasureString(this._infomation, font).Width) / 2f + 20, 30f));
			}
			else
			{
				e.Graphics.DrawString(this._infomation, font, solidBrush, new RectangleF(80f, 30f, this.Width - 120, this.Height - 110));
			}
			if (this.IsMoreString)
			{
				SolidBrush blackBrush = new SolidBrush(Color.FromArgb(0, 0, 0));
				e.Graphics.DrawString("优课建议您:", font, blackBrush, new RectangleF(125f, 60f, this.Width - 120, this.Height - 110));
				e.Graphics.DrawString("利用关键词检索感兴趣的视频", font, blackBrush, new RectangleF(125f, 80f, this.Width - 120, this.Height - 110));
				e.Graphics.DrawString("其他老师正在看:", font, blackBrush, new RectangleF(20f, 135f, this.Width - 120, this.Height - 110));
			}
			// The font and brush are created on each paint and disposed here, but the black brush
			// is not.
			font.Dispose();
			solidBrush.Dispose();
			base.OnPaint(e);
		}

		/// <summary>
		/// The text is split on the _keyword field, while the keyword argument is what gets drawn
		/// between parts. Non-empty text that leaves no parts after the split is drawn whole in
		/// red.
		/// </summary>
		private void DrawString(string text, PointF p, ref Graphics g, string keyword, Font font)
		{
			string[] array = text.Split(new string[] { this._keyword }, StringSplitOptions.RemoveEmptyEntries);
			if (text.Length > 0 && array.Length == 0)
			{
				SolidBrush solidBrush = new SolidBrush(Color.FromArgb(204, 0, 0));
				g.DrawString(text, font, solidBrush, p);
				solidBrush.Dispose();
			}
			float offset = 0f;
			int i = 1;
			foreach (string part in array)
			{
				p.X += offset;
				SolidBrush solidBrush2 = new SolidBrush(Color.FromArgb(170, 170, 170));
				g.DrawString(part, font, solidBrush2, p);
				solidBrush2.Dispose();
				offset += g.MeasureString(part, font).Width;
				if (i != array.Length)
				{
					SolidBrush solidBrush3 = new SolidBrush(Color.FromArgb(204, 0, 0));
					g.DrawString(keyword, font, solidBrush3, p);
					solidBrush3.Dispose();
					offset += g.MeasureString(part, font).Width;
				}
				i++;
			}
		}

		/// <summary>
		/// Line count is the measured width divided by width, plus one. For example, 500 px text at
		/// width 200 gives 3 lines. Each line starts where the previous one ended.
		/// </summary>
		private string[] Split(string text, int width, Font font)
		{
			SizeF sizeF = base.CreateGraphics().MeasureString(text, font);
			int lineCount = (int)(sizeF.Width / width) + 1;
			string[] array = new string[lineCount];
			int start = 1;
			for (int i = 0; i < lineCount; i++)
			{
				array[i] = this.GetLine(text.Substring(start - 1, text.Length - start), width, font);
				start += array[i].Length;
			}
			return array;
		}

		/// <summary>
		/// Grows a prefix one character at a time, measuring each, until it exceeds width or
		/// matches it exactly. An exact match keeps the final length. Otherwise the length is
		/// reduced by one before taking the substring.
		/// </summary>
		private string GetLine(string text, int width, Font font)
		{
			Graphics graphics = base.CreateGraphics();
			SizeF sizeF = graphics.MeasureString(text, font);
			float lineWidth = 0f;
			int length = 0;
			string line = string.Empty;
			bool exactFit = false;
			while (lineWidth <= width)
			{
				if (length > text.Length)
				{
					break;
				}
				line = text.Substring(0, length++);
				lineWidth = graphics.MeasureString(line, font).Width;
				if (lineWidth == width)
				{
					exactFit = true;
					break;
				}
			}
			if (!exactFit)
			{
				length--;
			}
			return text.Substring(0, length);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.icon = new PictureBox();
			((ISupportInitialize)this.icon).BeginInit();
			base.SuspendLayout();
			this.icon.Location = new Point(36, 33);
			this.icon.Margin = new Padding(2);
			this.icon.Name = "icon";
			this.icon.Size = new Size(71, 71);
			this.icon.TabIndex = 0;
			this.icon.TabStop = false;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.icon);
			this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.Margin = new Padding(2);
			base.Name = "UCErrorPanl";
			base.Size = new Size(414, 155);
			((ISupportInitialize)this.icon).EndInit();
			base.ResumeLayout(false);
		}

		private Image _erroricon;

		private bool _isMoreString;

		private ErrorType _viewtype = ErrorType.NORMAL;

		private string _infomation = string.Empty;

		private string _keyword = string.Empty;

		private IContainer components;

		private PictureBox icon;
	}
}
