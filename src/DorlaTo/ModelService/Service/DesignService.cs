/*
 * Manages teaching-design documents stored as .doc or .docx files in the TeachDesign folder. Each
 * document may have a same-named .xml sidecar that holds a "book#chapter" link. A lazily created
 * single instance caches DesignModel entries built from a scan of that folder. Methods that change
 * files set isUpdated, so the next read of DesignModelList rescans the folder. Import and Export
 * move designs in and out as GBK-encoded zip archives, and OpenDesign launches a document through
 * its shell handler on a background thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Linq;
using System.Diagnostics;
using System.Threading;


using DorlaTo.Common.Global;
using DorlaTo.Model.TeachModel;
using DorlaTo.Common;
using Ionic.Zip;
using DorlaTo.Common.Controls;
using System.Windows.Forms;
using log4net;
using System.Reflection;
using DorlaTo.Model.CommidityModel;



namespace DorlaTo.ModelService.Service
{
    /// <summary>
    /// 教学设计服务类
    /// </summary>
    public class DesignService
    {
        private static ILog _logger = log4net.LogManager
          .GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This is the dirty flag: when it is true, the next read of DesignModelList rebuilds the
        /// cache from disk.
        /// </summary>
        private bool isUpdated = false;
        private List<DesignModel> _designModelList;
        /// <summary>
        /// Set only in OpenDesign, to the opened file's last write time.
        /// </summary>
        private DateTime createTime;
        
        private static DesignService _Instance=null;
        private static object _objLocked = new object();
        /// <summary>
        /// Every read takes the lock, so only one instance is ever created even when several
        /// threads race on first use.
        /// </summary>
        public static DesignService Instance
        {
            get 
            {
                lock (_objLocked) 
                {
                    if (_Instance == null) 
                    {
                        _Instance = new DesignService();
                    }
                    return _Instance;
                }

            }
        }

        /// <summary>
        /// Dropping the reference makes the next Instance read create a new service with an empty
        /// cache. This method does not take the lock.
        /// </summary>
        public static void DiposeInstance()
        {
            _Instance=null;
        }
       

        /// <summary>
        /// Moves the document, stamps its last write time with the current time, and moves the
        /// sidecar xml if one exists. It then marks the cache dirty. The two deletes target the old
        /// paths.
        /// </summary>
        public void ReName(string sourceFileName, string destFileName)
        {
            File.Move(sourceFileName, destFileName);
            var fileInfo = new FileInfo(destFileName);
            fileInfo.LastWriteTime = DateTime.Now;
            if (File.Exists(GetXml(sourceFileName)))
                File.Move(GetXml(sourceFileName), GetXml(destFileName));
            File.Delete(sourceFileName);
            File.Delete(GetXml(sourceFileName));
            isUpdated = true;
        }

        private string GetXml(string fileName)
        {
            // Replaces the extension text everywhere it occurs in the path, so "C:\a\plan.doc"
            // becomes "C:\a\plan.xml". A name without an extension gives an empty search string,
            // and Replace throws ArgumentException on that.
            return fileName.Replace(Path.GetExtension(fileName), ".xml");
        }

        public void Export(string file, string resFile)
        {
           
            // Entry names are written in GBK, the same encoding Import reads with, so Chinese file
            // names round-trip.
            using (ZipFile zip = new ZipFile(System.Text.Encoding.GetEncoding("gbk")))
            {
               // Collects every file in the folder that shares the base name, whatever its
               // extension, so a document and its .xml sidecar are packed together at the archive
               // root.
               var fs= Directory.GetFiles(Path.GetDirectoryName(file),Path.GetFileNameWithoutExtension(file)+".*");

               zip.AddFiles(fs, string.Empty);

                zip.Save(resFile);
            }
        }

        /// <summary>
        /// Returns the raw sidecar XML text unparsed, or an empty string when there is no sidecar.
        /// </summary>
        public string GetChapter(string fileName)
        {
            string guides = string.Empty;
            fileName = GetXml(fileName);
            if (File.Exists(fileName))
            {
                guides = System.IO.File.ReadAllText(fileName);
            }
            return guides.ToString();
        }

        /// <summary>
        /// Returns false if the cache was never built. Otherwise it returns true only when no
        /// design's com_name equals the given name. The read may trigger a rescan if the cache is
        /// dirty.
        /// </summary>
        public bool FindDesignByFile(string file)
        {
            if (_designModelList == null)
                return false;
            return DesignModelList.Count(d => d.commidity.com_name == file) == 0;
        }

        public List<DesignModel> DesignModelList
        {
           
        get {
               
                // The flag is cleared before the rebuild, and the rebuild replaces the whole list.
                if (_designModelList == null || isUpdated)
                {
                    isUpdated = false;
                    BuildTeachDesignModelList();
                }


                return _designModelList;
            }
        }

        public void AddDesign(DesignModel model)
        {
        }

        public void Import(string fileName)
        {
            // Extraction goes into a temp subfolder named after the archive's base name.
            string tempath = Path.Combine(GlobalVariant.Instance.GetTempBasicPath,Path.GetFileNameWithoutExtension(fileName));

            using (ZipFile zip = new ZipFile(fileName, System.Text.Encoding.GetEncoding("gbk")))
            {
                foreach (ZipEntry entry in zip)
                {
                    // Entries whose combined path resolves outside the temp folder, for example
                    // names containing "..", are skipped.
                    if (IsInsideFolder(tempath, Path.Combine(tempath, entry.FileName)))
                        entry.Extract(tempath, ExtractExistingFileAction.OverwriteSilently);
                }
                zip.Dispose();
            }

            string[] files = System.IO.Directory.GetFiles(tempath);

            // Only top-level files are searched, and the first non-.xml file is treated as the
            // document. If there is no such file, First throws InvalidOperationException.
            string word = files.First(d => Path.GetExtension(d) != ".xml");
            // The && order means IsExists, which reads DesignModelList, always runs before the Add
            // below, so the cache is guaranteed to exist at that point.
            if (File.Exists(word) && IsExists(word))
            {
                string target =Path.Combine(GlobalVariant.Instance.TeachDesign,Path.GetFileName(word));
                File.Copy(word, target);
                //需要增加xml，否则用office
                var fileToS = word2Xml(word);
                
                if (File.Exists(fileToS))
                {
                    File.Copy(fileToS, word2Xml(target));
                }
                var fi = new FileInfo(target);
                // The new entry goes straight into the cache without setting isUpdated.
                _designModelList.Add(FileInfoToDesign(fi));
            }
            // The archive is deleted only when its path contains the temp base path; the
            // extraction folder is always removed recursively.
            if (fileName.Contains(GlobalVariant.Instance.GetTempBasicPath))
            {
                File.Delete(fileName);
            }
            Directory.Delete(tempath,true);
          
        }

        private static bool IsInsideFolder(string basePath, string path)
        {
            // A trailing separator is appended so that "C:\t\abc" does not also accept
            // "C:\t\abcd\x"; the comparison ignores case.
            string root = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns true when the name is free. On a clash it shows a modal warning and returns
        /// false, which blocks the calling thread until the dialog closes.
        /// </summary>
        private bool IsExists(string name)
        {
            name = Path.GetFileNameWithoutExtension(name);
            if (DesignModelList.Count(d => d.commidity.com_name == name)>0)
            {
                MessageBoxDlg mz = new MessageBoxDlg();
                string messageText = string.Format("该名称《{0}》已存在,请修改后再试!", name);
                mz.InitialData(messageText, "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                mz.ShowDialog();
                return false;
            }
            return true;
        }

        public void SetToXml(string _selectFile,string BookID,string ChapterID)
        {
            // The sidecar is a single bookChapter element whose text is the two ids joined by "#",
            // for example "12#3". An existing sidecar is overwritten.
            var b = new XElement("bookChapter", BookID+"#"+ChapterID);
            var fileToS = word2Xml(_selectFile);
            b.Save(fileToS);
            isUpdated = true;
        }

        private string word2Xml(string wordFile)
        {
            string directoryName = Path.GetDirectoryName(wordFile);
            string fileName = Path.GetFileNameWithoutExtension(wordFile);
           return  Path.Combine(directoryName, fileName + ".xml");
        }

        public void BuildTeachDesignModelList()
        {
            // Creating the folder first keeps EnumerateFiles from throwing on a fresh install.
            if (!Directory.Exists(GlobalVariant.Instance.TeachDesign))
            {
                Directory.CreateDirectory(GlobalVariant.Instance.TeachDesign);
            }
            var dir = new DirectoryInfo(GlobalVariant.Instance.TeachDesign);
            _designModelList = new List<DesignModel>();
            dir.EnumerateFiles().ToList().ForEach(item =>
            {
                // The extension check is exact and case-sensitive, so ".DOC" is left out; hidden
                // files are skipped as well.
                if ((item.Extension == ".doc" || item.Extension == ".docx") &&
                    (item.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                {
                    DesignModel desModel = FileInfoToDesign(item);
                    _designModelList.Add(desModel);
                }
            });
        }

        /// <summary>
        /// Times use the "yyyy-MM-dd HH:mm" format. com_name is the base name that duplicate checks
        /// compare against, and filename is the full path that DelDesign looks up.
        /// </summary>
        public DesignModel FileInfoToDesign(FileInfo item)
        {
            DesignModel desModel = new DesignModel();
            desModel.commidity.book_in_time = item.CreationTime.ToString("yyyy-MM-dd HH:mm");
            desModel.commidity.modified_time = item.LastWriteTime.ToString("yyyy-MM-dd HH:mm");
            desModel.commidity.com_name = Path.GetFileNameWithoutExtension(item.Name);
            desModel.commidity.filename = item.FullName;
            return desModel;
        }  

        public void OpenDesign(string desName)
        {
            // The selected file and its time are recorded only when the file exists, but the
            // launch below happens either way.
            if (File.Exists(desName))
            {
                _selectFile = desName;
                var fileInfo = new FileInfo(desName);
                createTime = fileInfo.LastWriteTime;
            }
            var t = new Thread(() =>
                {
                    ProcessStartInfo info = new ProcessStartInfo(desName);
                    info.UseShellExecute = true;
                    info.Verb = "open";
                    // Process.Start returns null when no new process is started, for example when
                    // an already running handler takes the file; the thread then ends without
                    // waiting.
                    Process process = Process.Start(info);
                    if (process == null)
                        return;
                    process.EnableRaisingEvents = true;
                    process.Exited += new EventHandler(process_Exited);
                    // Waiting on a separate thread keeps the caller from blocking while the
                    // document stays open.
                    process.WaitForExit();
                });
            t.Start();
        }

        private  string _selectFile;
        /// <summary> 
        /// 当进程退出时执行 
        /// </summary> 
        void process_Exited(object sender, EventArgs e)
        {
            var process = sender as Process;
            if (process != null)
            {
                process = null;
            }
        }
        /// <summary>
        /// 删除教学方案
        /// </summary>
        public void DelDesign(BookModel bmodel)
        {
            // The entry is found by full path. Find returns null when nothing matches, and the
            // next line then throws NullReferenceException.
            DesignModel bookModel=Instance.DesignModelList.Find(d => d.commidity.filename == bmodel.commidity.filename);

            File.Delete(bookModel.commidity.filename);
            File.Delete(GetXml(bookModel.commidity.filename));
            Instance.DesignModelList.Remove(bookModel);
            // Marking the cache dirty makes the next read rescan the folder even though the entry
            // was already removed.
            isUpdated = true;
        }

        /// <summary>
        /// 返回当前选中对象的文件路径
        /// </summary>
        public string PackageDesign(BookModel bmodel)
        {
            return bmodel.commidity.filename;
        }  
    }
}
