/*
 * Reads the database files of an unpacked book package from the temporary packing directory into
 * the shared PubRVariant, building the book model, its type-specific extension record and its
 * resource list. Excute runs the readers in a fixed order. The commidity record must come first,
 * because the extension and resource readers take rVariant.BookModel from it. The booksys and user
 * readers log failures and carry on, while the commidity readers log and rethrow, so a bad
 * commidity.xml stops the whole import. The three IReadCommidityEx classes at the end are per-type
 * extension readers.
 */
using System;
using System.IO;
using System.Xml;

using log4net;
using DorlaTo.Common.ICore;
using DorlaTo.Common.Default;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.CommidityModel;
using DorlaTo.BookPack.Interface;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.BookPack.Dao;

using DorlaTo.Common.Global;

using DorlaTo.BookPack.Crypt.Weikey;
using DorlaTo.BookPack.Do.Db;
using DorlaTo.BookPack.Do;
using DorlaTo.BookPack.Do.Doc;
using System.Reflection;

namespace DorlaTo.BookPack.Service.CustmRead
{
    public class ImportCoreService
    {
        private static ILog _logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);  
        /// <summary>
        /// Import state owned by the caller; every reader here takes its paths from it and writes
        /// its results back into it.
        /// </summary>
        private PubRVariant rVariant;

        public ImportCoreService(PubRVariant rVariant)
        {
            this.rVariant = rVariant;
        }

        public bool Validate() 
        {
            bool val = true;
            if (!val) 
            {
                FileHelper.DeletePath(rVariant.TempUserPackingDir);
                throw new Exception("无效的epub文件");
            }
            return val;
        }

        /// <summary>
        /// ReadCommidity has to precede ReadCommidityEx and ReadResources, which dereference
        /// rVariant.BookModel. Exceptions from those three reach the caller; the other readers do
        /// not let exceptions out.
        /// </summary>
        public void Excute()
        {
           
            ReadBooksys();
            ReadAppUser();
            ReadCommidity();
            ReadCommidityEx();
            ReadEntity();
            ReadResources();
            ReadNote();
            ReadPaint();
            ReadBookMark();

        }

        /// <summary>
        /// 读取booksys
        /// </summary>
        /// <returns></returns>
        public void ReadBooksys()
        {
            try
            {
                string filename = Path.Combine(rVariant.TempUserPackingDatabaseDir, "book.sys");
                BooksysDo booksys = new BooksysDo();
                BooksysXml booksysXml = new BooksysXml();
                booksysXml.FromXml(filename, booksys);
            }
            catch (Exception ex)
            {
                // Only logged, so a missing or malformed book.sys does not stop the import.
                _logger.Info("ReadBooksys失败", ex);
            }
        }

        /// <summary>
        /// 读取AppUser
        /// </summary>
        /// <returns></returns>
        public void ReadAppUser()
        {
            string filename = Path.Combine(rVariant.TempUserPackingDatabaseDir, "app_user.xml");
            // A package without app_user.xml leaves rVariant.User as it was. When the file exists,
            // the user is replaced by a fresh object before parsing, so a parse error leaves it
            // partly filled.
            if (!new FileInfo(filename).Exists) return;
            try
            {
                rVariant.User = new app_user();
                AppUserXml appXml = new AppUserXml();
                appXml.FromXml(filename, rVariant.User);
            }
            catch (Exception ex)
            {
                _logger.Info("ReadAppUser失败", ex);
            }
        }

        /// <summary>
        /// 读取Commidity
        /// </summary>
        /// <returns></returns>
        private void ReadCommidity()
        {
            // commidity.xml
            try
            {

                string fileCommidityName = Path.Combine(rVariant.TempUserPackingDatabaseDir, "commidity.xml");//commidity.xml
                commidity comImport = new commidity();
                CommidityXml comXml = new CommidityXml();
                comXml.FromXml(fileCommidityName, comImport);

                comImport.SettleCommidity_ServerRelId(GlobalVariant.Instance.User.id,comImport.platform_id,comImport.relation_com_id);

                // The model's concrete class is chosen by com_type. The parsed record is attached
                // before the resource directory is requested below, since that directory is
                // obtained from the model.
                rVariant.BookModel = CommidityModelFactory.CreateCommidityModel(comImport.com_type);
                rVariant.BookModel.commidity = comImport;

                // Overwrites the import metadata after parsing, so the file's values for these
                // fields never survive. The commidity's resource directory is then emptied or
                // created.
                SetCommidityContent(comImport);

                //创建目录Database\Resource\ResourceCommidityID + ResourceCommidityID
                FileHelper.ClearOrCreatePath(rVariant.BookModel.GetResurceCommidityIDDir());                

            }
            catch (Exception ex)
            {
                _logger.Info("ReadCommidity失败", ex);
                // Rethrown after logging so Excute stops here rather than running the extension
                // and resource readers without a model from this package.
                throw ex;
            }
        }

