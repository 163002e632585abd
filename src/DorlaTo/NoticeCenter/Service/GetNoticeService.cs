/*
 * Fetches notice data through the app's web client: a paged notice list for an organisation and
 * user type, and the memo text of one notice. Both methods resolve the client from the service
 * locator and post an "appRequest" call.
 */
#region

using System;
using Unity;
using RestSharp;
using DorlaTo.Model;
using DorlaTo.Model.Models.Model;
using DorlaTo.Platform.Core.App;

#endregion

namespace DorlaTo.NoticeCenter.Service {
	/// <summary>
	/// 通知获取服务
	/// </summary>
	public class GetNoticeService {
		private static GetNoticeService m_instance;

		public static GetNoticeService GetInstance() {
			if(m_instance == null) m_instance = new GetNoticeService();
			return m_instance;
		}

		public NoticeCenterInfo GetNoticeList(string orgid, int pagesize, int page, string usertype) {
			try {
				// If the network state is not NormalAndAuth, no request is sent and the caller
				// gets null, the same result as a failed or throwing request.
				if(MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.NormalAndAuth)
					return null;
				var client =
					MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
				WebRequest req = null;
				req = WebRequest.Create("an_ListPagedAnnouncementMapByParam", "appRequest", Method.POST);
				req.AddWebParam("orgID", orgid);
				req.AddWebParam("pageSize", pagesize.ToString());
				req.AddWebParam("userType", usertype);
				req.AddWebParam("cpage", page.ToString());

				WebResponse<NoticeCenterInfo> res = client.Execute<NoticeCenterInfo>(req);
				if(res.AccessSccuessed)
					return res.Entity;
			} catch(Exception) {
			}
			return null;
		}

		/// <summary>
		/// 获取通知信息
		/// </summary>
		public string GetNotice(string noticeid) {
			var client =
				MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
			WebRequest req = null;
			req = WebRequest.Create("an_GetAnnouncementMemoById", "appRequest", Method.POST);
			req.AddWebParam("ID", noticeid);

			WebResponse<string> res = client.Execute<string>(req);
			// This method has no network-state check or catch. Exceptions reach the caller, and a
			// response that is not Completed yields a fixed error message instead of null.
			if(res.ResponseStatus == ResponseStatus.Completed) {
				return res.GetPropertieFromBody<string>("");
			}
			return "网络故障或者出错！";
		}
	}
}
