/*
 * ClassLoader picks the main window class from the global product project, checking product type
 * first and then branch type. LibLoader builds one CoreFactory and registers lambdas with the
 * service locator's object builder. Those lambdas hand out the factory itself and its login boot,
 * toolbox host, main view and app. CoreFactory caches one instance of each object: it is created
 * on the first Create call and dropped by the matching Remove method. Module hosts are found by
 * reflection on the other registered factories, and disposing the factory clears every cache.
 */
using System;
using EmitMapper;
using DorlaTo.Common;
using DorlaTo.Common.Global;
using DorlaTo.Common.XmlHelper;
using DorlaTo.Core.Tools;
using DorlaTo.Core.View;
using DorlaTo.Define;
using DorlaTo.Model.Entity;
using DorlaTo.Platform;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Core
{
    /// <summary>
    /// 负责加载对应的业务类
    /// <para>通过 工厂模式进行 业务功能对象加载。</para>
    /// </summary>
    internal class ClassLoader
    {
        /// <summary>
        /// 获取业务窗口
        /// </summary>
        /// <returns></returns>
        public Form715 GetForm715()
        {
            // Without a product project neither switch runs, and null is returned.
            var pro = GlobalVariant.Instance.ProductProject;
            Form715 form715 = null;
            if (pro != null)
            {
                // Only platform picks a window here. hb_platform and any other product type leave
                // form715 null, so the branch switch decides.
                switch (pro.ProductType)
                {
                    case ProductType.hb_platform:
                        break;
                    case ProductType.platform:
                        form715 = new Form715_resPlatform();
                        break;
                }
                if (form715 == null)
                {
                    // common, chong_qing_branch and guangxi_branch share Form715_common2x, and any
                    // branch not listed gets the base Form715.
                    switch (pro.BranchType)
                    {
                        case BranchType.common:
                            form715 = new Form715_common2x();
                            break;
                        case BranchType.chong_qing_branch:
                            form715 = new Form715_common2x();
                            break;
                        case BranchType.guangxi_branch:
                            form715 = new Form715_common2x();
                            break;
                        case BranchType.peldara:
                            form715 = new Form715_peldara();
                            break;
                        case BranchType.gardetro:
                            form715 = new Form715_gardetro();
                            break;
                        case BranchType.belrotro:
                            form715 = new Form715_belrotro();
                            break;
                        case BranchType.zaldara:
                            form715 = new Form715_zaldara();
                            break;
                        case BranchType.vellelin:
                            form715 = new Form715_VELLELIN();
                            break;
                        case BranchType.alvorio:
                            form715 = new Form715_alvorioteachtest();
                            break;
                        case BranchType.selbevex:
                            form715 = new Form715_selbevex();
                            break;
                        default:
                            form715 = new Form715();
                            break;
                    }
                }
            }

           return form715;
        }
    }


    /// <summary>
    /// 库加载器，负责框架类相关的工厂类实例，工厂类功能加载器
    /// </summary>
    public class LibLoader
    {
        /// <summary>
        /// Every builder lambda in the constructor reads this field, so all registered objects come
        /// from this one factory.
        /// </summary>
        CoreFactory _factory;

        public LibLoader()
        {
            // The lambdas read _factory when they run, not when they are registered, so it must be
            // set before anything resolves them.
            CreateFactory();
            // Each registered lambda returns the factory's cached Create result, so it yields the
            // same object until the matching Remove method clears it. Only the app is registered
            // without a name.
            DorlaTo.Common.ICore.IObjectBuilder builder = MyApp.ServiceLocator.GetInstance<DorlaTo.Common.ICore.IObjectBuilder>();

            //CoreFactory
            builder.AddBuilder<DorlaTo.Common.ICore.IObjectFactory>(() => _factory, "CoreFactory");

            //toolbox host
            builder.AddBuilder<DorlaTo.Platform.ICore.IHost>(() => _factory.CreateToolBoxHost(), "moduleTools");

            //login
            builder.AddBuilder<DorlaTo.Platform.ICore.IBootHandler>(() => _factory.CreateLoginBoot(), "loginBoot");

            //mainform
            builder.AddBuilder<DorlaTo.Platform.ICore.IView>(() => _factory.CreateMainView(), "viewFrmMain");

            //app DorlaToApp
            builder.AddBuilder<DorlaTo.Platform.ICore.IApp>(() => _factory.CreateDorlaToApp());
        }

        /// <summary>
        /// 创建核心工厂类
        /// </summary>
        void CreateFactory()
        {
            // The guard keeps a second call from replacing a factory that the lambdas already hand
            // out.
            if (_factory == null)
                _factory = new CoreFactory();
        }
       
    }

    /// <summary>
    /// 核心工厂类
    /// </summary>
    public class CoreFactory : DorlaTo.Common.ICore.IObjectFactory, IDisposable
    {
        /// <summary>
        /// Each field caches one object. Null means it has not been created yet or has been
        /// removed, and the next Create call builds a fresh one.
        /// </summary>
        LoginBoot _loginBoot;
        IView _ivew;
        IHost _personalHost;
        IHost _toolBoxHost;
        IApp _app;
        IHost _accountHost;

        #region LoginBoot

        /// <summary>
        /// 创建 LoginBoot
        /// </summary>
        /// <returns></returns>
        public LoginBoot CreateLoginBoot()
        {
            if (_loginBoot == null)
                _loginBoot = new LoginBoot(); 

            return _loginBoot;
        }

        /// <summary>
        /// 废弃 LoginBoot
        /// </summary>
        public void RemoveLoginBoot()
        {
            // Disposes before clearing, so a later CreateLoginBoot builds a new instance instead
            // of returning a disposed one.
            if (_loginBoot != null)
                _loginBoot.Dispose();
            _loginBoot = null;
        }

        #endregion

        #region MainView

        /// <summary>
        /// 创建 Main窗口
        /// </summary>
        /// <returns></returns>
        public DorlaTo.Platform.ICore.IView CreateMainView()
        {
            if (_ivew == null)
            {
                var view = new ClassLoader().GetForm715();
                // When the window is disposed, the cache is cleared, so the next CreateMainView
                // builds a new window.
                view.Disposed += (sender, args) => { RemoveMainView(); };
                _ivew = view;
            }
            return _ivew;
        }

        /// <summary>
        /// 废弃 Main窗口
        /// </summary>
        public void RemoveMainView()
        {
            // Only drops the reference without disposing the window, so running it from the
            // window's own Disposed handler does not dispose it again.
            _ivew = null;
        }

        #endregion
        #region PersonalHost

        /// <summary>
        /// 创建个人中心
        /// </summary>
        /// <returns></returns>
        public IHost CreatePersonalHost()
        {
            if (_personalHost == null)
            {
                // An AbsentModuleHost result is cached too, so a module factory registered later
                // is not consulted until RemovePersonalHost clears this field.
                _personalHost = CreateModuleHost("CreatePersonalHost");
            }
            return _personalHost;
        }


        /// <summary>
        /// 废弃 个人中心
        /// </summary>
        public void RemovePersonalHost()
        {
            // Clears the reference only; the host is not disposed.
            _personalHost = null;
        }
        #endregion

        #region ToolBoxHost

        /// <summary>
        /// 创建 工具箱
        /// </summary>
        /// <returns></returns>
        public IHost CreateToolBoxHost()
        {
            if (_toolBoxHost == null)
            {
                _toolBoxHost = CreateModuleHost("CreateToolBoxHost");
            }
            return _toolBoxHost;
        }

        /// <summary>
        /// 废弃 工具箱
        /// </summary>
        public void RemoveToolBoxHost()
        {
            _toolBoxHost = null;
        }

        #endregion

        #region DorlaToApp

        /// <summary>
        /// 创建 优学课堂蓝皮书 入口-LoginBoot将使用该入口
        /// </summary>
        /// <returns></returns>
        public IApp CreateDorlaToApp()
        {
            if (_app == null)
                _app = new DorlaToApp();
            return _app;
        }

        /// <summary>
        /// 废弃 优学课堂蓝皮书 入口
        /// </summary>
        public void RemoveDorlaToApp()
        {
            // Disposes before clearing, so CreateDorlaToApp never returns a disposed app.
            if (_app != null)
                _app.Dispose();
            _app = null;
        }

        #endregion
        /// <summary>
        /// 创建账户中心
        /// </summary>
        /// <returns></returns>
        public IHost CreateAccountHost()
        {
            if (_accountHost == null)
            {
                _accountHost = CreateModuleHost("CreateAccountHost");
            }
            return _accountHost;
        }


        /// <summary>
        /// 废弃 账户中心
        /// </summary>
        public void RemoveAccountHost()
        {
            _accountHost = null;
        }
        /// <summary>
        /// The module hosts live in the module assemblies, above Core: the module's LibLoader
        /// registers its factory (IObjectFactory) that offers the Create method of the same name.
        /// While no loaded module offers it, a host without a view stands for the module, so the
        /// main window, which initialises every registered host, still opens.
        /// </summary>
        private IHost CreateModuleHost(string createMethod)
        {
            // Every registered IObjectFactory is scanned. This factory is skipped, because its own
            // method would call back here and recurse.
            foreach (var factory in MyApp.ServiceLocator.GetAllInstances<DorlaTo.Common.ICore.IObjectFactory>())
            {
                if (factory == null || ReferenceEquals(factory, this)) continue;
                // Only a public parameterless method with exactly this name matches. Overloads
                // that take arguments are ignored.
                var method = factory.GetType().GetMethod(createMethod, Type.EmptyTypes);
                // Requiring an IHost-compatible return type keeps the cast from failing. The first
                // matching factory in enumeration order wins.
                if (method != null && typeof(IHost).IsAssignableFrom(method.ReturnType))
                    return (IHost)method.Invoke(factory, null);
            }
            // Reached when no other factory offers the method, for example CreateAccountHost when
            // no factory defines it.
            return new AbsentModuleHost();
        }

        /// <summary>
        /// A module whose assembly is not loaded: it has no view to open.
        /// </summary>
        private class AbsentModuleHost : IHost
        {
            /// <summary>
            /// A null name and view, with ViewExist false, mark the module as absent. Initialize
            /// and Dispose do nothing, so callers can treat every host alike.
            /// </summary>
            public string Name { get { return null; } }
            public IView View { get { return null; } }
            public bool ViewExist { get { return false; } }
            public void Initialize() { }
            public void Dispose() { }
        }

        /// <summary>
        /// Explicit implementation, so it is reachable only through IDisposable. Only the login
        /// boot and the app are disposed; the main view and the three hosts are just dereferenced.
        /// </summary>
        void IDisposable.Dispose()
        {
            RemoveLoginBoot();
            RemoveMainView();
            RemoveDorlaToApp();
            RemovePersonalHost();
            RemoveToolBoxHost();
            RemoveAccountHost();
        }
    }
}
