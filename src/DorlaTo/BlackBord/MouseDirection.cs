namespace DorlaTo.BlackBord
{
    /// <summary>
    /// Mouse direction
    /// </summary>
    public enum MouseDirection
    {
        /// <summary>
        /// A default-initialized MouseDirection is Herizontal (0), not None.
        /// </summary>
        Herizontal = 0,
        Vertical = 1,
        Declining = 2,
        None = 3
    }
}
