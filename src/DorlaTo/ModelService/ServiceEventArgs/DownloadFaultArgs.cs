/*
 * Event arguments that carry the ResourceDownloadInfo given at construction; Info exposes it
 * read-only.
 */
using System;
using DorlaTo.Model.ResModel;

namespace DorlaTo.ModelService.ServiceEventArgs
{
    public class DownloadFaultArgs : EventArgs
    {
        private ResourceDownloadInfo info;
        public ResourceDownloadInfo Info
        {
            get
            {
                return info;
            }
        }

        public DownloadFaultArgs(ResourceDownloadInfo info)
        {
            this.info = info;
        }
    }
}
