using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using log4net;
using Unity;
using DorlaTo.Common.Global;
using DorlaTo.DataAccess.Network;
using DorlaTo.ICore.Dao;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;
using RestSharp;

namespace DorlaTo.ModelService.Service
{
    /// <summary>
    /// The shop's calls to the server: the commodity list, a commodity's detail and packages, and the
    /// download of a commodity. A download needs the user's permission, which only a paid order gives:
    /// buying makes an order, and while it is unpaid nothing is downloaded.
    /// </summary>
    public class ShopService
    {
        private readonly ILog _logger = LogManager.GetLogger("ServiceInterface");
        private readonly INetworkDao _dao = new NetworkDao();

        /// <summary>A download was handed over (the page's loading dialog may close).</summary>
        public event EventHandler<EventArgs> DownLoadingEvent;
        /// <summary>A permitted commodity's package is to be downloaded.</summary>
        public event EventHandler<DownloadForShopEventArgs> DownloadBookEvent;

        /// <summary>Why the last DownloadCommidity refused; the page shows it and clears it.</summary>
        public string DownMsg { get; set; }

        private static string Id(ListLabelVo vo)
        {
            return vo == null ? "" : vo.Id;
        }

        public ShopCommidityModel GetCommidityFromShop(ListLabelVo grade, ListLabelVo publisher, ListLabelVo subject, int comType, int pageNum, int currentPage, string keyword, string contentType)
        {
            try
            {
                var user = GlobalVariant.Instance.User;
                return _dao.GetBooksFromShop(user.id, comType, (int)user.user_type, currentPage, pageNum, Id(publisher), Id(grade), Id(subject), keyword ?? "", contentType ?? "");
            }
            catch (Exception ex)
            {
                _logger.Error("书城查询失败", ex);
                return null;
            }
        }

        public ShopCommidityDetailAllModel getCommidityDetail(string comId, string userId)
        {
            return _dao.getCommidityDetail(comId, userId);
        }

        public ShopCommidityEntityListModel getCommidityEntityPackages(string comId)
        {
            return _dao.getCommidityEntityPackages(comId, "windows");
        }

        /// <summary>
        /// Downloads a commodity the user may have: without permission it is bought, and an order that
        /// stays unpaid refuses the download with DownMsg.
        /// </summary>
        public bool DownloadCommidity(string userId, string comId, Form owner)
        {
            ShopUserCommidityLicense license = _dao.getUserComLicense(userId, comId);
            if (license == null)
            {
                DownMsg = "网络连接失败，请稍后再试。";
                return false;
            }
            if (!license.result)
            {
                ShopPayForCommidityModel order = _dao.PayForCommidity(userId, comId);
                if (order == null)
                {
                    DownMsg = "网络连接失败，请稍后再试。";
                    return false;
                }
                if (!order.result)
                {
                    DownMsg = "该商品的订单尚未支付，支付完成后才能下载。";
                    return false;
                }
            }
            ShopCommidityEntityListModel packages = getCommidityEntityPackages(comId);
            if (packages == null || packages.dataList == null || packages.dataList.Count == 0)
            {
                DownMsg = "服务器上该资源不存在。";
                return false;
            }
            if (DownloadBookEvent != null)
                DownloadBookEvent(this, new DownloadForShopEventArgs(comId, packages.dataList[0].size, packages.dataList[0].id));
            if (DownLoadingEvent != null)
                DownLoadingEvent(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Starts the download task of a commodity's package from the devices the server names for it.
        /// </summary>
        public void DownloadFile(string comId, long size, string entityPackageId, bool isUpdate)
        {
            var user = GlobalVariant.Instance.User;
            WebClient client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = WebRequest.Create("sh_GetAvailableDeviceOfComByMap", "appRequest", Method.POST);
            request.AddWebParam("comID", comId);
            request.AddWebParam("entityPackageId", entityPackageId);
            request.AddWebParam("clientAgent", "window");
            request.AddWebParam("userID", user.id);
            request.AddWebParam("orgID", user.org_id);
            WebResponse<Receive> response = client.Execute<Receive>(request);
            if (!response.AccessSccuessed || response.Entity == null || response.Entity.result == null) return;
            foreach (resultClass result in response.Entity.result)
            {
                var sources = new List<object>();
                foreach (att_Down device in result.devices)
                {
                    if (device.deviceType != "0") continue;
                    sources.Add(new FtpServerInf
                    {
                        FtpHost = device.ftpHost,
                        FtpHostPort = int.Parse(device.ftpPort),
                        FtpPassword = device.ftpPWD,
                        FtpUsername = device.ftpUser,
                        Remotefilename = device.ftpRelativeURL == null ? device.relativeURL : device.ftpRelativeURL.TrimEnd('/') + device.relativeURL
                    });
                }
                if (sources.Count == 0) continue;
                var commidity = new DorlaTo.ModelService.ServerDataService.CommitySvrManager().GetcommiditySvr(result.entityPackageId);
                if (commidity == null) continue;
                string message;
                MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IBookTaskManager>("BookTaskManager")
                    .StartBookTask("", sources, string.Format("{0}_{1}", user.id, result.bookID), result.bookID == comId ? size : 0, commidity.com_name, isUpdate, commidity, result.entityPackageId, out message);
            }
        }

        /// <summary>The packages the user has bought, as the server lists them; null when the server can't be reached.</summary>
        public PackagelistModel GetUserPackageList(string userId)
        {
            WebClient client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = WebRequest.Create("shop_getUserPackageList", "appRequest", Method.POST);
            request.AddWebParam("userId", userId);
            WebResponse<PackagelistModel> response = client.Execute<PackagelistModel>(request);
            return response.AccessSccuessed ? response.Entity : null;
        }

        /// <summary>The text of an HTML fragment: tags dropped, entities decoded.</summary>
        public string NoHTML(string html)
        {
            if (string.IsNullOrEmpty(html)) return "";
            return System.Net.WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", "")).Trim();
        }
    }
}
