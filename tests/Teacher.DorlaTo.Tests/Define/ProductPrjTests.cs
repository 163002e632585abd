/*
 * Checks how a ProductPrj built from the product and branch settings picks its resource class and
 * resolves method variants. Each test goes through Build, which writes both settings, clears the
 * cached XMlHelperForVType instance, constructs the ProductPrj and restores everything in finally.
 * The "DorlaTo settings" collection keeps these tests from running in parallel with others in that
 * collection that change the same settings.
 */
using System.Reflection;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Define;
using Xunit;

namespace DorlaTo.Tests.Define
{
    /// <summary>
    /// The product project takes product and branch from the settings of config\dorlato.app.config
    /// and picks the resources and method variants that belong to them.
    /// </summary>
    [Collection("DorlaTo settings")]
    public class ProductPrjTests
    {
        /// <summary>
        /// Puts productType/branchType into the settings, builds a ProductPrj from them and puts
        /// the previous values back.
        /// </summary>
        private static ProductPrj Build(string productType, string branchType)
        {
            ConfigAppSettingsHelper settings = ConfigAppSettingsHelper.GetInstance();
            string oldProduct = settings.GetStringValue("productType", "teacher");
            string oldBranch = settings.GetStringValue("branchType", "common");
            // The static _Instance field is nulled before construction and again afterwards, so no
            // instance built under the test values remains once Build returns.
            FieldInfo instance = typeof(XMlHelperForVType).GetField("_Instance", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                settings.SetStringValue("productType", productType);
                settings.SetStringValue("branchType", branchType);
                instance.SetValue(null, null);
                // Construction happens inside try, so the settings are already restored when the
                // caller asserts, and the tests check only what the object captured when it was
                // built.
                return new ProductPrj();
            }
            finally
            {
                settings.SetStringValue("productType", oldProduct);
                settings.SetStringValue("branchType", oldBranch);
                instance.SetValue(null, null);
            }
        }

        [Fact]
        public void KnownBranchInSettingsSelectsItsResource()
        {
            ProductPrj prj = Build("GDPackage", "zaldara");

            Assert.Equal(BranchType.zaldara, prj.BranchType);
            Assert.IsType<ProductRes_t_zaldara>(prj.Resource);
            Assert.Equal(879, prj.Resource.btnSz_IndexPointX);
            Assert.Equal("数字化教学应用系统V2", prj.Resource.Title_AboutTxt);
        }

        [Fact]
        public void BranchWithoutOwnResourceFallsBackToCommon()
        {
            ProductPrj prj = Build("GDPackage", "EDU_PUBLIC");

            Assert.IsType<ProductRes_t_common>(prj.Resource);
            // The common resource gives 900 where zaldara gave 879, which shows that the common
            // values were taken.
            Assert.Equal(900, prj.Resource.btnSz_IndexPointX);
            Assert.Equal("", prj.Resource.Title_AboutTxt);
            // set by the constructor of ProductRes_t_common, the rest keeps the ProductRes default
            Assert.False(prj.Resource.btnNavJiaoFu_bookShopVisible);
            Assert.True(prj.Resource.btnNavBook_bookShopVisible);
        }

        [Fact]
        public void ProductTypeWithoutTeacherPackageUsesTheOtherResourceSet()
        {
            ProductPrj prj = Build("teacher", "alvorioteachtest");

            // With productType teacher the resource comes from the ProductRes_s_ set rather than
            // the ProductRes_t_ set that GDPackage gives.
            Assert.IsType<ProductRes_s_alvorioteachtest>(prj.Resource);
            Assert.Equal("teacher", prj.SolutionTypeString.ToLower());
        }

        [Fact]
        public void InvokeMethodsCallTheVariantOfProductAndBranch()
        {
            Target target = new Target();

            ProductPrj prj = Build("teacher", "belrotro");
            Assert.Equal("teacher:x", prj.InvokeProductMethod(target, "Name", "x"));
            // For branch belrotro, Odd resolves to Odd_belrotro, so 5 and 4 give 5 - 4 = 1; a void
            // method such as Touch yields null but still runs, which Touched confirms.
            Assert.Equal(1, prj.InvokeBranchMethod(target, "Odd", 5, 4));
            Assert.Null(prj.InvokeBranchMethod(target, "Touch"));
            Assert.Equal(1, target.Touched);

            prj = Build("GDPackage", "common");
            Assert.Equal("plain:x", prj.InvokeProductMethod(target, "Name", "x"));
            // With no variant for this product and branch, the plain methods run: Name gives the
            // plain prefix and Odd gives 5 + 4 = 9.
            Assert.Equal(9, prj.InvokeBranchMethod(target, "Odd", 5, 4));
        }

        [Fact]
        public void ClassTextIsReworded()
        {
            string date = "设定于{Year(reldate)}年{CDate(reldate,\"M月d日号\")}";

            // The common resource drops the text before the first brace and leaves the
            // placeholders unchanged.
            Assert.Equal("{Year(reldate)}年{CDate(reldate,\"M月d日号\")}", new ProductRes_t_common().ClassDisReplace(date));
            Assert.Equal("加入群", new ProductRes_t_obbevex().ClassDisReplace("加入班级"));
        }

        private class Target
        {
            public int Touched;

            private string Name(string s) { return "plain:" + s; }
            private string Name_teacher(string s) { return "teacher:" + s; }
            private int Odd(int i, int j) { return i + j; }
            private int Odd_belrotro(int i, int j) { return i - j; }
            private void Touch() { Touched++; }
        }
    }
}
