namespace DorlaTo.LearningTools.ToolModel
{
    /// <summary>
    /// What a tool item does when used: the catalogue's group "type" (picture, interactive,
    /// chinesetool, else a web site). The Chinese names are the ones the item tiles test.
    /// </summary>
    public enum LearnOpra
    {
        WebSite = 0,
        PitureSnap,
        Interactive,
        ChineseTool,
        Image,
        Subject,
        Chinese,
        图片 = Image,
        数学符号 = Subject,
        汉字部件 = Chinese
    }
}
