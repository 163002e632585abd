/*
 * Acts as the data-access factory: each Create method returns a data-access object typed by its
 * interface and fixes which concrete repository class stands behind that interface. Every Create
 * method except CreateFtpDao gets its instance through the inherited Get<T> of SingleBase, and the
 * type argument names the concrete class. CreateFtpDao instead resolves a named registration from
 * the application's Unity container. The concrete classes span Dapper, binary-file, ADO-style and
 * network implementations, so moving one kind of data to another implementation means changing
 * only the type argument in its method.
 */
using System;
using DorlaTo.Common.Extension;
using DorlaTo.DataAccess.AdoDotNet;
using DorlaTo.DataAccess.BinFile;
using DorlaTo.DataAccess.Dapper;
using DorlaTo.DataAccess.LearningTools;
using DorlaTo.DataAccess.Network;
using DorlaTo.ICore;
using DorlaTo.ICore.Dao;
using Unity;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.DataAccess
{
    /// <summary>
    /// 数据访问层工厂
    /// </summary>
    public class DaoFacade : SingleBase, IDaoFacade, IDisposable
    {
        #region 以下是 IDaoFacade 接口的实现代码。

        /// <summary>
        /// 创建类型为 IDapperDao 实例
        /// </summary>
        /// <returns></returns>
        public IDapperDao CreateDapperDao()
        {
            // Callers receive the Dapper-based DapperDao but see it only through IDapperDao, so
            // changing this type argument changes the implementation for every caller at once.
            return Get<DapperDao>();
        }

        /// <summary>
        /// 创建类型为 IUserDao 实例
        /// </summary>
        /// <returns></returns>
        public IUserDao CreateUserDao()
        {
            // User data comes from the binary-file UserBinRespository. User configuration, in the
            // next method, comes from an ADO repository, so the two are served by different
            // repository classes.
            return Get<UserBinRespository>();
        }

	    public IUserConfigDao CreateUserConfigDao()
	    {
		    return Get<UserConfigAdoRespository>();
	    }
        /// <summary>
        /// 创建类型为 IDataBaseTools 实例
        /// </summary>
        /// <returns></returns>
        public IDataBaseTools CreateDataBaseTools()
        {
            // DBTools is the implementation behind IDataBaseTools; the interface exposes nothing
            // of the concrete type.
            return Get<DBTools>();
        }

		#region IResourceDao Implementation
		public ISysdicDao CreateSysdicDao()
	    {
		    return Get<SysdicAdoRepository>();
	    }

	    public IDownloadrecorderDao CreateDownloadrecorderDao()
	    {
		    return Get<DownloadrecorderAdoRepository>();
		}

		/// <summary>
		/// 创建数据库帮助类实例
		/// </summary>
		/// <returns></returns>
		public ISqliteDBDao CreateSqliteDBDao()
		{
			// Returns the SqliteDBHelper type from Common.DBHelper. DalResource uses the same type
			// directly, through SqliteDBHelper.GetInstance, to run its raw SQL.
			return Get<Common.DBHelper.SqliteDBHelper>();
		}
	    #endregion

        /// <summary>
        /// 注销方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Value"></param>
        public void UnRegisterBusInterface<T>(T Value)
        {
            // Forwards the value to the inherited Remove<T>. T is inferred from the argument's
            // static type, so a value held in an interface-typed variable is passed with that
            // interface as T, not with its runtime class.
            Remove<T>(Value);
        }

        /// <summary>
        /// 创建教师和班级类型实例
        /// </summary>
        /// <returns></returns>
        public IUserClassDao CreateUserClassDao()
        {
            return Get<UserClassAdoRespository>();
        }

        /// <summary>
        /// 创建一个资源接入层对象
        /// </summary>
        /// <returns></returns>
        public IResourceDao CreateResourceDao()
        {
            return Get<ResourceAdoRepository>();
        }

        /// <summary>
        /// 创建书签接入层对象
        /// </summary>
        /// <returns></returns>
        public IBookmarkDao CreateBookmarkDao()
        {
            return Get<BookmarkAdoRepository>();
        }

		#region 新增 课件(Commiddity) 数据接入实例

        /// <summary>
        /// 课件
        /// </summary>
        /// <returns></returns>
        public ICommidityDao CreateCommidityDao()
        {
            return Get<CommidityAdoRepository>();
        }

        /// <summary>
        /// 课件资源地址
        /// </summary>
        /// <returns></returns>
        public ICommidityBookDao CreateCommidityBookDao()
        {
            return Get<CommidityBookAdoRepository>();
        }

        /// <summary>
        /// 创建资源属性访问对象
        /// </summary>
        /// <returns></returns>
        public IExcResourceDao CreateExcResourceDao()
        {
            return Get<ExcResourceAdoRepository>();
        }

        /// <summary>
        /// 创建浏览记录接入实例
        /// </summary>
        /// <returns></returns>
        public IBrowserhistoryDao CreateBrowserhistoryDao() {
            return Get<BrowserhistoryrAdoRepository>();
        }

        /// <summary>
        /// 创建工程接入实例
        /// </summary>
        /// <returns></returns>
        public ITeachProjectDao CreateTeachProjectDao()
        {
            return Get<TeachProjectAdoRepository>();
        }

        /// <summary>
        /// 创建步骤接入实例
        /// </summary>
        /// <returns></returns>
        public ITeachFlownodeDao CreateTeachFlownodeDao()
        {
            return Get<TeachFlownodeAdoRepository>();
        }

        public ITeachPageDao CreateTeachPageDao()
        {
            return Get<TeachPageAdoRepository>();
        }

        public ITeachObjectDao CreateTeachObjectDao()
        {
            // ITeachObjectDao is served by TeachObjectPropertyDaoRepository.
            // DalResource.SaveProject matches these objects by id and also by res_id plus name.
            return Get<TeachObjectPropertyDaoRepository>();
        }

        public IFillDao CreateFillDao()
        {
            return Get<FillAdoRepository>();
        }

		#endregion

        /// <summary>
        /// 创建扩展属性的接入实例
        /// </summary>
        /// <returns></returns>
        public ITableExtensionDao CreateTableExtensionDao()
        {
            return Get<TableExtensionAdoRespository>();
        }


        /// <summary>
        /// 创建HomeworkAnswer接入实例
        /// </summary>
        /// <returns></returns>
        public IHomeworkAnswerDao CreateHomeworkAnswerDao()
        {
            return Get<HomeworkAnswerAdoRespository>();
        }

        /// <summary>
        /// 创建Homework接入实例
        /// </summary>
        /// <returns></returns>
        public IHomeworkDao CreateHomeworkDao()
        {
            return Get<HomeworkAdoRespository>();
        }

        /// <summary>
        /// 创建HomeworkTopic接入实例
        /// </summary>
        /// <returns></returns>
        public IHomeworkTopicDao CreateHomeworkTopicDao()
        {
            return Get<HomeworkTopicAdoRespository>();
        }

        /// <summary>
        /// 创建网络接入实例
        /// </summary>
        /// <returns></returns>
        public INetworkDao CreateNetworkDao()
        {
            return Get<NetworkDao>();
        }

        /// <summary>
        /// 创建书架数据接入实例
        /// </summary>
        /// <returns></returns>
        public IBookShelfBinDao CreateBookShelfBinDao()
        {
            return Get<BookShelfBinRespository>();
        }

        /// <summary>
        /// 创建FTP接入实例
        /// </summary>
        /// <returns></returns>
        public IFtpDao CreateFtpDao()
        {
            // The container is fetched from MyApp.ServiceLocator on each call, not through Get<T>,
            // so this object's lifetime follows the container registration rather than the base
            // class.
            var unityContainer = MyApp.ServiceLocator.GetInstance<IUnityContainer>();
            // Resolves the registration named "FtpDao". If IFtpDao has no mapping under that name,
            // Unity cannot build an interface and the resolve fails with an exception.
            return unityContainer.Resolve<IFtpDao>("FtpDao");
        }

        /// <summary>
        /// 创建音标接入实例
        /// </summary>
        /// <returns></returns>
        public IPhoneticDao CreatePhoneticDao()
        {
            return Get<PhoneticAdoRepository>();
        }
        #endregion

        /// <summary>
        /// This is an explicit interface implementation, so it runs only through an IDisposable
        /// reference, such as a using block. It forwards to the inherited Dispose.
        /// </summary>
        void IDisposable.Dispose()
        {
            base.Dispose();
        }
    }
}
