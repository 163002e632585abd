/*
 * Lazily creates and reuses one notice-center form for this host, registered under the name
 * "modulenotice".
 */
#region

using System;
using DorlaTo.NoticeCenter.View;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;

#endregion

namespace DorlaTo.NoticeCenter.Module {
	public class NoticeCenterModule : HostBase {
		private FrmNoticeCenter _notice;

		protected override FrmViewBase GetFormView() {
			if(_notice == null) {
				_notice = new FrmNoticeCenter();
				_notice.Disposed += _notice_Disposed;
			}
			return _notice;
		}

		/// <summary>
		/// Clearing the field lets the next GetFormView call build a fresh form.
		/// </summary>
		void _notice_Disposed(object sender, EventArgs e) {
			_notice = null;
		}

		public override string Name {
			get { return "modulenotice"; }
		}
	}
}
