/*
 * Holds the reader's shared settings: file names, paths built on the application's base directory,
 * paging numbers, service name strings and a few helper conversions. RunProcess opens a file
 * either with a named program or with the shell's default program for its type, and shows a
 * warning dialog if starting fails. BytesToBitmap, GetTagStr, GetUserType and GetQueryString each
 * work alone, with no state shared between them. The writable statics FrmScreentModel, videoPlayer
 * and MarkWordParam can be read and changed by any caller.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using DorlaTo.Read.Argment;

namespace DorlaTo.Read.ToolBar.Services
{
    /// <summary>
    /// 书本文件夹定义规则
    /// </summary>
    public static class FileDefineService
    {
        /// <summary>
        /// Every path field below is combined with this base directory once, during static
        /// initialization, so those paths are fixed for the life of the process.
        /// </summary>
        public static readonly string AppStart = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 作答文件名称
        /// </summary>
        public static readonly string AnswerFileName = "answer.txt";
        /// <summary>
        /// 笔记文件名称
        /// </summary>
        public static readonly string NoteFileName = "note.txt";
        /// <summary>
        /// 题包后缀名
        /// </summary>
        public static readonly string QuestPackageExt = ".zip";

        public static readonly string BookPath = Path.Combine(AppStart, "user");

        /// <summary>
        /// 存储目录文件名称
        /// </summary>
        public static readonly string catelogfilename = "index.xml";

        /// <summary>
        /// The relative part uses backslashes and is appended to the base directory by
        /// Path.Combine.
        /// </summary>
        public static readonly string HtmlEditPath = Path.Combine(AppStart, "assets\\fckeditor\\_samples\\html\\note.html");
        public static readonly string HtmlViewPath = Path.Combine(AppStart, "assets\\fckeditor\\_samples\\html\\NoteView.html");

        public static readonly int QuestionPageSize = 5;

        public static readonly int AnswerLength = 300;

        /// <summary>
        /// 视频播放器存储目录
        /// </summary>
        public static string videoPlayer = Path.Combine(AppStart, "tool\\SPlayer\\splayer.exe");

        /// <summary>
        /// 电子教室全屏模式
        /// </summary>
        public static bool  FrmScreentModel = false;

        #region 服务名称
        public static readonly string ReaderBookSvr = "BookCtrl";

        public static readonly string ReaderResSvr = "LocalResourceManager";

        public static readonly string ReaderNetResSvr = "NetworkResourceManager";

        public static readonly string ReaderNetResSearchSrv = "NetResourceSearchManager";

        public static readonly string ReaderButtomSvr = "ResourceMangerBottomBar";

        public static readonly string ReaderDataSvr = "FrmReadeView";

        public static readonly string ReaderNetResFrm = "FrmNetworkResource";
        #endregion

        /// <summary>
        /// 运行外部程序
        /// </summary>
        /// <param name="appname"></param>
        /// <param name="filepath"></param>
        public static void RunProcess(string appname, string filepath)
        {
            try
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                // The path is wrapped in double quotes so that a path with spaces stays one
                // argument; C:\My Books\a.pdf is passed as "C:\My Books\a.pdf".
                processStartInfo.Arguments = @"""" + filepath + @"""";
                // With a null or empty appname, the quoted path itself is started, so the file
                // opens with whatever program the shell associates with its type.
                if (!string.IsNullOrEmpty(appname))
                {
                    processStartInfo.FileName = appname;
                    Process.Start(processStartInfo);
                }
                else Process.Start(@"""" + filepath + @"""");
            }
            catch
            {
                // Any exception from either branch ends here, including an appname that can't be
                // found; the modal dialog is disposed once it closes, and nothing is rethrown.
                using (MessageBoxDlg m = new MessageBoxDlg())
                {
                    m.InitialData("未能找到打开该文件的默认程序,请首先在windows设置打开该文件默认程序！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                    m.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 字节转图片
        /// </summary>
        /// <param name="Bytes"></param>
        /// <returns></returns>
        public static Bitmap BytesToBitmap(Byte[] Bytes)
        {
            MemoryStream stream = null;
            try
            {
                stream = new MemoryStream(Bytes);
                // A Bitmap read from a stream needs that stream for as long as it lives; copying
                // it into a second Bitmap frees the result from the stream, so the stream can be
                // closed below.
                return new Bitmap(new Bitmap(stream));

            }
            catch (ArgumentNullException ex)
            {
                throw ex;
            }
            catch (ArgumentException ex)
            {
                throw ex;
            }
            finally
            {
                // Closing only after the copy keeps the intermediate Bitmap readable while it is
                // being copied.
                if (stream != null) stream.Close();
            }

        }

        /// 获取按钮的文字
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static string GetTagStr(string tag)
        {
            // Tags match case sensitively and any unknown tag, including null, returns this empty
            // string; "GotoBack" gets a label but "gotoback" gets "".
            string tagstr = "";
            switch (tag)
            {
                case "back":
                    tagstr = "返回书架";
                    break;
                case "catalog":
                    tagstr = "目录";
                    break;
                case "shows":
                    tagstr = "批量隐藏/显示";
                    break;
                case "bookmarks":
                    tagstr = "添加书签";
                    break;
                case "archives":
                    tagstr = "教学档案";
                    break;
                case "note":
                    tagstr = "笔记";
                    break;
                case "questions":
                    tagstr = "问答";
                    break;
                case "resource":
                    tagstr = "资源";
                    break;
                case "netresource":
                    tagstr = "网络资源";
                    break;
                case "select":
                    tagstr = "选择";
                    break;
                case "draw":
                    tagstr = "画笔";
                    break;
                case "erase":
                    tagstr = "橡皮";
                    break;
                case "markup":
                    tagstr = "选取文字";
                    break;
              
                case "cutscreen":
                    tagstr = "截图";
                    break;

                case "halfpage":
                    tagstr = "双页";
                    break;
                case "page":
                    tagstr = "单页";
                    break;

                case "height":
                    tagstr = "高度适应";
                    break;
                case "width":
                    tagstr = "宽度适应";
                    break;
                case "full":
                    tagstr = "全屏";
                    break;
                case "exitfull":
                    tagstr = "退出全屏";
                    break;
                case "left":
                    tagstr = "上一页";
                    break;
                case "right":
                    tagstr = "下一页";
                    break;
                case "smalltool":
                    tagstr = "工具";
                    break;

                case "GotoBack":
                    tagstr = "返回";
                    break;
                case "cutCurrentpage":
                    tagstr = "引用当前页";
                    break;
                default: break;
            }
            return tagstr;
        }

        /// <summary>
        /// 获取操作员的类型(资源作者查看自己上传的资源[非公开资源])
        /// 1：超级管理员；
        /// 2：系统管理员；
        /// 3：出版社管理员； 
        /// 4：图书编辑；
        /// 5：资源作者
        /// </summary>
        /// <param name="usertype"></param>
        /// <returns></returns>
        public static string GetUserType(long usertype)
        {
            // The label for the id comes entirely from SysDicHelper's dictionary lookup; this
            // method adds nothing to it.
            return Common.SysDicHelper.SysDicHelper.GetSysDicnameByID(usertype);
        }

        /// <summary>
        /// 将url的queryString转化为NameValueCollection
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static System.Collections.Specialized.NameValueCollection GetQueryString(string url)
        {
           var nvc= new System.Collections.Specialized.NameValueCollection();
           // The first character is dropped on the assumption that the string starts with '?'. An
           // empty string makes Substring throw. Unescaping happens after splitting, so an
           // encoded %26 stays part of its name or value.
           string querystring = url.Substring(1);

           // The name group is greedy, so "a=b=c" gives name "a=b" and value "c"; a pair with no
           // '=' or an empty side doesn't match, and its empty name and empty value are still
           // added.
           string pattern = @"^(?<name>.+)=(?<value>.+)$";
           // The split is on a literal '&', so "?x=1&&y=2" yields an empty middle pair that is
           // added as an empty key.
           foreach (string pa in System.Text.RegularExpressions.Regex.Split(querystring, "&"))
           {
               System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(pattern);
               System.Text.RegularExpressions.Match m = re.Match(pa);
               string name = System.Uri.UnescapeDataString(m.Groups["name"].Value);
               string value = System.Uri.UnescapeDataString(m.Groups["value"].Value); ;
               // Single quotes are removed from values only; names keep them.
               if (value.IndexOf("'") > -1) value = value.Replace("'", "");
               // Both name and value are lowercased, so callers must look up lowercase keys; Add
               // keeps duplicates, so "?ID=5&id=6" stores two values under "id" and the
               // collection's indexer returns "5,6".
               nvc.Add(name.ToLower(), value.ToLower());
           }
           return nvc;
        }

        /// <summary>
        /// FrmMarkWord(截取区域界面)的参数信息
        /// </summary>
        public static MarkWordCompleteEventArgs MarkWordParam;
    }
}
