using DorlaTo.Common.CharHelper;
using DorlaTo.Define.res;
using DorlaTo.Common.Res;

namespace DorlaTo.Define.res.resclass
{
    /// <summary>
    /// 产品常量自定义
    /// </summary>
    class ProductRes_t_aldadexzy : ProductRes_t_common2x
    {
      
    }
}