        /// <summary>
        /// 设置commidity的值
        /// </summary>
        /// <param name="comImport"></param>
        private void SetCommidityContent(commidity comImport)
        {
            // Both timestamps use the "s" sortable pattern yyyy-MM-ddTHH:mm:ss in local time.
            // Importer and modifier become the logged-in account, and both status fields are reset
            // to 0.
            comImport.book_in_time = DateTime.Now.ToString("s");
            comImport.modified_time = DateTime.Now.ToString("s");
            comImport.importer = GlobalVariant.Instance.User.account;
            comImport.modifier = GlobalVariant.Instance.User.account;
            comImport.data_status = 0;
            comImport.SetDataSave2ShelfStatus(0);
        }

        /// <summary>
        /// 读取拓展Commidity
        /// </summary>
        /// <returns></returns>
        /// <remarks>如果拓展文件有，需要替换commidity的id都相同</remarks>
        private void ReadCommidityEx()
        {
            try
            {
                // The name is passed on even when the file doesn't exist; each reader decides how
                // to handle absence.
                string fileCommidityExName = Path.Combine(rVariant.TempUserPackingDatabaseDir, "commidity_book.xml");//读取commidity_book.xml,如果没有则不拓展读取commidity_book.xml
                commidity comImport = rVariant.BookModel.commidity;
                // The reader is chosen by com_type. Of the readers below, ReadBookEx and
                // ReadExcresourceEx fall back to defaults for a missing file. ReadProjectEx opens
                // it with FileMode.Open and so throws, which this method logs and rethrows.
                IReadCommidityEx obj = Factory.Factory.Instance.CreateReadCommidityEx(comImport.com_type);
                rVariant.BookModel.CommidityEx = obj.ReadCommidityEx(fileCommidityExName, comImport);
            }
            catch (Exception ex)
            {
                _logger.Info("ReadCommidityEx 失败", ex);
                throw ex;
            }
        }

        /// <summary>
        /// 读取目录
        /// </summary>
        /// <returns></returns>
        private void ReadEntity()
        {
        }


        /// <summary>
        /// 读取资源
        /// </summary>
        /// <returns></returns>
        private void ReadResources()
        {
            // No try/catch here, so a resource read failure propagates out of Excute to the
            // caller.
            rVariant.Resources = new ReadResourceCore().ReadResource(rVariant.BookModel, rVariant.TempUserPackingDir);

        }

        public void ReadNote()
        {

        }

        public void ReadPaint()
        {

        }


        /// <summary>
        /// 读取书签和标签
        /// </summary>
        /// <returns></returns>
        public void ReadBookMark()
        {
            string filename = Path.Combine(rVariant.TempUserPackingDatabaseDir, "book_mark.xml");
            if (!new FileInfo(filename).Exists) return;
            try
            {
            }
            catch (Exception ex)
            {
                _logger.Info("ReadBookMark失败", ex);
            }
        }
    }

    //------------------------------------------------------------------------//

   

    public class ReadBookEx:IReadCommidityEx
    {
        /// <summary>
        /// Parses commidity_book.xml when present; otherwise returns an empty record with pagecount
        /// 0. Either way id and platform_id are copied from the base commidity, so the extension
        /// record shares its key.
        /// </summary>
        public Object ReadCommidityEx(string fileName, DorlaTo.Model.Database.commidity com)
        {
            commidity_book commidity = new commidity_book();
            if (File.Exists(fileName))
            {
                CommidityExXml comDao = new CommidityExXml();
                comDao.FromXml(fileName, commidity);
            }
            else 
            {
                commidity.pagecount = 0;
            }

            commidity.id = com.id;
            commidity.platform_id = com.platform_id; 
            return commidity;
        }
    }

    public class ReadExcresourceEx : IReadCommidityEx
    {
        public Object ReadCommidityEx(string fileName, DorlaTo.Model.Database.commidity com)
        {
            // Same pattern as ReadBookEx but without a page-count default: a missing file yields a
            // default record carrying only the copied id and platform_id.
            commidity_res_treasure commidity = new commidity_res_treasure();
            if (File.Exists(fileName))
            {
                ExcresourceExXml comDao = new ExcresourceExXml();
                comDao.FromXml(fileName, commidity);
            }

            commidity.id = com.id;
            commidity.platform_id = com.platform_id; 
            return commidity;
        }
    }

    public class ReadProjectEx : IReadCommidityEx
    {
        public Object ReadCommidityEx(string fileName, DorlaTo.Model.Database.commidity com)
        {
            // The reader prohibits DTDs and has no resolver, so a DOCTYPE makes deserialization
            // fail and no external resource is fetched. The instance created here is replaced by
            // the deserialized one.
            teach_project commidity = new teach_project();

            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(teach_project));
            System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            object bh = xs.Deserialize(XmlReader.Create(fs, settings));
            commidity = bh as teach_project;
            fs.Close();

            // Only id is copied from the base record; platform_id keeps whatever the file held.
            commidity.id = com.id;
            return commidity;
        }
    }




}
