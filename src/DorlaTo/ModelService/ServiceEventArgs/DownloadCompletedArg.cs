/*
 * Event arguments for a finished download: the ResourceDownloadArgs and an optional tag are both
 * set in the constructor and can only be read afterwards.
 */
using System;
using DorlaTo.Model.ResModel;

namespace DorlaTo.ModelService.ServiceEventArgs
{
    public class DownloadCompletedArg : EventArgs
    {
        private ResourceDownloadArgs args;
        public ResourceDownloadArgs param
        {
            get
            {
                return args;
            }
        }

        public object Tag
        {
            get;
            private set;
        }

        public DownloadCompletedArg(ResourceDownloadArgs arg, object tag = null)
        {
            this.args = arg;
            this.Tag = tag;
        }

    }
}
