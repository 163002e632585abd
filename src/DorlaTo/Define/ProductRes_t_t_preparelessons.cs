/*
 * Supplies the t_preparelessons branch's fixed settings by overriding ProductRes properties,
 * matching the lorvino class except for the btnSz X position and the branch name.
 */
using System.Drawing;
namespace DorlaTo.Define
{
    public class ProductRes_t_t_preparelessons : ProductRes
    {
        override public bool btnClass_IndexVisible { get { return false; } }   //默认不显示

        //声明窗口按钮品牌定位、大小
        #region 页面按钮定位
        override public bool btnNavKeJian_IndexVisible { get { return false; } }   //默认不显示
        override public bool btnHomework_IndexVisible { get { return false; } }   //默认不显示
        /// <summary>
        /// Returns 0 here, where the lorvino class returns 900; the other three X positions keep
        /// the same 177-pixel step.
        /// </summary>
        override public int btnSz_IndexPointX { get { return 0; } }
        override public int btnShuJia_IndexPointX { get { return 477; } }
        override public int btnNavShuCheng_IndexPointX { get { return 654; } }
        override public int btnNavKejian_IndexPointX { get { return 831; } }
        #endregion
        override public Size btn_IndexSize { get { return new Size(156, 82); } }
        override public int btn_IndexTop { get { return 20; } }

        //获取UStudynd资源访问key
        override public string appKey { get { return "YOUR_APP_KEY"; } }
        override public string platformKey { get { return "YOUR_PLATFORM_KEY"; } }
        override public string ProductType { get { return "TEACHER"; } }
        /// <summary>
        /// Branch identifier this class reports; the product type above is still TEACHER, as in the
        /// lorvino class.
        /// </summary>
        override public string BranchType { get { return "t_preparelessons"; } }

    }
}
