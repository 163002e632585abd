/*
 * Declares three exception-handling notifications: an exception was handled, a handler ran, and
 * handling itself failed with a message.
 */
namespace DorlaTo.Platform.Error.Instrumentation
{
    /// <summary>
    /// IExceptionHandlingInstrumentationProvider提供了异常处理事件的定义
    /// </summary>
    public interface IExceptionHandlingInstrumentationProvider
    {
        void FireExceptionHandledEvent();

        void FireExceptionHandlerExecutedEvent();

        void FireExceptionHandlingErrorOccurred(string errorMessage);
    }
}
