namespace DorlaTo.Platform.Error
{
    // 摘要: 
    //     指定当异常处理完毕时应如何继续执行代码。
    public enum PostHandlingAction
    {
        // 摘要: 
        //     表示不采取特定操作。适用于策略中的最后一个异常处理程序。
        None = 0,
        // 摘要: 
        //     表示已重新引发原始异常。该异常会穿过异常处理程序链传播到堆栈。
        NotifyRethrow = 1,
        // 摘要: 
        //     表示应该引发新异常。新异常在异常处理程序链中继续传播。
        ThrowNewException = 2,
    }
}
