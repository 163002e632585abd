namespace DorlaTo.Model.CommidityModel
{
    /// <summary>
    /// State of a book on the shelf. BookModel reports Nomal (saved to the shelf and not deleted)
    /// or Deleted; the other names are the spellings callers use for these and further states.
    /// </summary>
    public enum BookState
    {
        Nomal = 0,
        Deleted = 1,
        NeedDownload = 2,
        Downloaded = 3,
        NotDownload = 4,
        DownloadFail = 5,
        Updateing = 6,
        小窗口可用_中心库丢失 = 7,

        Normal = Nomal,
        Ok = Nomal,
        OK = Nomal,
        Ready = Nomal,
        Exist = Nomal,
        存在 = Nomal,
        none = Nomal,
        Old = Nomal,
        Removed = Deleted
    }

    /// <summary>
    /// Where a book model's data comes from.
    /// </summary>
    public enum BookSource
    {
        Default = 0
    }

    /// <summary>
    /// HTTP verb of a signed OAuth request.
    /// </summary>
    public enum httpMethod
    {
        GET
    }
}
