namespace DorlaTo.Model.ResModel
{
    /// <summary>
    /// A single resource search hit. Most id fields are strings.
    /// </summary>
    public class ResourceSearchVo
    {
        /// <summary>
        /// 教材
        /// </summary>
        public string fascicule { get; set; }

        /// <summary>
        /// 教材ID
        /// </summary>
        public string fascicule_id { get; set; }

        /// <summary>
        /// 格式
        /// </summary>
        public string format { get; set; }

        /// <summary>
        /// 格式名称
        /// </summary>
        public string format_name { get; set; }

        /// <summary>
        /// 学做级别
        /// </summary>
        public string grade_level { get; set; }

        /// <summary>
        /// 学做级别ID
        /// </summary>
        public int grade_level_id { get; set; }

        /// <summary>
        /// 知识点
        /// </summary>
        public string knowledge { get; set; }

        /// <summary>
        /// 知识点ID
        /// </summary>
        public string knowledge_id { get; set; }

        /// <summary>
        /// 媒体类型
        /// </summary>
        public string mediatype { get; set; }

        /// <summary>
        /// 媒体类型名字
        /// </summary>
        public string mediatype_name { get; set; }

        /// <summary>
        /// 学段
        /// </summary>
        public string phase { get; set; }

        /// <summary>
        /// 学段ID
        /// </summary>
        public string phase_id { get; set; }

        /// <summary>
        /// 发行者
        /// </summary>
        public string publicsher { get; set; }
        
        /// <summary>
        /// 发行者
        /// </summary>
        public string s_creator_name { get; set; }

        /// <summary>
        /// 发行者ID
        /// </summary>
        public string publicsher_id { get; set; }

        /// <summary>
        /// 资源ID
        /// </summary>
        public string resource_id { get; set; }
        /// <summary>
        /// 搜索相关性
        /// </summary>
        public double score { get; set; }
        /// <summary>
        /// 负责人
        /// </summary>
        public string shiper { get; set; }

        /// <summary>
        /// 负责人ID
        /// </summary>
        public string shipper_id { get; set; }

        /// <summary>
        /// 学科
        /// </summary>
        public string subject { get; set; }

        /// <summary>
        /// 学科ID
        /// </summary>
        public string subject_id { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 内容类型
        /// </summary>
        public string type_content { get; set; }

        /// <summary>
        /// 内容类型ID
        /// </summary>
        public string type_content_id { get; set; }
        /// <summary>
        /// url地址
        /// </summary>
        public string DownLoadUrl { get; set; }
        /// <summary>
        /// TopicJson
        /// </summary>
        public string TopicJson { get; set; }
        /// <summary>
        /// down_numb is text, not a number.
        /// </summary>
        public string down_numb { get; set; }
        public int img_pre_sum { get; set; }
        public int img_thumb_state { get; set; }
        public string previewimgurl { get; set; }
        public string thumbnailurl { get; set; }
    }
}
