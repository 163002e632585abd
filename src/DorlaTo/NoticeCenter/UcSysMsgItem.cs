/*
 * Shows one notice row. Assigning ItemData copies its date, abstract, id and title into labels.
 * Clicking the title raises ViewNoticeInfo with the trimmed notice id kept in a hidden label.
 * Painting is done by the control with double buffering and adds a dashed divider along the
 * bottom.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
using DorlaTo.Model.Models.Model;

#endregion

namespace DorlaTo.NoticeCenter {
	/// <summary>
	/// 系统通知显示子控件
	/// </summary>
	public partial class UcSysMsgItem : UserControl {
		private SysNotice m_itemData;

		/// <summary>
		/// 每一行的数据
		/// </summary>
		public SysNotice ItemData {
			get { return m_itemData; }
			set {
				m_itemData = value;
				setdata();
			}
		}


		public UcSysMsgItem() {
			InitializeComponent();
			SetStyle(
				ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.Selectable |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer,
				true);
			UpdateStyles();
			// Only the title label reacts to clicks, and the hand cursor on enter and default
			// cursor on leave mark it as clickable.
			labtitle.Click += labtitle_Click;
			labtitle.MouseEnter += labtitle_MouseEnter;
			labtitle.MouseLeave += labtitle_MouseLeave;
		}

		void labtitle_MouseLeave(object sender, EventArgs e) {
			Cursor = Cursors.Default;
		}

		void labtitle_MouseEnter(object sender, EventArgs e) {
			Cursor = Cursors.Hand;
		}

		private void setdata() {
			// A null item leaves the labels showing their previous or designer text.
			if(m_itemData == null) return;
			labdate.Text = m_itemData.publishTime.FromDatabaseText().ToString();
			labdesc.Text = m_itemData.abstarct;
			labnoticeid.Text = m_itemData.annid;
			labtitle.Text = m_itemData.title;
		}

		private void labtitle_Click(object sender, EventArgs e) {
			OnFire();
		}

		/// <summary>
		/// 当前鼠标点击的条目
		/// </summary>
		public event Action<string> ViewNoticeInfo;

		protected override void OnPaint(PaintEventArgs e) {
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
			e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
			e.Graphics.PageUnit = GraphicsUnit.Pixel;
			base.OnPaint(e);
			if(this.Size.Height == 0 || this.Size.Width == 0) return;
			using(Pen p = new Pen(Color.FromArgb(188, 188, 188), 1)) {
				p.DashStyle = DashStyle.Dash;
				// The rectangle starts on the last pixel row, so only its top edge falls inside
				// the control, drawing a one-pixel dashed line at the bottom. For example, a
				// 647x43 control draws it at y=42.
				e.Graphics.DrawRectangle(p, new Rectangle(new Point(0, this.Size.Height - 1), new Size(this.Size.Width - 1, this.Size.Height - 1)));
			}
		}

		private void OnFire() {
			if(ViewNoticeInfo != null)
				ViewNoticeInfo(labnoticeid.Text.Trim());
		}
	}
}
