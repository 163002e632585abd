/*
 * A base for hosts: View calls the abstract GetFormView on every read, ViewExist reports a flag
 * that subclasses set, and ServiceContainer resolves the Unity container through
 * MyApp.ServiceLocator on every read. Initialize and Dispose do nothing unless overridden.
 */
using DorlaTo.Platform.ICore;
using Unity;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Platform.Core.App
{
    public abstract class HostBase : IHost
    {
        protected bool B_ViewExist = false;
        protected  abstract FrmViewBase GetFormView();

        public virtual void Initialize()
        {
        }
        #region IView 成员

        public virtual IView View
        {
            get { return GetFormView(); }
        }

        public virtual bool ViewExist
        {
            get { return B_ViewExist; }
        }

        public virtual void Dispose()
        {
        }

        protected IUnityContainer ServiceContainer
        {
            get { return MyApp.ServiceLocator.GetInstance<IUnityContainer>(); }
        }
        #endregion

        #region IModule 成员

        public virtual string Name
        {
            get;
            set;
        }

        #endregion

    }
}
