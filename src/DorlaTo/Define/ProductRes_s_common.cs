/*
 * Student baseline from which every student branch class derives. It turns isMax_BlackBord off and
 * points the blackboard and main executable names at the Student builds, with ProductType STUDENT
 * and BranchType common.
 */
namespace DorlaTo.Define
{
    public class ProductRes_s_common : ProductRes
    {
        public override bool isMax_BlackBord { get { return false; } }
        public override string BlackBordEXEName { get { return "Student.DorlaTo.BlackBord.exe"; } }
        public override string MainEXEName { get { return "Student.DorlaTo.Start"; } }
        public override string appKey { get { return "YOUR_APP_KEY"; } }
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }
        public override string ProductType { get { return "STUDENT"; } }
        public override string BranchType { get { return "common"; } }
    }
}
