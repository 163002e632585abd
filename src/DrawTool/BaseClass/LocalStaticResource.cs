namespace DrawTool.BaseClass
{
    /// <summary>
    /// SetWindowPos 的标志
    /// </summary>
    public enum LocalStaticResource
    {
        SWP_NOSIZE = 0x0001,
        SWP_NOMOVE = 0x0002
    }
}
