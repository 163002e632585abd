/*
 * Saves an edited book model as a package file and packs standalone resource bundles. Save puts
 * all inputs into the PubSVariant singleton. It then runs the build, descriptor and encryption
 * services, which take no arguments and read that shared state. Finally it records the package
 * size and deletes the staging database directory. Any exception is logged and turned into a false
 * return.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using log4net;

using DorlaTo.Common.FileHelper;
using DorlaTo.Model.Database;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.ResModel;
using DorlaTo.BookPack.Interface;
using DorlaTo.BookPack.Dao;
using DorlaTo.BookPack.Do.Db;
using DorlaTo.Common.Global;
using DorlaTo.ICore.IBookPack;
using DorlaTo.BookPack.Service.CustmBuild;
using DorlaTo.BookPack.Service.Crypt;
using DorlaTo.BookPack.Service.Settle;
using DorlaTo.BookPack.Do;

namespace DorlaTo.BookPack.Service
{
    public class ExportService:IBookExport
    {
        // <summary>
        /// Service日志
        /// </summary>
        private static ILog _logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);  
        /// <summary>
        /// 生成Book包工具
        /// </summary>
        /// <param name="bookModel">Book包数据体</param>
        /// <param name="entity">打开Book包正文内容记录类型</param>
        /// <param name="resources">打开Book包选中的资源列表</param>
        /// <param name="destFileName">生成Book包的存放路径和文件名称</param>
        /// <returns></returns>
        public  bool Save(object _bookModel, IList resources,
                          string converFileName, 
                          string entityFileName, 
                          string destFileName,object saveProgress)
        {            
            try
            {
                BookModel bookModel = _bookModel as BookModel;

                // Anything that isn't a BookModel, including null, returns false with nothing
                // logged.
                if (bookModel == null) return false;

                    //保存时递增版本
                    bookModel.IncreaseLocalContentVersion();

                    // Must precede the services below, which get their inputs only through
                    // PubSVariant.Instance.
                    Init(bookModel, resources, converFileName, entityFileName, destFileName);
                    PubSVariant.Instance.SaveProgress = saveProgress;

                    BuildCoreService buildCoreService = new BuildCoreService();
                    buildCoreService.Excute();

                    EPubDiscripFileBuilder epubDiscripFileBuilder = new EPubDiscripFileBuilder();
                    epubDiscripFileBuilder.Build();
                    
                    EncryptService encryptService = new EncryptService(); 
                    encryptService.Excute();

                    // Runs after encryption because it reads the length of the finished
                    // destination file.
                    Uninit();

                    return true;
            }
            catch (Exception ex)
            {
                _logger.Info("保存多媒体包失败", ex);
                return false;
            }
        }

        public bool PackResource(System.Collections.IList resources, string destFileName, object saveProgress) 
        {
            try
            {
                BuildResource build = new BuildResource();
                build.Pack(resources,destFileName, saveProgress);
            }
            catch (Exception ex) 
            {
                // Only the message is logged, not the exception itself.
                _logger.Info("打包资源失败 " + ex.Message);
                return false;
            }            
            return true;
        }

        private void Init(BookModel bookModel,
                          IList resources,
                          string converFileName,
                          string entityFileName,
                          string destFileName
            ) 
        {
            PubSVariant.Instance.BookModel = bookModel;
            PubSVariant.Instance.Resources = resources;
            PubSVariant.Instance.ConverFileName = converFileName;
            PubSVariant.Instance.EntityFileName = entityFileName;
            PubSVariant.Instance.MbookEpubFileName = destFileName;

            // The staging database directory is emptied or created before the Res subdirectory is
            // created inside it.
            FileHelper.ClearOrCreatePath(PubSVariant.Instance.MbookResDatabaseDir);    //清除DataBase临时目录
            FileHelper.CreateDirectoy(PubSVariant.Instance.MbookResDatabaseResDir);    //创建笔记//划词，图片或附件目录  ：PackageDatabase\Res

        }
        private void Uninit() 
        {
            PubSVariant.Instance.BookModel.commidity.SetDataSave2ShelfStatus(0);
            // If the destination file is missing, FileInfo.Length throws and Save returns false.
            PubSVariant.Instance.BookModel.commidity.size = new System.IO.FileInfo(PubSVariant.Instance.MbookEpubFileName).Length;

            ExportSettleService exportSettleService = new ExportSettleService();
            exportSettleService.Excute(); 
        }

        public void Dispose() { }

    }
}
