/*
 * Lists the values a file upload or download can be tagged with.
 */
using DorlaTo.Common;
using System.Windows;

namespace DorlaTo.ICore.ITransfer
{
    /// <summary>
    /// 文件上传下载时间类型 
    /// </summary>
    public enum FileTransferProduct
    {
        /// <summary>
        /// Common is zero, so an unset field of this type holds it.
        /// </summary>
        Common,
        selbevex,
        App_yixunketang,
        melbelia
    }
}
