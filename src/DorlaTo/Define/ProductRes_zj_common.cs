/*
 * Keeps every setting of ProductRes_t_common and overrides only the blackboard executable name it
 * returns.
 */
using DorlaTo.Model;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Common.Global;

namespace DorlaTo.Define
{
    public class ProductRes_zj_common : ProductRes_t_common
    {
        public override string BlackBordEXEName
        {
            get
            {
                return "zennono.DorlaTo.BlackBord.exe";
            }
        }
        public ProductRes_zj_common()
            : base()
        {
        
        }
    }
}
