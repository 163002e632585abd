/*
 * Configures a derived product resource set by assigning inherited visibility flags for book shop
 * and shelf navigation, plus one shelf background colour.
 */
using DorlaTo.Model;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Common.Global;

namespace DorlaTo.Define
{
    public partial class ProductRes_t_common : ProductRes
    {
        /// <summary>
        /// Runs after the base constructor, so these assignments replace whatever defaults it set.
        /// Only the JiaoFu buttons are hidden, on both the shop and the shelf screens.
        /// </summary>
        public ProductRes_t_common()
            : base()
        {
            base.btnNav_DownManageVisible = true;
            base.btnNav_bookShopVisible = true;
            base.btnNavBook_bookShopVisible = true;
            base.btnNavJiaoFu_bookShopVisible = false;
            base.btnNavViode_bookShopVisible = true;
            base.contentSXmove_bookShopVisible = true;

            base.contentxitiji_bookShopVisible = true;
            base.contentBDWX_bookShopVisible = true;
            base.contentWKO_bookShopVisible = true;

            #region 书架界面
            base.btnNav_ShelfVisible = true;
            base.btnNavBook_ShelfVisible = true;
            base.btnNavJiaoFu_ShelfVisible = false;

            base.btnNavVideo_ShelfVisible = true;
            base.btnNavDuoMeiTi_ShelfVisible = true;
            //书架导航栏常规背景
            base.btnNavNormalForColor = "#E6EDF6";
            #endregion

        }
    }
}
