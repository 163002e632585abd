namespace DorlaTo.LearningTools.ToolModel
{
    /// <summary>
    /// What a tool item does when used: the catalogue's group "type" (picture, interactive,
    /// chinesetool, else a web site). The other names are the same values, as the item tiles
    /// test them.
    /// </summary>
    public enum LearnOpra
    {
        WebSite = 0,
        PitureSnap,
        Interactive,
        ChineseTool,
        Image = PitureSnap,
        Subject = Interactive,
        Chinese = ChineseTool,
        图片 = PitureSnap,
        数学符号 = Interactive,
        汉字部件 = ChineseTool
    }
}
