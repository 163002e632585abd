/*
 * Gives callers one object for reaching the application's service buses. Four of them (TeachBus,
 * HomeworkBus, NameService and UserAction) come from the Get<T> that the class inherits from
 * SingleBase. The other three (MainBus, TransferHelper and ResourceFileManager) are resolved from
 * the Unity container held by MyApp.ServiceLocator. UnRegisterBusInterface passes a value on to
 * the inherited Remove.
 */
using System;
using DorlaTo.ICore;
using DorlaTo.ICore.Bus;
using DorlaTo.ICore.ITransfer;
using DorlaTo.ModelService.CommidityQueueImp;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using Unity;

using DorlaTo.Common.Extension;
using DorlaTo.Platform.ICore;



namespace DorlaTo.ModelService
{
    public class BusFacade : SingleBase, IBusFacade, IDisposable
    {
        public ITeachBus TeachBus
        {
            get { return Get<TeachService>(); }
        }

        public IHomeworkBus HomeworkBus
        {

            get { return Get<HomeworkService>(); }
        }

        public IMainViewService MainBus
        {
            // Resolved from the container on every read and not stored here, so what comes back
            // depends on how IMainViewService is registered.
            get { return MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>(); }
        }
        public INameService NameService
        {
            get { return Get<NameService>(); }
        }

        public DorlaTo.ICore.IUserAtionRec.IUserActionService UserAction
        {
            get { return Get<UserActionService>(); }
        }

        public ITransferHelper TransferHelper
        {
            // Uses the named registration "TransferHelper", so an unnamed ITransferHelper
            // registration is not picked up here.
            get { return MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ITransferHelper>("TransferHelper"); }
        }

        public IResourceFileManager ResourceFileManager
        {
            // The registration name "ResourceTaskManager" differs from the property name; any
            // registration of IResourceFileManager must use that exact name.
            get { return MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager"); }
        }

        public void UnRegisterBusInterface<T>(T Value)
        {
            // Delegates to the inherited Remove with the value exactly as given.
            Remove(Value);
        }


    }
}
