namespace DorlaTo.Platform.Error.Instrumentation
{
    /// <summary>
    /// IDefaultExceptionHandlingInstrumentationProvider提供了基本异常处理错误信息
    /// </summary>
    public interface IDefaultExceptionHandlingInstrumentationProvider
    {
        /// <summary>
        /// 基本异常处理事件
        /// </summary>
        void FireExceptionHandlingErrorOccurred(string policyName, string message);
    }
}
