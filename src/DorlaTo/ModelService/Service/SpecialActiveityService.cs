/*
 * Wraps two network lookups keyed by an organisation id, each with a fresh data-access object
 * taken from the application facade on every call. Any exception is written to the debug log and
 * swallowed, so callers get null on failure and must check for it.
 */
using System;
using DorlaTo.ICore.Dao;
using log4net;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.ModelService.Service
{
    public class SpecialActiveityService
    {
        private ILog _logger = LogManager.GetLogger("ServiceInterface");

        /// 商品搜索
        public ActiveModel  GetActiontInfo(string orgid)
        {
            INetworkDao dao = MyApp.Facade.DaoLayer().CreateNetworkDao();
            // Stays null unless the lookup returns normally.
            ActiveModel backResult = null;
            try
            {
                backResult = dao.GetActiontInfo(orgid);
            }
            catch (Exception e)
            {
                // Message and stack trace go only to the debug level of the ServiceInterface
                // logger.
                _logger.DebugFormat(string.Format("调用接口[商品搜索] acti_getActivity , 报错原因：{0} \n {1}", e.Message, e.StackTrace));
            }
            return backResult;
        }

        /// 特殊活动查询
        public ActiveModel GetSpecialActiveityInfo(string orgid)
        {
            INetworkDao dao = MyApp.Facade.DaoLayer().CreateNetworkDao();
            ActiveModel backResult = null;
            try
            {
                backResult = dao.GetSpecialActiveityInfo(orgid);
            }
            catch (Exception e)
            {
                _logger.DebugFormat(string.Format("调用接口[商品搜索] acti_getActivity , 报错原因：{0} \n {1}", e.Message, e.StackTrace));
            }
            return backResult;
        }
    }
}
