/*
 * Loads the product version, product type and branch type from a configuration singleton, then
 * selects concrete implementations by name. A dictionary maps keys such as productRes or
 * productRes plus a branch suffix to factory delegates. Reflection looks for methods whose names
 * carry a branch or product suffix and falls back to the plain name. The constructor must register
 * the resource factories before it creates Resource, and Dispose removes those registrations.
 * Small helpers run an action only for a matching build environment, product type, branch type or
 * build.txt content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DorlaTo.Common;
using DorlaTo.Common.XmlHelper;

namespace DorlaTo.Define
{
    public class ProductPrj : IDisposable
    {
        #region 构造函数
        public ProductPrj()
        {
            // These values must be set first: RegisterResouceClass_Product reads ProductType, and
            // CreateProductClass builds its lookup key from BranchType.
            this.Version = GetVersion().Trim();
            this.ProductType = GetBuild_ProductType();
            this.BranchType = GetBuild_BranchType();
            this.SolutionTypeString = GetProject_BranchType();
            RegisterResouceClass_Product();
            // Needs the factories registered on the line above. The cast throws
            // InvalidCastException if the chosen factory's object does not implement IProductRes.
            this.Resource = (IProductRes)CreateProductClass(PRODUCTRESCONSTANT, null);
        }
        #endregion

        #region 追加属性
        public string Version { get; private set; }

        public DorlaTo.Common.XmlHelper.ProductType ProductType { get; private set; }

        public DorlaTo.Common.XmlHelper.BranchType BranchType { get; private set; }

        public string SolutionTypeString { get; private set; }
        #endregion

        #region 公有方法
        /// <summary>
        /// 编译环境
        /// </summary>
        public string BuildEnv
        {
            get
            {
                // Recomputed on each read, but GetBuild_Env returns the _debug constant, so the
                // value is Build.
                return GetBuild_Env();
            }
        }

        public void ReleaseAction(Action action)
        {
            // Compares against the Release constant. With BuildEnv at Build, the action is not
            // invoked.
            if (this.BuildEnv == _release && action != null)
            {
                action.Invoke();
            }
        }

        public void DebugAction(Action action)
        {
            // Runs the action when BuildEnv is Build; a null action is ignored rather than
            // throwing.
            if (this.BuildEnv == _debug && action != null)
            {
                action.Invoke();
            }
        }

        public string GetEnvConstant()
        {
            // Maps Build to debug and any other value to release.
            if (this.BuildEnv == _debug)
                return "debug";
            else
                return "release";
        }

        public IProductClass CreateProductClass(string name, params object[] paramters)
        {
            //加入确定的类缓存方法

            string tempName = this.GetBranchNameEx(name);
            // Tries the branch-specific key first and falls back to the plain name. For example,
            // "productRes" with a branch member named belrotro gives "productRes_belrotro". If
            // neither key is registered, the indexer throws KeyNotFoundException. Keys compare
            // case-sensitively.
            if (_actionBranchCache.ContainsKey(tempName))
            {
                return _actionBranchCache[tempName].Invoke(paramters);
            }
            else
            {
                return _actionBranchCache[name].Invoke(paramters);
            }
        }

        public void RegisterBranchClassCreateAction(string name, Func<object[], IProductClass> createAction)
        {
            // The first registration wins: a second call with the same key is ignored rather than
            // replacing the delegate.
            if (!_actionBranchCache.ContainsKey(name))
            {
                _actionBranchCache.Add(name, createAction);
            }
        }

        public void UnRegisterBranchClassCreateAction(string name)
        {
            // A missing key is ignored, so calling this twice for the same name does not throw.
            if (_actionBranchCache.ContainsKey(name))
            {
                _actionBranchCache.Remove(name);
            }
        }

        public void RegisterProductClassCreateAction(string name, Func<object[], IProductClass> createAction)
        {
            // The same first-wins rule as for the branch table, applied to the separate product
            // table.
            if (!_actionProductCache.ContainsKey(name))
            {
                _actionProductCache.Add(name, createAction);
            }
        }

        public void UnRegisterProductClassCreateAction(string name)
        {
            if (_actionProductCache.ContainsKey(name))
            {
                _actionProductCache.Remove(name);
            }
        }

        public object InvokeBranchMethod(object instance, string name, params object[] parameters)
        {
            // Resolves the method on the runtime type of instance, so a null instance throws
            // NullReferenceException before any lookup. Use InvokeStaticBranchMethod to pass a
            // Type instead.
            return this.InvokeBranchMethod(instance.GetType(), name
                                  , instance
                                  , parameters
                                  );
        }

        public object InvokeBranchMethodEx(object instance, string name, params object[] parameters)
        {
            // Differs from InvokeBranchMethod only in naming, because it uses the raw branch name
            // even for branches whose name contains 2x.
            return this.InvokeBranchMethodEx(instance.GetType(), name
                                  , instance
                                  , parameters
                                  );
        }

        public object InvokeStaticBranchMethod(Type type, string name, params object[] parameters)
        {
            return this.InvokeBranchMethod(type, name
                                  , null
                                  , parameters
                                  );
        }

        /// <summary>
        /// First looks up name plus the GetBranchName suffix, for example Save_common2x for a 2x
        /// branch. GetMethod searches public, non-public, instance and static members and throws
        /// AmbiguousMatchException when overloads share a name.
        /// </summary>
        private object InvokeBranchMethod(Type t, string name, object instance, object[] parameters)
        {
            //加分支名称
            var method = t.GetMethod(this.GetBranchName(name)
                                                    , System.Reflection.BindingFlags.Public
                                                        | System.Reflection.BindingFlags.Instance
                                                        | System.Reflection.BindingFlags.NonPublic
                                                        | System.Reflection.BindingFlags.Static
                                                    );
            // Falls back to the unsuffixed name when the type has no branch-specific method.
            if (method == null)
            {
                method = t.GetMethod(name
                                            , System.Reflection.BindingFlags.Public
                                                | System.Reflection.BindingFlags.Instance
                                                | System.Reflection.BindingFlags.NonPublic
                                                | System.Reflection.BindingFlags.Static
                                            );
            }

            // The found method, the instance (null for static calls) and the argument array are
            // handed to DynamicMethodExecutor to run.
            DynamicMethodExecutor executor = new DynamicMethodExecutor(method);
            return executor.Execute(instance, parameters);
        }

        /// <summary>
        /// Same two-step lookup as the private InvokeBranchMethod, but the suffix comes from
        /// GetBranchNameEx. A branch named gardetro2x therefore tries Save_gardetro2x rather than
        /// Save_common2x.
        /// </summary>
        private object InvokeBranchMethodEx(Type t, string name, object instance, object[] parameters)
        {
            //加分支名称
            var method = t.GetMethod(this.GetBranchNameEx(name)
                                                    , System.Reflection.BindingFlags.Public
                                                        | System.Reflection.BindingFlags.Instance
                                                        | System.Reflection.BindingFlags.NonPublic
                                                        | System.Reflection.BindingFlags.Static
                                                    );
            if (method == null)
            {
                method = t.GetMethod(name
                                            , System.Reflection.BindingFlags.Public
                                                | System.Reflection.BindingFlags.Instance
                                                | System.Reflection.BindingFlags.NonPublic
                                                | System.Reflection.BindingFlags.Static
                                            );
            }

            DynamicMethodExecutor executor = new DynamicMethodExecutor(method);
            return executor.Execute(instance, parameters);
        }

        public object InvokeProductMethod(object instance, string name, params object[] parameters)
        {
            return this.InvokeProductMethod(instance.GetType(), name
                                  , instance
                                  , parameters
                                  );
        }

        public object InvokeStaticProductMethod(Type type, string name, params object[] parameters)
        {
            return this.InvokeProductMethod(type, name
                                  , null
                                  , parameters
                                  );
        }

        /// <summary>
        /// The suffix comes from GetProductName: none for the Study product type; otherwise
        /// _common2x for a 2x branch, or the product type name, as in Load_GDPackage.
        /// </summary>
        private object InvokeProductMethod(Type t, string name, object instance, object[] parameters)
        {
            var method = t.GetMethod(this.GetProductName(name)
                                                    , System.Reflection.BindingFlags.Public
                                                        | System.Reflection.BindingFlags.Instance
                                                        | System.Reflection.BindingFlags.NonPublic
                                                        | System.Reflection.BindingFlags.Static
                                                    );
            if (method == null)
            {
                method = t.GetMethod(name
                                            , System.Reflection.BindingFlags.Public
                                                | System.Reflection.BindingFlags.Instance
                                                | System.Reflection.BindingFlags.NonPublic
                                                | System.Reflection.BindingFlags.Static
                                            );
            }

            DynamicMethodExecutor executor = new DynamicMethodExecutor(method);
            return executor.Execute(instance, parameters);
        }

        /// <summary>
        /// 释放方法
        /// </summary>
        public void Dispose()
        {
            // Removes the resource factories, after which CreateProductClass throws
            // KeyNotFoundException for the removed keys. Resource keeps the object it was given at
            // construction.
            UnRegisterResouceClass();
        }

        /// <summary>
        /// 运行模式64/32
        /// </summary>
        public int PlateFormRunMode
        {
            get
            {
                // Reports the bitness of the running process, not of Windows, so a 32-bit process
                // on 64-bit Windows returns 32; compare with OSBit in GlobalVariant.
                if (System.IntPtr.Size == 8)
                {
                    return 64;
                }
                else
                {
                    return 32;
                }
            }
        }
        /// <summary>
        /// 产品分支对应的处理方法的切换
        /// </summary>
        public void BranchSwichAction(Action action)
        {
            var branchIsValid = true;
            // build.txt is resolved against the current working directory, not the base directory.
            // With no file the action runs. If the file exists, its whole text must equal 1
            // exactly, so 1 followed by a newline or a space stops the action.
            if (File.Exists("build.txt"))
            {
                branchIsValid = File.ReadAllText("build.txt") == "1";
            }
            if (branchIsValid)
            {
                action();
            }
        }
        #endregion

        #region 每次更新环境需要修改的部分
        /// <summary>
        /// BuildEnv is compared against these two values; the debug value's text is Build, not
        /// Debug.
        /// </summary>
        private const string _release = "Release";
        private const string _debug = "Build";
        //产品资源的方法
        #region 类方法缓存集合
        private Dictionary<string, Func<object[], IProductClass>> _actionBranchCache
            = new Dictionary<string, Func<object[], IProductClass>>();
        private Dictionary<string, Func<object[], IProductClass>> _actionProductCache
            = new Dictionary<string, Func<object[], IProductClass>>();
        /// <summary>
        /// Base key that the branch suffixes are appended to. It is a field rather than a const, so
        /// registering, creating and unregistering all read its current value.
        /// </summary>
        public string PRODUCTRESCONSTANT = "productRes";
        #endregion
        //--取配置文件类型--

        private static string GetBuild_Env()
        {
            return _debug;
        }

        /// <summary>
        /// These readers are called once from the constructor, except GetBuild_Env, which BuildEnv
        /// calls on every read.
        /// </summary>
        private static DorlaTo.Common.XmlHelper.ProductType GetBuild_ProductType()
        {
            return XMlHelperForVType.Instance.ProductType;
        }

        private static DorlaTo.Common.XmlHelper.BranchType GetBuild_BranchType()
        {
            return XMlHelperForVType.Instance.BranchType;
        }

        private string GetVersion()
        {
            return XMlHelperForVType.Instance.Version;
        }

        private string GetProject_BranchType()
        {
            var result = XMlHelperForVType.Instance.ProductType.ToString();

            // Uppercases only the first character of the product type's name and leaves the rest
            // unchanged.
            result = char.ToUpper(result[0]) + result.Substring(1);

            return result;
        }

        private string GetBranchNameEx(string name)
        {
            string result = name;
            // The Common branch adds no suffix. Any other branch appends its enum name, so
            // productRes on branch selbevex becomes productRes_selbevex.
            if (this.BranchType != DorlaTo.Common.XmlHelper.BranchType.Common)
            {
                result += "_" + System.Enum.GetName(typeof(DorlaTo.Common.XmlHelper.BranchType), this.BranchType);
            }

            return result;
        }

        private string GetBranchName(string name)
        {
            string result = name;
            if (this.BranchType != DorlaTo.Common.XmlHelper.BranchType.Common)
            {
                // Any branch whose enum name contains "2x" (case-sensitive) shares the _common2x
                // suffix. For example, a member named gardetro2x resolves to name + "_common2x".
                if (System.Enum.GetName(typeof(DorlaTo.Common.XmlHelper.BranchType), this.BranchType).Contains("2x"))
                {
                    result += "_common2x";
                }
                else
                    result += "_" + System.Enum.GetName(typeof(DorlaTo.Common.XmlHelper.BranchType), this.BranchType);
            }

            return result;
        }

        private string GetProductName(string name)
        {
            string result = name;
            // The suffix depends on ProductType, but the 2x test reads BranchType. GDPackage on
            // the Common branch gives name_GDPackage, while any 2x branch gives name_common2x for
            // every product type except Study.
            if (this.ProductType != DorlaTo.Common.XmlHelper.ProductType.Study)
            {
                if (System.Enum.GetName(typeof(DorlaTo.Common.XmlHelper.BranchType), this.BranchType).Contains("2x"))
                {
                    result += "_common2x";
                }
                else
                    result += "_" + System.Enum.GetName(typeof(DorlaTo.Common.XmlHelper.ProductType), this.ProductType);
            }

            return result;
        }

        private void RegisterResouceClass_Product()
        {
            /*这样调用之后，可以优化掉if else*/
            //branch
            if (this.ProductType == DorlaTo.Common.XmlHelper.ProductType.GDPackage
                || this.ProductType == DorlaTo.Common.XmlHelper.ProductType.JSEditor)
            {
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT, a => new ProductRes_t_common());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_common2x", a => new ProductRes_t_common2x());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_belrotro", a => new ProductRes_t_belrotro());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_alvorioselftest", a => new ProductRes_t_alvorioselftest());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_alvorioteachtest", a => new ProductRes_t_alvorioteachtest());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_selbevex", a => new ProductRes_t_selbevex());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_zaldara", a => new ProductRes_t_zaldara());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_peldara", a => new ProductRes_t_peldara());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_lorsania", a => new ProductRes_t_lorsania());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_gardetro2x", a => new ProductRes_t_gardetro2x());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_obbevex", a => new ProductRes_t_obbevex());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_privano", a => new ProductRes_t_privano());
            }
            else if (this.ProductType == DorlaTo.Common.XmlHelper.ProductType.ZJPackage)
            {
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT, a => new ProductRes_zj_common());
            }
            else
            {
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT, a => new ProductRes_s_common());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_belrotro", a => new ProductRes_s_belrotro());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_alvorioselftest", a => new ProductRes_s_alvorioselftest());
                this.RegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_alvorioteachtest", a => new ProductRes_s_alvorioteachtest());
            }
        }

        public void UnRegisterResouceClass()
        {
            // Removes a fixed list of keys; keys that were never registered for this product type
            // are skipped by UnRegisterBranchClassCreateAction.
            this.UnRegisterBranchClassCreateAction(PRODUCTRESCONSTANT);
            this.UnRegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_belrotro");
            this.UnRegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_alvorioteachtest");
            this.UnRegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_alvorioselftest");
            this.UnRegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_selbevex");
            this.UnRegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_zaldara");
            this.UnRegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_peldara");
            this.UnRegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_zaldenex");
            this.UnRegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_lorsania");
            this.UnRegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_gardetro2x");
            this.UnRegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_obbevex");
            this.UnRegisterBranchClassCreateAction(PRODUCTRESCONSTANT + "_privano");
        }

        public void ProductAction(Func<DorlaTo.Common.XmlHelper.ProductType, bool> predicate, Action action)
        {
            // The predicate receives the ProductType read at construction, and the action runs
            // synchronously only when it returns true.
            if (predicate(this.ProductType))
            {
                action();
            }
        }

        public void BranchAction(Func<DorlaTo.Common.XmlHelper.BranchType, bool> predicate, Action action)
        {
            // Same pattern as ProductAction, but the predicate tests the BranchType read at
            // construction.
            if (predicate(this.BranchType))
            {
                action();
            }
        }

        /// <summary>
        /// Assigned once by the constructor from the productRes factory; the private setter keeps
        /// outside code from replacing it.
        /// </summary>
        public IProductRes Resource
        {
            get;
            private set;
        }
        #endregion
    }
}
