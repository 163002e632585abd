/*
 * Builds an epub file from the packing resource folder. Build reads epub options from the config
 * XML into an EpubBaseInfo and overlays the output file name, resource folder and progress
 * callback held in PubSVariant. When no callback is set and the option asks for it, it installs
 * the UI progress handler. It then copies metadata and folder settings onto an Epub writer and
 * writes the file. Most metadata fields prefer the current book model or its commidity and fall
 * back to config values when those are null or empty. BuildPath bypasses the config and shared
 * state.
 */
using DorlaTo.BookPack.Do;
using DorlaTo.BookPack.Utility;
using DorlaTo.ICore.IOutside;
using DorlaTo.Model.Database;
using System;
using System.IO;
using DorlaTo.Common.Global;
using DorlaTo.Common.ICore;
using DorlaTo.Core.OutInterface;
using DorlaTo.Define;
using DorlaTo.Define.BookV4;
using DorlaTo.Model.CourseV4;
using DorlaTo.Model.Query;
using DorlaTo.ICore.IBookPack;
using DorlaTo.Model.DAccess;
using EmitMapper;
using System.Windows.Forms;
using DorlaTo.ICore.ISystem;

using DorlaTo.Common.Tools;
using DorlaTo.BookPack.UI;
using DorlaTo.BookPack.Dao;

using DorlaTo.EpubTool;
using Ionic.Zip;

namespace DorlaTo.BookPack.Service
{
    /// <summary>
    /// 生成章-节的epub目录描述文件
    /// </summary>
    public class EPubDiscripFileBuilder
    {
        public void Build()
        {
            //通过配置文件和数据库信息得到所有epub配置参数
            EpubBaseInfo info = GetEpubBaseInfo();
            // Must run before the adapter, because the adapter copies info.progress onto the
            // writer; setting it afterwards would have no effect on this build.
            CreateProgressBar(info);

            //把所有epub配置参数的实例适配到epub writer上
            Epub epubWritter = EpubWritterParameterAdapte(info);


            epubWritter.BuildToFile(info.epubFileName);
        }


        /// <summary>
        ///创建进度条
        /// </summary>
        /// <param name="info"></param>
        private void CreateProgressBar(EpubBaseInfo info)
        {
            //进度条
            if (info.progress == null && info.option.progress_save_strategy == "inner")
            {
                // Reached only when no progress callback came from PubSVariant and the configured
                // strategy is exactly "inner"; otherwise info.progress is left as it is, possibly
                // null.
                UI.BuildProgress.Instance.UI_Saving(info.epubFileName);

                EventHandler<SaveProgressEventArgs> progressHandle = ZipProgress.SaveProgress;
                info.progress = progressHandle;
            }
        }


        private EpubBaseInfo GetEpubBaseInfo()
        {
            EpubBaseInfo info = new EpubBaseInfo();

            EpubOptionDao option = new EpubOptionDao();
            // FromXml fills info, including metaData, directory and option, from the config file;
            // the three assignments after it override what the file gave for file name, folder and
            // progress.
            option.FromXml(DirectoryUtility.CfgEpubOption, info);

            info.epubFileName = PubSVariant.Instance.MbookEpubRawFileName;
            info.materialFolderName = PubSVariant.Instance.MbookResDir;
            info.progress = PubSVariant.Instance.SaveProgress;

            return info;
        }




        /// <summary>
        /// 把所有epub配置参数的实例适配到epub writer上
        /// </summary>
        /// <param name="info"></param>
        private Epub EpubWritterParameterAdapte(EpubBaseInfo info)
        {

            // The writer reads its content from the resource folder, which is the root of the
            // packed book.
            Epub epubWriter = new Epub(info.materialFolderName, default(TocOptions));

            commidity commidity = PubSVariant.Instance.BookModel.commidity;

            // Each field follows the same rule: a non-empty book value wins, otherwise the config
            // value is used. For example, main_creator "" or null gives the config creator.
            if (string.IsNullOrEmpty(PubSVariant.Instance.BookModel.main_creator))
                epubWriter.Metadata.Creator = info.metaData.creator;
            else
                epubWriter.Metadata.Creator = PubSVariant.Instance.BookModel.main_creator;


            if (string.IsNullOrEmpty(commidity.publisher))
                epubWriter.Metadata.Publisher = info.metaData.publisher;
            else
                epubWriter.Metadata.Publisher = commidity.publisher;




            // Language has no book-level source and always comes from the config.
            epubWriter.Metadata.Language = info.metaData.language;


            if (string.IsNullOrEmpty(commidity.com_name))
                epubWriter.Metadata.Title = info.metaData.title;
            else
                epubWriter.Metadata.Title = commidity.com_name;



            // The "s" format gives a sortable local timestamp such as 2000-01-31T14:05:09, with no
            // time zone.
            epubWriter.Metadata.Date = DateTime.Now.ToString("s");


            if (string.IsNullOrEmpty(commidity.subject))
                epubWriter.Metadata.Subject = info.metaData.subject;
            else
                epubWriter.Metadata.Subject = commidity.subject;



            if (string.IsNullOrEmpty(PubSVariant.Instance.BookModel.printedinfo))
                epubWriter.Metadata.Source = info.metaData.source;
            else
                epubWriter.Metadata.Source = PubSVariant.Instance.BookModel.printedinfo;





            if (string.IsNullOrEmpty(PubSVariant.Instance.BookModel.rightinfo))
                epubWriter.Metadata.Rights = info.metaData.rights;
            else
                epubWriter.Metadata.Rights = PubSVariant.Instance.BookModel.rightinfo;


            // Description uses com_name, the same source as Title, so both carry the same text
            // when it is set.
            if (string.IsNullOrEmpty(commidity.com_name))
                epubWriter.Metadata.Description = info.metaData.description;
            else
                epubWriter.Metadata.Description = commidity.com_name;





            epubWriter.Structure.Directories.ImageFolder = info.directory.image;

            epubWriter.Structure.Directories.CssFolder = info.directory.css;

            epubWriter.Structure.Directories.other = info.directory.other;


            // May be null when neither PubSVariant nor the "inner" strategy supplied a handler.
            epubWriter.saveProgress = info.progress;

            // Makes the writer include files in nested subfolders of the resource folder, not only
            // its top level.
            epubWriter.DirectorySearchOption = System.IO.SearchOption.AllDirectories;

            return epubWriter;
        }



        /// <summary>
        /// 一种为无界面的形式,目前供测试用
        /// </summary>
        /// <param name="path"></param>
        /// <param name="targetfilename"></param>
        public void BuildPath(string path, string targetfilename, object readProgress)
        {
            // Uses path as both the content root and the writer's base, with no config metadata,
            // and passes the given progress object straight through.
            Epub epub = new Epub(path, default(TocOptions));
            epub.saveProgress = readProgress;
            epub.BuildToFile(targetfilename);
        }
    }
}
