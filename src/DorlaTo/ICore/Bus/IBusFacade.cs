/*
 * Each property hands out one business service, covering teaching, homework, the main view,
 * naming, user actions, file transfer and resource files; UnRegisterBusInterface takes a value of
 * any type T.
 */
using DorlaTo.ICore.ITransfer;
using DorlaTo.ICore.IUserAtionRec;
using DorlaTo.Platform.ICore;

namespace DorlaTo.ICore.Bus
{
    /// <summary>
    /// 业务层入口
    /// </summary>
    public interface IBusFacade
    {
        ITeachBus TeachBus { get; }

        IHomeworkBus HomeworkBus { get; }

        IMainViewService MainBus { get; }

        INameService NameService { get; }

        IUserActionService UserAction { get; }

        ITransferHelper TransferHelper { get; }

        IResourceFileManager ResourceFileManager { get; }

        void UnRegisterBusInterface<T>(T Value);
    }
}
