namespace DorlaTo.Model.TeachModel
{
    /// <summary>
    /// 课件控件元数据
    /// </summary>
    public class TeachControlMeta
    {
        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// 类型ID
        /// </summary>
        public string TypeID { get; set; }
        /// <summary>
        /// 控件名称
        /// </summary>
        public string ControlName { get; set; }
        /// <summary>
        /// 控件支持的扩展文件名
        /// </summary>
        public string[] ExtNames { get; set; }
        /// <summary>
        /// 控件缺省的扩展文件名
        /// </summary>
        public string DefExtName { get; set; }
    }
    /// <summary>
    /// 课件中控件的元数据定义列表
    /// </summary>
    public class TeachControlMetas
    {
        /// <summary>
        /// 加载
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Loading = new TeachControlMeta
        {
            DisplayName = "加载控件",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Loading,
            ControlName = "",
            ExtNames = new string[] { "" },
            DefExtName = "",
        };
        /// <summary>
        /// 试题控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Examquestion = new TeachControlMeta
        {
            DisplayName = "试题",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Examquestion,
            ControlName = "",
            ExtNames = new string[] { "exm" },
            DefExtName = "exm",
        };
        /// <summary>
        /// Flash控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Movie = new TeachControlMeta
        {
            DisplayName = "动画",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Movie,
            ControlName = "",
            ExtNames = new string[] { "swf" },
            DefExtName = "swf",
        };
        /// <summary>
        /// 仿真实验
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Simulation = new TeachControlMeta
        {
            DisplayName = "仿真实验",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Simulation,
            ControlName = "",
            ExtNames = new string[] { "swf" },
            DefExtName = "swf",
        };
        /// <summary>
        /// Office控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Office = new TeachControlMeta
        {
            DisplayName = "Office",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Office,
            ControlName = "",
            ExtNames = new string[] {
                "doc",
                "docx",
                "xls",
                "xlsx",
                "ppt",
                "pptx",
                "pps",
                "ppsx"
            },
            DefExtName = "doc",
        };
        /// <summary>
        /// PDF控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Pdf = new TeachControlMeta
        {
            DisplayName = "Pdf",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Pdf,
            ControlName = "",
            ExtNames = new string[] { "pdf" },
            DefExtName = "pdf",
        };
        /// <summary>
        /// 图像控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Picture = new TeachControlMeta
        {
            DisplayName = "图像",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Picture,
            ControlName = "PictureBox",
            ExtNames = new string[] {
                "jpg",
                "jpeg",
                "png",
                "tif",
                "tiff",
                "gif",
                "bmp",
            },
            DefExtName = "jpg",
        };
        /// <summary>
        /// 图像控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_LearningPicture = new TeachControlMeta
        {
            DisplayName = "图像",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_LeaningPicture,
            ControlName = "PictureBox",
            ExtNames = new string[] {
                "jpg",
                "jpeg",
                "png",
                "tif",
                "tiff",
                "gif",
                "bmp",
                "wmf"
            },
            DefExtName = "jpg",
        };
        /// <summary>
        /// 批注控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Posti = new TeachControlMeta
        {
            DisplayName = "批注",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Posti,
            ControlName = "",
            ExtNames = new string[] {
                "rtf",
            },
            DefExtName = "rtf",
        };
        /// <summary>
        /// 形状控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Shape = new TeachControlMeta
        {
            DisplayName = "形状",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Shape,
            ControlName = "",
            ExtNames = new string[] {
                "shape",
            },
            DefExtName = "shape",
        };
        /// <summary>
        /// 音频控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Sound = new TeachControlMeta
        {
            DisplayName = "音频",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Sound,
            ControlName = "",
            ExtNames = new string[] {
                "wav",
                "mp3",
                "wma",
                "m4a",
                "voc",
                "flac",
            },
            DefExtName = "wav",
        };
        /// <summary>
        /// 学科工具控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_SubjectTool = new TeachControlMeta
        {
            DisplayName = "学科工具",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_SubjectTool,
            ControlName = "",
            ExtNames = new string[] {
                "dsc",
            },
            DefExtName = "dsc",
        };
        /// <summary>
        /// 数学符号控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Symbol = new TeachControlMeta
        {
            DisplayName = "符号",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Symbol,
            ControlName = "",
            ExtNames = new string[] {
                "symb",
            },
            DefExtName = "symb",
        };
        /// <summary>
        /// 表格控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Table = new TeachControlMeta
        {
            DisplayName = "表格",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Table,
            ControlName = "",
            ExtNames = new string[] {
                "tab",
            },
            DefExtName = "tab",
        };
        /// <summary>
        /// 文本控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Text = new TeachControlMeta
        {
            DisplayName = "文本",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Text,
            ControlName = "TextBox",
            ExtNames = new string[] {
                "rtf",
                "txt",
            },
            DefExtName = "rtf",
        };
        /// <summary>
        /// 视频控件
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Video = new TeachControlMeta
        {
            DisplayName = "视频",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Video,
            ControlName = "",
            ExtNames = new string[] {
                "avi",
                "mpg",
                "mpeg",
                "mkv",
                "wmv",
                "mp4",
                "f4v",
                "asf",
                "webm",
                "mov",
                "flv",
                "rm",
                "rmvb",
            },
            DefExtName = "avi",
        };
        /// <summary>
        /// 集合图形
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Jhzt = new TeachControlMeta
        {
            DisplayName = "几何作图",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Jhzt,
            ControlName = "",
            ExtNames = new string[] {
                "l3d"
            },
            DefExtName = "l3d",
        };
        /// <summary>
        /// 笔顺
        /// </summary>
        public static TeachControlMeta TEACHCONTROL_TYPE_Strock = new TeachControlMeta
        {
            DisplayName = "笔顺",
            TypeID = TeachControlTypeContractName.TEACHCONTROL_TYPE_Strock,
            ControlName = "",
            ExtNames = new string[] { 
            "strock"
            },
            DefExtName = "strock",
        };
    }
}
