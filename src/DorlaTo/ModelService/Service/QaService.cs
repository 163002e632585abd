/*
 * Client side of a class question-and-answer feature. It fetches a user's classes, posts
 * questions, lists answers and marks the best one. Each of those remote calls returns null unless
 * the network state is InternetAndRemoteServer or when the server reports failure. An answer with
 * embedded images is posted as a zip holding the rewritten text and an img folder. Answer content
 * is downloaded as a zip, extracted into a per-answer cache directory, and has its image paths
 * rewritten on disk. The directory's existence decides whether later reads go to disk or back to
 * the server. Two GetImgpaths overloads do the tag scanning and path rewriting for both
 * directions.
 */
using Unity;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;
using RestSharp;
using Ionic.Zip;

namespace DorlaTo.ModelService.Service
{
    public class QaService
    {
        /// <summary>
        /// The same file name is written into uploaded answer packages and read back out of
        /// downloaded ones.
        /// </summary>
        public static readonly string AnswerFileName = "clsanswer.txt";//回答的文件 txt
        public static readonly string QuestPackageExt = ".zip";

        /// <summary>
        /// 已回复未选择最佳答案
        /// </summary>
        public static string FLAG_DATA_VALID_QUESTION_REPLY_NO = "120";//解答

        /// <summary>
        /// 已选择最佳答案
        /// </summary>
        public static string FLAG_DATA_VALID_QUESTION_REPLY_BEST = "122";

        /// <summary>
        /// 获取学生所在班级及人数
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public QaClassInfo[] GetClassInfoByUser(string userid)
        {
            // Unlike GetAnswerInfo, the remote calls in this class check the network state first
            // and return null without contacting the server.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.InternetAndRemoteServer)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            request = WebRequest.Create("clqa_getJoinClassInfo", "appRequest", Method.POST);
            request.AddWebParam("userId", userid);
            var response = client.Execute<JoinClassResult>(request);
            // On success only the joined class name and count array is handed back, not the whole
            // result.
            if (response.AccessSccuessed)
                return response.Entity.getJoinClassNameAndNum;
            else
                return null;
        }

        /// <summary>
        /// 隶属班级
        /// </summary>
        /// <returns></returns>
        public BestAnswer MyQuestion(string context, QaClassInfo[] cls, string userid)
        {
            //老师学生操作
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.InternetAndRemoteServer)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // Joins the class ids with a trailing comma, which is cut off below; for example, ids
            // 3 and 7 give "3,7," and are sent as "3,7".
            string clstr = "";
            cls.ToList().ForEach(s =>
            {
                clstr += string.Format("{0},", s.class_id);
            });
            request = WebRequest.Create("clqa_addQuestion", "appRequest", Method.POST);
            request.AddWebParam("userId", userid);
            // An empty class array leaves clstr empty, and it is sent as is.
            request.AddWebParam("classId", clstr.Length > 0 ? clstr.Substring(0, clstr.Length - 1) : clstr);
            request.AddWebParam("title", context);
            var response = client.Execute<BestAnswer>(request);

            if (response.AccessSccuessed)
                return response.Entity;
            else
                return null;
        }

