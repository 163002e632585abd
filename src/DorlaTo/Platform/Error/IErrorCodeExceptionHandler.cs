using System;

namespace DorlaTo.Platform.Error
{
    /// <summary>
    /// 扩展基本的异常处理
    /// 增加异常代码
    /// 并记录日志
    /// </summary>
    public interface IErrorCodeExceptionHandler : IExceptionHandler
    {
        /// <summary>
        /// 异常代码增强方式.
        /// </summary>
        Exception HandleErrorCodeException(System.Exception exception, Guid handlingInstanceId, ErrorCode code);
    }
}
