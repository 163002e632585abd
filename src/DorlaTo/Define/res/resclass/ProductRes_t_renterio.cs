using System.Drawing;
using DorlaTo.Common.Res;

namespace DorlaTo.Define.res.resclass
{
    /// <summary>
    /// Regional edition for renterio; overrides only the logo, version and login images, service
    /// keys, identifiers and the side-bar bottom offset, so every other setting comes from
    /// ProductRes_t_common2x. The key values are placeholders and must be replaced before the
    /// service accepts requests.
    /// </summary>
    public class ProductRes_t_renterio : ProductRes_t_common2x
    {
        /// <summary>
        /// 主窗体 logo
        /// </summary>
        public override Bitmap core_main_logo { get { return ImageBranchResource.renterio_img_core_main_logo; } }

        /// <summary>
        /// 主窗体 版本号
        /// </summary>
        public override Bitmap core_main_version { get { return ImageBranchResource.renterio_img_core_main_version; } }

        /// <summary>
        /// 登录底图
        /// </summary>
        public override Bitmap core_login_bj1 { get { return ImageBranchResource.renterio_img_core_login_bj1; } }

        /// <summary>
        /// appKey
        /// </summary>
        public override string appKey { get { return "YOUR_APP_KEY"; } }

        /// <summary>
        /// platformKey
        /// </summary>
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }


        /// <summary>
        /// 产品类型(STUDENT TEACHER)
        /// </summary>
        public override string ProductType { get { return "TEACHER"; } }

        /// <summary>
        /// 分支类型 renterio
        /// </summary>
        public override string BranchType { get { return "renterio"; } }

        // 侧栏底边距
        public override int btnDown_IndexPointX { get { return 710; } }

    }//class-end
}
