using System.Drawing;
using DorlaTo.Define.res;
using DorlaTo.Common.Res;

namespace DorlaTo.Define
{
    public class ProductRes_t_melbelia : ProductRes_t_common2x
    {
        /// <summary>
        /// 应用KEY
        /// </summary>
        public override string appKey { get { return "YOUR_APP_KEY"; } }

        /// <summary>
        /// 平台KEY,必现与平台分配一致 teacher平台
        /// </summary>
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }

        /// <summary>
        /// 教师端
        /// </summary>
        public override string ProductType { get { return "TEACHER"; } }

        /// <summary>
        /// 分支目录
        /// </summary>
        public override string BranchType { get { return "melbelia"; } }

        #region 图片
        /// <summary>
        /// 登陆背景图
        /// </summary>
        public override Bitmap core_login_bj1 { get { return ImageBranchResource.melbelia_img_core_login_bj1; } }
        /// <summary>
        /// 图片LOGO文字 logo.png
        /// </summary>
        public override Bitmap core_main_logo { get { return ImageBranchResource.melbelia_img_core_main_logo; } }
        /// <summary>
        /// 版本图片 version.png   re
        /// </summary>
        public override Bitmap core_main_version { get { return ImageBranchResource.melbelia_img_core_main_version; } }
        /// <summary>
        /// 工具右边的图片 core_main_tool_left  re
        /// </summary>
        public override Bitmap core_main_tool_right { get { return ImageBranchResource.melbelia_img_core_main_tool_left; } }
        /// <summary>
        /// 系统参数设置关于LOGO  logo_about.png
        /// </summary>
        public override Bitmap core_setup_logo_about { get { return ImageBranchResource.melbelia_img_core_setup_logo_about; } }

        #endregion

        /// <summary>
        /// 切换资源路径
        /// 或者HTML写路径部份  assets/webApp/teaching
        /// </summary>
        public override string getAssetsPath { get { return "branch/melbelia/"; } }  

        /// <summary>
        /// 获取分支端本地书城资源  资源放在 getAssetsPath 节点下
        /// 
        /// 或者使用UC自已附带的本地html模板：assets://assets/webTemplate/bookself/bookshelf.html
        /// </summary>
        public override string getBranchBookShelf { get { return "assets://branch/melbelia/assets/bookself/bookshelf.html"; } }

        /// <summary>
        /// 分支帮助文档（返回空，将不会显示帮助）
        /// </summary>
        public override string uclassHelpFile { get { return @"branch\melbelia\help\help.chm"; } }

        /// <summary>
        /// 客户化功能增加目录,文件在批注系统界面会引用到，本地受保护资源目录。 所有用户共用 res/assets目录
        /// </summary>
        public override string uclassUserFolder{ get { return @"branch\melbelia\"; } }
    }
}
