/*
 * Teacher branch that differs from ProductRes_t_common only in BranchType alvorioselftest; the key
 * and ProductType overrides return the same values.
 */
namespace DorlaTo.Define
{
    public class ProductRes_t_alvorioselftest : ProductRes_t_common
    {
        public override string appKey { get { return "YOUR_APP_KEY"; } }
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }
        public override string ProductType { get { return "TEACHER"; } }
        public override string BranchType { get { return "alvorioselftest"; } }
    }
}
