namespace DorlaTo.Read.ToolBar.AppCode
{
    /// <summary>
    /// The reader toolbar buttons, as named by the button style strings (ButtonStyleStrToEnum).
    /// </summary>
    public enum EnumButton
    {
        Default = 0,
        Archives,
        Back,
        BookMarks,
        Catalog,
        NetResource,
        Note,
        Query,
        Question,
        Resource,
        Shows
    }
}
