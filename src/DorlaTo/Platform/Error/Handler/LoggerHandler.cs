using System;
using DorlaTo.Platform.Util;

namespace DorlaTo.Platform.Error.Handler
{
    /// <summary>
    /// Writes the exception with its error code to the exception log and passes it on unchanged.
    /// </summary>
    public class LoggerHandler : IErrorCodeExceptionHandler
    {
        private readonly log4net.ILog _logger = log4net.LogManager.GetLogger("moduleException");

        public Exception HandleException(Exception exception, Guid handlingInstanceId)
        {
            return HandleErrorCodeException(exception, handlingInstanceId, ErrorCode.UnKnow);
        }

        public Exception HandleErrorCodeException(Exception exception, Guid handlingInstanceId, ErrorCode code)
        {
            _logger.ErrorFormat("[{0}] <{1}> {2}:{3}", handlingInstanceId, (int)code, EnumConverter.GetEnumDescription(code), exception);
            return exception;
        }
    }
}
