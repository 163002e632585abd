/*
 * Lists a book's experiments from the server, shows or creates Unity controls for them, and queues
 * an experiment's files for download onto a book page. getExperiments posts the book id, maps each
 * returned entry to an EmulateModel and derives a one-letter search key from the first character
 * of its name. AddExperiment reads a page position, fetches the download entries for the model's
 * thumb, adds a "download" marker to the book, turns every entry into an FTP server record and
 * starts a task whose handle goes to the callback. The marker and the task share one generated
 * guid, and the reader, book and download services come from the readbz constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.ICore.IReader;
using DorlaTo.ICore;
using DorlaTo.Read.ResourceManager;
using DorlaTo.LearningTools.ToolModel;
using System.Xml.Linq;
using Unity;
using EmitMapper;
using EmitMapper.MappingConfiguration;
using DorlaTo.Model.ResModel;
using DorlaTo.Common.ICore;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.CustomControl.UnityPlayer;
using DorlaTo.Read.Module;
using DorlaTo.Platform.Core.App;
using DorlaTo.Model.Database;
using DorlaTo.Common.Global;
using DorlaTo.Common.Crypto;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Read.Delegate;
using DorlaTo.Model.CommidityModel;

using DorlaTo.ICore.ITransfer;

namespace DorlaTo.Read.Service
{
    public class ExperimentService : IDisposable
    {
        /// <summary>
        /// Supplies chapter lookups by page and the current commodity used when building the
        /// downloaded resource.
        /// </summary>
        IReaderData readerSvr;
        /// <summary>
        /// Receives the download marker through AddDownload in addDownLoadIcon.
        /// </summary>
        IBook bookSvr;
        ILocalResourceManager _res;
        /// <summary>
        /// Starts FTP download tasks; resolved by the registration name "ResourceTaskManager".
        /// </summary>
        IResourceFileManager ires1;

        /// <summary>
        /// An instance built here has null reader, book and download services, so only
        /// getExperiments and the Unity methods can run on it; AddExperiment needs the readbz
        /// constructor.
        /// </summary>
        public ExperimentService()
        {
        }
        public ExperimentService(string readbz)
            : this()
        {
            // Both reader interfaces are looked up under the same readbz key, so they refer to the
            // same opened book.
            readerSvr = BookReaderManager.Instance.GetInterface<IReaderData>(readbz, FileDefineService.ReaderDataSvr);
            bookSvr =BookReaderManager.Instance.GetInterface<IBook>(readbz, FileDefineService.ReaderBookSvr);
            ires1 =  MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
        }
        /// <summary>
        /// Returns null when offline, otherwise a list that is empty if the request fails or the
        /// server sends no experiments.
        /// </summary>
        public List<EmulateModel> getExperiments(string bookId)
        {
            List<EmulateModel> _datas = new List<EmulateModel>();
            // Offline state short-circuits before any request, which is the only case that yields
            // null instead of a list.
            if (!(MyApp.NetworkContext.CurrentNetworkState == NetworkStatFlag.Online))
                return null;
            WebClient c = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest req = null;
            req = WebRequest.Create("lab_getExperimentsByComId", "appRequest", RestSharp.Method.POST);
            req.AddWebParam("comId", bookId);
            WebResponse<EmulateSeaarResult> response = c.Execute<EmulateSeaarResult>(req);
            EmulateSeaarResult r = new EmulateSeaarResult();
            // On a failed access r remains a new, unfilled result rather than null, so the check
            // below needs no null test on r.
            if (response.AccessSccuessed)
                r = response.Entity;
            // Each server entry is mapped by hand: name becomes display, resource_id becomes thumb
            // (later passed to getDownloadList), keywords becomes tag, and KeyWord is the
            // lowercased letter from GetCharSpellCode, or "?" when no range matches.
            if (r.experimentsList != null && r.experimentsList.Count() > 0)
            {
                //EmitMapper
                var mapp = new ObjectMapperManager().GetMapper<Emulate, EmulateModel>(new
                    DefaultMapConfig().ConvertUsing<Emulate, EmulateModel>(value => new EmulateModel
                    {
                        display = value.name,
                        filename = value.filename,
                        KeyWord = GetCharSpellCode(value.name).ToLower(),
                        tag = value.keywords,
                        thumb = value.resource_id
                    }));
                // Mapped models keep the server's order.
                r.experimentsList.ForEach(s =>
                {
                    EmulateModel model = mapp.Map(s);
                    _datas.Add(model);
                });
            }
            return _datas;
        }

        /// <summary>
        /// Shows the experiment in a modal window hosting a Unity control.
        /// </summary>
        public void ShowUnityEmulate(ResourceVo vo)
        {
            try
            {
                ICryptoService iCrot = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ICryptoService>("crypto");
                string encryptedPlayerPath = Path.Combine(GlobalVariant.Instance.GetToolDir, "emulate\\WebPlayer.dat");
                string playerPath = Path.Combine(GlobalVariant.Instance.GetToolDir, "emulate\\WebPlayer.unity3d");
                // WebPlayer.dat is decrypted to WebPlayer.unity3d on each call before any control
                // exists, so a failing decryption throws before a window appears.
                iCrot.Decrypt2(encryptedPlayerPath, playerPath, new ISignInfo[] { new SignInfo3() });

                Form f = new Form();
                UnityCtrl p = new UnityCtrl();
                // The scene comes from the resource's attributes, which downLoad fills with the
                // experiment's tag.
                p.Scence = vo.attributes;
                f.Controls.Add(p);
                f.ShowInTaskbar = false;
                // ShowDialog blocks the caller until the user closes the window.
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 创建一个Unity控件
        /// </summary>
        /// <param name="vo"></param>
        /// <returns></returns>
        public UnityCtrl CreateUnityEmulate(ResourceVo vo)
        {
            // Runs the same decryption as ShowUnityEmulate but returns the control without a
            // parent, so the caller must place it in a container.
            try
            {
                ICryptoService iCrot = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ICryptoService>("crypto");
                string encryptedPlayerPath = Path.Combine(GlobalVariant.Instance.GetToolDir, "emulate\\WebPlayer.dat");
                string playerPath = Path.Combine(GlobalVariant.Instance.GetToolDir, "emulate\\WebPlayer.unity3d");
                iCrot.Decrypt2(encryptedPlayerPath, playerPath, new ISignInfo[] { new SignInfo3() });
                UnityCtrl p = new UnityCtrl();
                p.Scence = vo.attributes;
                return p;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// 添加实验
        /// </summary>
        /// <param name="m"></param>
        /// <param name="data"></param>
        /// <param name="callBack"></param>
        public void AddExperiment(EmulateModel m, XElement data, DlgResourceFileTask callBack)
        {
            List<object> ftpsinfList = new List<object>();

            string typeName = "";
            string contentType = "";
            string contentTypeName = "";
            // The type name is the extension without its dot, for example "unity3d" for
            // "x.unity3d".
            typeName = getResTypeName(m.filename);
            // contentType and contentTypeName are filled through ref from the type name and
            // display name, and both are passed to the marker and the downloaded resource.
            ResourceAction.GetContentTypeAndName(ref contentType, ref contentTypeName, typeName, m.display);

            // The list is null when the download query returns nothing. The marker is only added
            // when there is at least one entry, since initFtpList and downLoad need one.
            List<WordDownloadStatus> downloadResult = getDownloadList(m);
            if (downloadResult == null || downloadResult.Count == 0)
                return;

            // One guid links the marker (its id) to the download task (args.guid), so both can be
            // matched later.
            string downloadTaskID = Guid.NewGuid().ToString();
            // x, y and index are converted before addDownLoadIcon runs, so a missing element or
            // bad number throws before the marker is added; they are converted again for downLoad
            // after the marker exists.
            ResourceVo downResourceVo = addDownLoadIcon(m, Convert.ToDouble(data.Element("x").Value)
                                                                                    , Convert.ToDouble(data.Element("y").Value)
                                                                                    , Convert.ToInt16(data.Element("index").Value)
                                                                                    , contentType
                                                                                    , contentTypeName
                                                                                    , downloadTaskID);

            // Fills ftpsinfList with one server record per download entry, in the same order.
            initFtpList(ftpsinfList, downloadResult);

            // The same numbers are parsed again from data, so the marker and the downloaded
            // resource get the same position and page.
            downLoad(m, Convert.ToDouble(data.Element("x").Value)
                       , Convert.ToDouble(data.Element("y").Value)
                       , Convert.ToInt16(data.Element("index").Value)
                       , callBack
                       , ftpsinfList
                       , typeName
                       , contentType
                       , contentTypeName
                       , downloadTaskID
                       , downResourceVo
                       , downloadResult);
        }
        /// <summary>
        /// Same flow as the XElement overload, but the marker and resource always sit at position
        /// 10, 10 on the given page.
        /// </summary>
        public void AddExperiment(EmulateModel m, int page, DlgResourceFileTask callBack)
        {
            List<object> ftpsinfList = new List<object>();

            string typeName = "";
            string contentType = "";
            string contentTypeName = "";
            typeName = getResTypeName(m.filename);
            ResourceAction.GetContentTypeAndName(ref contentType, ref contentTypeName, typeName, m.display);

            List<WordDownloadStatus> downloadResult = getDownloadList(m);
            if (downloadResult == null || downloadResult.Count == 0)
                return;

            string downloadTaskID = Guid.NewGuid().ToString();
            ResourceVo downResourceVo = addDownLoadIcon(m, 10
                                                                              , 10
                                                                              , page
                                                                              , contentType
                                                                              , contentTypeName
                                                                              , downloadTaskID);

            initFtpList(ftpsinfList, downloadResult);

            downLoad(m, 10
                       , 10
                       , page
                       , callBack
                       , ftpsinfList
                       , typeName
                       , contentType
                       , contentTypeName
                       , downloadTaskID
                       , downResourceVo
                       , downloadResult);
        }

        /// <summary>
        /// Path.GetExtension gives ".pdf" for "a.pdf", trimmed to "pdf"; a name without extension
        /// gives "".
        /// </summary>
        private string getResTypeName(string filename)
        {
            string resTypeName = Path.GetExtension(filename);//资源扩展名 如.jpg
            if (resTypeName.StartsWith("."))
            {
                resTypeName = resTypeName.Substring(1);//判断得到的资源名称的格式 如jpg pdf等
            }
            return resTypeName;
        }

        private void downLoad(EmulateModel m
                                            , double x
                                            , double y
                                            , int page
                                            , DlgResourceFileTask callBack
                                            , List<object> ftpsinfList
                                            , string typeName
                                            , string contentType
                                            , string contentTypeName
                                            , string downloadTaskID
                                            , ResourceVo resVo
                                            , List<WordDownloadStatus> downloadResult)
        {
            // 建立临时下载文件
            string tempFile = Path.GetTempFileName();
            // vov describes the resource that replaces the marker after download; it is 25 by 25
            // while the marker is 24 by 24.
            ResourceVo vov = new ResourceVo();
            vov.title = m.display;
            vov.x = x;
            vov.y = y;
            vov.width = 25;
            vov.height = 25;
            vov.indexId = page;
            // Only the first chapter returned for the page is used; an empty result throws here
            // before the download starts.
            Charpter ter = readerSvr.GetCharpter(vov.indexId, false, false)[0];
            vov.chapterId = ter.pid;
            vov.chapterName = ter.NodeName;
            // Commodity fields come from the reader's current commodity, while the marker takes
            // its book fields from GlobalVariant.Instance.Mbook.
            vov.commidityId = readerSvr.CurrentCommidity.MultimediaBookModel.commidity.id;
            vov.commidityPlatformId = readerSvr.CurrentCommidity.MultimediaBookModel.commidity.platform_id;
            vov.bookName = readerSvr.CurrentCommidity.MultimediaBookModel.commidity.com_name;
            vov.formatName = "resource";
            vov.resFormat = "resource";
            vov.userPlatformId = GlobalVariant.Instance.User.id;
            vov.resType = typeName;
            vov.resTypeName = typeName;
            vov.resContentType = contentType;
            vov.resContentTypeName = contentTypeName;
            vov.attributes = m.tag;
            // The marker also carries the tag, so either object can give a Unity control its
            // scene.
            resVo.attributes = m.tag;
            //开始FTP下载
            ResourceDownloadArgs args = new ResourceDownloadArgs
            {
                vo = vov,
                guid = downloadTaskID,
                filename = tempFile,
                resId = downloadResult[0].resID,
                orgId = GlobalVariant.Instance.User.org_id,//学校ID
                orgName = GlobalVariant.Instance.User.org_name,//学校名称
                downloadType = "3d",
                downloadVo = resVo
            };
            // Every entry becomes an FTP server in ftpsinfList, but args.resId takes only the
            // first entry's resID; the content goes to tempFile, an empty file that
            // Path.GetTempFileName creates.
            ResourceFileTaskInf resfileTask = ires1.StartftpDownload(ftpsinfList, tempFile, m.display, args.guid, null, args, null, null);
            // The callback gets the task handle right after the download is started, on the
            // calling thread.
            callBack(resfileTask);
        }

        /// <summary>
        /// 获得中文转拼音首字母
        /// </summary>
        /// <param name="CnChar"></param>
        /// <returns></returns>
        private string GetCharSpellCode(string CnChar)
        {
            // Only the first character's code is used: its bytes under Encoding.Default, the
            // system ANSI code page, are combined into one number and looked up in fixed ranges.
            long iCnChar;
            byte[] ZW = System.Text.Encoding.Default.GetBytes(CnChar);
            //如果是字母，则直接返回
            if (ZW.Length == 1)
            {
                // A single-byte result returns the whole string uppercased, for example "a" gives
                // "A".
                return CnChar.ToUpper();
            }
            else
            {
                // get the array of byte from the single char   
                int highByte = (short)(ZW[0]);
                int lowByte = (short)(ZW[1]);
                // For bytes 180 and 0 the value is 180 * 256 + 0 = 46080, which falls in
                // 45761..46317 and returns "C"; a two-letter name "ab" gives 97 * 256 + 98 = 24930
                // and returns "?".
                iCnChar = highByte * 256 + lowByte;
            }
            // Ranges are tested in ascending order; values below the first range, above the last,
            // or in the gap between 53640 and 53689 fall through to "?".
            if ((iCnChar >= 45217) && (iCnChar <= 45252))
            {
                return "A";
            }
            else if ((iCnChar >= 45253) && (iCnChar <= 45760))
            {
                return "B";
            }
            else if ((iCnChar >= 45761) && (iCnChar <= 46317))
            {
                return "C";
            }
            else if ((iCnChar >= 46318) && (iCnChar <= 46825))
            {
                return "D";
            }
            else if ((iCnChar >= 46826) && (iCnChar <= 47009))
            {
                return "E";
            }
            else if ((iCnChar >= 47010) && (iCnChar <= 47296))
            {
                return "F";
            }
            else if ((iCnChar >= 47297) && (iCnChar <= 47613))
            {
                return "G";
            }
            else if ((iCnChar >= 47614) && (iCnChar <= 48118))
            {
                return "H";
            }
            else if ((iCnChar >= 48119) && (iCnChar <= 49061))
            {
                return "J";
            }
            else if ((iCnChar >= 49062) && (iCnChar <= 49323))
            {
                return "K";
            }
            else if ((iCnChar >= 49324) && (iCnChar <= 49895))
            {
                return "L";
            }
            else if ((iCnChar >= 49896) && (iCnChar <= 50370))
            {
                return "M";
            }
            else if ((iCnChar >= 50371) && (iCnChar <= 50613))
            {
                return "N";
            }
            else if ((iCnChar >= 50614) && (iCnChar <= 50621))
            {
                return "O";
            }
            else if ((iCnChar >= 50622) && (iCnChar <= 50905))
            {
                return "P";
            }
            else if ((iCnChar >= 50906) && (iCnChar <= 51386))
            {
                return "Q";
            }
            else if ((iCnChar >= 51387) && (iCnChar <= 51445))
            {
                return "R";
            }
            else if ((iCnChar >= 51446) && (iCnChar <= 52217))
            {
                return "S";
            }
            else if ((iCnChar >= 52218) && (iCnChar <= 52697))
            {
                return "T";
            }
            else if ((iCnChar >= 52698) && (iCnChar <= 52979))
            {
                return "W";
            }
            else if ((iCnChar >= 52980) && (iCnChar <= 53640))
            {
                return "X";
            }
            else if ((iCnChar >= 53689) && (iCnChar <= 54480))
            {
                return "Y";
            }
            else if ((iCnChar >= 54481) && (iCnChar <= 55289))
            {
                return "Z";
            }
            else return ("?");
        }
        /// <summary>
        /// Appends to the caller's list rather than replacing it; each record takes credentials,
        /// host, port, path, the HTTP URL as Bucket and the device type as TransTp.
        /// </summary>
        private void initFtpList(List<object> ftpsinfList, List<WordDownloadStatus> downloadResult)
        {
            foreach (WordDownloadStatus r in downloadResult)
            {
                FtpServerInf f = new FtpServerInf();
                f.FtpUsername = r.ftpUser;
                f.FtpPassword = r.ftpPWD;
                f.FtpHost = r.ftpHost;
                f.FtpHostPort = r.ftpPort;
                f.Remotefilename = r.relativeURL;
                // Leading slashes are removed for the key, so "/a/b.dat" gives "a/b.dat" while
                // Remotefilename keeps "/a/b.dat".
                f.Key = r.relativeURL.TrimStart('/');
                f.Bucket = r.httpURL;
                f.TransTp = r.deviceType;
                ftpsinfList.Add(f);
            }
        }
        /// <summary>
        /// Returns null when the request returns nothing; otherwise returns its result list, which
        /// may itself be null or empty, and both cases make AddExperiment stop.
        /// </summary>
        private List<WordDownloadStatus> getDownloadList(EmulateModel m)
        {
            WordDownloadResult downloadWord = JSonRequest.JSonRequest.DownloadWord(m.thumb, 6);
            if (downloadWord == null)
                return null;
            return downloadWord.result;
        }

        /// <summary>
        /// Builds a 24 by 24 "download" marker that shows where the experiment will appear, adds it
        /// to the book and returns it so downLoad can attach it to the task.
        /// </summary>
        private ResourceVo addDownLoadIcon(EmulateModel m
                                                                , double x
                                                                , double y
                                                                , int page
                                                                , string contentType
                                                                , string contentTypeName
                                                                , string downloadTaskID)
        {
            // The marker's id is the task guid; the chapter is looked up twice for the same page,
            // and both lookups take the first chapter returned.
            ResourceVo vo = new ResourceVo
            {
                id = downloadTaskID,
                x = x,
                y = y,
                indexId = page,
                resType = "download",
                resTypeName = "download",
                resFormat = "download",
                formatName = "download",
                height = 24,
                width = 24,
                title = m.display,
                userPlatformId = GlobalVariant.Instance.User.id,
                commidityPlatformId = GlobalVariant.Instance.Mbook.platform_id,
                bookName = GlobalVariant.Instance.Mbook.title,
                chapterId = readerSvr.GetCharpter(page, false, false)[0].pid,
                chapterName = readerSvr.GetCharpter(page, false, false)[0].NodeName,
                resContentType = contentType,
                resContentTypeName = contentTypeName
            };
            // The marker is added to the book here, after the download list is fetched. It stays
            // even if a later step throws.
            bookSvr.AddDownload(vo);
            return vo;
        }
    }
}
