/*
 * Extracts a zip archive into a target folder by reading it entry by entry through a
 * ZipInputStream. Folders are created as entry names require, and each file is written in
 * 2048-byte chunks. UnZipFiles returns true once the whole archive has been read, and false when
 * the source file is missing or any exception occurs, so callers cannot tell these failures apart.
 */
using System;

using Ionic.Zip;
using System.IO;

namespace DorlaTo.ModelService.Service
{
    /// <summary>
    /// 文件服务类，解压缩等
    /// </summary>
    public class FileService
    {
        protected static ZipFile zipfile;

        /// <summary>
        /// topath is joined to entry names by plain concatenation, so it must end with a separator:
        /// "D:\out\" plus "img/a.png" gives "D:\out\img/a.png", while "D:\out" would give
        /// "D:\outimg/a.png". The target folder is created even when the source is missing.
        /// </summary>
        public static bool UnZipFiles(string source, string topath)
        {
            try
            {
                if (!Directory.Exists(topath))
                    Directory.CreateDirectory(topath);
                if (File.Exists(source))
                {
                    //创建一个ZipInputStream对象，该对象表示一个压缩文件
                    ZipInputStream ziptream = new ZipInputStream(File.OpenRead(source));
                    ZipEntry theEntry;
                    //循环读取压缩文件中的所有文件和文件夹
                    //如果ZipInputStream.GetNextEntry()返回null，则说明压缩文件中的所有文件读取完成
                    while ((theEntry = ziptream.GetNextEntry()) != null)
                    {
                        // Entries that resolve outside the target folder, for example through
                        // "..", are skipped without stopping the extraction.
                        if (!IsInsideFolder(topath, topath + theEntry.FileName))
                            continue;
                        //通过ZipEntry可以得到当前读取的文件或文件夹的属性，如名称、大小等
                        string directoryName = Path.GetDirectoryName(theEntry.FileName);//将要创建的文件夹
                        string filename = Path.GetFileName(theEntry.FileName);		//将要创建的文件
                        //如果通过压缩文件得不到文件名，则说明theEntry是文件夹实体
                        //以下的代码就通过压缩文件得到文件夹的名称，并且以此名称在硬盘上创建文件夹，进而在其中创建子目录
                        //或创建文件；如果通过压缩文件得到了文件名而不是文件夹名，则直接用下边的代码在硬盘上创建文件
                        if (directoryName != String.Empty)
                            Directory.CreateDirectory(topath + directoryName);
                        // Directory entries have an empty file name, so for them only the folder
                        // above is created.
                        if (filename != string.Empty)
                        {
                            //此对象用于创建文件		
                            FileStream fs = File.Create(topath + theEntry.FileName);
                            int size = 2048;		//接收写入到硬盘上文件的字节数的变量
                            byte[] data = new byte[2048];   //2048字节的数据缓冲区
                            while (true)
                            {
                                //从内存中(压缩文件中的一个文件的地址)循环读取数据到上边声明的数据缓冲区中
                                //并同时用上边的变量接收读取的数据字节长度
                                size = ziptream.Read(data, 0, data.Length);
                                //如果读取的则把数据缓冲区中的size个字节写入硬盘
                                if (size > 0)
                                {
                                    fs.Write(data, 0, size);
                                }
                                //如果size为0则说明压缩文件中的一个文件读取完成，直接跳出内部循环读取下一个文件
                                else
                                {
                                    break;
                                }
                            }
                            fs.Close();	//关闭本次创建的文件
                        }
                    }
                    ziptream.Close();	//关闭用于读取zip压缩文件的ZipInputStream对象
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Every exception is turned into a false result without being logged.
                return false;
            }
        }

        private static bool IsInsideFolder(string basePath, string path)
        {
            string root = Path.GetFullPath(basePath);
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
