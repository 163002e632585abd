/*
 * With no explicit values, the four kinds number 0 to 3 in order.
 */
using System.Web;
using Newtonsoft.Json.Linq;

namespace DorlaTo.Core.Models
{
    /// <summary>
    /// 细胞模块各种类型名称
    /// </summary>
    internal enum MobileUserType
    {
        Common,
        Teacher,
        Student,
        Parent
    }

 
}
