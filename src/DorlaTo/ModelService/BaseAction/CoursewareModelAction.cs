/*
 * Keeps courseware models in the shared commodity queue and drives an embedded editor page in a
 * browser to import, export, save and read metadata of courseware documents. The public entry
 * points UpdateDB, ExportData, ImportFile and GetDocData first store the document folder, title or
 * callbacks in fields. They then either create a browser or post init again to the existing one.
 * The page answers through web_view_MessageReceivedEvent: "ready" leads to InitMBE, an "init"
 * reply updates the state and fires whichever callbacks are set, and an "archive" reply hands back
 * the archive path. Nothing clears these fields, so values set by one call are still used by later
 * replies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Model.Database;
using DorlaTo.Model.CommidityModel;
using System.Windows.Forms;
using DorlaTo.Model.TeachModel;
using DorlaTo.Common.Json;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.ModelService.CommidityQueueImp;
using System.IO;
using DorlaTo.Platform.Core.Service;
using Newtonsoft.Json;
using Microsoft.CSharp.RuntimeBinder;
using System.Xml.Linq;
using System.Xml.Serialization;
using DorlaTo.Model;
using DorlaTo.BookPack.Do;
using DorlaTo.Common;
using log4net;



namespace DorlaTo.ModelService.BaseAction
{
    /// <summary>
    /// 课件业务
    /// </summary>
    public class CoursewareModelAction : CommidityAction
    {
        private ILog _logger = LogManager.GetLogger("CoursewareModelAction");
        /// <summary>
        /// Set only by UpdateDB; when non-empty it is sent as the document title, and a successful
        /// init reply then triggers Save.
        /// </summary>
        private string name = string.Empty;
        /// <summary>
        /// Starts at None; the message handler moves it to Initialized or Failed, and ExportData
        /// and ImportFile use None to decide between creating a browser and posting init again.
        /// </summary>
        private MBEState mbeState = MBEState.None;
        private IBrowser web_view;
        /// <summary>
        /// Folder of the current document; InitMBE only proceeds when it resolves under the
        /// application base directory.
        /// </summary>
        private string file;
        private string importFile = null;
        private Action<string> ImportOK = null;
        private Action<string> exportOk = null;
        private Action<List<string>> getDocData = null;
        /// <summary>
        /// Metadata parsed from the latest successful init reply; the archive branch reads bookId
        /// and chapterId from it to build the export result.
        /// </summary>
        dynamic docData;

        public override void DeleteFromQueue(BookModel model)
        {
            CommidityQueueImp.CommidityQueue.Instance.CoursewareModelList.Remove(model as CoursewareModel);
        }

        public override void ImportData(BookModel model)
        {
            // Matches on commidity id, so a model whose id is already queued is ignored rather
            // than added twice.
            var list = from d in CommidityQueueImp.CommidityQueue.Instance.CoursewareModelList
                       where d.commidity.id == model.commidity.id
                       select d; //唯一性
            if (list.Count() == 0)
            {
                var newmodel = model as CoursewareModel;
                CommidityQueueImp.CommidityQueue.Instance.CoursewareModelList.Add(newmodel);
            }
        }
        public override void DeleteReleativeCommidity(BookModel model)
        {
        }
        public override void DeleteReleativeMemory(BookModel model)
        {
        }

        public override bool ShouldShow()
        {
            return false;
        }

        public override object FindCommidityEx(string comId)
        {
            commidity comm = null;
            MyApp.Facade.DaoLayer().CreateCommidityDao().TryGetCommidity(c => c.id == comId, out comm);
            return comm;
        }

        public override bool CanOpenCommity(BookModel model)
        {
            // A model can be opened only while it is not being downloaded again.
            return !model.ReDownLoading;
        }

        public override void SetCurrentCommidity(CurrentCommidity com, BookModel model)
        {
            var cw = model as CoursewareModel;
        }

        public override BookModel CreateInstance(string com_name)
        {
            var model = new CoursewareModel();
            // The commidity built by the base class takes the courseware type the model set.
            model.commidity = base.CreateCommidity(com_name, model);
            return model;
        }

        public override void UpdateDB(BookModel model)
        {
            // The name and folder are stored before InitWeb so the later init message carries the
            // title and its reply triggers Save; base.UpdateDB runs at once and does not wait for
            // the browser.
            name = model.commidity.com_name;
            // For example, CoursewareDir "C:\App\cw" and id "42" give "C:\App\cw\42".
            file = Path.Combine(GlobalVariant.Instance.CoursewareDir, model.commidity.id);
            InitWeb();
            base.UpdateDB(model);
        }

        public override void ExportData(BookModel model, string fileName, object readProgress)
        {
            file = Path.Combine(GlobalVariant.Instance.CoursewareDir, model.commidity.id);
            // If readProgress is not an Action<string>, exportOk becomes null and the init reply
            // posts no archive request.
            exportOk = readProgress as Action<string>;

            // A new browser is only created while the state is still None. Otherwise init is posted
            // again to the editor that already exists, and the callback set above waits on its reply.
            if (mbeState == MBEState.None)
                InitWeb();
            else
                InitMBE();
        }

        public override void ImportFile(string fileName, string resFile, object importProgress)
        {
            // importFile keeps its value after this call, so any later init message also carries
            // it as archiveFile.
            importFile = fileName;
            file = resFile;
            ImportOK = importProgress as Action<string>;

            if (mbeState == MBEState.None)
                InitWeb();
            else
                InitMBE();
        }

        public override void ImportFromPath(PubRVariant rVariant)
        {
            var comPath = rVariant.BookModel.GetResurceCommidityIDDir();
            var chapterPath = rVariant.TempUserPackingDatabaseDir;
            // The chapter folder must contain both dbChapter.xml and coursewaredb.xml;
            // XElement.Load and FileMode.Open throw when either file is missing.
            var xDatas = XElement.Load(chapterPath + "\\dbChapter.xml");
            var str = xDatas.Value;//课件chapter的数据
                                   //获取该章节课件数据
            XmlSerializer reader = new XmlSerializer(typeof(DbDatasSerializer));
            String path = chapterPath + "\\coursewaredb.xml";

            System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open);
            var coursewareserializer = reader.Deserialize(file);
            DbDatasSerializer data = coursewareserializer as DbDatasSerializer;
            file.Close();
            SaveDbData(data, rVariant);

            // The deserialized commidity is wrapped in a new model and queued through ImportData,
            // which skips it when that id is already in the queue.
            var coursewareModel = new CoursewareModel();
            coursewareModel.commidity = data.commidity;
            ImportData(coursewareModel);
        }
        private void SaveDbData(DbDatasSerializer dbdata, PubRVariant rVariant)
        {
        }

        private DbDatasSerializer GetCoursewareSer(CoursewareModel model)
        {
            var data = new DbDatasSerializer();
            data.commidity = model.commidity;

            return data;
        }

        /// <summary>
        /// Logs the outer exception and at most one level of inner exception; any deeper inner
        /// exceptions are not written.
        /// </summary>
        public void DumpException(Exception ex)
        {
            this._logger.Error("--------- Outer Exception Data ---------");
            this.WriteExceptionInfo(ex);
            ex = ex.InnerException;
            if (ex != null)
            {
                this._logger.Error("--------- Inner Exception Data ---------");
                this.WriteExceptionInfo(ex);
                ex = ex.InnerException;
            }
        }

        public void WriteExceptionInfo(Exception ex)
        {
            this._logger.ErrorFormat("Message: {0}", ex.Message);
            this._logger.ErrorFormat("Exception Type: {0}", ex.GetType().FullName);
            this._logger.ErrorFormat("Source: {0}", ex.Source);
            this._logger.ErrorFormat("StrackTrace: {0}", ex.StackTrace);
            this._logger.ErrorFormat("TargetSite: {0}", ex.TargetSite);
        }

        #region --mbeditor--

        /// <summary>
        /// Each call creates a new browser, subscribes the handler and replaces web_view, so later
        /// posts go to the newest browser. The loaded page signals "ready", which leads to InitMBE.
        /// </summary>
        public void InitWeb()
        {
            web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser("课件导入导出");
            web_view.MessageReceivedEvent += web_view_MessageReceivedEvent;
            web_view.Init();

            var uri = new BrowserUri()
            {
                AbsolutePath = AppDomain.CurrentDomain.BaseDirectory,
                RelativePath = "assets/mbeditor/editor-shell.xhtml#embed",
                Query = "",
                CertPath = "chrome://uclass/content/"
            };
            web_view.Navigate(uri);
        }

        /// <summary>
        /// The result arrives later: on a successful init reply the callback receives a list of
        /// title, bookId and chapterId, in that order.
        /// </summary>
        public void GetDocData(BookModel model, Action<List<string>> data)
        {
            file = Path.Combine(GlobalVariant.Instance.CoursewareDir, model.commidity.id);
            InitWeb();

            getDocData = data;
        }

        void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            try
            {
                // The body must be JSON with a type field; parse or member-access failures land in
                // the catch and are logged as a warning.
                dynamic json_object = JsonConvert.DeserializeObject(messageBody);
                switch ((string)json_object.type)
                {
                    case "ready":
                        InitMBE();
                        break;
                    case "init":
                        // On an init error the user sees a message box, the state becomes Failed
                        // and no callback fires.
                        if (json_object.error != null)
                        {
                            MessageBox.Show("该文件不是标准的课件格式，无法打开！");
                            _logger.Error("CoursewareModelAction/MessageReceived:Init Failed:" + messageBody);
                            mbeState = MBEState.Failed;
                            break;
                        }
                        _logger.Info("CoursewareModelAction/MessageReceived:Initialized:" + messageBody);
                        mbeState = MBEState.Initialized;

                        // docMetadata is turned back into text and parsed again, so docData is its
                        // own object for the later archive reply.
                        docData = JsonConvert.DeserializeObject(json_object.docMetadata.ToString());
                        // Each callback field is checked separately, so one init reply can notify
                        // the importer, request an archive, return doc data and save, in that
                        // order.
                        if (ImportOK != null)
                        {
                            ImportOK(docData.title.ToString());
                        }
                        if (exportOk != null)
                        {
                            postExport();
                        }

                        if (getDocData != null)
                        {
                            var docDataList = new List<string>();
                            docDataList.Add(docData.title.ToString());
                            docDataList.Add(docData.bookId.ToString());
                            docDataList.Add(docData.chapterId.ToString());
                            getDocData(docDataList);
                        }

                        if (name != string.Empty)
                        {
                            //init info OK, save basic infomation
                            Save();
                        }
                        break;
                    case "archive":
                        if (json_object.error != null)
                        {
                            _logger.Error("CoursewareModelAction/MessageReceived:Archive Failed:" + messageBody);
                            mbeState = MBEState.Failed;
                            return;
                        }
                        _logger.Error("CoursewareModelAction/MessageReceived:ArchiveOK:" + messageBody);
                        if (exportOk != null)
                        {
                            // For example, archiveFile "out/a.zip", bookId "b1" and chapterId "c3"
                            // give "out/a.zip?b1#c3".
                            string archive = String.Format("{0}?{1}#{2}", json_object.archiveFile.ToString(), docData.bookId.ToString(), docData.chapterId.ToString());
                            exportOk(archive);
                        }
                        break;
                    default:
                        _logger.Warn("CoursewareModelAction/MessageReceived:Unknown type:" + messageBody);
                        break;
                }
            }
            catch (Exception ex)
            {
                _logger.WarnFormat("CoursewareModelAction/MessageReceived:", ex);
            }
        }

        void InitMBE()
        {
            // The editor needs docDir relative to the base directory with forward slashes: base
            // "C:\App\" and file "C:\App\data\cw\42" give "data/cw/42".
            string docRoot = Path.GetFullPath(file);
            string absolutePath = AppDomain.CurrentDomain.BaseDirectory;
            if (docRoot.IndexOf(absolutePath) == 0)
                docRoot = docRoot.Substring(absolutePath.Length).Replace(@"\", @"/");
            else
            {
                // Nothing is posted here and the state is not changed, so no init reply and no
                // callback follow.
                _logger.ErrorFormat("CoursewareModelAction/InitMBE:docDir '{0}' is not under baseDir '{1}'", docRoot, absolutePath);
                return;
            }

            dynamic init = new DynamicJsonObject();
            dynamic doc = new DynamicJsonObject();

            init.type = "init";
            init.storageDir = absolutePath;
            init.storageUrl = "chrome://uclass/content/";
            init.docDir = docRoot;
            init.silent = true;
            // archiveFile is only included when an import file path was set by ImportFile.
            if (!string.IsNullOrWhiteSpace(importFile))
            {
                init.archiveFile = importFile;
            }
            if (name != string.Empty)
            {
                doc.title = name;
            }

            // docMetadata is always sent; it carries no title when name is empty.
            init.docMetadata = doc;

            string json_str = init.ToString();
            _logger.Info("CoursewareModelAction/InitMBE:" + json_str);

            web_view.PostWebPageMessage(json_str);
        }

        /// <summary>
        /// Posts a message whose only field is type "save"; it is sent after a successful init
        /// reply when a name is set.
        /// </summary>
        void Save()
        {
            dynamic save = new DynamicJsonObject();
            save.type = "save";

            web_view.PostWebPageMessage(save.ToString());
        }

        /// <summary>
        /// The editor's "archive" reply is handled in the message handler, which passes the archive
        /// path with book and chapter ids to exportOk.
        /// </summary>
        void postExport()
        {
            dynamic export = new DynamicJsonObject();
            export.type = "archive";

            string archive = export.ToString();
            _logger.Info("CoursewareModelAction/postExport:" + archive);

            web_view.PostWebPageMessage(archive);
        }

        /// <summary>
        /// Progress of the embedded editor as seen by this class; only None, Initialized and Failed
        /// are assigned here.
        /// </summary>
        private enum MBEState
        {
            None,
            Ready,
            Initialized,
            Failed
        }
        #endregion
    }
}
