/*
 * Re-skins ProductRes_t_common, not the 2x base, for the ixridex branch by replacing only the
 * login background, logo and version bitmaps. Keys, branch directory and layout all come from
 * ProductRes_t_common.
 */
using System.Drawing;
using DorlaTo.Define.res;
using DorlaTo.Common.Res;

namespace DorlaTo.Define
{
    public class ProductRes_t_ixridex : ProductRes_t_common
    {
        #region 图片
        /// <summary>
        /// 登陆背景图
        /// </summary>
        public override Bitmap core_login_bj1 { get { return ImageBranchResource.ixridex_img_core_login_bj1; } }

        /// <summary>
        /// 图片LOGO文字 logo.png
        /// </summary>
        public override Bitmap core_main_logo { get { return ImageBranchResource.ixridex_img_core_main_logo; } }

        /// <summary>
        /// 版本图片 version.png  
        /// </summary>
        public override Bitmap core_main_version { get { return ImageBranchResource.ixridex_img_core_main_version; } }

        #endregion

    }
}
