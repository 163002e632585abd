/*
 * Configures the internal aldadexjj branch on top of ProductRes_t_common2x. It sets the platform
 * key and branch directory and hides the courseware button. The bookshelf and bookshop buttons
 * move into the slots at 654 and 831. It also redirects asset and bookshelf paths and the login,
 * logo and version images to aldadexjj resources.
 */
using DorlaTo.Common.CharHelper;
using System.Drawing;
using DorlaTo.Define.res;
using DorlaTo.Common.Res;

namespace DorlaTo.Define.res.resclass
{
    /// <summary>
    /// 产品常量自定义
    /// </summary>
    class ProductRes_t_aldadexjj : ProductRes_t_common2x
    {
        #region position
        /// <summary>
        /// 平台KEY,必现与平台分配一致
        /// </summary>
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }

        /// <summary>
        /// 分支目录
        /// </summary>
        public override string BranchType { get { return "aldadexjj"; } }

        /// <summary>
        /// Courseware is hidden, so its slot is free for the bookshop button below.
        /// </summary>
        public override bool btnNavKeJian_IndexVisible { get { return false; } }//课件

        /// <summary>
        /// 654 and 831 are the two slots 177 apart that meltato uses for bookshop and courseware,
        /// so each button moves one slot to the right.
        /// </summary>
        public override int btnShuJia_IndexPointX { get { return 654; } }//书架
        public override int btnNavShuCheng_IndexPointX { get { return 831; } }//书城
        #endregion

        /// <summary>
        /// 切换资源路径
        /// 或者HTML写路径部份  assets/webApp/teaching
        /// </summary>
        public override string getAssetsPath { get { return "branch/aldadexjj/"; } }  

        /// <summary>
        /// 获取分支端本地书城资源  资源放在 getAssetsPath 节点下
        /// 
        /// 或者使用UC自已附带的本地html模板：assets://assets/webTemplate/bookself/bookshelf.html
        /// </summary>
        public override string getBranchBookShelf { get { return "assets://branch/aldadexjj/assets/bookself/bookshelf.html"; } }

        #region  image path

        /// <summary>
        /// 登陆背景图
        /// </summary>
        public override Bitmap core_login_bj1 { get { return ImageBranchResource.aldadexjj_img_core_login_bj1; } }
        /// <summary>
        /// 图片LOGO文字 logo.png
        /// </summary>
        public override Bitmap core_main_logo { get { return ImageBranchResource.aldadexjj_img_core_main_logo; } }
        /// <summary>
        /// 版本图片 version.png  
        /// </summary>
        public override Bitmap core_main_version { get { return ImageBranchResource.aldadexjj_img_core_main_version; } }
        #endregion


    }
}
