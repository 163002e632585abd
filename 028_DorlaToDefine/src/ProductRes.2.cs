using System;
using DorlaTo.Model;
using DorlaTo.Common.XmlHelper;
using System.Drawing;
using DorlaTo.Common.Define;

namespace DorlaTo.Define
{
    /// <summary>
    /// Base edition resources. Values not set by a subclass constructor keep the defaults: false,
    /// 0, null or Size.Empty.
    /// </summary>
    public class ProductRes :BasicProductClass, IProductRes
    {
        public virtual string BlackBordEXEName
        {
            get
            {
                return "DorlaTo.BookLibrary_Client.BlackBord.exe";
            }
        }
        public virtual string ImportToolEXEName
        {
            get
            {
                return "";
            }
        }


        #region 单天
        private bool IsSingle()
        {
            return DorlaTo.Common.Global.Share.IsDebug;
        }
        /// <summary>
        /// 作业的显示方式：0->reldate 1->duedate
        /// </summary>
        #region reldater
        public string HomeWorkStyle
        {
            // Returns "0" in debug builds and "" otherwise. Callers must treat "" as a separate
            // case.
            get { return IsSingle() ? "0" : ""; }
        }
        #endregion

        /// <summary>
        /// 把替换层分离成专门的类,用于适配从服务器获取到的数据
        /// 当内容为正确的语法出来,当语法错误原样输出
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public string ClassDisReplace(string info)
        {
            // Only the exact prefixed pattern is replaced. A null info throws, because Replace is
            // called on it.
            return info.Replace(
            "设定于{Year(reldate)}年{CDate(reldate,\"M月d日号\")}",
            "{Year(reldate)}年{CDate(reldate,\"M月d日号\")}");
        }

        #endregion
        #region 书城桌面端
        public bool btnNav_DownManageVisible { get; protected set; }
        public bool btnNav_bookShopVisible { get; protected set; }

        public bool btnNavBook_bookShopVisible { get; protected set; }
        public bool btnNavJiaoFu_bookShopVisible { get; protected set; }
        public bool btnNavViode_bookShopVisible { get; protected set; }
        public bool contentSXmove_bookShopVisible { get; protected set; }

        public bool contentxitiji_bookShopVisible { get; protected set; }
        public bool contentBDWX_bookShopVisible { get; protected set; }
        public bool contentWKO_bookShopVisible { get; protected set; }
        #endregion

        #region 书架
        public bool btnNav_ShelfVisible { get; protected set; }
        public bool btnNavBook_ShelfVisible { get; protected set; }
        public bool btnNavJiaoFu_ShelfVisible { get; protected set; }

        public bool btnNavVideo_ShelfVisible { get; protected set; }
        public bool btnNavDuoMeiTi_ShelfVisible { get; protected set; }
        public string btnNavNormalForColor { get; protected set; }
        #endregion
        #region 登陆界面

        public bool HeadIco_login { get; protected set; }
        public int Point_login { get; protected set; }
        public string lblPasswordColor_login { get; protected set; }
        public string bordaccountColor_login { get; protected set; }
        public string btnloginColor_login { get; protected set; }
        public bool btnloginVisibleText_login { get; protected set; }
        #endregion

        #region 我的界面
        public bool btnWenDa_ClassVisible { get; protected set; }

        public bool btnShare_ClassVisible { get; protected set; }

        public bool btnNote_ClassVisible { get; protected set; }

        public bool HeadIco_ClassVisible { get; protected set; }
        #endregion

        #region 首页
        public bool btnNav_IndexVisible { get; protected set; }
        public bool btnNavXieZuoYe_IndexVisible { get; protected set; }

        public bool btnNavXueZhiShi_IndexVisible { get; protected set; }

        public bool btnNavShuCheng_IndexVisible { get; protected set; }
        public bool btnNavChaCuoTi_IndexVisible { get; protected set; }
        public bool btnNavBanJi_IndexVisible { get; protected set; }
        public bool btnNavChengJi_IndexVisible { get; protected set; }

        public bool tlsDown_IndexVisible { get; protected set; }

        public string BackColorMain_SIndex { get; protected set; }

        public int NumbtnNav_Index { get; protected set; }

        public bool btnNavKeJian_IndexVisible { get; protected set; }

        public bool tlsmessage_IndexVisible { get; protected set; }

        public bool btnaccount_IndexVisible { get; protected set; }

        public bool btnClass_IndexVisible { get; protected set; }

        public bool btnHomework_IndexVisible { get; protected set; }

        public int btnNavKejian_IndexPointX { get; protected set; }

        public int btnNavShuCheng_IndexPointX { get; protected set; }

        public int btnNavBanJi_IndexPointX { get; protected set; }

        public int btnNavZuoYe_IndexPointX { get; protected set; }

        public int btnShuJia_IndexPointX { get; protected set; }

        public int btnAccount_IndexPointX { get; protected set; }

        public int btnDown_IndexPointX { get; protected set; }

        public int btnmessage_IndexPointX { get; protected set; }

        public int btntool_IndexPointX { get; protected set; }

        public int btnfankuai_IndexPointX { get; protected set; }

        public int btnSz_IndexPointX { get; protected set; }

        public int btn_IndexTop { get; protected set; }

        public Size btn_IndexSize { get; protected set; }

        public string Title_AboutTxt { get; protected set; }
        #endregion

        #region 黑板属性
        public bool isMax_BlackBord { get; protected set; }
        #endregion

        #region 设置
        public bool SheZhiHelpe_IndexVisible { get; protected set; }
        #endregion

        #region 扩展
        public string MainEXEName { get; protected set; }
        #endregion
    }
}
