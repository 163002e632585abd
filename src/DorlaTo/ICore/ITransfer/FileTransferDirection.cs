using DorlaTo.Common;
using System.Windows;

namespace DorlaTo.ICore.ITransfer
{
    /// <summary>
    /// 文件传输方向
    /// </summary>
    public enum FileTransferDirection
    {
        /// <summary>
        /// Download to the client or upload to the server.
        /// </summary>
        ToClient,
        ToServer,  
        Download = ToClient,
        Upload = ToServer,
        // The transfer helper's name of a download: its to-client worker takes Reception tasks.
        Reception = ToClient,
    }
}
