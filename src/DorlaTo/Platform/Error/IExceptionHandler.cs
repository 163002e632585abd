using System;

namespace DorlaTo.Platform.Error
{
    /// <summary>
    /// 异常处理器接口
    /// 文曲星定义异常处理处理:
    /// 1. 捕获异常并记录到日志文件
    /// 2. 针对用户做出友好提示
    /// </summary>
    public interface IExceptionHandler
    {
        /// <summary>
        /// Takes the exception and an id for this handling pass, so log entries for one failure can
        /// be tied together, and returns the exception the caller should continue with.
        /// </summary>
        Exception HandleException(Exception exception, Guid handlingInstanceId);
    }
}
