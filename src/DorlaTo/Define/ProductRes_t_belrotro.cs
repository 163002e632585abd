/*
 * Teacher branch with no overrides, so every value, BranchType common included, comes from
 * ProductRes_t_common.
 */
namespace DorlaTo.Define
{
    public class ProductRes_t_belrotro : ProductRes_t_common
    {

    }
}
