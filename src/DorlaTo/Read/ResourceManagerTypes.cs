namespace DorlaTo.Read
{
    /// <summary>
    /// The resource list a resource window shows: the user's own (local), the public library, other
    /// (third-party), shared, the user's cloud, favourites and the region's library.
    /// </summary>
    public enum ResourceViewType
    {
        LOCAL,
        PUBLIC,
        OTHER,
        SHARE,
        MYCLOUD,
        MYFAVORITE,
        REGIONAL
    }
}

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// Where an upload goes: the user's private space, the public library or the user's cloud.
    /// </summary>
    public enum UploadType
    {
        PRIVATE,
        PUBLIC,
        MYCLOUD
    }
}

namespace DorlaTo.Read.ResourceManager
{
    /// <summary>
    /// NORMAL: the reader's list of a page's resources (open, manage); EXPORT: a list to pick
    /// resources for export (check boxes only).
    /// </summary>
    public enum LocalManagerType
    {
        NORMAL,
        EXPORT
    }
}

namespace DorlaTo.Read
{
    /// <summary>
    /// Where the multimedia reader searches the net.
    /// </summary>
    public enum NetResourceSearchType
    {
        BAIDU
    }
}

namespace DorlaTo.Read
{
    /// <summary>
    /// The kinds of file the teaching navigation sorts resources into (by extension).
    /// </summary>
    public enum ResourceFormatType
    {
        Document,
        Image,
        MultiMedia,
        QuestionCard,
        TurningCard,
        ImportantCard,
        Other
    }
}
