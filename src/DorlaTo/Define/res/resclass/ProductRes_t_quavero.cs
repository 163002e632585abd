/*
 * Gives the quavero teacher branch the same tiled main menu as meltato. It uses 156 by 82 buttons
 * at fixed positions, recoloured unselected text and the same about text. Class and homework
 * buttons are hidden, and the tool, account and minimize buttons move. It also names its own
 * resource-library executable; paths and images stay inherited.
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
    public class ProductRes_t_quavero : ProductRes_t_common2x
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
        public override string BranchType { get { return "quavero"; } }


        /// <summary>
        /// Replaces the text shown in the about dialog.
        /// </summary>
        public override string Title_AboutTxt { get { return "数字化教学应用系统V2"; } }


        /// <summary>
        /// Tool at 800 and minimize at 750 sit 50 apart, as in zalrarex.
        /// </summary>
        public override int btntool_IndexPointX { get { return 800; } }
        public override int btnAccount_IndexPointX { get { return 600; } }
        /// <summary>
        /// Bookshelf, bookshop and courseware tiles are 177 apart (477, 654, 831), leaving 21
        /// between 156-wide tiles.
        /// </summary>
        public override int btnShuJia_IndexPointX { get { return 477; } }
        public override int btnNavShuCheng_IndexPointX { get { return 654; } }
        public override int btnNavKejian_IndexPointX { get { return 831; } }
        /// <summary>
        /// Tile size and the top offset below are shared by all navigation buttons.
        /// </summary>
        public override System.Drawing.Size btn_IndexSize { get { return new System.Drawing.Size(156, 82); } }
        public override int btn_IndexTop { get { return 20; } }
        public override string btnNavNormalForColor { get { return "#7d663c"; } }
        /// <summary>
        /// Class and homework buttons are hidden; unlike meltato, the account button stays visible
        /// at X 600.
        /// </summary>
        public override bool btnClass_IndexVisible { get { return false; } }//班级 - visible
        public override bool btnHomework_IndexVisible { get { return false; } }//工作台
        public override int btnDown_IndexPointX { get { return 750; } }


        /// <summary>
        /// 资源库管理exe
        /// </summary>
        public override string BlackBordEXEName { get { return "Teacher.DorlaTo.BlackBord.exe"; } }

    }
}
