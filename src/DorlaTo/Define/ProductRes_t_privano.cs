/*
 * Teacher branch whose effective changes from ProductRes_t_common are btnSz_IndexPointX 879
 * instead of 900, the same about-title as ProductRes_t_common2x and BranchType privano.
 */
using System.Drawing;

namespace DorlaTo.Define
{
    public class ProductRes_t_privano : ProductRes_t_common
    {
        /// <summary>
        /// Except btnSz_IndexPointX, Title_AboutTxt and BranchType, these overrides return the
        /// ProductRes_t_common values, so edits to that class leave these members of this branch
        /// unchanged.
        /// </summary>
        public override bool btnClass_IndexVisible { get { return false; } }
        public override bool btnHomework_IndexVisible { get { return false; } }
        public override int btnSz_IndexPointX { get { return 879; } }
        public override int btnShuJia_IndexPointX { get { return 477; } }
        public override int btnNavShuCheng_IndexPointX { get { return 654; } }
        public override int btnNavKejian_IndexPointX { get { return 831; } }
        public override Size btn_IndexSize { get { return new Size(156, 82); } }
        public override int btn_IndexTop { get { return 20; } }
        public override string btnNavNormalForColor { get { return "#7d663c"; } }
        public override string Title_AboutTxt { get { return "数字化教学应用系统V2"; } }
        public override string appKey { get { return "YOUR_APP_KEY"; } }
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }
        public override string ProductType { get { return "TEACHER"; } }
        public override string BranchType { get { return "privano"; } }
    }
}
