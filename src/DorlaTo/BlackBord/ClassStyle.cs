namespace DorlaTo.BlackBord
{
    /// <summary>
    /// Window class styles
    /// </summary>
    public enum ClassStyle
    {
        /// <summary>
        /// The value equals WS_GROUP, so it must go into a class style and never be mixed with
        /// WindowStyle.
        /// </summary>
        CS_DropSHADOW = 0x20000
    }
}
