/*
 * Configures the welnevan teacher branch in the same way as eldaro. The app and platform keys are
 * read from the application config on each access, defaulting to a single space. The branch
 * directory, asset path and bookshelf URL are fixed to welnevan, and only the minimize button
 * moves.
 */
using DorlaTo.Common.CharHelper;
using DorlaTo.Define.res;
using DorlaTo.Common.Res;

namespace DorlaTo.Define.res.resclass
{
    /// <summary>
    /// 产品常量自定义
    /// </summary>
    public class ProductRes_t_welnevan : ProductRes_t_common2x
    {
        /// <summary>
        /// 应用KEY
        /// </summary>
        public override string appKey { get { return ConfigAppSettingsHelper.GetInstance().GetStringValue("appKey", " "); } }

        /// <summary>
        /// 平台KEY,必现与平台分配一致
        /// </summary>
        public override string platformKey { get { return ConfigAppSettingsHelper.GetInstance().GetStringValue("platformKey", " "); } }

        /// <summary>
        /// 教师端
        /// </summary>
        public override string ProductType { get { return "TEACHER"; } }

        /// <summary>
        /// 分支目录
        /// </summary>
        public override string BranchType { get { return "welnevan"; } }

        /// <summary>
        /// 切换资源路径
        /// 或者HTML写路径部份  assets/webApp/teaching
        /// </summary>
        public override string getAssetsPath { get { return "branch/welnevan/"; } }  

        /// <summary>
        /// 获取分支端本地书城资源  资源放在 getAssetsPath 节点下
        /// 
        /// 或者使用UC自已附带的本地html模板：assets://assets/webTemplate/bookself/bookshelf.html
        /// </summary>
        public override string getBranchBookShelf { get { return "assets://branch/welnevan/assets/bookself/bookshelf.html"; } }

    
        /// <summary>
        /// X coordinate of the menu minimize button.
        /// </summary>
        public override int btnDown_IndexPointX { get { return 710; } }

    }
}
