namespace DorlaTo.ICore.Bus
{
    /// <summary>
    /// 作业状态, stored as a number in homework.state
    /// </summary>
    public enum HomeworkState
    {
        NotComplete = 0,
        Complete = 1,
        Submitted = 2
    }
}
