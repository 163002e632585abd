using DorlaTo.Common.CharHelper;
using System.Drawing;
using DorlaTo.Define.res;
using DorlaTo.Common.Res;

namespace DorlaTo.Define.res.resclass
{
    /// <summary>
    /// 产品常量自定义
    /// </summary>
    public class ProductRes_t_caldario : ProductRes_t_common
    {

        /// <summary>
        /// 图片LOGO文字 logo.png
        /// </summary>
        public override Bitmap core_main_logo { get { return ImageBranchResource.caldario_img_core_main_logo;} }

        /// <summary>
        /// 版本图片 version.png  
        /// </summary>
        public override Bitmap core_main_version { get { return ImageBranchResource.caldario_img_core_main_version;} }

         /// <summary>
        /// 登陆背景图
        /// </summary>
        public override Bitmap core_login_bj1 { get { return ImageBranchResource.caldario_img_core_login_bj1;} }

        /// <summary>
        /// 工作台 - 天津特有
        /// </summary>
        public override bool btnHomework_IndexVisible { get { return false; } }

        /// <summary>
        /// 主页 - 课件 
        /// </summary>
        public override bool btnNavKeJian_IndexVisible { get { return false; } }
        

        /// <summary>
        /// 菜单上 JS工具按钮坐标
        /// </summary>
        public override int btntool_IndexPointX { get { return 820; } }

        /// <summary>
        /// 菜单最小化按钮坐标
        /// </summary>
        public override int btnDown_IndexPointX { get { return 780; } }

        /// <summary>
        /// 菜单账号按钮坐标
        /// </summary>
        public override int btnAccount_IndexPointX { get { return 730; } }

        /// <summary>
        /// 主页 - 书城
        /// </summary>
        public override int btnNavShuCheng_IndexPointX { get { return 747; } }

        /// <summary>
        /// 主页 - 书架
        /// </summary>
        public override int btnShuJia_IndexPointX { get { return 646; } }

        /// <summary>
        /// 主页 - 视频资源
        /// </summary>
        public override bool btnNavViode_bookShopVisible { get { return false; } }

        /// <summary>
        /// 主页 - 家长课堂
        /// </summary>
        public override bool btnNavJiaoFu_bookShopVisible { get { return false; } }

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
        public override string BranchType { get { return "caldario"; } }

        /// <summary>
        /// 切换资源路径
        /// 或者HTML写路径部份  assets/webApp/teaching
        /// </summary>
        public override string getAssetsPath { get { return "branch/caldario/"; } }  

        /// <summary>
        /// 获取分支端本地书城资源  资源放在 getAssetsPath 节点下
        /// 
        /// 或者使用UC自已附带的本地html模板：assets://assets/webTemplate/bookself/bookshelf.html
        /// </summary>
        public override string getBranchBookShelf { get { return "assets://branch/caldario/assets/bookself/bookshelf.html"; } }

    }
}
