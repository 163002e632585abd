/*
 * Maps one app entry of the service's JSON reply; the JsonProperty names keep the server's
 * spelling and casing, so they must not be changed to match the C# names.
 */
using Newtonsoft.Json;

namespace AppPermission
{
    public class AppModel
    {
        /// <summary>
        /// Json.NET throws when a JSON null reaches a non-nullable int or bool property like this
        /// one, and GetApps then returns null; a missing key just leaves 0.
        /// </summary>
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

        /// <summary>
        /// The only field the shown code reads: CanAccess compares it with an ordinal,
        /// case-sensitive string Equals.
        /// </summary>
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

        /// <summary>
        /// The key spelling here differs in case from the property name and must stay as is.
        /// </summary>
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

        /// <summary>
        /// Times are kept as the raw strings the server sends and are not parsed.
        /// </summary>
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

        [JsonProperty("percentage")]
        public int Percentage { get; set; }

        [JsonProperty("isDownload")]
        public bool IsDownload { get; set; }
    }
}
