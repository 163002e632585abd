using System;
using System.Windows.Forms;
using DorlaTo.Platform.Util;

namespace DorlaTo.Platform.Error.Handler
{
    /// <summary>
    /// Tells the user what failed (the text of the error code) and passes the exception on.
    /// </summary>
    public class MessageBoxHandler : IErrorCodeExceptionHandler
    {
        public Exception HandleException(Exception exception, Guid handlingInstanceId)
        {
            return HandleErrorCodeException(exception, handlingInstanceId, ErrorCode.UnKnow);
        }

        public Exception HandleErrorCodeException(Exception exception, Guid handlingInstanceId, ErrorCode code)
        {
            string text = code == ErrorCode.UnKnow ? exception.Message : EnumConverter.GetEnumDescription(code);
            MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return exception;
        }
    }
}
