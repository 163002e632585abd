/*
 * Student branch on top of ProductRes_s_common that hides most optional UI. This covers
 * btnNav_IndexVisible, the XueZhiShi and ShuCheng index buttons, tlsDown and SheZhiHelpe, every
 * shelf nav flag and every book-shop nav flag. It also hides the login head icon and login-button
 * text, plus the WenDa, Share, Note and HeadIco class-screen controls. It sets its own title,
 * BackColorMain_SIndex, login colours and Point_login 75.
 */
namespace DorlaTo.Define
{
    public class ProductRes_s_alvorioteachtest : ProductRes_s_common
    {
        public override bool btnNav_IndexVisible { get { return false; } }
        public override bool btnNavXueZhiShi_IndexVisible { get { return false; } }
        public override bool btnNavShuCheng_IndexVisible { get { return false; } }
        public override bool tlsDown_IndexVisible { get { return false; } }
        /// <summary>
        /// Set to 4, down from 7; XieZuoYe, ChaCuoTi, BanJi and ChengJi remain true among the six
        /// btnNav..._IndexVisible sub-flags.
        /// </summary>
        public override int NumbtnNav_Index { get { return 4; } }
        public override bool SheZhiHelpe_IndexVisible { get { return false; } }
        /// <summary>
        /// Returns the string "8" in place of the base "1"; the value stays a string, not a number.
        /// </summary>
        public override string BackColorMain_SIndex { get { return "8"; } }
        public override string Title_AboutTxt { get { return "教学测评系统  学生端"; } }
        public override bool btnNav_DownManageVisible { get { return false; } }
        /// <summary>
        /// Unlike ProductRes_s_alvorioselftest, this class also turns off btnNav_ShelfVisible and
        /// the Book and JiaoFu shelf buttons, while contentSXmove stays at the base true.
        /// </summary>
        public override bool btnNav_ShelfVisible { get { return false; } }
        public override bool btnNavBook_ShelfVisible { get { return false; } }
        public override bool btnNavJiaoFu_ShelfVisible { get { return false; } }
        public override bool btnNavVideo_ShelfVisible { get { return false; } }
        public override bool btnNavDuoMeiTi_ShelfVisible { get { return false; } }
        public override bool btnNav_bookShopVisible { get { return false; } }
        public override bool btnNavBook_bookShopVisible { get { return false; } }
        public override bool btnNavJiaoFu_bookShopVisible { get { return false; } }
        public override bool btnNavViode_bookShopVisible { get { return false; } }
        public override bool HeadIco_login { get { return false; } }
        public override int Point_login { get { return 75; } }
        public override string lblPasswordColor_login { get { return "#549076"; } }
        public override string bordaccountColor_login { get { return "#549076"; } }
        public override string btnloginColor_login { get { return "#F5F7F9"; } }
        public override bool btnloginVisibleText_login { get { return false; } }
        /// <summary>
        /// These four class-screen flags are true in the base and in the self-test branch; only
        /// this student branch turns them off.
        /// </summary>
        public override bool btnWenDa_ClassVisible { get { return false; } }
        public override bool btnShare_ClassVisible { get { return false; } }
        public override bool btnNote_ClassVisible { get { return false; } }
        public override bool HeadIco_ClassVisible { get { return false; } }
        public override string appKey { get { return "YOUR_APP_KEY"; } }
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }
        public override string ProductType { get { return "STUDENT"; } }
        public override string BranchType { get { return "alvorioteachtest"; } }
    }
}
