/*
 * Declares the single update-service call, which takes a version, product type and project type
 * and returns a CheckUpdateResult.
 */
using CheckUpdate.Model;

namespace CheckUpdate.ICore
{
    /// <summary>
    /// 升级服务的网络接口
    /// </summary>
    public interface INetwork
    {
        CheckUpdateResult GetUpdateInfo(string version, string productType, string projectType);
    }
}
