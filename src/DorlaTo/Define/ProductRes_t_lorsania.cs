/*
 * Teacher branch that keeps the teacher common settings but hides btnaccount on the index screen
 * and contentWKO in the book shop.
 */
namespace DorlaTo.Define
{
    public class ProductRes_t_lorsania : ProductRes_t_common
    {
        public override bool btnaccount_IndexVisible { get { return false; } }
        /// <summary>
        /// Returns true, the base default, so the flag stays on here even if a parent class later
        /// turns it off.
        /// </summary>
        public override bool contentBDWX_bookShopVisible { get { return true; } }
        public override bool contentWKO_bookShopVisible { get { return false; } }
        public override string appKey { get { return "YOUR_APP_KEY"; } }
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }
        public override string ProductType { get { return "TEACHER"; } }
        public override string BranchType { get { return "lorsania"; } }
    }
}
