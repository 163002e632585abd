/*
 * Hands out data-access objects for each table of the application, one static creator per
 * interface. Each creator takes a RepositoryType that defaults to EF. Every creator but the user
 * one returns a new ADO-backed repository only when the caller passes ADO, and null for EF or any
 * other value. The user creator ignores the argument and always builds the bin-file repository.
 * Nothing is cached, so each call yields a fresh instance. Every creator carries an Obsolete
 * attribute whose message names a replacement call.
 */
using System;
using DorlaTo.ICore.Dao;
using DorlaTo.DataAccess.BinFile;
using DorlaTo.DataAccess.AdoDotNet;

namespace DorlaTo.DataAccess
{
    /// <summary>
    /// 仓储的创建工厂
    /// </summary>
    public static class DaoFactory
    {
        #region Bin仓储    
        /// <summary>
        /// 创建一个仓储实现
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateUserDao()替换")]
        public static IUserDao CreateUserDao(RepositoryType type = RepositoryType.EF)
        {
            // The type argument is never read, so EF, ADO or any other value all give a new
            // UserBinRespository; this is the only creator here that returns an object under the
            // default argument.
            return new UserBinRespository();
        }
        #endregion
        #region ADO实现的仓储

        /// <summary>
        /// 创建一个基础字典表
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateSysdicDao()替换")]
        internal static ISysdicDao CreateSysdicDao(RepositoryType type = RepositoryType.EF)
        {
            // This creator is internal, unlike the rest. With the default EF the result is null,
            // so callers must pass RepositoryType.ADO explicitly and still guard against null
            // before use.
            if (type == RepositoryType.ADO)
                return new SysdicAdoRepository();
            else
                return null;
        }


        /// <summary>
        /// 创建用户配置表
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateUserConfigDao()替换")]
        public static IUserConfigDao CreateUserConfigDao(RepositoryType type = RepositoryType.EF)
        {
            // Same rule as the other table creators: only ADO gives a UserConfigAdoRespository;
            // calling with no argument yields null.
            if (type == RepositoryType.ADO)
                return new UserConfigAdoRespository();
            else
                return null;
        }

        /// <summary>
        /// 创建下载记录表
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateDownloadrecorderDao()替换")]
        public static IDownloadrecorderDao CreateDownloadrecorderDao(RepositoryType type = RepositoryType.EF)
        {
            // Only ADO gives a DownloadrecorderAdoRepository; the default EF falls to the else
            // branch and returns null.
            if (type == RepositoryType.ADO)
                return new DownloadrecorderAdoRepository();
            else
                return null;
        }

        /// <summary>
        /// 创建用户教材表
        /// </summary>
        [Obsolete( " 请使用MyApp.Facade.DaoLayer().CreateUserClassDao()替换")]
        public static IUserClassDao CreateUserClassDao(RepositoryType type = RepositoryType.EF)
        {
            // EF is tested first and returns null at once; only then is ADO checked. The result
            // matches the single-branch creators, just reached in two steps.
            if (type == RepositoryType.EF)
                return null;
            else if(type==RepositoryType.ADO )
                return new UserClassAdoRespository();

            // Reached by any value that is neither EF nor ADO, such as an out-of-range cast
            // integer, so the result is null here too.
            return null;
        }


        /// <summary>
        /// 创建资源列表
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateResourceDao()替换")]
        public static IResourceDao CreateResourceDao(RepositoryType type = RepositoryType.EF)
        {
            // Only ADO gives a ResourceAdoRepository; any other value, including the default,
            // returns null.
            if (type == RepositoryType.ADO)
                return new ResourceAdoRepository();
            else
                return null;
        }

        /// <summary>
        /// 创建书签表
        /// </summary>

        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateBookmarkDao()替换")]
        public static IBookmarkDao CreateBookmarkDao(RepositoryType type = RepositoryType.EF)
        {
            // Only ADO gives a BookmarkAdoRepository; otherwise null.
            if (type == RepositoryType.ADO)
                return new BookmarkAdoRepository();
            else
                return null;
        }

        /// <summary>
        /// 创建商品表
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateCommidityDao()替换")]
        public static ICommidityDao CreateCommidityDao(RepositoryType type = RepositoryType.EF)
        {
            // Only ADO gives a CommidityAdoRepository; otherwise null.
            if (type == RepositoryType.ADO)
                return new CommidityAdoRepository();
            else
                return null;
        }

