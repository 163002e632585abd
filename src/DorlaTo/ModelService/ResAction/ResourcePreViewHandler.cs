using DorlaTo.Model.Database;

using DorlaTo.ModelService.ServiceEventArgs;
namespace DorlaTo.ModelService.ResAction
{
    /// <summary>
    /// Signature for requests to preview a resource, with the target in PreViewEventArgs.
    /// </summary>
    public delegate void ResourcePreViewHandler(object sender,PreViewEventArgs e);

    /// <summary>
    /// Signature for requests to download a resource, with the target in PreViewEventArgs.
    /// </summary>
    public delegate void ResourceDownloadViewHandler(object sender, PreViewEventArgs e);
}
