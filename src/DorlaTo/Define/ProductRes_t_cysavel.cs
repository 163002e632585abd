using System.Drawing;
using DorlaTo.Define.res;
using DorlaTo.Common.Res;

namespace DorlaTo.Define
{
    /// <summary>
    /// This branch derives from ProductRes_t_common, not ProductRes_t_common2x. It overrides only
    /// images and asset paths, so keys, product type and branch folder come from that base.
    /// </summary>
    public class ProductRes_t_cysavel : ProductRes_t_common
    {

        #region 图片
        /// <summary>
        /// 登陆背景图
        /// </summary>
        public override Bitmap  core_login_bj1 { get { return ImageBranchResource.cysavel_img_core_login_bj1;} }

        /// <summary>
        /// 图片LOGO文字 logo.png
        /// </summary>
        public override Bitmap core_main_logo { get { return ImageBranchResource.cysavel_img_core_main_logo;} }

        /// <summary>
        /// 版本图片 version.png   re
        /// </summary>
        public override Bitmap core_main_version { get { return ImageBranchResource.cysavel_img_core_main_version;} }

        #endregion

        /// <summary>
        /// 切换资源路径
        /// 或者HTML写路径部份  assets/webApp/teaching
        /// </summary>
        public override string getAssetsPath { get { return "branch/cysavel/"; } }  

        /// <summary>
        /// 获取分支端本地书城资源  资源放在 getAssetsPath 节点下
        /// 
        /// 或者使用UC自已附带的本地html模板：assets://assets/webTemplate/bookself/bookshelf.html
        /// </summary>
        public override string getBranchBookShelf { get { return "assets://branch/cysavel/assets/bookself/bookshelf.html"; } }

    
    }
}
