/*
 * Customises the garvelia teacher branch in the same shape as callerex. It swaps logo, version and
 * login background bitmaps and places the minimize button at 710. It also shows the class
 * navigation button at X 300 with branch state images and sets keys and branch directory. Asset
 * and bookshelf paths are left to ProductRes_t_common2x.
 */
using DorlaTo.Common.CharHelper;
using System.Drawing;
using DorlaTo.Define.res;
using DorlaTo.Common.Res;

namespace DorlaTo.Define
{
    /// <summary>
    /// 产品常量自定义
    /// </summary>
    public class ProductRes_t_garvelia : ProductRes_t_common2x
    {
        #region 图片

        /// <summary>
        /// 图片LOGO文字 logo.png
        /// </summary>
        public override Bitmap core_main_logo { get { return ImageBranchResource.garvelia_img_core_main_logo; } }

        /// <summary>
        /// 版本图片 version.png  
        /// </summary>
        public override Bitmap core_main_version { get { return ImageBranchResource.garvelia_img_core_main_version; } }

        /// <summary>
        /// 登陆页背景
        /// </summary>
        public override Bitmap core_login_bj1 { get { return ImageBranchResource.garvelia_img_core_login_bj1; } }

        #endregion

        #region 菜单按钮坐标
        /// <summary>
        /// X coordinate of the menu minimize button.
        /// </summary>
        public override int btnDown_IndexPointX { get { return 710; } }
        #endregion


        #region 班级
        /// <summary>
        /// Down, over and up state images for the class button, each read from the garvelia branch
        /// resources.
        /// </summary>
        public override Bitmap core_main_class_down { get { return ImageBranchResource.garvelia_img_core_main_class_down; } }
        public override Bitmap core_main_class_over { get { return ImageBranchResource.garvelia_img_core_main_class_over; } }
        public override Bitmap core_main_class_up { get { return ImageBranchResource.garvelia_img_core_main_class_up; } }

        /// <summary>
        /// Places the class button at X 300.
        /// </summary>
        public override int btnNavBanJi_IndexPointX { get { return 300; } }       
        /// <summary>
        /// Forced true so the class button shows for this branch regardless of the inherited
        /// setting.
        /// </summary>
        public override bool btnClass_IndexVisible { get { return true; } }
        #endregion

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
        public override string BranchType { get { return "garvelia"; } }

    
    }
}
