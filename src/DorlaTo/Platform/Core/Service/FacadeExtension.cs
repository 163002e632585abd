using System;
using DorlaTo.ICore;
using DorlaTo.ICore.Bus;
using DorlaTo.ICore.UI;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.Platform.Core.Service
{
    /// <summary>
    /// The data, business and UI layers as seen from MyApp.Facade.
    /// </summary>
    public static class FacadeExtension
    {
        /// <summary>
        /// The data access layer is not a module with a LibLoader; it is created by name once per facade.
        /// </summary>
        private const string DaoFacadeTypeName = "DorlaTo.DataAccess.DaoFacade, Teacher.DorlaTo.DataAccess";

        private static readonly object _daoLocker = new object();
        private static Facade _daoOwner;
        private static IDaoFacade _daoFacade;

        public static IDaoFacade DaoLayer(this Facade facade)
        {
            lock (_daoLocker)
            {
                if (_daoFacade == null || !ReferenceEquals(_daoOwner, facade))
                {
                    _daoFacade = (IDaoFacade)Activator.CreateInstance(Type.GetType(DaoFacadeTypeName, true));
                    _daoOwner = facade;
                }
                return _daoFacade;
            }
        }

        /// <summary>
        /// Registered by the ModelService LibLoader under the name "bus".
        /// </summary>
        public static IBusFacade BusLayer(this Facade facade)
        {
            return MyApp.ServiceLocator.GetInstance<IBusFacade>("bus");
        }

        private static readonly object _uiLocker = new object();
        private static Facade _uiOwner;
        private static IUIFacade _uiFacade;

        /// <summary>
        /// The screens register themselves here; one per facade.
        /// </summary>
        public static IUIFacade UILayer(this Facade facade)
        {
            lock (_uiLocker)
            {
                if (_uiFacade == null || !ReferenceEquals(_uiOwner, facade))
                {
                    _uiFacade = new UIFacade();
                    _uiOwner = facade;
                }
                return _uiFacade;
            }
        }
    }
}
