/*
 * Sets the telvino teacher branch's keys, product type and branch directory on top of
 * ProductRes_t_common2x. The only layout change is the minimize button position; paths and images
 * are inherited.
 */
using DorlaTo.Common.CharHelper;
using DorlaTo.Define.res;
using DorlaTo.Common.Res;

namespace DorlaTo.Define.res.resclass
{
    /// <summary>
    /// 产品常量自定义
    /// </summary>
    public class ProductRes_t_telvino : ProductRes_t_common2x
    {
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
        public override string BranchType { get { return "telvino"; } }

      
        /// <summary>
        /// X coordinate of the menu minimize button.
        /// </summary>
        public override int btnDown_IndexPointX { get { return 710; } }

    }
}
