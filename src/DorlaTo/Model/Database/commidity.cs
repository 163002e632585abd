/*
 * Holds one commodity record as mutable properties and adds helpers that keep its derived values
 * consistent. Both id and the local relation_com_id are composite keys that MakeId builds as
 * "<user>_<platform id>", and the static Get*_FromRelativePlatformId helpers split such keys apart
 * again. data_status is a packed bit field: delete uses the low four bits, and pack, register and
 * upload use one bit each at 0x10, 0x20 and 0x40. Save-to-shelf uses the four bits at 0x0F00, and
 * each field has its own Set/Get/Is trio. EmptyObj and SetCommidityContent both set data_status to
 * 0, which the getters need because they read its Value. SettleCommidity or MakePid then derives
 * id from user_platform_id and platform_id.
 */
using System;
using System.Linq;
using System.Diagnostics;

namespace DorlaTo.Model.Database 
{
    public class commidity : IEntity
    {
        //复制类成员，方便动态创建
        public void Copy(commidity com)
        {
            // Fetches the commidity-to-commidity mapper from EmitMapper's default manager on each
            // call and writes com's member values onto this instance, so references to this object
            // see the new values.
            EmitMapper.ObjectsMapper<commidity, commidity> mapper =
                EmitMapper.ObjectMapperManager.DefaultInstance.GetMapper<commidity, commidity>();

            mapper.Map(com, this);
        }

        /// <summary>
        /// 构建一个空对象
        /// </summary>
        public void EmptyObj()
        {
            // Strings become empty, numeric members (nullable ones included) become 0 and cover
            // becomes null, so IsValidId is false afterwards; ID_ENTITY is not touched.
            this.id = string.Empty;
            this.platform_id = string.Empty;
            this.relation_com_id = string.Empty;
            this.com_name = string.Empty;
            this.com_type = 0;
            this.com_type_name = string.Empty;
            this.content_type = 0;
            this.content_type_name = string.Empty;
            this.usergroup_type = 0;
            this.usergroup_name = string.Empty;
            this.contentgroup_type = 0;
            this.contentgroup_type_name = string.Empty;
            this.phase = string.Empty;
            this.phase_id = string.Empty;
            this.grade_level = string.Empty;
            this.grade_level_id = string.Empty;
            this.subject = string.Empty;
            this.subject_id = string.Empty;
            this.publisher = string.Empty;
            this.publisher_id = string.Empty;
            this.fascicule = string.Empty;
            this.fascicule_id = string.Empty;
            this.book_edtion = string.Empty;
            this.book_edtion_id = string.Empty;
            this.keywords = string.Empty;
            this.shelf_type = 0;
            this.filename = string.Empty;
            this.price = 0;
            this.size = 0;
            this.cover = null;
            this.format = 0;
            this.format_name = string.Empty;
            this.book_in_time = string.Empty;
            this.modified_time = string.Empty;
            this.importer = string.Empty;
            this.modifier = string.Empty;
            this.shelf_time = string.Empty;
            this.shelfer = string.Empty;
            this.sys_version = string.Empty;
            this.download_times = 0;
            this.recommend = 0;
            this.praise_degree = 0;
            this.md5 = string.Empty;
            this.remark = string.Empty;
            this.com_order = 0;
            this.user_platform_id = string.Empty;
            this.licensed_path = string.Empty;
            this.validate_text = string.Empty;
            this.imported_time = string.Empty;
            this.last_read_time = string.Empty;
            this.last_read_pageindex = 0;
            this.download_time = string.Empty;
            this.update_time = string.Empty;
            // Setting 0 rather than null matters here, because every status getter reads
            // data_status.Value, which throws InvalidOperationException on null.
            this.data_status = 0;
        }
        #region data_status 状态位设置, 删除，发布，保存，注册，上传 ====================
        /// <summary>
        /// DelStatus to: 0x0000 0000 0000 1111
        /// </summary>
        /// <param name="deleteStatus"></param>
        public void SetDataDeleteStatus(long deleteStatus)
        {
            // Clears the low four bits and ORs in the same bits of the argument, leaving the other
            // status bits alone. For example, 0x0071 with deleteStatus 0 gives 0x0070, and with
            // 0x12 gives 0x0072, because bits above 0x000F are masked off. A null data_status
            // stays null under the lifted operators.
            data_status = (data_status & ~0x000FL) | (deleteStatus & 0x000F);
        }
        public long GetDataDeleteStatus()
        {
            // Throws InvalidOperationException if data_status is null.
            return (data_status.Value & 0x000F);
        }
        public bool IsDataDeleted()
        {
            // Only the exact value 1 in the low nibble counts as deleted; 2 through 15 return
            // false.
            return (GetDataDeleteStatus() == 0x0001);
        }

