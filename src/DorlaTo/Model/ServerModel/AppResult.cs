/*
 * AppResult wraps a server reply made of an info string, an integer result code and an array of
 * AppModel entries. Each AppModel property maps a camelCase JSON key through JsonProperty. A C#
 * property can therefore be renamed freely, but changing an attribute string breaks matching with
 * the reply. Percentage and IsDownload hold local download state and are not server fields.
 */
using Newtonsoft.Json;

namespace DorlaTo.Model.ServerModel
{
    public class AppResult
    {
        public string info { get; set; }
        public int result { get; set; }
        /// <summary>
        /// Stays null when the reply has no data key, so check it before iterating.
        /// </summary>
        public AppModel[] data { get; set; }

    }
    
    
    public class AppModel
    {

        [JsonProperty("appAction")]
        public int AppAction { get; set; }
        [JsonProperty("appCategory")]
        public string AppCategory { get; set; }
        [JsonProperty("appCategoryId")]
        public int AppCategoryId { get; set; }
        [JsonProperty("appCommentNum")]
        public int AppCommentNum { get; set; }
        [JsonProperty("appContent")]
        public string AppContent { get; set; }
        [JsonProperty("appId")]
        public string AppId { get; set; }
        [JsonProperty("appName")]
        public string AppName { get; set; }
        [JsonProperty("appNum")]
        public int AppNum { get; set; }
        [JsonProperty("appParams")]
        public string AppParams { get; set; }
        [JsonProperty("appText")]
        public string AppText { get; set; }
        [JsonProperty("appTypeId")]
        public int AppTypeId { get; set; }
        [JsonProperty("appTypeName")]
        public string AppTypeName { get; set; }
        [JsonProperty("appVersion")]
        public string AppVersion { get; set; }
        [JsonProperty("appdownNum")]
        public int AppdownNum { get; set; }
        [JsonProperty("appdownUrl")]
        public string AppdownUrl { get; set; }
        [JsonProperty("ext1")]
        public string Ext1 { get; set; }
        [JsonProperty("ext2")]
        public string Ext2 { get; set; }
        [JsonProperty("ext3")]
        public string Ext3 { get; set; }
        [JsonProperty("indexlogUrl")]
        public string IndexlogUrl { get; set; }
        [JsonProperty("oprateTime")]
        public string OprateTime { get; set; }
        [JsonProperty("oprateUser")]
        public string OprateUser { get; set; }
        [JsonProperty("platform")]
        public int Platform { get; set; }
        [JsonProperty("shelfStatus")]
        public int ShelfStatus { get; set; }
        [JsonProperty("shelfTime")]
        public string ShelfTime { get; set; }
        [JsonProperty("thumbnailUrl")]
        public string ThumbnailUrl { get; set; }

        //非网络接口获取的数据
        [JsonProperty("percentage")]
        public int Percentage { get; set; }//下载进度百分比
        /// <summary>
        /// These properties also carry JsonProperty, so they are serialized too. A reply that
        /// contains the same key names overwrites them when it is deserialized.
        /// </summary>
        [JsonProperty("isDownload")]
        public bool IsDownload { get; set; } //是否已下载

        /// <summary>
        /// Overwrites this instance in place from comEx through EmitMapper's same-type mapper. Any
        /// holder of a reference to this object then sees the copied values, including Percentage
        /// and IsDownload.
        /// </summary>
        public void Copy(AppModel comEx)
        {
            EmitMapper.ObjectMapperManager.DefaultInstance.GetMapper<AppModel, AppModel>().Map(comEx, this);
        }
    }
}
