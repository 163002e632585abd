/*
 * Event arguments that carry a ResourceDownloadInfo; unlike the download arguments, Resource can
 * be replaced after construction.
 */
using System;
using DorlaTo.Model.ResModel;

namespace DorlaTo.ModelService.ServiceEventArgs
{
    public class PreViewEventArgs : EventArgs
    {
        private ResourceDownloadInfo vo;
        public ResourceDownloadInfo Resource
        {
            get
            {
                return vo;
            }
            set
            {
                vo = value;
            }
        }
        public PreViewEventArgs(ResourceDownloadInfo vo)
        {
            this.vo = vo;
        }
    }
}
