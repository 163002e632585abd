/*
 * Defines the shared base for actions on a book model: deleting, importing, updating and creating
 * its commidity records, with subclasses supplying the type-specific steps through the abstract
 * members. Delete flows run in a fixed order: entity files first, then the database record, then
 * related data, then the queue. Database writes go through DAO objects for the client repository,
 * except DeleteFromDB, which uses the application facade's DAO layer. UpdateDB runs its write on a
 * background task, so callers that use it (DeleteFalse, UpdateLastReadTime) return before the
 * record is saved. CryptDir separately encrypts every file in one directory in place.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using DorlaTo.BookPack.Do;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.Crypto;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.ICore;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.Common.Util;
using DorlaTo.DataAccess;
using DorlaTo.ICore.Dao;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Util;

namespace DorlaTo.ModelService.BaseAction
{
    /// <summary>
    /// Subclasses must supply queue cleanup, related-data cleanup, import, visibility, lookup,
    /// instance creation and open checks; the virtual members give defaults that either do nothing,
    /// return null or throw.
    /// </summary>
    public abstract class CommidityAction
    {
        /// <summary>
        /// 删除实体文件，数据库中的记录，关联数据（包括教学数据），队列数据
        /// </summary>
        /// <param name="model"></param>
        public virtual void DeleteAll(BookModel model)
        {
            this.DeleteEntity(model);
            this.DeleteFromDB(model);
            // Unlike Delete, this step removes all related content, teaching data included, not
            // only the cached copy.
            this.DeleteReleativeCommidity(model);
            this.DeleteFromQueue(model);
        }

        /// <summary>
        /// 删除实体文件，数据库中的记录，队列数据
        /// </summary>
        /// <param name="model"></param>
        public virtual void Delete(BookModel model)
        {
            this.DeleteEntity(model);
            this.DeleteFromDB(model);
            this.DeleteReleativeMemory(model); //只删除缓存库中的教学数据
            this.DeleteFromQueue(model);
        }

        /// <summary>
        /// 修改状态为小窗口可用，但是中心库不可用的资源
        /// </summary>
        /// <param name="model"></param>
        public virtual void DeleteFalse(BookModel model)
        {
            // Files and the database row are kept; only the state changes, and UpdateDB saves it
            // asynchronously.
            model.BookState = BookState.小窗口可用_中心库丢失;
            this.UpdateDB(model);
        }

        /// <summary>
        /// 删除队列中的内容
        /// </summary>
        /// <param name="model"></param>
        public abstract void DeleteFromQueue(BookModel model);

        /// <summary>
        /// 删除该内容相关的其他内容
        /// </summary>
        /// <param name="model"></param>
        public abstract void DeleteReleativeCommidity(BookModel model);

        /// <summary>
        /// 删除资源相关的缓存库内容
        /// </summary>
        /// <param name="model"></param>
        public abstract void DeleteReleativeMemory(BookModel model);

        public abstract void ImportData(BookModel model);

        /// <summary>
        /// 创建或者清空资源目录
        /// </summary>
        /// <param name="model"></param>
        public virtual void CreateOrClearPath(BookModel model)
        {
            FileHelper.ClearOrCreatePath(model.GetResurceCommidityIDDir());
        }

        /// <summary>
        /// 删除相应实体
        /// </summary>
        /// <param name="model"></param>
        public virtual void DeleteEntity(BookModel model)
        {
            // The epub sits under the user directory in a folder named by the model's SignString,
            // e.g. UserDir/<SignString>/<platform_id>.epub; the resource directory is removed
            // separately below.
            string file = Path.Combine(GlobalVariant.Instance.UserDir, model.SignString, model.commidity.platform_id + ".epub");
            FileHelper.DeleteFile(file);
            string dir = model.GetResurceCommidityIDDir();
            FileHelper.DeletePath(dir);
        }

        /// <summary>
        /// 删除数据库实例
        /// </summary>
        /// <param name="model"></param>
        public virtual void DeleteFromDB(BookModel model)
        {
            // This goes through the facade's DAO layer, not the DaoFactory client repository that
            // AddDB and UpdateDB use.
            MyApp.Facade.DaoLayer().CreateCommidityDao().DeleteCommidity(model.commidity);
        }

        public virtual void ExportData(BookModel model, string fileName, object readProgress)
        {
            // Subclasses that support export must override this; calling the base version always
            // throws.
            throw new NotImplementedException("没有实现该方法！");
        }

        public virtual void ImportFromPath(PubRVariant rVariant)
        {
            // The default import only writes the model's commidity record; PreImportFromPath and
            // CheckId are empty hooks subclasses can fill.
            this.AddDB(rVariant.BookModel);
        }

        public virtual void ImportFile(string file, string resFile, object importProgress)
        {
            throw new NotImplementedException("没有实现该方法！");
        }

        public virtual void PreImportFromPath(PubRVariant rVariant)
        {
        }

        public virtual void OpenCommidity(BookModel model)
        {
        }

        public virtual void AddDB(BookModel model)
        {
            DaoFactory.CreateCommidityDao(RepositoryType.CommidityClient).AddOrUpdateCommidity(model.commidity);
        }

        public virtual void UpdateDB(BookModel model)
        {
            // The update is queued on a thread-pool task and the method returns at once; any
            // exception thrown by the DAO stays inside the task and never reaches the caller.
            Task.Factory.StartNew(() =>
            {
                DaoFactory.CreateCommidityDao(RepositoryType.CommidityClient).UpdateCommidity(model.commidity);
            });
        }
        /// <summary>
        /// 同时更新数据库
        /// </summary>
        /// <param name="model"></param>
        public virtual void UpdateLastReadTime(BookModel model)
        {
            // The "s" format gives a sortable local time such as yyyy-MM-ddTHH:mm:ss without a
            // time zone.
            model.commidity.last_read_time = DateTime.Now.ToString("s");
            this.UpdateDB(model);
        }

        public virtual MultimediaBookModel CreatMultimediaBook(BookModel model)
        {
            // Returns null unless a subclass builds a multimedia model; callers must handle null.
            return null;
        }

        public virtual MultimediaBookPreparationModel CreatTeachMatlPreparationModel(BookModel model, Charpter _Chapter)
        {
            return null;
        }

        public virtual void SetRelationShip(BookModel model)
        {
        }

        public abstract bool ShouldShow();

        public abstract object FindCommidityEx(string comId);

        /// <summary>
        /// 创建内容基本信息
        /// </summary>
        /// <param name="com_name"></param>
        /// <returns></returns>
        public virtual commidity CreateCommidity(string com_name, BookModel model)
        {
            commidity comModel = new commidity();
            // The object is emptied first so that, if Copy below throws, its fields keep the empty
            // defaults instead of partial values.
            comModel.EmptyObj();
            try
            {
                comModel.Copy(model.commidity);
            }
            catch
            { }
            // A new platform_id means the created record never reuses the source record's id, even
            // though its other fields were copied.
            comModel.platform_id = commidity.GenerateEncKey(null);
            comModel.user_platform_id = GlobalVariant.Instance.User.id;
            // MakePid runs only after platform_id and user_platform_id are assigned.
            comModel.MakePid();
            comModel.com_name = com_name;
            comModel.com_type = model.com_type;
            // The display name of the type comes from the system dictionary, keyed by the numeric
            // value of com_type.
            comModel.com_type_name = SysDicHelper.MapId2Name((int)model.com_type);
            // Price, download counter, recommend flag and data status all start at zero for a new
            // record.
            comModel.price = 0;
            comModel.book_in_time = DateTime.Now.ToString("s");
            comModel.modified_time = DateTime.Now.ToString("s");
            comModel.importer = GlobalVariant.Instance.User.account;
            comModel.modifier = GlobalVariant.Instance.User.account;
            comModel.sys_version = "3.0.0.0";
            comModel.download_time = DateTime.Now.ToString("s");
            comModel.download_times = 0;
            comModel.recommend = 0;
            comModel.data_status = 0;
            return comModel;
        }

        /// <summary>
        /// 解析出电子书相关数据到数据库
        /// </summary>
        /// <param name="dbdata"></param>
        public void ImportDbData(DbDatasSerializer dbdata)
        {
            // Every DAO here targets the client repository, so the whole package lands in the same
            // store.
            ICommidityDao comDao = DaoFactory.CreateCommidityDao(RepositoryType.CommidityClient);
            ICommidityBookDao bookDao = DaoFactory.CreateCommidityBookDao(RepositoryType.CommidityClient);
            ITeachProjectDao tpDao = DaoFactory.CreateTeachProjectDao(RepositoryType.CommidityClient);
            IResourceDao ResourceDao = DaoFactory.CreateResourceDao(RepositoryType.CommidityClient);
            ITeachFlownodeDao TeachFlownodeDao = DaoFactory.CreateTeachFlownodeDao(RepositoryType.CommidityClient);
            ITeachPageDao TeachPageDao = DaoFactory.CreateTeachPageDao(RepositoryType.CommidityClient);
            ITeachObjectDao TeachObjectDao = DaoFactory.CreateTeachObjectDao(RepositoryType.CommidityClient);
            IFillDao FillDao = DaoFactory.CreateFillDao(RepositoryType.CommidityClient);
            // The commidity and its teaching project are written first, then each list in turn;
            // items are upserted one by one, so a failure partway leaves earlier rows saved.
            comDao.AddOrUpdateCommidity(dbdata.commidity);
            tpDao.AddOrUpdateProject(dbdata.teach_project);
            dbdata.teach_flow_nodelist.ForEach((item) =>
            {
                TeachFlownodeDao.AddOrUpdateFlownode(item);
            });
            dbdata.teach_pagelist.ForEach((item) =>
            {
                TeachPageDao.AddOrUpdatePage(item);
            });
            dbdata.filllist.ForEach((item) =>
            {
                FillDao.AddOrUpdateFill(item);
            });
            dbdata.resourcelist.ForEach((item) =>
            {
                ResourceDao.AddOrUpdateResource(item);
            });
            dbdata.teach_object_propertylist.ForEach((item) =>
            {
                TeachObjectDao.AddOrUpdateObject(item);
            });
        }

        public void GetSvrCommidity(BookModel modelImport)
        {
        }

        /// <summary>
        /// 对指定目录加密
        /// </summary>
        /// <param name="dir"></param>
        public void CryptDir(string dir)
        {
            // A missing directory is not an error; nothing is encrypted.
            if (!Directory.Exists(dir))
                return;
            int p1 = Environment.TickCount;
            // Only files directly in the directory are processed; subdirectories are left
            // untouched.
            string[] files = Directory.GetFiles(dir);
            foreach (string f in files)
            {
                // The plain file is moved aside to f_tmp so the encrypted output can be written
                // back under the original name, keeping the file name unchanged after encryption.
                File.Move(f, f + "_tmp");
                CryptoService cs = new CryptoService();
                SignInfo signInfo = new SignInfo();
                signInfo.OrgPlatformID = GlobalVariant.Instance.User.org_id;
                signInfo.OrgName = GlobalVariant.Instance.User.org_name;
                signInfo.ResName = f;
                // Each file gets its own new GUID as resource id, so no two encrypted files share
                // one.
                signInfo.ResPlatformID = Guid.NewGuid().ToString();
                signInfo.ResVersion = "0";
                signInfo.CryptoVersion = CryptoVersion.Version3;
                signInfo.UserAccount = GlobalVariant.Instance.User.account;
                signInfo.UserPlatformID = GlobalVariant.Instance.User.id;
                signInfo.Tag = "http://publisher.example/";
                signInfo.ResMainTyp = "tmpSwf";
                cs.Encrypt(f + "_tmp", f, signInfo);
                // The temporary plain copy is removed only after Encrypt returns; if Encrypt
                // throws, the _tmp file is left in place.
                File.Delete(f + "_tmp");
            }
            // Logs the time elapsed since p1 was taken at the start of the loop.
            TimeStatistic.DumpTimeSpan(p1, 1, "加密书页", null);
        }

        public virtual void CheckId(PubRVariant rVariant)
        {
        }

        /// <summary>
        /// Subclasses create their own BookModel for a new name, typically pairing it with
        /// CreateCommidity above.
        /// </summary>
        public abstract BookModel CreateInstance(string com_name);

        public abstract bool CanOpenCommity(BookModel model);

        public abstract void SetCurrentCommidity(CurrentCommidity com, BookModel model);
    }
}