        /// <summary>
        /// 获取回答列表
        /// </summary>
        /// <returns></returns>
        public CQaList GetAnswerListBy(string questionid)
        {
            //老师学生操作
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.InternetAndRemoteServer)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            request = WebRequest.Create("clqa_getAnswerInfoByQuestionId", "appRequest", Method.POST);
            request.AddWebParam("questionId", questionid);
            var response = client.Execute<CQaList>(request);
            if (response.AccessSccuessed)
                return response.Entity;
            else
                return null;
        }

        /// <summary>
        /// 根据问题获取回答的内容
        /// </summary>
        public string GetAnswerInfo(string id)
        {
            // The answer directory doubles as a cache marker: when it exists the text is read from
            // disk, otherwise the package is downloaded and unpacked there.
            string answerdir = Path.Combine(DorlaTo.Common.Global.GlobalVariant.Instance.UserCacheAnswerDir, id);
            string answercontent = "";
            if (!Directory.Exists(answerdir))
            {
                var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
                WebRequest request = WebRequest.Create("clqa_getAnswerByQuestionId", "appRequest", Method.POST);
                request.AddWebParam("answerId", id);
                var response = client.Execute<string>(request);
                // Only the HTTP status is checked here, not AccessSccuessed; any non-OK status
                // yields an empty string and nothing is written.
                if (response.StatusCode != System.Net.HttpStatusCode.OK) return "";

                //回答是个压缩包，把文件解压至个性目录
                byte[] bts = response.EntityObjects();
                string tempdir = Path.Combine(DorlaTo.Common.Global.GlobalVariant.Instance.GetSysTempDir, Guid.NewGuid().ToString().Replace("-", ""));
                if (!Directory.Exists(tempdir)) Directory.CreateDirectory(tempdir);
                string rarfile = Path.Combine(tempdir, "clsanswer.rar");
                using (System.IO.FileStream fileStream = new System.IO.FileStream(rarfile, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    fileStream.Write(bts, 0, bts.Length);
                    fileStream.Close();
                }

                if (!Directory.Exists(answerdir)) Directory.CreateDirectory(answerdir);
                ZipFile MyZipFile = new ZipFile(rarfile, Encoding.GetEncoding("GBK"));
                // The root ends with a separator so the prefix test cannot match a sibling; with
                // answerdir C:\cache\12 the root is C:\cache\12\, and C:\cache\123\a.txt does not
                // start with it.
                string answerroot = Path.GetFullPath(answerdir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                foreach (ZipEntry entry in MyZipFile)
                {
                    // Each entry's full target path is resolved first, and entries that land
                    // outside the answer directory, such as ../x.txt, are skipped rather than
                    // extracted.
                    string target = Path.GetFullPath(Path.Combine(answerdir, entry.FileName));
                    if (!target.StartsWith(answerroot, StringComparison.OrdinalIgnoreCase))
                        continue;
                    entry.Extract(answerdir, ExtractExistingFileAction.OverwriteSilently);
                }
                MyZipFile.Dispose(); //避免滞留内存  

                //读取文本内容，替换图片路径
                System.IO.StreamReader sr = new StreamReader(Path.Combine(answerdir, AnswerFileName), Encoding.UTF8);
                answercontent = sr.ReadToEnd();
                sr.Close();
                string html = answercontent;
                string[] pics = GetImgpaths(html, string.Format(@"../../../../temp/answer/{0}", id), out answercontent);
                System.IO.StreamWriter sw = new StreamWriter(Path.Combine(answerdir, AnswerFileName), false, Encoding.UTF8);
                sw.Write(answercontent);
                sw.Close();

                // Only the temp download folder is removed; the answer directory stays as the
                // cache.
                Directory.Delete(tempdir, true);
            }
            else
            {
                try
                {
                    // Any failure reading the cached file deletes the whole answer directory, so
                    // the recursive call below takes the download branch and rebuilds it.
                    System.IO.StreamReader sr = new StreamReader(Path.Combine(answerdir, AnswerFileName), Encoding.UTF8);
                    answercontent = sr.ReadToEnd();
                    sr.Close();
                }
                catch
                {
                    //再次读取文本内容，有错（解压的文件错误，比如有零kb的文件，删除目录重新加载）
                    Directory.Delete(answerdir, true);
                    answercontent = GetAnswerInfo(id);
                }
            }
            return answercontent;

        }

        /// <summary>
        /// Unescapes the URL, drops its first character (the leading '?' of a query), splits on
        /// '&amp;' and matches each part as name=value. The greedy pattern puts the last '='
        /// between key and value, so "a=b=c" gives key "a=b" and value "c". A part with no '=' adds
        /// an empty key and value. Single quotes are stripped from values, and both sides are
        /// lower-cased: "?Id='5'&amp;Name=X" gives id=5 and name=x.
        /// </summary>
        public NameValueCollection GetQueryString(string url)
        {
            NameValueCollection nvc = new NameValueCollection();
            string c_url = System.Uri.UnescapeDataString(url).Substring(1);
            //首先取出url中的各个字符串
            string[] _strUrl = Regex.Split(c_url, "&");
            //在各个键值中循环
            string pattern = @"^(?<name>.+)=(?<value>.+)$";

            foreach (var elevent in _strUrl)
            {
                Regex r = new Regex(pattern);
                Match m = r.Match(elevent);
                String key = m.Groups["name"].Value;
                String value = m.Groups["value"].Value;

                if (value.IndexOf("'") > -1)
                    value = value.Replace("'", "");
                nvc.Add(key.ToLower(), value.ToLower());

            }
            return nvc;
        }

        /// <summary>
        /// 更新最佳标识
        /// </summary>
        /// <returns></returns>
        public BestAnswer SetBestAnwser(string qaid, string ansid, string userid)
        {
            //老师学生操作
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.InternetAndRemoteServer)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            // Sends the user, answer and question ids together so the server can record the chosen
            // best answer.
            request = WebRequest.Create("clqa_setOptimalAnswer", "appRequest", Method.POST);
            request.AddWebParam("userId", userid);
            request.AddWebParam("answerId", ansid);
            request.AddWebParam("questionId", qaid);
            var response = client.Execute<BestAnswer>(request);

            if (response.AccessSccuessed)
                return response.Entity;
            else
                return null;
        }

        public BestAnswer MyAnswer(string qatitle, string qhtml, string classid, string userid, string qaid)
        {
            //老师学生操作
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.InternetAndRemoteServer)
                return null;
            string destitle = "";
            string temdir = "";
            string fileall = "";
            if (GetImgpaths(qhtml, out destitle) != null
                && GetImgpaths(qhtml, out destitle).Count() > 0)
            {
                //zip包处理
                string tempdir = Environment.GetEnvironmentVariable("TEMP");
                string fname = Guid.NewGuid().ToString().Replace("-", "");

                //文件文件夹预处理
                temdir = Path.Combine(tempdir, fname);
                Directory.CreateDirectory(temdir);
                string imgdir = Path.Combine(temdir, @"img");
                Directory.CreateDirectory(imgdir);//问题图片目录
                //拷贝需要考的文件到各自的文件目录
                string[] pics = GetImgpaths(qhtml, out destitle);
                foreach (var item in pics)
                {
                    string ctpath = item.Replace("file:///", "").Replace(@"/", @"\");
                    File.Copy(ctpath, Path.Combine(imgdir, Path.GetFileName(ctpath)), true);
                }
                //生成标题文件
                StreamWriter sw = new StreamWriter(Path.Combine(temdir, QaService.AnswerFileName), false, Encoding.UTF8);
                sw.Write(destitle);
                sw.Close();
                fileall = Path.Combine(temdir, string.Format("{0}{1}", fname, QaService.QuestPackageExt));
                ZipFile objZip = new ZipFile(Encoding.GetEncoding("GBK"));
                objZip.AddDirectory(temdir);
                objZip.Save(fileall);

                FileInfo file = new FileInfo(fileall);
                if (file.Length > (2 << 15))
                {
                    MessageBox.Show("上传文件过大,请重新裁剪图片！");
                    file.Delete();
                    return null;
                }
            }
            WebClient client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            request = WebRequest.Create("clqa_addAnswer", "appRequest", Method.POST);
            request.AddWebParam("userId", userid);
            request.AddWebParam("content", qatitle);
            request.AddWebParam("classId", classid);
            request.AddWebParam("questionId", qaid);
            // The zip is attached only when the HTML had image paths, which matches the case where
            // fileall was built above.
            if (GetImgpaths(qhtml, out destitle).Length != 0)
            {
                var formid = @"---------------" + DateTime.Now.Ticks.ToString("x");
                request.AddHeader("ContentType", "multipart/form-data; boundary=" + formid);
                request.AddFile("_APP_REQUEST_FILE", fileall);
            }
            var response = client.Execute<BestAnswer>(request);
            // The temp directory is removed after the request whatever the response was.
            if (Directory.Exists(temdir))
                Directory.Delete(temdir, true);

            if (response.AccessSccuessed)
                return response.Entity;
            else
                return null;
        }


        private string[] GetImgpaths(string html, out string shtml)
        {
            shtml = html;
            List<string> paths = new List<string>();
            //替换路径
            string pattern = "<input\\s+[^>]*\\s*src\\s*=\\s*(['\"])(?<url>[^'\"]+)\\1[^>]*>";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
            MatchCollection m = regex.Matches(html);
            string path = "";
            foreach (Match mt in m)
            {
                paths.Add(mt.Groups["url"].Value.ToString());
                path = mt.Groups["url"].Value;
                shtml = shtml.Replace(path, string.Format(@"{0}\{1}", "img", System.IO.Path.GetFileName(path)));
            }
            return paths.ToArray();
        }

        /// <summary>
        /// 获取路径并修改路径
        /// </summary>
        /// <returns></returns>
        private string[] GetImgpaths(string html, string replacedir, out string shtml)
        {
            shtml = html;
            List<string> paths = new List<string>();
            //替换路径
            string pattern = "<input\\s+[^>]*\\s*src\\s*=\\s*(['\"])(?<url>[^'\"]+)\\1[^>]*>";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
            MatchCollection m = regex.Matches(html);
            string path = "";
            foreach (Match mt in m)
            {
                paths.Add(mt.Groups["url"].Value.ToString());
                path = mt.Groups["url"].Value;
                shtml = shtml.Replace(path, string.Format(@"{0}/{1}", replacedir.Replace("\\", "/"), string.Format(@"img/{0}", System.IO.Path.GetFileName(path))));
                paths.Add(string.Format(@"{0}/{1}", replacedir.Replace("\\", "/"), string.Format(@"img/{0}", System.IO.Path.GetFileName(path))));
            }
            return paths.ToArray();
        }

    }
}
