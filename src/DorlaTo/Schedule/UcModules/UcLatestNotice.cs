/*
 * Fills the home list with the titles of notices for the user's organization, asking the
 * announcement service for page 1 with five entries. RefreshNoticeData runs once on load outside
 * the designer and can be called again to refresh. With no user, a network state other than
 * NormalAndAuth, or an unsuccessful response, it shows no rows, and the block's ErrorInfo message
 * appears.
 */
using System;
using System.Linq;
using DorlaTo.Common.Global;
using DorlaTo.Model.Models.Model;
using DorlaTo.Platform.Core.App;
using RestSharp;
using Unity;

namespace DorlaTo.Schedule.UcModules
{
    /// <summary>
    /// The latest notices of the user's school (an_ListPagedAnnouncementMapByParam, first page).
    /// </summary>
    public class UcLatestNotice : UcHomeList
    {
        private const int PageSize = 5;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                RefreshNoticeData();
            }
        }

        public void RefreshNoticeData()
        {
            NoticeCenterInfo info = null;
            var user = GlobalVariant.Instance.User;
            // The request is sent only in the NormalAndAuth state. Any other state goes straight
            // to the empty display.
            if (user != null && MyApp.NetworkContext.CurrentNetworkState == NetworkStatFlag.NormalAndAuth)
            {
                var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
                WebRequest req = WebRequest.Create("an_ListPagedAnnouncementMapByParam", "appRequest", Method.POST);
                req.AddWebParam("orgID", user.org_id);
                req.AddWebParam("pageSize", PageSize.ToString());
                req.AddWebParam("userType", user.user_type.ToString());
                req.AddWebParam("cpage", "1");
                WebResponse<NoticeCenterInfo> res = client.Execute<NoticeCenterInfo>(req);
                if (res.AccessSccuessed)
                {
                    info = res.Entity;
                }
            }
            // A response with no result list counts the same as no response.
            ShowItems(info == null || info.result == null ? null : info.result.Select(n => n.title));
        }
    }
}
