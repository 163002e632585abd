/*
 * Teacher baseline that most teacher branch classes derive from. On the index screen it hides
 * btnClass, the KeJian nav and btnHomework. It switches to 156 by 82 buttons placed 20 from the
 * top, with their own X values and nav text colour. It also names the Teacher blackboard and main
 * executables, with isMax_BlackBord true.
 */
using System.Drawing;

namespace DorlaTo.Define
{
    public partial class ProductRes_t_common : ProductRes
    {
        public override bool btnClass_IndexVisible { get { return false; } }
        public override bool btnNavKeJian_IndexVisible { get { return false; } }
        public override bool btnHomework_IndexVisible { get { return false; } }
        public override int btnSz_IndexPointX { get { return 900; } }
        /// <summary>
        /// X values step by 177, the 156 button width plus 21: ShuJia 477, ShuCheng 654, Kejian
        /// 831; btnSz sits at 900.
        /// </summary>
        public override int btnShuJia_IndexPointX { get { return 477; } }
        public override int btnNavShuCheng_IndexPointX { get { return 654; } }
        public override int btnNavKejian_IndexPointX { get { return 831; } }
        public override Size btn_IndexSize { get { return new Size(156, 82); } }
        public override int btn_IndexTop { get { return 20; } }
        public override string btnNavNormalForColor { get { return "#7d663c"; } }
        public override bool isMax_BlackBord { get { return true; } }
        public override string BlackBordEXEName { get { return "Teacher.DorlaTo.BlackBord.exe"; } }
        public override string MainEXEName { get { return "Teacher.DorlaTo.Start"; } }
        public override string appKey { get { return "YOUR_APP_KEY"; } }
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }
        public override string ProductType { get { return "TEACHER"; } }
        public override string BranchType { get { return "common"; } }
    }
}
