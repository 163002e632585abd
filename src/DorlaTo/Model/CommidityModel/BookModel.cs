using System;
using System.ComponentModel;
using System.Drawing;

using DorlaTo.Common.Miscellaneous;
using DorlaTo.Common.CharHelper;

using DorlaTo.Model.Database;
using DorlaTo.Model.ServerModel;
using DorlaTo.Model;
using System.IO;

namespace DorlaTo.Model.CommidityModel
{
    /// <summary>
    /// Id and Label are public fields that start as empty strings; the constructor overwrites both
    /// with whatever it receives, null included.
    /// </summary>
    public class ListLabelVo
    {
        public string Id = string.Empty;
        public string Label = string.Empty;


        public ListLabelVo(string id, string label)
        {
            this.Id = id;
            this.Label = label;
        }
    }

    /// <summary>
    /// PropertyChanged is raised only from the Updated setter; other property changes are silent to
    /// bound views.
    /// </summary>
    public abstract class BookModel : INotifyPropertyChanged
    {
        private object _BookFileTaskInf = null;
        private Bitmap _converBmp = null;
        private string _titleFirstWord = null;
        /// <summary>
        /// Written by the Sever_Version setter and by Updated; true means the server content
        /// version compares greater than the local one.
        /// </summary>
        private bool _updateed = false;//是否在服务器有新版本
        /// <summary>
        /// 初始化书架模型
        /// </summary>
        public BookModel()
        {
            AppPath = System.AppDomain.CurrentDomain.BaseDirectory;
            // Every model starts with its own commidity record, cleared by EmptyObj before the
            // subclass constructor sets com_type.
            this.commidity = new commidity();
            commidity.EmptyObj();
            // The download time is stamped at construction in the sortable "s" pattern,
            // yyyy-MM-ddTHH:mm:ss.
            commidity.download_time = DateTime.Now.ToString("s");
        }

        /// <summary>
        /// Disposes the cached cover bitmap and drops the extension callback when the garbage
        /// collector finalizes the model.
        /// </summary>
        ~BookModel()
        {
            if (_converBmp != null)
            {
                _converBmp.Dispose();
                _converBmp = null;
            }

            if (InitCommidityEx != null)
            {
                InitCommidityEx = null;
            }
        }
        #region 公用属性 方法

        /// <summary>
        /// 资源类型
        /// </summary>
        public long com_type
        {
            get
            {
                return this.commidity.com_type;
            }
        }
        /// <summary>
        /// Copies only the shared commidity fields; comEx is left to overrides, which copy it into
        /// their own extension record.
        /// </summary>
        public virtual void Copy(commidity com, object comEx)
        {
            this.commidity.Copy(com);
        }
        public string Name
        {
            get
            {
                return this.commidity.com_name;
            }
            set
            {
                this.commidity.com_name = value;
            }
        }

        /// <summary>
        /// Short type tag used in every per-item path, so an item's folder is
        /// resource\{SignString}_{platform_id}.
        /// </summary>
        public abstract string SignString { get; }

        /// <summary>
        /// CommidityEx exposes the type-specific extension record, and CreateCommidityEx returns a
        /// new empty one of the right type.
        /// </summary>
        public abstract object CommidityEx { get; set; }
        public abstract object CreateCommidityEx();

        /// <summary>
        /// The reader properties below default to empty or zero, and their setters discard the
        /// value; subclasses override the ones their extension record backs.
        /// </summary>
        public virtual string main_creator
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        public virtual string printedinfo
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        public virtual string rightinfo
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        public virtual string source
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        public virtual string title
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        public virtual string isbn
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        public virtual int printed_time
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public virtual string language
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        public virtual string pagesize
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        public virtual int pagecount
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public virtual int def_page_index
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public virtual int content_page_index
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public virtual string leaner
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        /// <summary>
        /// Builds [UserDir]\{SignString}\{platform_id}.epub, a folder beside resource rather than
        /// the item's own resource folder; SignString "mbook" and platform_id "42" give a name
        /// ending in mbook\42.epub.
        /// </summary>
        public string GetCommidityDestFileName()
        {
            return System.IO.Path.Combine(this.UserDir, this.SignString, this.commidity.platform_id + ".epub");
        }

        /// <summary>
        /// 程序目录
        /// </summary>
        public string AppPath
        {
            get
            {
                return _AppPath;
            }
            set
            {
                _AppPath = value;
            }
        }

        /// <summary>
        /// 资源下载信息对象
        /// </summary>
        public object BookFileTaskInf
        {
            get
            {
                return _BookFileTaskInf;
            }
            set
            {
                _BookFileTaskInf = value;
            }
        }

       


        /// <summary>
        /// 书架封面文件路径
        /// </summary>
        public virtual string ConverFullFileName
        {
            get
            {
                // cover.png sits directly in the item folder returned by GetResurceCommidityIDDir.
                return System.IO.Path.Combine(GetResurceCommidityIDDir(), "cover.png");
            }
        }

