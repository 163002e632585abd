/*
 * Supplies the default per-product settings that every branch class derives from and overrides.
 * The settings are visibility flags, #RRGGBB colour strings, text, X positions, a button size,
 * executable names and identity parts for the login, class, index, shelf and book-shop screens.
 * Every member is virtual, so code holding a ProductRes reference reads whatever the most derived
 * branch class returns. Most members are get-only constants. The shelf and book-shop flags and
 * btnNavNormalForColor are auto-properties with a protected setter and a starting value.
 */
using System.Drawing;

namespace DorlaTo.Define
{
    public partial class ProductRes : IProductRes, IProductClass
    {
        public virtual bool SheZhiHelpe_IndexVisible { get { return true; } }
        public virtual string Title_AboutTxt { get { return ""; } }
        /// <summary>
        /// These start at true and a derived class may change them through the protected setter.
        /// The branch classes instead override only the getter with a constant. Once that is done,
        /// an assignment through the setter no longer changes what readers of the property see.
        /// </summary>
        public virtual bool btnNav_DownManageVisible { get; protected set; } = true;
        public virtual bool btnNav_ShelfVisible { get; protected set; } = true;
        public virtual bool btnNavBook_ShelfVisible { get; protected set; } = true;
        public virtual bool btnNavJiaoFu_ShelfVisible { get; protected set; } = true;
        public virtual bool btnNavVideo_ShelfVisible { get; protected set; } = true;
        public virtual bool btnNavDuoMeiTi_ShelfVisible { get; protected set; } = true;
        public virtual bool btnNav_bookShopVisible { get; protected set; } = true;
        public virtual bool btnNavBook_bookShopVisible { get; protected set; } = true;
        public virtual bool btnNavJiaoFu_bookShopVisible { get; protected set; } = true;
        public virtual bool btnNavViode_bookShopVisible { get; protected set; } = true;
        public virtual bool contentSXmove_bookShopVisible { get; protected set; } = true;
        public virtual bool contentxitiji_bookShopVisible { get; protected set; } = true;
        public virtual bool contentBDWX_bookShopVisible { get; protected set; } = true;
        public virtual bool contentWKO_bookShopVisible { get; protected set; } = true;
        public virtual bool HeadIco_login { get { return true; } }
        public virtual int Point_login { get { return 0; } }
        /// <summary>
        /// Colours are returned as strings such as #4499C6, not as System.Drawing.Color values;
        /// overrides keep the same # plus six hex digits form.
        /// </summary>
        public virtual string lblPasswordColor_login { get { return "#4499C6"; } }
        public virtual string bordaccountColor_login { get { return "#4499C6"; } }
        public virtual string btnloginColor_login { get { return "#B8D70F"; } }
        public virtual bool btnloginVisibleText_login { get { return true; } }
        public virtual bool btnWenDa_ClassVisible { get { return true; } }
        public virtual bool btnShare_ClassVisible { get { return true; } }
        public virtual bool btnNote_ClassVisible { get { return true; } }
        public virtual bool HeadIco_ClassVisible { get { return true; } }
        public virtual bool btnNav_IndexVisible { get { return true; } }
        public virtual bool btnNavXieZuoYe_IndexVisible { get { return true; } }
        public virtual bool btnNavXueZhiShi_IndexVisible { get { return true; } }
        public virtual bool btnNavShuCheng_IndexVisible { get { return true; } }
        public virtual bool btnNavChaCuoTi_IndexVisible { get { return true; } }
        public virtual bool btnNavBanJi_IndexVisible { get { return true; } }
        public virtual bool btnNavChengJi_IndexVisible { get { return true; } }
        public virtual bool tlsDown_IndexVisible { get { return true; } }
        /// <summary>
        /// 7 by default; the student alvorio branches lower it to 3 and 4.
        /// </summary>
        public virtual int NumbtnNav_Index { get { return 7; } }
        public virtual string BackColorMain_SIndex { get { return "1"; } }
        public virtual bool isMax_BlackBord { get { return true; } }
        /// <summary>
        /// BlackBordEXEName and ImportToolEXEName include the .exe extension while MainEXEName does
        /// not; both common classes keep that pattern when overriding.
        /// </summary>
        public virtual string BlackBordEXEName { get { return "DorlaTo.BlackBord.exe"; } }
        public virtual string ImportToolEXEName { get { return "ExchangeTools.exe"; } }
        public virtual string MainEXEName { get { return "Teacher.DorlaTo.Start"; } }
        public virtual bool btnNavKeJian_IndexVisible { get { return true; } }
        public virtual bool tlsmessage_IndexVisible { get { return true; } }
        public virtual bool btnaccount_IndexVisible { get { return true; } }
        public virtual bool btnClass_IndexVisible { get { return true; } }
        public virtual bool btnHomework_IndexVisible { get { return true; } }
        /// <summary>
        /// The five nav X values step by 101, which is the 80 width of btn_IndexSize plus 21:
        /// ShuJia 444, ShuCheng 545, Kejian 646, ZuoYe 747, BanJi 848.
        /// </summary>
        public virtual int btnNavKejian_IndexPointX { get { return 646; } }
        public virtual int btnNavShuCheng_IndexPointX { get { return 545; } }
        public virtual int btnNavBanJi_IndexPointX { get { return 848; } }
        public virtual int btnNavZuoYe_IndexPointX { get { return 747; } }
        public virtual int btnShuJia_IndexPointX { get { return 444; } }
        public virtual int btnAccount_IndexPointX { get { return 614; } }
        public virtual int btnDown_IndexPointX { get { return 664; } }
        public virtual int btnmessage_IndexPointX { get { return 707; } }
        public virtual int btntool_IndexPointX { get { return 750; } }
        public virtual int btnfankuai_IndexPointX { get { return 803; } }
        public virtual int btnSz_IndexPointX { get { return 878; } }
        /// <summary>
        /// Size(80, 96) is width 80 and height 96; each read builds a new Size value.
        /// </summary>
        public virtual Size btn_IndexSize { get { return new Size(80, 96); } }
        public virtual int btn_IndexTop { get { return 10; } }
        public virtual string btnNavNormalForColor { get; protected set; } = "#564d44";
        public virtual string appKey { get { return ""; } }
        public virtual string platformKey { get { return ""; } }
        public virtual string ProductType { get { return ""; } }
        public virtual string BranchType { get { return ""; } }
        /// <summary>
        /// Rebuilt on every read from four virtual parts joined by underscores, in the order
        /// ProductType, BranchType, platformKey, appKey. A branch therefore only overrides the
        /// parts, never AllTypes itself. For ProductRes_s_common2x the result begins
        /// STUDENT_common2x_, followed by its platform key, an underscore and its app key.
        /// </summary>
        public virtual string AllTypes { get { return ProductType + "_" + BranchType + "_" + platformKey + "_" + appKey; } }
    }
}
