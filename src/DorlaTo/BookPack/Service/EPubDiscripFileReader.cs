/*
 * Extracts an epub archive into a folder. Extract takes the archive name and target folder from
 * the PubRVariant given to the constructor. ExtractToPath takes them as arguments. Extract needs
 * an instance built with a PubRVariant; the parameterless constructor leaves rVariant null.
 */
using DorlaTo.BookPack.Utility;
using DorlaTo.EpubTool;

namespace DorlaTo.BookPack.Service
{

    //实现解压epub描述xxx.epub文件到指定的目录当中

    public class EPubDiscripFileReader
    {
        private Do.PubRVariant rVariant;


        public EPubDiscripFileReader()
        {
        }

        public EPubDiscripFileReader(Do.PubRVariant rVariant)
        {
            this.rVariant = rVariant;
        }



        /// <summary>
        /// 解压epub 描述文件
        /// </summary>
        public void Extract(object extractProgress)
        {
            Epub epub = new Epub(rVariant.TempUserPackingDir, default(TocOptions));
            epub.extractProgress = extractProgress;

            // The archive is extracted into the same folder that was given to the Epub
            // constructor.
            epub.ExtractFromFile(rVariant.TempUserPackingRawEpubFileName, rVariant.TempUserPackingDir);
        }


        /// <summary>
        /// 一种为无界面的形式,目前供测试用
        /// </summary>
        /// <param name="targetpath">解压到的目录</param>
        /// <param name="srcfilename">要解压的文件</param>
        public void ExtractToPath(string targetpath, string srcfilename, object readProgress)
        {
            Epub epub = new Epub(targetpath, default(TocOptions));
            epub.extractProgress = readProgress;
            epub.ExtractFromFile(srcfilename, targetpath);
        }
    }
}