        public virtual string ConverRelativePath
        {
            get
            {
                // Same cover location as ConverFullFileName but relative to the program directory:
                // user\{user_platform_id}\resource\{SignString}_{platform_id}\cover.png.
                return System.IO.Path.Combine("user", this.commidity.user_platform_id + "\\", "resource", this.SignString + "_" + this.commidity.platform_id, "cover.png");
            }
        }

        /// <summary>
        /// 书架封面图片
        /// </summary>
        public Bitmap ConverBmp
        {
            // The first read loads the file from ConverFullFileName and caches it; later reads
            // return the cached bitmap until the setter replaces it.
            get
            {
                //判断属性是否有赋值，未赋值则从文件系统中读取
                if (_converBmp == null)
                {
                    // A missing file returns null without caching, so the next read checks the
                    // disk again; any read or decode error is swallowed and also leaves null.
                    try
                    {
                        //书架上'封面'文件默认命名
                        if (!File.Exists(this.ConverFullFileName)) return null;
                        using (System.IO.FileStream F = new System.IO.FileStream(this.ConverFullFileName, FileMode.Open, FileAccess.Read))
                        {
                            // Copying into a second Bitmap detaches the cached image from the
                            // stream, which GDI+ would otherwise need open; the using blocks then
                            // release both the temporary bitmap and the file.
                            using (Bitmap tmp = new Bitmap(F)) _converBmp = new Bitmap(tmp);
                        }
                    }
                    catch { }
                }
                return _converBmp;
            }
            set { _converBmp = value; }
        }



        /// <summary>
        /// 资源标题的拼音首字母
        /// </summary>
        public string TitleFirstWord
        {
            get
            {
                // The spelling is computed once from com_name and cached, so a later rename is not
                // reflected; an empty result is recomputed on every read.
                if (string.IsNullOrEmpty(_titleFirstWord))
                {
                    _titleFirstWord = ChineseCharHelper.GetSpell(this.commidity.com_name);

                }
                return _titleFirstWord;
            }
        }

        public virtual string GetEntityFileName()
        {
            return string.Empty;
        }

        /// <summary>
        /// 服务器读取在线信息时确定的版本号 如果大于 本地版本 则认为是已经更新的资料
        /// </summary>
        public string Sever_Version
        {
            get
            {
                return _sever_Version;
            }
            set
            {
                _sever_Version = value;
                // Both versions pass through SysVersionHelper.GetServerContentVersion and are
                // compared as strings with CompareTo; if they yield "2" and "1", the item is
                // flagged updated. No PropertyChanged is raised here, unlike the Updated setter.
                string NewVersion = SysVersionHelper.GetServerContentVersion(this.Sever_Version);
                string LocalVersion = SysVersionHelper.GetServerContentVersion(this.commidity.sys_version);
                _updateed = NewVersion.CompareTo(LocalVersion) > 0;
            }
        }

        #region 全局的 三个文件夹
        /// <summary>
        /// 获取当前用户资源的保存目录，格式为： [程序目录]\user\用户平台ID\
        /// </summary>
        public string UserDir
        {
            get
            {
                return System.IO.Path.Combine(AppPath, "user", this.commidity.user_platform_id + "\\");
            }

        }
        /// <summary>
        /// 用户资源管理主目录
        /// </summary>
        /// <returns></returns>
        public string UserCurrentResource()
        {
            // Returns [UserDir]\resource\ with a trailing separator, the parent of every item's
            // {SignString}_{platform_id} folder.
            return System.IO.Path.Combine(UserDir, "resource" + "\\");
        }
        /// <summary>
        /// These helpers append a fixed name to GetResurceCommidityIDDir and only build strings,
        /// never folders; note, paint and resource end in a backslash, while pages, thumbs and
        /// chapter.xml do not.
        /// </summary>
        public string GetBookPageDir()
        {
            return System.IO.Path.Combine(this.GetResurceCommidityIDDir(), "pages");
        }
        /// <summary>
        /// 获取笔记的保存目录，位于资源目录下的 note\
        /// </summary>
        public string GetNoteDir()
        {
            return System.IO.Path.Combine(this.GetResurceCommidityIDDir(), "note\\");
        }
        /// <summary>
        /// 获取画板的保存目录，位于资源目录下的 paint\
        /// </summary>
        public string GetPaintDir()
        {
            return System.IO.Path.Combine(this.GetResurceCommidityIDDir(), "paint\\");
        }
        /// <summary>
        /// 获取用户自定义资源的目录，位于资源目录下的 resource\
        /// </summary>
        public string GetUserResourceDir()
        {
            return System.IO.Path.Combine(this.GetResurceCommidityIDDir(), "resource\\");
        }
        /// <summary>
        /// 缩略图路径
        /// </summary>
        public string ThumbsDir {
            get {
                return System.IO.Path.Combine(GetResurceCommidityIDDir(), "thumbs");
            }
        }