        /// <summary>
        /// packetStatus to: 0x0000 0000 0001 0000
        /// </summary>
        /// <param name="packStatus"></param>
        public void SetDataPackStatus(long packStatus)
        {
            // The argument is masked in place, so 0x0010 sets the bit, while passing 1 gives 1 &
            // 0x0010 = 0 and clears it.
            data_status = (data_status & ~0x0010L) | (packStatus & 0x0010);
        }
        public long  GetDataPackStatus()
        {
            return data_status.Value & 0x0010;
        }
        public bool IsDataPacked()
        {
            return (GetDataPackStatus() == 0x0010);
        }

        /// <summary>
        /// Save2shelfStatus to: 0x0000 1111 0000 0000
        /// </summary>
        /// <param name="save2shelfStatus"></param>
        public void SetDataSave2ShelfStatus(long save2shelfStatus)
        {
            // Replaces the four bits 0x0F00 with the matching bits of the argument, which must
            // already be shifted into that position (0x0300, not 3).
            data_status = (data_status & ~0x0F00L) | (save2shelfStatus & 0x0F00);
        }
        public long GetDataSave2ShelfStatus()
        {
            return data_status.Value & 0x0F00;
        }
        public bool IsDataSaved2Shelf()
        {
            // True only when all four save-to-shelf bits are zero, so any nonzero value such as
            // 0x0100 makes it false; SetCommidityContent leaves these bits at zero.
            return GetDataSave2ShelfStatus() == 0x0000;
        }

       /// <summary>
        /// Regist Status to: 0x0000 0000 0010 0000
        /// </summary>
        /// <param name="registStatus"></param>
        public void SetDataRegistStatus(long registStatus)
        {
            // Same in-place masking as the pack bit: 0x0020 sets the bit and 0 clears it.
            data_status = (data_status & ~0x0020L) | (registStatus & 0x0020);
        }
        public long GetDataRegistStatus()
        {
            return data_status.Value & 0x0020;
        }
        public bool IsDataRegisted()
        {
            return GetDataRegistStatus() == 0x0020;
        }

        //Upload Status to: 0x0000 0000 0100 0000
        public void SetDataUploadStatus(long uploadStatus)
        {
            // Only bit 0x0040 of the argument matters: 0x0040 sets the upload bit and 0 clears it.
            data_status = (data_status & ~0x0040L) | (uploadStatus & 0X0040);
        }
        public long GetDataUploadStatus()
        {
            return data_status.Value & 0x0040;
        }
        public bool IsDataUploaded()
        {
            return GetDataUploadStatus() == 0x0040;
        }
        #endregion
        #region virable ==========================================================

        /// <summary>
        /// Separator placed between the two parts of each composite id. The split helpers below
        /// split on it, so a round trip works only when neither part contains it.
        /// </summary>
        private static readonly string ID_CONNECTION = "_";

        public string ID_ENTITY
        {
            get;
            set;
        }
        #endregion
        #region Interface IEntity ================================================

        public string id
        {
            get;
            set;
        }
        public string platform_id
        {
            get;
            set;
        }
        public string relation_com_id
        {
            get;
            set;
        }

