/*
 * Student branch that differs from ProductRes_s_common only in BranchType common2x; the key and
 * ProductType overrides return the same values.
 */
namespace DorlaTo.Define
{
    public class ProductRes_s_common2x : ProductRes_s_common
    {
        public override string appKey { get { return "YOUR_APP_KEY"; } }
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }
        public override string ProductType { get { return "STUDENT"; } }
        public override string BranchType { get { return "common2x"; } }
    }
}
