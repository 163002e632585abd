/*
 * Each Create method returns one data access interface. These cover users, configuration,
 * dictionaries, downloads, classes, resources, bookmarks, commodities, browser history, teaching
 * projects, flow nodes, pages and objects, fills, homework, network, the book shelf, FTP and
 * phonetics. UnRegisterBusInterface takes a value of any type T.
 */
using DorlaTo.ICore.Dao;

namespace DorlaTo.ICore
{
    /// <summary>
    /// 数据访问层入口
    /// </summary>
    public interface IDaoFacade
    {
        IDapperDao CreateDapperDao();
        IUserDao CreateUserDao();
        IUserConfigDao CreateUserConfigDao();
        /// <summary>
        /// Returns the key maker for new local records. For example, GetPid gives a table's next
        /// key and GetPids gives count keys.
        /// </summary>
        IDataBaseTools CreateDataBaseTools();
        ISysdicDao CreateSysdicDao();
        IDownloadrecorderDao CreateDownloadrecorderDao();
        ISqliteDBDao CreateSqliteDBDao();
        IUserClassDao CreateUserClassDao();
        IResourceDao CreateResourceDao();
        IBookmarkDao CreateBookmarkDao();
        ICommidityDao CreateCommidityDao();
        ICommidityBookDao CreateCommidityBookDao();
        IExcResourceDao CreateExcResourceDao();
        IBrowserhistoryDao CreateBrowserhistoryDao();
        ITeachProjectDao CreateTeachProjectDao();
        ITeachFlownodeDao CreateTeachFlownodeDao();
        ITeachPageDao CreateTeachPageDao();
        ITeachObjectDao CreateTeachObjectDao();
        IFillDao CreateFillDao();
        ITableExtensionDao CreateTableExtensionDao();
        IHomeworkAnswerDao CreateHomeworkAnswerDao();
        IHomeworkDao CreateHomeworkDao();
        IHomeworkTopicDao CreateHomeworkTopicDao();
        INetworkDao CreateNetworkDao();
        IBookShelfBinDao CreateBookShelfBinDao();
        IFtpDao CreateFtpDao();
        IPhoneticDao CreatePhoneticDao();
        void UnRegisterBusInterface<T>(T Value);
    }
}