        public string com_name { get; set; }
        public long com_type { get; set; }
        public string com_type_name { get; set; }
        public long? content_type { get; set; }
        public string content_type_name { get; set; }
        public long? usergroup_type { get; set; }
        public string usergroup_name { get; set; }
        public long? contentgroup_type { get; set; }
        public string contentgroup_type_name { get; set; }
        public string phase { get; set; }
        public string phase_id { get; set; }
        public string grade_level { get; set; }
        public string grade_level_id { get; set; }
        public string subject { get; set; }
        public string subject_id { get; set; }
        public string publisher { get; set; }
        public string publisher_id { get; set; }
        public string fascicule { get; set; }
        public string fascicule_id { get; set; }
        public string book_edtion { get; set; }
        public string book_edtion_id { get; set; }
        public string keywords { get; set; }
        public long shelf_type { get; set; }
        public string filename { get; set; }
        public double price { get; set; }
        public long? size { get; set; }
        public byte[] cover { get; set; }
        public long? format { get; set; }
        public string format_name { get; set; }
        public string book_in_time { get; set; }
        public string modified_time { get; set; }
        public string importer { get; set; }
        public string modifier { get; set; }
        public string shelf_time { get; set; }
        public string shelfer { get; set; }
        public string sys_version { get; set; }
        public long download_times { get; set; }
        public long recommend { get; set; }
        public long? praise_degree { get; set; }
        public string md5 { get; set; }
        public string remark { get; set; }
        public long? com_order { get; set; }
        public string user_platform_id { get; set; }
        public string licensed_path { get; set; }
        public string validate_text { get; set; }
        public string imported_time { get; set; }
        public string last_read_time { get; set; }
        public long? last_read_pageindex { get; set; }
        public string download_time { get; set; }
        public string update_time { get; set; }
        public long? data_status { get; set; }
        #endregion
        #region Helper ===========================================================
        public bool IsBook()
        {
            // These two helpers recognise only com_type 1 and 2; any other value makes both return
            // false.
            return (com_type == 1);
        }
        public bool IsMbook()
        {
            return (com_type == 2);
        }
        public bool HasComRelationComId()
        {
            // False for null or empty, which is what SettleCommidity_ServerRelId stores when it
            // gets no server relation id.
            return !string.IsNullOrEmpty(this.relation_com_id);
        }
        public bool IsValidId()
        {
            return !string.IsNullOrEmpty(id);
        }

        public bool IsEmptyBook()
        {
            // A record counts as empty exactly when id is null or empty, as after EmptyObj.
            return !IsValidId();
        }

        public static string MakeId(string userId, string platformId)
        {
            // Joins the two parts with the separator, so MakeId("u1", "p9") gives "u1_p9"; a null
            // part concatenates as empty, so MakeId(null, "p9") gives "_p9".
            return userId + ID_CONNECTION + platformId; 
        }

        public string MakePid()
        {
            // Overwrites id from user_platform_id and platform_id, so both should hold their final
            // values before this runs.
            this.id = MakeId(user_platform_id, platform_id);
            return this.id;
        }

        public void SettleCommidity(string userId, string plantformId, string relationComId)
        {
            // relationComId is stored as given; SettleCommidity_ServerRelId is the variant that
            // adds the user prefix first.
            this.user_platform_id = userId;
            this.platform_id = plantformId;
            this.relation_com_id = relationComId;

            // Runs last because MakePid reads the user_platform_id and platform_id assigned just
            // above.
            this.MakePid();
        }

        /// <summary>
        /// 绝大部分情况，服务器传来的数据 relationid 是为空的，默认不统一数据库必需填有 relationid 要求，
        /// 用此方法来整理
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="plantformId"></param>
        /// <param name="serverRelationComId"></param>
        public void SettleCommidity_ServerRelId(string userId, string plantformId, string serverRelationComId)
        {
            // 将 relationid 同id一样处理
            string relativeId = string.Empty;
            // An empty server id stays empty instead of becoming "u1_", so HasComRelationComId
            // remains false; otherwise "r5" for user "u1" becomes "u1_r5".
            if (!string.IsNullOrEmpty(serverRelationComId))
            {
                relativeId = MakeId(userId, serverRelationComId);
            }

            SettleCommidity(userId, plantformId, relativeId);
        }

