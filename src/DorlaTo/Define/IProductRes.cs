/*
 * Every member is get-only apart from the ClassDisReplace method, so an edition fixes its values
 * in the implementing class and the UI only reads them. Members are grouped by screen. Booleans
 * switch single controls on or off. Strings carry colours, executable names and paths. Ints and a
 * Size give pixel layout, and Bitmaps supply branch artwork. Because IProductClass is inherited,
 * any object held as IProductRes also exposes that contract. An edition can subclass another and
 * override one member, keeping the rest unchanged.
 */
using DorlaTo.Model;
using DorlaTo.Common.XmlHelper;
using System.Drawing;

namespace DorlaTo.Define
{
    /// <summary>
    /// A per-edition resource contract. Each edition class supplies the visibility flags, colours,
    /// positions and executable names that the UI reads.
    /// </summary>
    public interface IProductRes : IProductClass
    {
        #region 设置打开按钮显色
        bool SheZhiHelpe_IndexVisible { get; }
        string Title_AboutTxt { get; }

        #endregion
        #region 书城界面资源
        bool btnNav_DownManageVisible { get; }
        bool btnNav_bookShopVisible { get; }
        bool btnNavBook_bookShopVisible { get; }
        bool btnNavJiaoFu_bookShopVisible { get; }
        bool btnNavViode_bookShopVisible { get; }
        bool contentSXmove_bookShopVisible { get; }
        bool contentxitiji_bookShopVisible { get; }
        bool contentBDWX_bookShopVisible { get; }
        bool contentWKO_bookShopVisible { get; }
        #endregion

        #region 书架界面资源
        bool btnNav_ShelfVisible { get; }
        bool btnNavBook_ShelfVisible { get; }
        bool btnNavJiaoFu_ShelfVisible { get; }
        bool btnNavVideo_ShelfVisible { get; }
        bool btnNavDuoMeiTi_ShelfVisible { get; }
        //书架的常规颜色
        string btnNavNormalForColor { get; }
        #endregion
        #region 登录界面资源

        bool HeadIco_login { get; }
        /// <summary>
        /// Point_login and the later X values, Top and Size are layout coordinates in pixels. They
        /// are read-only here and set by each edition.
        /// </summary>
        int Point_login { get; }
        /// <summary>
        /// These colour members are strings rather than Color values, so the code that reads them
        /// must turn them into colours itself.
        /// </summary>
        string lblPasswordColor_login { get; }
        string bordaccountColor_login { get; }
        string btnloginColor_login { get; }
        bool btnloginVisibleText_login { get; }

        #endregion
        #region 我的界面资源
        bool btnWenDa_ClassVisible { get; }
        bool btnShare_ClassVisible { get; }
        bool btnNote_ClassVisible { get; }
        bool HeadIco_ClassVisible { get; }
        #endregion

        #region 首页界面资源
        bool btnNav_IndexVisible { get; }
        bool btnNavXieZuoYe_IndexVisible { get; }
        bool btnNavXueZhiShi_IndexVisible { get; }
        bool btnNavShuCheng_IndexVisible { get; }
        bool btnNavChaCuoTi_IndexVisible { get; }
        bool btnNavBanJi_IndexVisible { get; }
        bool btnNavChengJi_IndexVisible { get; }
        bool tlsDown_IndexVisible { get; }

        string BackColorMain_SIndex { get; }

        int NumbtnNav_Index { get; }

        #endregion

        #region 黑板最大化设置
        bool isMax_BlackBord { get; }
        /// <summary>
        /// This holds a bare file name with its .exe extension, as ProductRes_zj_common returns it.
        /// That class overrides only this member, so all its other values come from
        /// ProductRes_t_common.
        /// </summary>
        string BlackBordEXEName { get; }
        string ImportToolEXEName { get; }
        #endregion

        #region  扩展
        string MainEXEName { get; }

        bool btnNavKeJian_IndexVisible { get; }

        bool tlsmessage_IndexVisible { get; }
        bool btnaccount_IndexVisible { get; }

        bool btnClass_IndexVisible { get; }

        bool btnHomework_IndexVisible { get; }

        #endregion

        #region 电脑X,Y坐标
        int btnNavKejian_IndexPointX { get; }
        int btnNavShuCheng_IndexPointX { get; }
        int btnNavBanJi_IndexPointX { get; }
        int btnNavZuoYe_IndexPointX { get; }
        int btnShuJia_IndexPointX { get; }
        int btnAccount_IndexPointX { get; }
        int btnDown_IndexPointX { get; }
        int btnmessage_IndexPointX { get; }
        int btntool_IndexPointX { get; }
        int btnfankuai_IndexPointX { get; }
        int btnSz_IndexPointX { get; }
        int btn_IndexTop { get; }
        /// <summary>
        /// Top and Size are declared once, while each button listed above has its own X value.
        /// </summary>
        Size btn_IndexSize { get; }
        #endregion

        #region 屏蔽单天的规则
        /// <summary>
        /// Rewrites date text that comes from the server for display. Any input that does not match
        /// is returned unchanged.
        /// </summary>
        string ClassDisReplace(string info);
        /// <summary>
        /// 作业的显示方式：0->reldate 1->duedate
        /// </summary>
        string HomeWorkStyle { get; }

        #endregion

        #region 分支图片与路径
        /// <summary>
        /// The _up, _over and _down suffixes form three-image sets for the class, learn, lesson,
        /// shop and searchright items. The tool images come instead as left, mid and right pieces.
        /// </summary>
        Bitmap core_login_bj1 { get; }
        Bitmap core_main_logo { get; }
        Bitmap core_main_version { get; }
        Bitmap core_main_recommend { get; }
        Bitmap core_main_class_up { get; }
        Bitmap core_main_class_over { get; }
        Bitmap core_main_class_down { get; }
        Bitmap core_main_learn_up { get; }
        Bitmap core_main_learn_over { get; }
        Bitmap core_main_learn_down { get; }
        Bitmap core_main_lesson_up { get; }
        Bitmap core_main_lesson_over { get; }
        Bitmap core_main_lesson_down { get; }
        Bitmap core_main_shop_up { get; }
        Bitmap core_main_shop_over { get; }
        Bitmap core_main_shop_down { get; }
        Bitmap core_main_tool_left { get; }
        Bitmap core_main_tool_mid { get; }
        Bitmap core_main_tool_right { get; }
        Bitmap core_setup_logo_about { get; }
        Bitmap bookshelf_nav_background { get; }
        Bitmap teach_IndexList_new_up { get; }
        Bitmap teach_IndexList_import_up { get; }
        Bitmap teach_IndexList_searchright_up { get; }
        Bitmap teach_IndexList_searchright_over { get; }
        Bitmap teach_IndexList_searchright_down { get; }
        /// <summary>
        /// The path and folder members are plain strings. The interface does not say whether they
        /// are absolute or relative, so each implementing edition decides.
        /// </summary>
        string getAssetsPath { get; }
        string getBranchBookShelf { get; }
        string getBranchClassSpace { get; }
        string uclassHelpFile { get; }
        string uclassUserFolder { get; }
        #endregion
    }
}
