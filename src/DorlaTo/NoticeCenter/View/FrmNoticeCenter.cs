/*
 * Hosts a UcNoticeView that fills the form and refreshes it whenever the main view service
 * switches its host to this form. The form subscribes to HostChanging when it is built and
 * unsubscribes on dispose, so the service stops calling into a disposed form.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using Unity;
using DorlaTo.Book.CustomControl;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.ICore;

#endregion

namespace DorlaTo.NoticeCenter.View {
	/// <summary>
	/// 通知Form
	/// </summary>
	public partial class FrmNoticeCenter : FrmViewBase {
		private IMainViewService imainview;
		private UcNoticeView _noticeview;

		public FrmNoticeCenter() {
			InitializeComponent();

			RecordRegister();
			imainview = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
			imainview.HostChanging += imainview_HostChaning;
			_noticeview = new UcNoticeView();
			_noticeview.Location = new Point(3, 3);
			// The view is sized from the form minus small margins here, and the Load handler then
			// docks it to fill.
			_noticeview.Width = Width - 6;
			_noticeview.Height = Height - 8;
			_noticeview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(_noticeview);
			this.Load += FrmNoticeCenter_Load;
			Disposed += FrmNoticeCenter_Disposed;
		}

		void FrmNoticeCenter_Disposed(object sender, EventArgs e) {
			imainview.HostChanging -= imainview_HostChaning;
			_noticeview = null;
			imainview = null;
		}

		private void FrmNoticeCenter_Load(object sender, EventArgs e) {
			_noticeview.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// 主屏幕切换完成
		/// </summary>
		private bool imainview_HostChaning(Form arg1, Form arg2) {
			// It refreshes only when the incoming form is this one and its handle exists. The
			// handler always returns true.
			if(arg2 == this && _noticeview != null && IsHandleCreated) {
				_noticeview.RefreshData();
			}
			return true;
		}

		/// <summary>
		/// 生命周期注册
		/// </summary>
		private void RecordRegister() {
			this.FormLifeRecord("FrmNoticeCenter");
		}
	}
}