          /// <summary>
        /// 创建商品图书表
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateCommidityBookDao()替换")]
        public static ICommidityBookDao CreateCommidityBookDao(RepositoryType type = RepositoryType.EF)
        {
            // Only ADO gives a CommidityBookAdoRepository; otherwise null.
            if (type == RepositoryType.ADO)
                return new CommidityBookAdoRepository();
            else
                return null;
        }
        /// <summary>
        /// 创建ExcResource 表
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateExcResourceDao()替换")]
        public static IExcResourceDao CreateExcResourceDao(RepositoryType type = RepositoryType.EF)
        {
            // Only ADO gives an ExcResourceAdoRepository; otherwise null.
            if (type == RepositoryType.ADO)
                return new ExcResourceAdoRepository();
            else
                return null;
        }

        /// <summary>
        /// 创建Browserhistory 表
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateBrowserhistoryDao()替换")]
        public static IBrowserhistoryDao CreateBrowserhistoryDao(RepositoryType type = RepositoryType.EF)
        {
            // For ADO the object built is BrowserhistoryrAdoRepository, spelled as it stands. Any
            // other value returns null.
            if (type == RepositoryType.ADO)
                return new BrowserhistoryrAdoRepository();
            else
                return null;
        }

        /// <summary>
        /// 创建项目表
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateTeachProjectDao()替换")]
        public static ITeachProjectDao CreateTeachProjectDao(RepositoryType type = RepositoryType.EF)
        {
            // Only ADO gives a TeachProjectAdoRepository; otherwise null.
            if (type == RepositoryType.ADO)
                return new TeachProjectAdoRepository();
            else
                return null;
        }

        /// <summary>
        /// 创建流程项目表
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateTeachFlownodeDao()替换")]
        public static ITeachFlownodeDao CreateTeachFlownodeDao(RepositoryType type = RepositoryType.EF)
        {
            // Only ADO gives a TeachFlownodeAdoRepository; otherwise null.
            if (type == RepositoryType.ADO)
                return new TeachFlownodeAdoRepository();
            else
                return null;
        }

        /// <summary>
        /// 创建页面表
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateTeachPageDao()替换")]
        public static ITeachPageDao CreateTeachPageDao(RepositoryType type = RepositoryType.EF)
        {
            // Only ADO gives a TeachPageAdoRepository; otherwise null.
            if (type == RepositoryType.ADO)
                return new TeachPageAdoRepository();
            else
                return null;
        }

        /// <summary>
        /// 创建对象表
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateTeachObjectDao()替换")]
        public static ITeachObjectDao CreateTeachObjectDao(RepositoryType type = RepositoryType.EF)
        {
            // For ADO the ITeachObjectDao returned is a TeachObjectPropertyDaoRepository instance,
            // whose class name does not follow the ...AdoRepository pattern of its neighbours. Any
            // other value returns null.
            if (type == RepositoryType.ADO)
                return new TeachObjectPropertyDaoRepository();
            else
                return null;
        }

        /// <summary>
        /// 填空题
        /// </summary>
        [Obsolete("请使用MyApp.Facade.DaoLayer().CreateFillDao()替换")]
        public static IFillDao CreateFillDao(RepositoryType type = RepositoryType.EF)
        {
            // Only ADO gives a FillAdoRepository; otherwise null.
            if (type == RepositoryType.ADO)
                return new FillAdoRepository();
            else
                return null;
        }

        #region 表扩展操作
        /// <summary>
        /// 创建表扩展操作对应的数据访问
        /// </summary>
        [Obsolete("请使用MyApp.Facade.CreateTableExtensionDao().CreateUserDao()替换")]
        public static ITableExtensionDao CreateTableExtensionDao(RepositoryType type = RepositoryType.EF)
        {
            // Only ADO gives a TableExtensionAdoRespository for table-extension operations. The
            // default EF returns null, so callers must pass ADO and null-check the result.
            if (type == RepositoryType.ADO)
                return new TableExtensionAdoRespository();
            else
                return null;
        }


        #endregion
        #endregion
    }

}
