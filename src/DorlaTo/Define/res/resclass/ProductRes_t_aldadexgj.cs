using DorlaTo.Common.CharHelper;
using System.Drawing;
using DorlaTo.Define.res;
using DorlaTo.Common.Res;

namespace DorlaTo.Define.res.resclass
{
    /// <summary>
    /// 产品常量自定义
    /// </summary>
    class ProductRes_t_aldadexgj : ProductRes_t_common2x
    {
        /// <summary>
        /// 平台KEY,必现与平台分配一致
        /// </summary>
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }

        /// <summary>
        /// 分支目录
        /// </summary>
        public override string BranchType { get { return "aldadexgj"; } }

        /// <summary>
        /// 登陆背景图
        /// </summary>
        public override Bitmap core_login_bj1 { get { return ImageBranchResource.aldadexgj_img_core_login_bj1; } }
        /// <summary>
        /// 图片LOGO文字 logo.png
        /// </summary>
        public override Bitmap core_main_logo { get { return ImageBranchResource.aldadexgj_img_core_main_logo; } }
        /// <summary>
        /// 版本图片 version.png  
        /// </summary>
        public override Bitmap core_main_version { get { return ImageBranchResource.aldadexgj_img_core_main_version; } }
    }
}