        public string UserCurrentChapter
        {
            get
            {
                return System.IO.Path.Combine(GetResurceCommidityIDDir(), "chapter.xml");
            }
        }
        #endregion

        /// <summary>
        /// 获取资源目录，格式为：[程序目录]\user\用户平台ID\resource\{SignString}_平台ID
        /// </summary>
        public string GetResurceCommidityIDDir()
        {
            string DestPlatformID = this.commidity.platform_id;
            // Reads user_platform_id, SignString and platform_id at call time, so changing any of
            // them moves every derived path; SignString "excr" and platform_id "7" give
            // [UserDir]\resource\excr_7.
            string path = System.IO.Path.Combine(this.UserDir, "resource", this.SignString + "_" + DestPlatformID);//这是实际的二进制文件保存路径

            return path;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        /// <summary>
        /// 资源是否已更新
        /// </summary>
        public bool Updated
        {
            set
            {
                _updateed = value;
                OnPropertyChanged("Updated");
            }
            get
            {
                return _updateed;
            }
        }
        public BookState BookState
        {
            get
            {
                // Nomal requires the record to be both saved to the shelf and not deleted; a
                // record that was never saved reads as Deleted.
                if (commidity.IsDataSaved2Shelf() == true && commidity.IsDataDeleted() == false)
                {
                    return BookState.Nomal;
                }
                else
                {
                    return BookState.Deleted;
                }
            }
            set
            {
                // Only the delete flag is written, so setting Nomal on a record never saved to the
                // shelf still reads back as Deleted.
                if (value == BookState.Deleted)
                {
                    commidity.SetDataDeleteStatus(1);
                }
                else
                {
                    commidity.SetDataDeleteStatus(0);
                }
            }
        }

        /// <summary>
        /// 是否为重新下载
        /// </summary>
        public bool ReDownLoading { set; get; }
        /// <summary>
        /// 获取数据版本
        /// </summary>
        /// <returns></returns>
        public string GetDataVersion(string sysVersion)
        {
            return SysVersionHelper.GetDataVersion(commidity.sys_version);
        }
        /// <summary>
        /// 获取服务器内容版本
        /// </summary>
        /// <returns></returns>
        public string GetServerContentVersion(string sysVersion)
        {
            return SysVersionHelper.GetServerContentVersion(commidity.sys_version);
        }
        /// <summary>
        /// 获取本地元数据版本
        /// </summary>
        /// <returns></returns>
        public string GetMetaDataVersion(string sysVersion)
        {
            return SysVersionHelper.GetMetaDataVersion(commidity.sys_version);
        }
        /// <summary>
        /// 获取本地内容版本
        /// </summary>
        /// <returns></returns>
        public string GetLocalContentVersion()
        {
            return SysVersionHelper.GetLocalContentVersion(commidity.sys_version);
        }
        /// <summary>
        /// 增加服务器内容版本
        /// </summary>
        /// <returns></returns>
        public string IncreaseServerContentVersion()
        {
            // Each Increase method replaces commidity.sys_version with SysVersionHelper's result
            // and returns that same string.
            commidity.sys_version = SysVersionHelper.IncreaseServerContentVersion(commidity.sys_version);
            return commidity.sys_version;
        }
        /// <summary>
        /// 增加本地内容版本
        /// </summary>
        /// <returns></returns>
        public string IncreaseLocalContentVersion()
        {
            commidity.sys_version = SysVersionHelper.IncreaseLocalContentVersion(commidity.sys_version);
            return commidity.sys_version;
        }
        /// <summary>
        /// 增加元数据版本
        /// </summary>
        /// <returns></returns>
        public string IncreaseMetaDataVersion()
        {
            commidity.sys_version = SysVersionHelper.IncreaseMetaDataVersion(commidity.sys_version);
            return commidity.sys_version;
        }

        /// <summary>
        /// 获取或设置 书籍资源来源。
        /// </summary>
        [DefaultValue(BookSource.Default)]
        public BookSource BookModelSource { get; set; }
        
        private string _AppPath;
        /// <summary>
        /// Public backing field; writing it directly skips the update check that the Sever_Version
        /// setter performs.
        /// </summary>
        public string _sever_Version;
        /// <summary>
        /// Subclasses return a new model whose fresh commidity and extension records are filled
        /// through Copy.
        /// </summary>
        public abstract BookModel Clone();

        /// <summary>
        /// Subclass extension getters invoke this callback while their record is null; it must
        /// assign the record, for example through CommidityEx, or the getter returns null.
        /// </summary>
        public Action<BookModel> InitCommidityEx = null;

        /// <summary>
        /// Public and replaceable; Clone swaps in a new instance, and every path and version member
        /// reads through whichever record is current.
        /// </summary>
        public commidity commidity;
        #endregion 公用属性 方法
    }
}
