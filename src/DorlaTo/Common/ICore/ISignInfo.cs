namespace DorlaTo.Common.ICore
{
    /// <summary>
    /// The signature written at the head of an encrypted file.
    /// </summary>
    public interface ISignInfo
    {
        /// <summary>
        /// The id whose text is part of the key (user platform id).
        /// </summary>
        string ID { get; }

        CryptoVersion CryptoVersion { get; set; }

        /// <summary>
        /// Start of the encrypted block in the plain content.
        /// </summary>
        int Position { get; set; }

        /// <summary>
        /// Length of the encrypted block.
        /// </summary>
        int Length { get; set; }

        byte[] Serialize();

        void Deserialize(byte[] data);

        /// <summary>
        /// Whether the signature read from a file meets this signature's conditions.
        /// </summary>
        bool Validate();
    }
}
