namespace DorlaTo.Model.Database.Extension
{
    /// <summary>
    /// Values of homework_answer.c_status: 1 once the student has handed in the answer.
    /// </summary>
    public enum CompleteStatus
    {
        Completed = 1
    }
}
