namespace DorlaTo.Homework.NewHomeWork
{
    /// <summary>
    /// What a homework window shows (HwModel) and what the view model tells its page (EventHwHandler).
    /// </summary>
    public enum EnumHomeWork
    {
        Null,
        Publish_Homework,
        Exc_Homework,
        Exc_ViewHomeworkResult,
        ViewResource_PublishHomework,
        ViewResource_PublishedHomework,
        openHws,
        createHws,
        viewnewWorks,
        viewscoreresult,
        viewstudentanswerresult,
        viewlocalanswer,
        getStuHomeWorkList,
        newHomeWork,
        export
    }
}
