/*
 * Student branch with no overrides, so every value, BranchType common included, comes from
 * ProductRes_s_common.
 */
namespace DorlaTo.Define
{
    public class ProductRes_s_belrotro : ProductRes_s_common
    {
        
    }
}
