/*
 * Event data that carries one commodity id, set once when the event is raised.
 */
using System;

namespace DorlaTo.Shop.Control
{
    /// <summary>
    /// 翻页事件参数
    /// </summary>
    public class NavBookPageEventArg : EventArgs
    {
        public string CommidityId
        {
            get { return _comId; }
        }
        private string _comId = string.Empty;
        public NavBookPageEventArg(string comId) 
        {
            _comId = comId;
        }
    }
}
