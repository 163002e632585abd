namespace DorlaTo.Model.TeachModel
{
    /// <summary>
    /// 一体机课件几种控件类型 契约名定义
    /// </summary>
    public class TeachControlTypeContractName
    {
        /// <summary>
        /// 加载
        /// </summary>
        public const string TEACHCONTROL_TYPE_Loading = "loading";
        /// <summary>
        /// 试题控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_Examquestion = "Examquestion";
        /// <summary>
        /// Flash控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_Movie = "Movie";
        /// <summary>
        /// Office控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_Office = "Office";
        /// <summary>
        /// PDF控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_Pdf = "Pdf";
        /// <summary>
        /// 图像控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_Picture = "Picture";
        /// <summary>
        /// 集合图形
        /// </summary>
        public const string TEACHCONTROL_TYPE_Jhzt = "Jhzt";
        /// <summary>
        /// 学习用的图像控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_LeaningPicture = "LPicture";
        /// <summary>
        /// 批注控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_Posti = "Posti";
        /// <summary>
        /// 形状控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_Shape = "Shape";
        /// <summary>
        /// 音频控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_Sound = "Sound";
        /// <summary>
        /// 学科工具控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_SubjectTool = "SubjectTool";
        /// <summary>
        /// 数学符号控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_Symbol = "Symbol";
        /// <summary>
        /// 表格控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_Table = "Table";
        /// <summary>
        /// 文本控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_Text = "Text";
        /// <summary>
        /// 视频控件
        /// </summary>
        public const string TEACHCONTROL_TYPE_Video = "Video";
        /// <summary>
        /// 仿真实验
        /// </summary>
        public const string TEACHCONTROL_TYPE_Simulation = "simulation";
        /// <summary>
        /// 笔顺
        /// </summary>
        public const string TEACHCONTROL_TYPE_Strock = "Strock";
    }
}
