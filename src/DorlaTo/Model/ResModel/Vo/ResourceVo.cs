/*
 * Converts a resource row to and from the in-memory form that the reader and the resource views
 * pass around, and renders that form as XML. FromEntity reads a row and fills the fields, and
 * ToEntity builds a new row from them. Each step is a plain copy of one column into one field,
 * except for two kinds of value: nullable numeric columns and the 0/1 flag columns. A row read
 * with FromEntity and written back with ToEntity keeps its values, except that null numbers come
 * back as 0. The memo, resSort and resSortName fields stay outside both conversions.
 */
using DorlaTo.Model.Database;

namespace DorlaTo.Model.ResModel.Vo
{
    /// <summary>
    /// A resource as the reader and the resource views pass it around: the resource row in public
    /// fields (VoConvert writes and reads them by name), with FromEntity/ToEntity to and from the row.
    /// </summary>
    public class ResourceVo : ValueObject
    {
        public ResourceVo()
        {
            // Every instance, including each one that FromEntity creates, carries the resource
            // table name in the inherited tableName field.
            tableName = "resource";
        }

        public string id;
        public string commidityId;
        public string commidityPlatformId;
        public string bookName;
        public int indexId;//页码
        public string chapterId;
        public string chapterName;
        public string title;
        public string filename;
        public string formatName;
        public string resFormat;
        /// <summary>
        /// ToEntity casts this to long, which drops any fraction: 1536.7 becomes 1536.
        /// </summary>
        public double size;//字节 (double: VoConvert reads Int32, Boolean and Double fields)
        public double x;
        public double y;
        public double width;
        public double height;
        public double rotation;
        public int layer;
        public double alpha;
        public bool isLocked;
        public bool isDefOpen;
        public string attributes;
        public string description;
        public string memo;
        public bool isHotzone;
        public string path;
        public string resType;
        public string resTypeName;
        public string createTime;
        public string lastChangeTime;
        public string userPlatformId;
        public string resContentType;
        public string resContentTypeName;
        public string resMediaType;
        public string resMediaTypeName;
        public string parentid;
        public string adaptiveType;
        /// <summary>
        /// Neither FromEntity nor ToEntity copies this field, resSortName or memo, so after
        /// FromEntity they are null until a caller sets them.
        /// </summary>
        public string resSort;//1 原创, else 引用 (sent on upload only)
        public string resSortName;

        /// <summary>
        /// Returns null for a null row. A null index_id, size, position, size-on-page, rotation,
        /// layer or alpha becomes 0. A flag such as is_locked is true only when it equals 1, so a
        /// value of 2 gives false.
        /// </summary>
        public static ResourceVo FromEntity(resource res)
        {
            if (res == null)
                return null;
            ResourceVo vo = new ResourceVo();
            vo.id = res.id;
            vo.commidityId = res.commidity_id;
            vo.commidityPlatformId = res.commidity_platform_id;
            vo.bookName = res.book_name;
            vo.indexId = (int)(res.index_id ?? 0);
            vo.chapterId = res.chapter_id;
            vo.chapterName = res.chapter_name;
            vo.title = res.title;
            vo.filename = res.filename;
            vo.formatName = res.format_name;
            vo.resFormat = res.res_format;
            vo.size = res.size ?? 0;
            vo.x = res.x ?? 0;
            vo.y = res.y ?? 0;
            vo.width = res.width ?? 0;
            vo.height = res.height ?? 0;
            vo.rotation = res.rotation ?? 0;
            vo.layer = (int)(res.layer ?? 0);
            vo.alpha = res.alpha ?? 0;
            vo.isLocked = res.is_locked == 1;
            vo.isDefOpen = res.is_def_open == 1;
            vo.attributes = res.attributes;
            vo.description = res.description;
            vo.isHotzone = res.is_hotzone == 1;
            vo.path = res.path;
            vo.resType = res.res_type;
            vo.resTypeName = res.res_type_name;
            vo.createTime = res.create_time;
            vo.lastChangeTime = res.last_chage_time;
            vo.userPlatformId = res.user_platform_id;
            vo.resContentType = res.res_content_type;
            vo.resContentTypeName = res.res_content_type_name;
            vo.resMediaType = res.res_media_type;
            vo.resMediaTypeName = res.res_media_type_name;
            vo.parentid = res.parentid;
            vo.adaptiveType = res.adaptive_type;
            return vo;
        }

        /// <summary>
        /// Makes a new row object and never touches an existing one. Every numeric column is
        /// written, so a value that was null in the database comes back as 0. Each bool is written
        /// as 1 or 0, which FromEntity reads back as the same bool.
        /// </summary>
        public resource ToEntity()
        {
            resource res = new resource();
            res.id = id;
            res.commidity_id = commidityId;
            res.commidity_platform_id = commidityPlatformId;
            res.book_name = bookName;
            res.index_id = indexId;
            res.chapter_id = chapterId;
            res.chapter_name = chapterName;
            res.title = title;
            res.filename = filename;
            res.format_name = formatName;
            res.res_format = resFormat;
            res.size = (long)size;
            res.x = x;
            res.y = y;
            res.width = width;
            res.height = height;
            res.rotation = rotation;
            res.layer = layer;
            res.alpha = alpha;
            res.is_locked = isLocked ? 1 : 0;
            res.is_def_open = isDefOpen ? 1 : 0;
            res.attributes = attributes;
            res.description = description;
            res.is_hotzone = isHotzone ? 1 : 0;
            res.path = path;
            res.res_type = resType;
            res.res_type_name = resTypeName;
            res.create_time = createTime;
            res.last_chage_time = lastChangeTime;
            res.user_platform_id = userPlatformId;
            res.res_content_type = resContentType;
            res.res_content_type_name = resContentTypeName;
            res.res_media_type = resMediaType;
            res.res_media_type_name = resMediaTypeName;
            res.parentid = parentid;
            res.adaptive_type = adaptiveType;
            return res;
        }

        /// <summary>
        /// The resource as the XML text the book player reads (see VoConvert).
        /// </summary>
        public string ToXml()
        {
            // Calls ToString on whatever VoConvert.ConvertToXml returns for this object.
            return VoConvert.ConvertToXml(this).ToString();
        }
    }
}
