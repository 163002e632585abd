/*
 * Saves and loads the book shelf as one NetSerializer-serialized BookBin array. The file is
 * bookself.bin, in a folder named by the current user's id under the cache directory. The path is
 * fixed when the object is built, so an existing instance keeps writing to the folder of the user
 * who was current at that time.
 */
using System;

using System.IO;


using NetSerializer;

using DorlaTo.Model.UIModel;
using DorlaTo.Common.Global;
using DorlaTo.ICore.Dao;

namespace DorlaTo.DataAccess.BinFile
{
    public class BookShelfBinRespository : IBookShelfBinDao, IDisposable
    {

        #region obj life

        /// <summary>
        /// GlobalVariant.Instance.User must be set before construction, because its id becomes part
        /// of the path.
        /// </summary>
        public BookShelfBinRespository()
        {
            BinFile = Path.Combine(GlobalVariant.Instance.CacheDir, GlobalVariant.Instance.User.id, "bookself.bin");
        }


        #endregion

        #region IBookShelfBinRespository


        /// <summary>
        /// Creates the folder if it is missing. FileMode.Create truncates an existing file, so
        /// every save replaces the whole shelf. Any failure is rethrown wrapped with a message.
        /// </summary>
        public void SaveBooks(BookBin[] data)
        {
            try
            {
                string temf = Path.GetDirectoryName(BinFile);

                if (!Directory.Exists(temf)) Directory.CreateDirectory(temf);

                using (var fs = new FileStream(BinFile, FileMode.Create))
                {
                    Serializer.Serialize(fs, data);
                }

            }
            catch (Exception wex)
            {
                throw new Exception("保存书架二进制文件时错误!", wex);
            }
        }


        /// <summary>
        /// Returns null when the file does not exist. Read and cast failures are wrapped and
        /// rethrown.
        /// </summary>
        public BookBin[] GetBooks()
        {
            BookBin[] books = null;
            try
            {

                if (File.Exists(BinFile))
                {
                    using (var fs = new FileStream(BinFile, FileMode.Open))
                    {
                        books = (BookBin[])Serializer.Deserialize(fs);
                    }
                }
            }
            catch (Exception rex)
            {
                throw new Exception("读取书架二进制文件时错误!", rex);
            }
            return books;
        }

        #endregion

        #region field
        readonly string BinFile;
        #endregion

        #region Dispose
        /// <summary>
        /// Holds no handles between calls, because each method opens and closes its own stream.
        /// </summary>
        public void Dispose()
        {

        }
        #endregion




    }
}
