/*
 * Teacher branch on top of ProductRes_t_common. It hides the KeJian nav, message and account items
 * and SheZhiHelpe on the index screen, every shelf and book-shop nav button, and contentSXmove. It
 * also drops the login head icon and the WenDa, Share, Note and HeadIco class-screen controls. It
 * reorders the index X positions and sets its own title, login colours, Point_login 30 and a
 * HomeWorkStyle. Unlike the student teach-test branch it leaves btnloginVisibleText_login at the
 * base true.
 */
namespace DorlaTo.Define
{
    public class ProductRes_t_alvorioteachtest : ProductRes_t_common
    {
        /// <summary>
        /// Repeats the false already set in ProductRes_t_common, so this branch keeps it even if
        /// the common class changes.
        /// </summary>
        public override bool btnNavKeJian_IndexVisible { get { return false; } }
        public override bool tlsmessage_IndexVisible { get { return false; } }
        public override bool btnaccount_IndexVisible { get { return false; } }
        /// <summary>
        /// Nav X values run from 525 in steps of 101: Kejian 525, ZuoYe 626, BanJi 727, ShuJia 828,
        /// ShuCheng 929. The order differs from both the base and the teacher common class.
        /// </summary>
        public override int btnNavKejian_IndexPointX { get { return 525; } }
        public override int btnNavShuCheng_IndexPointX { get { return 929; } }
        public override int btnNavBanJi_IndexPointX { get { return 727; } }
        public override int btnNavZuoYe_IndexPointX { get { return 626; } }
        public override int btnShuJia_IndexPointX { get { return 828; } }
        /// <summary>
        /// Second group: Account 649, message 699, tool 742, Down 785, fankuai 828.
        /// btnSz_IndexPointX, btn_IndexSize and btn_IndexTop are not overridden, so they stay at
        /// the teacher common 900, 156 by 82 and 20.
        /// </summary>
        public override int btnAccount_IndexPointX { get { return 649; } }
        public override int btnDown_IndexPointX { get { return 785; } }
        public override int btnmessage_IndexPointX { get { return 699; } }
        public override int btntool_IndexPointX { get { return 742; } }
        public override int btnfankuai_IndexPointX { get { return 828; } }
        public override bool SheZhiHelpe_IndexVisible { get { return false; } }
        public override string Title_AboutTxt { get { return "教学测评系统  教师端"; } }
        public override bool btnNav_DownManageVisible { get { return false; } }
        public override bool btnNav_ShelfVisible { get { return false; } }
        public override bool btnNavBook_ShelfVisible { get { return false; } }
        public override bool btnNavJiaoFu_ShelfVisible { get { return false; } }
        public override bool btnNavVideo_ShelfVisible { get { return false; } }
        public override bool btnNavDuoMeiTi_ShelfVisible { get { return false; } }
        public override bool btnNav_bookShopVisible { get { return false; } }
        public override bool btnNavBook_bookShopVisible { get { return false; } }
        public override bool btnNavJiaoFu_bookShopVisible { get { return false; } }
        public override bool btnNavViode_bookShopVisible { get { return false; } }
        public override bool contentSXmove_bookShopVisible { get { return false; } }
        public override bool HeadIco_login { get { return false; } }
        /// <summary>
        /// 30 here, against 75 in both student alvorio branches and 0 in the base.
        /// </summary>
        public override int Point_login { get { return 30; } }
        public override string lblPasswordColor_login { get { return "#549076"; } }
        public override string bordaccountColor_login { get { return "#549076"; } }
        public override string btnloginColor_login { get { return "#F5F7F9"; } }
        public override bool btnWenDa_ClassVisible { get { return false; } }
        public override bool btnShare_ClassVisible { get { return false; } }
        public override bool btnNote_ClassVisible { get { return false; } }
        public override bool HeadIco_ClassVisible { get { return false; } }
        /// <summary>
        /// The only class here that overrides HomeWorkStyle; it returns alvorioCss.
        /// </summary>
        public override string HomeWorkStyle { get { return "alvorioCss"; } }
        public override string appKey { get { return "YOUR_APP_KEY"; } }
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }
        public override string ProductType { get { return "TEACHER"; } }
        public override string BranchType { get { return "alvorioteachtest"; } }
    }
}
