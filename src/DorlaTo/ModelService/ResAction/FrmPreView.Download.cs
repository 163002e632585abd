using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.ResModel;

namespace DorlaTo.ModelService.ResAction
{
    public partial class FrmPreView
    {
        /// <summary>
        /// The download of the resource has ended: the file is shown in the preview control of
        /// its format.
        /// </summary>
        private void DownloadComplete(ResourceFileTaskInf param)
        {
            if (IsDisposed || param == null)
            {
                return;
            }
            ResourceDownloadArgs args = param.Param as ResourceDownloadArgs;
            string file = args != null ? args.filename : param.LocalFullFileName;
            PreviewControlType type = GetFileType(this.vo.vo.format_name);
            CreateControl(type);
            OpenFile(type, file);
        }
    }
}
