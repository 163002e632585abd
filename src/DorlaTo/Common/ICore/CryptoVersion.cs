namespace DorlaTo.Common.ICore
{
    /// <summary>
    /// Encryption versions. Up to v1_3 (value 2) a file is encrypted whole by a chain of
    /// handlers; later versions encrypt one block inside the file.
    /// </summary>
    public enum CryptoVersion
    {
        v1_1 = 0,
        v1_2 = 1,
        v1_3 = 2,
        V2_1 = 3,
        One = 4,
        one = One,
        Version2_0 = 5,
        v20110727 = 6,
        Version3 = 7,
        v3 = Version3
    }
}
