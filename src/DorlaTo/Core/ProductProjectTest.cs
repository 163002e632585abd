using System;
using DorlaTo.Common.Global;
using DorlaTo.Define;

namespace DorlaTo.Core
{
    /// <summary>
    /// 产品工程测试流程
    /// </summary>
    public class ProductProjectTest
    {
        /// <summary>
        /// 测试
        /// </summary>
        public static void Test()
        {
            TestClass();
        }

        /// <summary>
        /// 资源测试
        /// </summary>
        static void TestResource()
        {
        }

        /// <summary>
        /// 静态方法测试
        /// </summary>
        static void TestStaticMethod()
        {
            //case 1 静态方法
            object p1 = "333";
            // The branch call looks up "Print" through the product project; Print_belrotro is the
            // branch-suffixed counterpart kept next to it.
            var r1 = GlobalVariant.Instance.ProductProject.InvokeStaticBranchMethod(typeof(ProductProjectTest), "Print", new object[] { p1 }).ToString();
            Console.WriteLine(r1);

        }
        static string Print(string s)
        {
            return "common" + s;
        }
        static string Print_belrotro(string s)
        {
            return "belrotro" + s;
        }
        /// <summary>
        /// 方法测试
        /// </summary>
        static void TestMethod()
        {
            //case 1 实例方法
            ProductProjectTest p1 = new ProductProjectTest();

            // With arguments 5 and 4, odd returns 9 and odd_belrotro returns 1, so the printed
            // value shows which method ran.
            var r1 = GlobalVariant.Instance.ProductProject.InvokeBranchMethod(p1, "odd", new object[] { 5, 4 }).ToString();
            Console.WriteLine(r1);
        }

        int odd(int i, int j)
        {
            return i + j;
        }
        int odd_belrotro(int i, int j)
        {
            return i - j;
        }
        /// <summary>
        /// Registers a creator under "a" and under "a_belrotro", creates the product class for "a",
        /// then removes both. The removal keeps later runs from registering the same keys twice.
        /// </summary>
        private static void TestClass()
        {
            string key = "a";
            GlobalVariant.Instance.ProductProject.RegisterBranchClassCreateAction(key, args =>new A() );
            GlobalVariant.Instance.ProductProject.RegisterBranchClassCreateAction(key + "_belrotro", args =>new A_belrotro());
            // With the belrotro branch, Print writes "belrotro:zzz", otherwise "common：zzz". If
            // the created object is not an A, c1 is null and the Print call below throws.
            var c1 = GlobalVariant.Instance.ProductProject.CreateProductClass(key, null) as A;
            c1.Print("zzz");
            GlobalVariant.Instance.ProductProject.UnRegisterBranchClassCreateAction(key);
            GlobalVariant.Instance.ProductProject.UnRegisterBranchClassCreateAction(key + "_belrotro");
        }
        
    }

    /// <summary>
    /// It implements IProductClass so it can be created by key through the product project.
    /// </summary>
    class A : IProductClass
    {
        public virtual void Print(string p)
        {
            Console.WriteLine("common："+p);
        }
    }
    class A_belrotro:A
    {
        public override void Print(string p)
        {
            Console.WriteLine("belrotro:" + p);
        }
    }
}
