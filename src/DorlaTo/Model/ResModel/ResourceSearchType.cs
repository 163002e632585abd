namespace DorlaTo.Model.ResModel
{
    /// <summary>
    /// Where a resource is searched or comes from (public, private, shared, cloud, ...); each
    /// product branch uses its own subset of these names.
    /// </summary>
    public enum ResourceSearchType
    {
        AllPrivate,
        AllPublic,
        BAIDU,
        CloudResource,
        CloudShare,
        Collect,
        File,
        GARDETRO_RESOURCE,
        ImportTool,
        LocalDownloadResource,
        Market,
        NETWORK,
        NETWORK_ISNEW,
        OTHER,
        OtherForeignResource,
        OtherWhiteBoardResource,
        PRIVATE,
        PUBLIC,
        PUBLIC_QB,
        PUBLIC_RESOURCE,
        Private,
        PrivateResource,
        Public,
        PublicResource,
        RESOURCE_HTTP,
        RESOURCE_MY,
        RESOURCE_PUBLIC,
        RESOURCE_TEACHER,
        RES_CONTENT_TYPE_EDUBOOK,
        RES_CONTENT_TYPE_EXERCISES,
        RES_CONTENT_TYPE_FREE,
        RES_CONTENT_TYPE_GROUP,
        RES_CONTENT_TYPE_KEJIAN,
        RES_CONTENT_TYPE_MULTIMEDIA_BOOK,
        RES_CONTENT_TYPE_VIDEO,
        RES_CONTENT_TYPE_ZENMEVEX,
        RS_QUERY_ALL_RESOURCERS,
        RS_QUERY_OTHER,
        RS_QUERY_PERSSION,
        RS_QUERY_PUBLIC,
        Recommend,
        Region,
        SHARE,
        SHARE_RESOURCE,
        Share,
        TEACHING,
        TEACHWORKSPACE,
        TeacherOther,
        TeacherPrivate,
        Topic,
        WEBPAGE,
        WorkGroup,
        YOU_SHARE,
        Yun,
        cloud
    }

    /// <summary>
    /// A found resource handed on for download, drag and drop or preview, with where it was found.
    /// </summary>
    public class ResourceDownloadInfo
    {
        public ResourceSearchVo vo;
        public ResourceSearchType type;
    }
}
