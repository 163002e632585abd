/*
 * Reshapes the main menu of ProductRes_t_common2x for the meltato teacher branch. It hides the
 * account, class and homework buttons and lays the remaining navigation buttons out as larger 156
 * by 82 tiles at fixed X positions. It also recolours unselected menu text and changes the about
 * dialog text. Finally it sets keys, branch directory, the branch/meltato/ asset and bookshelf
 * paths, and three branch bitmaps.
 */
using System.Drawing;
using DorlaTo.Define.res;
using DorlaTo.Common.Res;

namespace DorlaTo.Define
{
    /// <summary>
    /// 分支产品
    /// </summary>
    public class ProductRes_t_meltato : ProductRes_t_common2x
    {

        #region 特例

        /// <summary>
        /// These three buttons are hidden, which frees the space the repositioned buttons below
        /// use.
        /// </summary>
        public override bool btnaccount_IndexVisible { get { return false; } }
        public override bool btnClass_IndexVisible { get { return false; } }
        public override bool btnHomework_IndexVisible { get { return false; } }

        /// <summary>
        /// X coordinate of the settings button, placed after the last navigation tile.
        /// </summary>
        public override int btnSz_IndexPointX { get { return 879; } }

        /// <summary>
        /// Bookshelf, bookshop and courseware tiles sit 177 apart (477, 654, 831). With 156-wide
        /// tiles that leaves a 21 gap between neighbours.
        /// </summary>
        public override int btnShuJia_IndexPointX { get { return 477; } }

        public override int btnNavShuCheng_IndexPointX { get { return 654; } }

        /// <summary>
        /// 831 + 156 ends the last tile at 987.
        /// </summary>
        public override int btnNavKejian_IndexPointX { get { return 831; } }



        /*按钮大小及定位 上下左右*/
        public override Size btn_IndexSize { get { return new Size(156, 82); } }
        /// <summary>
        /// Top offset of the navigation tiles; it pairs with the 82 height from btn_IndexSize.
        /// </summary>
        public override int btn_IndexTop { get { return 20; } }


        /*主菜单文字未选中颜色*/
        public override string btnNavNormalForColor { get { return "#7d663c"; } }

        /*关于对话框中文字*/
        public override string Title_AboutTxt { get { return "数字化教学应用系统V2"; } }
        #endregion

        /// <summary>
        /// 应用KEY
        /// </summary>
        public override string appKey { get { return "YOUR_APP_KEY"; } }

        /// <summary>
        /// 平台KEY,必现与平台分配一致
        /// </summary>
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }

        /// <summary>
        /// 教师端
        /// </summary>
        public override string ProductType { get { return "TEACHER"; } }

        /// <summary>
        /// 分支目录
        /// </summary>
        public override string BranchType { get { return "meltato"; } }

        /// <summary>
        /// 切换资源路径
        /// 或者HTML写路径部份  assets/webApp/teaching
        /// </summary>
        public override string getAssetsPath { get { return "branch/meltato/"; } }

        /// <summary>
        /// 获取分支端本地书城资源  资源放在 getAssetsPath 节点下
        /// 
        /// 或者使用UC自已附带的本地html模板：assets://assets/webTemplate/bookself/bookshelf.html
        /// </summary>
        public override string getBranchBookShelf { get { return "assets://branch/meltato/assets/bookself/bookshelf.html"; } }

        #region 图片
        /// <summary>
        /// 登陆背景图
        /// </summary>
        public override Bitmap core_login_bj1 { get { return ImageBranchResource.meltato_img_core_login_bg; } }
        /// <summary>
        /// 图片LOGO文字 logo.png
        /// </summary>
        public override System.Drawing.Bitmap core_main_logo { get { return ImageBranchResource.meltato_img_core_main_logo; } }
        /// <summary>
        /// 版本图片 version.png   re
        /// </summary>
        public override System.Drawing.Bitmap core_main_version { get { return ImageBranchResource.meltato_img_core_main_version; } }
        #endregion

    }
}
