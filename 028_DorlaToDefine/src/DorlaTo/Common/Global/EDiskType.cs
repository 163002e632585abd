namespace DorlaTo.Common.Global
{
    /// <summary>
    /// Two values distinguish a fixed disk from a removable one.
    /// </summary>
    public enum EDiskType
    {
        DISK,
        MOVEDISK
    }
}
