/*
 * Student branch on top of ProductRes_s_common that hides btnNav_IndexVisible and the XieZuoYe,
 * BanJi and ChengJi index buttons. It also hides the download-manager, Video and DuoMeiTi shelf
 * buttons and several book-shop items. On the login screen it removes the head icon and
 * login-button text, with its own colours and Point_login 75.
 */
namespace DorlaTo.Define
{
    public class ProductRes_s_alvorioselftest : ProductRes_s_common
    {
        public override bool btnNav_IndexVisible { get { return false; } }
        public override bool btnNavXieZuoYe_IndexVisible { get { return false; } }
        public override bool btnNavBanJi_IndexVisible { get { return false; } }
        public override bool btnNavChengJi_IndexVisible { get { return false; } }
        /// <summary>
        /// Lowered from 7 to 3; of the six btnNav..._IndexVisible sub-flags, XueZhiShi, ShuCheng
        /// and ChaCuoTi stay true in this class.
        /// </summary>
        public override int NumbtnNav_Index { get { return 3; } }
        public override string Title_AboutTxt { get { return "学习自测系统  学生端"; } }
        public override bool btnNav_DownManageVisible { get { return false; } }
        public override bool btnNavVideo_ShelfVisible { get { return false; } }
        public override bool btnNavDuoMeiTi_ShelfVisible { get { return false; } }
        public override bool btnNav_bookShopVisible { get { return false; } }
        public override bool btnNavViode_bookShopVisible { get { return false; } }
        public override bool contentSXmove_bookShopVisible { get { return false; } }
        public override bool HeadIco_login { get { return false; } }
        public override int Point_login { get { return 75; } }
        public override string lblPasswordColor_login { get { return "#7c6241"; } }
        public override string bordaccountColor_login { get { return "#7c6241"; } }
        public override string btnloginColor_login { get { return "#F5F7F9"; } }
        public override bool btnloginVisibleText_login { get { return false; } }
        /// <summary>
        /// Of the identity parts read by AllTypes, only BranchType differs from the student common
        /// class.
        /// </summary>
        public override string appKey { get { return "YOUR_APP_KEY"; } }
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }
        public override string ProductType { get { return "STUDENT"; } }
        public override string BranchType { get { return "alvorioselftest"; } }
    }
}
