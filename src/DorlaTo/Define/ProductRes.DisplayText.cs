using System;
using DorlaTo.Model;
using DorlaTo.Common.XmlHelper;
using System.Drawing;

namespace DorlaTo.Define
{
    /// <summary>
    /// Base edition resources: the homework style and the date rewording rule.
    /// </summary>
    public partial class ProductRes : IProductRes
    {

        #region 单天
        private bool IsSingle()
        {
            return DorlaTo.Common.Global.Share.IsDebug;
        }
        /// <summary>
        /// 作业的显示方式：0->reldate 1->duedate
        /// </summary>
        #region reldater
        public virtual string HomeWorkStyle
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
        public virtual string ClassDisReplace(string info)
        {
            // Only the exact prefixed pattern is replaced. A null info throws, because Replace is
            // called on it.
            return info.Replace(
            "设定于{Year(reldate)}年{CDate(reldate,\"M月d日号\")}",
            "{Year(reldate)}年{CDate(reldate,\"M月d日号\")}");
        }

        #endregion
    }
}
