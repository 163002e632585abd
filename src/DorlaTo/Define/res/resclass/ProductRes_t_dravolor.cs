using DorlaTo.Common.Res;

namespace DorlaTo.Define.res.resclass
{
    /// <summary>
    /// Regional edition for dravolor; unlike renterio it keeps the base images but sets its own
    /// asset path, bookshelf page, and side-bar and pen toolbar offsets. The bookshelf URL repeats
    /// the asset path prefix, so if getAssetsPath changes, getBranchBookShelf must change with it.
    /// </summary>
    public class ProductRes_t_dravolor : ProductRes_t_common2x
    {
        /// <summary>
        /// appKey
        /// </summary>
        public override string appKey { get { return "YOUR_APP_KEY"; } }


        /// <summary>
        /// platformKey
        /// </summary>
        public override string platformKey { get { return "YOUR_PLATFORM_KEY"; } }


        /// <summary>
        /// 产品类型(STUDENT TEACHER)
        /// </summary>
        public override string ProductType { get { return "TEACHER"; } }

        /// <summary>
        /// 分支类型 dravolor
        /// </summary>
        public override string BranchType { get { return "dravolor"; } }

        /// <summary>
        /// 分支类型 AssetsPath
        /// </summary>
        public override string getAssetsPath { get { return "branch/dravolor/"; } }

        /// <summary>
        /// 分支书架
        /// </summary>
        public override string getBranchBookShelf { get { return "assets://branch/dravolor/assets/bookself/bookshelf.html"; } }


        // 侧栏底边距
        public override int btnDown_IndexPointX { get { return 775; } }

        // 画笔 指向
        public override int btntool_IndexPointX { get { return 820; } }
        


    }//class-end
}
