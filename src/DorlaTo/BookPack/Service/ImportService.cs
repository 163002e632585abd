/*
 * Opens a book package file into a PubRVariant held by this instance. GetCommidity and
 * GetResources return whatever the last import left there. ImportFile runs the full path: it
 * clears the temp directory, decrypts to a raw file, extracts it and deletes the raw copy. It then
 * reads the database files with ImportCoreService and copies the package to the shelf with
 * ImportSettleService. ImportFromFile stops after extraction and returns the state object.
 * ImportResourcePackFile hands resource packs to ReadResource.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

using log4net;

using DorlaTo.Common.Crypto;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.ICore.IBookPack;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.Database;
using DorlaTo.BookPack.Dao;
using DorlaTo.BookPack.Crypt;
using DorlaTo.BookPack.Crypt.Weikey;
using DorlaTo.BookPack.Service.CustmBuild;
using DorlaTo.BookPack.Service.Crypt;
using DorlaTo.BookPack.Service.Settle;
using DorlaTo.BookPack.Do;
using DorlaTo.BookPack.Service.CustmRead;
using DorlaTo.BookPack.Service.Resource2_1;

namespace DorlaTo.BookPack.Service
{
    public class ImportService:IBookImport
    {
        // <summary>
        /// Service日志
        /// </summary>
        private static ILog _logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);  
        /// <summary>
        /// One state object per service instance, reused by every import call; Init resets only the
        /// file names and the temp directory, not other fields.
        /// </summary>
        private DorlaTo.BookPack.Do.PubRVariant rVariant = new PubRVariant();

        /// <summary>
        /// 获取book数据信息
        /// </summary>
        /// <returns></returns>
        public object GetCommidity()
        {
            return rVariant.BookModel;
        }

        /// <summary>
        /// 获取Book资源列表
        /// </summary>
        /// <returns></returns>
        public IList<ResourceBase> GetResources()
        {
            return rVariant.Resources;
        }

        /// <summary>
        /// 打开Book包文件
        /// </summary>
        /// <param name="epubFileName">Package文件</param>
        /// <returns>是否成功</returns>
        public  bool ImportFile(string epubFileName,object readProgress)
        {
            try
            {
                Init(epubFileName);

                //解压缩包，并获取解密信息
                SignInfoOne signInfoOne = new DecryptService().Excute(epubFileName, rVariant.TempUserPackingRawEpubFileName);

                //读取文件
                EPubDiscripFileReader reader = new EPubDiscripFileReader(rVariant);
                reader.Extract(readProgress);
                    FileHelper.DeleteFile(rVariant.TempUserPackingRawEpubFileName);         //delete raw epub

                //读取版本
                rVariant.ReadCommidityEx = Factory.Factory.Instance.CreateReadCommidityEx(signInfoOne.ResMainTyp);

                //导入进核心层
                ImportCoreService importCoreService = new ImportCoreService(rVariant);
                // Runs after extraction because ImportCoreService reads the unpacked database
                // files.
                importCoreService.Validate();
                importCoreService.Excute();

                Uninit();

                return true;
            }
            catch (Exception ex)
            {
                _logger.Info("ReadFile失败", ex);
                // Any exception from these steps, including a failed decryption, is logged and
                // reported as false.
                return false;
            }
        }

        public IList<ResourceBase> ImportResourcePackFile(BookModel bookModel, string packFileName, object readProgress) 
        {
            IList<ResourceBase> list = null;
            try
            {
                ReadResource read = new ReadResource();
                list = read.Read(bookModel, packFileName, readProgress);
            }
            catch (Exception ex)
            {
                _logger.Info("ImportResourcePackFile失败", ex);
                list = new List<ResourceBase>();
                // Callers get a plain Exception carrying only the original message; the full
                // exception is logged above.
                throw new Exception(ex.Message);
            }
            return list;
        }

        private void Init(string epubFileName)
        {
            rVariant.EpubFileName = epubFileName;
            rVariant.TempUserPackingRawEpubFileName = null;

            FileHelper.ClearOrCreatePath(rVariant.TempUserPackingDir);//清除并创建临时目录（\UserClient\UserName\Temp\）
        }

        private void Uninit()
        {
            // The size is that of the original package file, not of the raw or extracted copies.
            rVariant.BookModel.commidity.size = new System.IO.FileInfo(rVariant.EpubFileName).Length;

            ImportSettleService importSettleService = new ImportSettleService(rVariant);
            importSettleService.Excute();
        }

        public object ImportFromFile(string epubFileName, object readProgress, bool cryptoed)
        {
            try
            {
                DateTime st = DateTime.Now;
                Init(epubFileName);
                // PerformanceCounter is given each stage's start time to report the time spent on
                // it.
                DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("解压到临时目录----初始化耗时:", st);

                DateTime decryptStart = DateTime.Now;
                //解压缩包，并获取解密信息
                if (cryptoed)
                {
                    SignInfoOne signInfoOne = new DecryptService().Excute(epubFileName, rVariant.TempUserPackingRawEpubFileName);
                }
                else 
                {
                   // For an unencrypted source, the raw file name points at the caller's file
                   // itself.
                   rVariant.TempUserPackingRawEpubFileName = epubFileName;
                }
                DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("解压到临时目录----解密到临时目录耗时:", decryptStart);


                //解压Book数据包到临时目录
                DateTime extractStart = DateTime.Now;
                //读取临时目录epub数据文件
                EPubDiscripFileReader reader = new EPubDiscripFileReader(rVariant);
                reader.Extract(readProgress);

                DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("解压到临时目录----解压缩到临时目录耗时:", extractStart);

                //删除临时加密文件
                DateTime deleteStart = DateTime.Now;
                // Guarded by the same flag so the caller's own file is never deleted; on success
                // the state object is returned, on failure null.
                if (cryptoed)
                {
                    FileHelper.DeleteFile(rVariant.TempUserPackingRawEpubFileName);             //delete raw epub
                }

                DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("解压到临时目录----FileHelper.DeleteFile耗时:", deleteStart);

                return rVariant;
            }
            catch (Exception ex)
            {
                _logger.Info("ReadFile失败", ex);
                return null;
            }
            
        }

        public void Dispose(){}

    }
}
