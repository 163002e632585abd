namespace DorlaTo.Common.Global
{
    /// <summary>
    /// Two values distinguish a fixed disk from a removable one.
    /// </summary>
    public enum EDiskType
    {
        DISK,
        MOVEDISK,
        // the names the import code reads for a removable disk
        MoveDisk = MOVEDISK,
        U = MOVEDISK
    }
}
