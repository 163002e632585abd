/*
 * Declares five read-only string properties that every product class must supply.
 */
namespace DorlaTo.Define
{
    public interface IProductClass
    {
        string appKey { get; }
        string platformKey { get; }
        string ProductType { get; }
        string BranchType { get; }
        string AllTypes { get; }
    }
}
