using System;

namespace DorlaTo.Platform.Error.Wrapper
{
    /// <summary>
    /// Wraps the exception in a new exception of the given type (the original as inner exception);
    /// an empty message takes the original message.
    /// </summary>
    public class WrapHandler : IErrorCodeExceptionHandler
    {
        private readonly string _message;
        private readonly Type _wrapExceptionType;

        public WrapHandler(string message, Type wrapExceptionType)
        {
            _message = message;
            _wrapExceptionType = wrapExceptionType;
        }

        public Exception HandleException(Exception exception, Guid handlingInstanceId)
        {
            return HandleErrorCodeException(exception, handlingInstanceId, ErrorCode.UnKnow);
        }

        public Exception HandleErrorCodeException(Exception exception, Guid handlingInstanceId, ErrorCode code)
        {
            string message = string.IsNullOrEmpty(_message) ? exception.Message : _message;
            if (_wrapExceptionType == typeof(AppRuntimeException))
                return new AppRuntimeException(message, exception, code);
            return (Exception)Activator.CreateInstance(_wrapExceptionType, message, exception);
        }
    }
}