        /// <summary>
        /// Extract [user_id] platform_id -> plantform_id
        /// </summary>
        /// <param name="relationComId"></param>
        /// <returns></returns>
        public static string GetServerRelId_FromRelativePlatformId(string relationComId)
        {
            // Null or empty input returns empty.
            if (string.IsNullOrEmpty(relationComId))
                return string.Empty;

            // Splits on '_' and requires exactly two parts, so "u1_r5" gives "r5". Both "u1r5"
            // (one part) and "u_1_r5" (three parts) trip the Debug.Assert in debug builds and then
            // return empty.
            string[] data = relationComId.Split(ID_CONNECTION.ToArray());
            Debug.Assert(data != null && data.Length == 2);
            if ((data == null) || (data.Length != 2))
                return string.Empty;

            return data[1];
        }

        /// <summary>
        /// Extract user_id [platform_id] -> user_id
        /// </summary>
        /// <param name="relationComId"></param>
        /// <returns></returns>
        public static string GetUserId_FromRelativePlatformId(string relationComId)
        {
            if (string.IsNullOrEmpty(relationComId))
                return string.Empty;

            // Same split rule as above, but returns the first part, so "u1_r5" gives "u1".
            string[] data = relationComId.Split(ID_CONNECTION.ToArray());
            Debug.Assert(data != null && data.Length == 2);
            if ((data == null) || (data.Length != 2))
                return string.Empty;

            return data[0];
        }
        /// <summary>
        /// 获取加密密钥，比较简单处理， 未支持与服务器的认证处理
        /// </summary>
        /// <param name="keySeek"></param>
        /// <returns></returns>
        public static string GenerateEncKey(string keySeek = null)
        {
            // A given seed is kept except for lowercasing and removing hyphens, so "AB-CD" gives
            // "abcd". Null or empty falls back to a new Guid, whose default string form gives 32
            // lowercase hex digits once its four hyphens are removed.
            string subKeySeek = keySeek;
            if (string.IsNullOrEmpty(subKeySeek))
                subKeySeek =  Guid.NewGuid().ToString();

            return subKeySeek.ToLower().Replace("-", "");
        }

        /// <summary>
        /// Platform Id -> Local Id
        /// </summary>
        /// <param name="serverRelationComId"></param>
        public void RelationComId_Platform2Local(string userId, string serverRelationComId)
        {
            // Prefixes the server id with the user id, so "u1" and "r5" give "u1_r5"; unlike
            // SettleCommidity_ServerRelId, an empty server id still yields "u1_".
            this.relation_com_id = MakeId(userId, serverRelationComId);
        }
        /// <summary>
        /// Local Id -> Platform Id
        /// </summary>
        public void RelationComId_Local2Platform()
        {
            // Strips the user prefix again, undoing RelationComId_Platform2Local when neither part
            // contains '_'; an empty or malformed value becomes empty.
            this.relation_com_id = GetServerRelId_FromRelativePlatformId(this.relation_com_id);
        }

        /// <summary>
        /// 设置图书的初始化值
        /// </summary>
        /// <param name="_importer"></param>
        public void SetCommidityContent(string _importer, string userid)
        {
           // Each timestamp uses the sortable "s" pattern (yyyy-MM-ddTHH:mm:ss, local time, no
           // offset). Each one reads DateTime.Now separately, so they can differ if a second
           // boundary passes between them.
           this.book_in_time = DateTime.Now.ToString("s");
           this.modified_time = DateTime.Now.ToString("s");
           this.importer = _importer;
           this.modifier = _importer;
           // user_platform_id changes here but id does not; only MakePid or SettleCommidity
           // rebuild id from it.
           this.user_platform_id = userid;
           // Zeroing data_status clears every status bit, so IsDataSaved2Shelf is true afterwards
           // and the other Is checks are false; the call below keeps the shelf bits at zero.
           this.data_status = 0; //owner--ok
           this.download_time = DateTime.Now.ToString("s");
           this.imported_time = DateTime.Now.ToString("s"); 
           this.SetDataSave2ShelfStatus(0);
        }
        #endregion
    }
}
