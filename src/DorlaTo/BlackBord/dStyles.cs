namespace DorlaTo.BlackBord
{
    /// <summary>
    /// Drawing styles
    /// </summary>
    public enum dStyles
    {
        /// <summary>
        /// Outline is 0, so it is the value of an unset dStyles field.
        /// </summary>
        Outline = 0,
        OutlineFilled = 1,
        Filled = 2
    }
}
