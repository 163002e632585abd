/*
 * Backs the homework screens for both teacher and student, and talks to a script front end through
 * three events. EventHwHandler pushes results tagged with an EnumHomeWork kind. EventInteractiveJs
 * asks the front end for its selected questions. EventAssigningHw reports the outcome of a
 * publish. Callers set data and HwModel, then call DoHw, or they run one of the commands. openXtz
 * must run first, because it sets bmodel, currentBookTopic and the chapter caches that every
 * chapter edit reads. One AutoResetEvent and the iscontinue flag turn the asynchronous front-end
 * reply, upload and download into blocking steps, and only one such wait may be pending at a time.
 */
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.Homework.View;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ServerModel;
using DorlaTo.Model.ViewModel;
using DorlaTo.ModelService;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Error;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Util;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace DorlaTo.Homework.NewHomeWork
{
    /// <summary>
    /// Each front-end result goes out through EventHwHandler. Its EnumHomeWork tag tells the
    /// receiver how to read the first and third arguments, which change from one kind to the next.
    /// </summary>
    public class HomeWorkViewModel : ViewModel
    {
        /// <summary>
        /// The lock object is static, so notice handling in HomeworkBus_NewHomeworkMessaging is
        /// serialised across every instance of this view model, not just this one.
        /// </summary>
        private static object _lockobj = new object();

        #region  =========Events===========

        /// <summary>
        /// Callers pass different things as the first argument: null, the catalog JSON, a
        /// serialised notice, or a PublishHomeWorkResultTC. The third argument carries the model
        /// that matches the tag.
        /// </summary>
        public event Action<object, EnumHomeWork, object> EventHwHandler; //通知作业前端主动执行事件

        /// <summary>
        /// Raised once at the end of AssigningHwClick with either the success or the failure text.
        /// The sending dialog is closed only when this event has a subscriber.
        /// </summary>
        public event Action<string> EventAssigningHw; //通知成功提示语

        /// <summary>
        /// waitingHomeworkData raises this with createHws and then blocks. A handler must lead to
        /// SetAutoResetEventState or ResetAutoResetEventState, or the calling thread keeps waiting.
        /// </summary>
        public event Action<EnumHomeWork> EventInteractiveJs; //作业前端执行主动JS方法

        #endregion

        /// <summary>
        /// Holds the explanation popup while it is open. Its FormClosing handler sets it back to
        /// null, so popupExplainWin keeps at most one explanation window alive.
        /// </summary>
        private FrmPopWin frmexplain;

        /// <summary>
        /// Holds the student's homework list. QuerystuHomeworkList fills it and DoViewHomework
        /// searches it by homeworkClassId.
        /// </summary>
        private IEnumerable<HomeworkStudentListViewModel> hlist;
        private readonly ILog _logger = LogManager.GetLogger("moduleHomework");

        #region    =========Parameters==========

        /// <summary>
        /// Name of the topic list file inside each homework folder's data subfolder. Readers build
        /// the path as data//homework.json below the homework folder.
        /// </summary>
        private string _homeworkname = "homework.json";
        /// <summary>
        /// Subfolder under the book's resource directory. It holds one &lt;chapterid&gt;.json topic
        /// list per chapter, read by GetCharpterJson and rewritten by the edit methods.
        /// </summary>
        private string _homeEntity = "Entity";
        private string _explain = "Explain"; //习题课讲解
        private string _endFlag = "anwser.dat"; //下载完成标志
        /// <summary>
        /// Subfolder under a homework folder that holds each student's unpacked solution steps,
        /// with one folder per user id.
        /// </summary>
        private string _answerproduce = "produce";
        /// <summary>
        /// Set only while the modal viewer in ViewStudentProduce is open. This lets download
        /// callbacks ask it to refresh, and each of those calls checks it for null first.
        /// </summary>
        private FrmViewAnswerProduce _produce;
        /// <summary>
        /// A single event serves three waits: front-end data, upload and download. AutoReset means
        /// each Set releases one waiter and then resets. A Set that arrives with no waiter stays
        /// pending and lets the next WaitOne return at once.
        /// </summary>
        private AutoResetEvent autoResetEvent = new AutoResetEvent(false);

        // 作业数据来源标志 net：家校互动  local:本地
        private string dataBz = "net";

        // 缓存布置作业对应的课本章节列表
        private List<TEXTBOOK_CHAPTER> _cacheChapter = new List<TEXTBOOK_CHAPTER>();
        /// <summary>
        /// The book currently open. openXtz sets it, and every chapter file path is built from its
        /// GetResurceCommidityIDDir, so the chapter methods need openXtz to have run first.
        /// </summary>
        private TeachAssModel bmodel = null;
        // 缓存打开课本的题目
        private BookTopic currentBookTopic = new BookTopic();

        /// <summary>
        /// One BookTopic per book platform id opened so far. Reopening a book reuses its cached
        /// catalog JSON, chapter list and loaded chapters instead of reading them again.
        /// </summary>
        private List<BookTopic> _cachetopic = new List<BookTopic>();

        /// <summary>
        /// The open book's resource folder, UserResourceDir\tass_&lt;platform id&gt;.
        /// getexamination copies the files that topics refer to out of this folder.
        /// </summary>
        private string currentbookdir = "";

        private string _sname;
        private DateTime _hwdate;

        public string HomeName { get; set; }

        public string SubjectName
        {
            get { return _sname; }
            set { _sname = value; }
        }

        public string SubjectID { get; set; }

        public DateTime HwDate
        {
            get { return _hwdate; }
            set { _hwdate = value; }
        }

        public string HwID { get; set; }

        /// <summary>
        /// Selects which branch DoHw runs. Values that DoHw does not handle do nothing.
        /// </summary>
        public EnumHomeWork HwModel { get; set; }

        /// <summary>
        /// Display names of the target classes. They are shown in the confirm dialog and sent with
        /// the publish call next to classIds.
        /// </summary>
        public string classes { get; set; }

        public string classIds { get; set; }

        public string disid { get; set; }

        public int topicnum { get; set; }

        /// <summary>
        /// Input slot whose type depends on the call. It holds a TeachAssModel for createHws, a
        /// List&lt;string&gt; for viewscoreresult and a HomeWorkPublished for viewnewWorks. For
        /// save and publish it holds the questions pushed by the front end, which
        /// getHomeworkDataAJson reads.
        /// </summary>
        public object data { get; set; }

        #endregion


        /// <summary>
        /// Single student score window. It is created on demand and cleared by frm_Disposed.
        /// </summary>
        ScoreFrm frm;

        /// <summary>
        /// The due date defaults to tomorrow.
        /// </summary>
        public HomeWorkViewModel()
        {
            _hwdate = DateTime.Now.Date.AddDays(1);
            // The publish and download flows abort when this is false, so it starts true and the
            // first run can proceed.
            iscontinue = true;
        }

        /// <summary>
        /// Unsubscribes from the bus first so that no notice arrives after the fields below are
        /// cleared.
        /// </summary>
        public override void Dispose()
        {
            FacadeExtension.BusLayer(MyApp.Facade).HomeworkBus.NewHomeworkMessaging -=
                HomeworkBus_NewHomeworkMessaging;
            _cacheChapter.Clear();
            _cacheChapter = null;
            _cachetopic.Clear();
            _cachetopic = null;
            hlist = null;
            EventHwHandler = null;
            EventAssigningHw = null;
            EventInteractiveJs = null;
            bmodel = null;
            autoResetEvent = null;
            base.Dispose();
        }

        // 教师端写作业
        private void writeHomeWork(string homepath)
        {
            // Student side, for homework that has not been done yet. It loads the homework's topic
            // list and sends it for answering, with no result attached.
            try
            {
                string _jsonstr = "";
                // The result is homepath\data//homework.json. Windows path handling accepts the
                // doubled slash.
                using (StreamReader reader = new StreamReader(Path.Combine(homepath, string.Format("{0}//{1}", "data", _homeworkname)), Encoding.UTF8))
                {
                    _jsonstr = reader.ReadToEnd();
                    reader.Close();
                }
                // result stays null and homeworkid stays empty, which together with
                // viewlocalanswer marks an unanswered view. A missing file or bad JSON ends in the
                // catch, and the front end then receives nothing.
                List<TopicModel> _datas = JsonConvert.DeserializeObject<List<TopicModel>>(_jsonstr);
                CompeleteHomeWorkResultStu result = new CompeleteHomeWorkResultStu()
                {
                    content = _datas,
                    result = null,
                    homeworkid = "",
                    homeworkpath = homepath
                };
                if (EventHwHandler != null)
                {
                    EventHwHandler(null, EnumHomeWork.viewlocalanswer, result);
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("写作业异常:", ex);
            }
        }

        //查看学生习题讲解
        public void ViewStudentProduce(string homeworkpath, string userid, string topicId)
        {
            // Shown modally. While it is open, _produce is non-null, so asycDownStudentProduce
            // callbacks can refresh it. It is cleared once the dialog closes.
            _produce = new FrmViewAnswerProduce(homeworkpath, _answerproduce, userid, topicId);
            _produce.ShowDialog();
            _produce = null;
        }

        /// <summary>
        /// 获得学生端未完成的作业列表
        /// </summary>
        /// <returns></returns>
        public void QuerystuHomeworkList(string subjectid)
        {
            try
            {
                // Replaces the cached list on every call, so a later DoViewHomework searches the
                // newest list.
                this.hlist = FacadeExtension.BusLayer(MyApp.Facade).HomeworkBus.GetHomeworkListBySubject(subjectid);
                if (EventHwHandler != null)
                {
                    // ToList hands the front end a materialised copy. A null list from the bus
                    // throws here and the error is only logged.
                    EventHwHandler(null, EnumHomeWork.getStuHomeWorkList, hlist.ToList());
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("查看学生端作业列表异常:", ex);
            }
        }

        /// <summary>
        /// 学生端查看作业或者结果
        /// </summary>
        public void DoViewHomework(string homeworkid)
        {
            try
            {
                // Looks up the entry by homeworkClassId. If hlist was never loaded, Where throws,
                // and the catch below only logs it.
                IEnumerable<HomeworkStudentListViewModel> info = hlist.Where(t => t.homeworkClassId == homeworkid);
                // hlist comes from QuerystuHomeworkList and must be loaded before this is called.
                if (info == null || info.Count() == 0)
                {
                    return;
                }
                HomeworkStudentListViewModel obj = info.First();
                // State 0 opens the homework for writing, and any other state shows the answer
                // statistics. For example, an entry with state 2 goes to viewstuHomeWorkresult
                // using its homeworkClassId and folder path.
                if (obj.state == 0)
                {
                    writeHomeWork(obj.homeworkPath);
                }
                else
                {
                    viewstuHomeWorkresult(obj.homeworkClassId, obj.homeworkPath);
                }
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }
        }

        // 出错后生成本地文件，采集日志传给后台
        private void viewerror()
        {
            // Only tells the front end where the error folder is, UserDir\errors. Collecting and
            // exporting the files is left to the event handler.
            try
            {
                String desdir = Path.Combine(GlobalVariant.Instance.UserDir, "errors");
                if (EventHwHandler != null)
                {
                    EventHwHandler(null, EnumHomeWork.export, desdir);
                }
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }
        }

        // 教师端查看单个学生作业结果
        private void ViewSingleStudentResult()
        {
            // The expected layout is [0] user id, [1] the second query argument, [2] homework id
            // and [3] subject id. A shorter list throws inside the try below and the error is only
            // logged.
            List<string> input = data as List<string>;
            if (input == null || input.Count() == 0)
            {
                return;
            }
            string _strValue, _homeid;
            string userid = "";
            string strsid = "";
            try 
            { 
                userid = input[0];
                _strValue = input[1];
                _homeid = input[2];
                strsid = input[3];
                // A null answer means nothing is shown and no download starts.
                HomeworkCompleteNModel hwcn = FacadeExtension.BusLayer(MyApp.Facade)
                    .HomeworkBus.QueryHomeWorkComByUserAndId(userid, _strValue, _homeid);
                if (hwcn == null)
                {
                    return;
                }
                // The folder path is built by plain concatenation, so UserHomeworksDir must
                // already end with a separator, the same as in createHomeWorkPath.
                string homeworkpath = string.Format("{0}{1}", GlobalVariant.Instance.UserHomeworksDir, _homeid);
                string _jsonstr = "";
                using (StreamReader reader = new StreamReader(Path.Combine(homeworkpath, string.Format("{0}//{1}", "data", _homeworkname)), Encoding.UTF8))
                {
                    _jsonstr = reader.ReadToEnd();
                    reader.Close();
                }
                List<TopicModel> _datas = JsonConvert.DeserializeObject<List<TopicModel>>(_jsonstr);
                List<HomeworkStudentNModel> all = new List<HomeworkStudentNModel>();
                // On-time and late submitters are merged into one student list, and the current
                // student is picked from it by user id.
                if (hwcn.ontimeMem != null)
                {
                    all.AddRange(hwcn.ontimeMem);
                }
                if (hwcn.timeoutMem != null)
                {
                    all.AddRange(hwcn.timeoutMem);
                }
                IEnumerable<HomeworkStudentNModel> te = all.Where(s => s.userId == userid);
                CompeleteHomeWorkResultSingleStu _result = new CompeleteHomeWorkResultSingleStu
                {
                    homeworkContent = _datas,
                    homeWork = hwcn.homeWork,
                    curStudentHomeworkResult = hwcn.homeWorkComplete,
                    classCorrectRate = hwcn.homeWorkSta.classCorrectRate,
                    topicStatics = hwcn.homeWorkTopicSta,
                    homeworkPath = homeworkpath,
                    students = all,
                    homeworkId = _homeid,
                    subjectId = strsid,
                    curStudent = (te == null ? null : te.FirstOrDefault()),
                    serverUrl = Path.Combine(MyApp.HostUri.OriginalString, "getAvatar.anys?userId=")
                };
                if (EventHwHandler != null)
                {
                    EventHwHandler(null, EnumHomeWork.viewscoreresult,
                        _result);
                }
                // The solution-step download starts after the result has been pushed, so the view
                // can appear before those files arrive.
                asycDownStudentProduce(userid, homeworkpath, hwcn.attList);
            }
            catch (Exception ex)
            {
                _logger.Warn("教师端查看单个学生结果异常:", ex);
            }
        }


        /// <summary>
        /// 下载学生解题过程
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="attList"></param>
        public void asycDownStudentProduce(string userid, string homepath, List<HomeWorkDisAtt> attList)
        {
            // Only the first attachment is used. With no attachments, filename and fileid stay
            // empty, and that case is handled as no solution steps.
            string filename = "";
            string fileid = "";
            if (attList != null && attList.Count > 0)
            {
                filename = attList[0].title;
                fileid = attList[0].attId;
            }

            //判断缓存中是否已经有下载的解题过程
            string produce_dir = string.Format("{0}\\{1}", homepath, _answerproduce);
            // The shared produce folder is created on every call, before the per-user folder is
            // checked.
            FileHelper.CreateDirectoy(produce_dir);
            string userpath = string.Format("{0}\\{1}", produce_dir, userid);
            // The existence of the user's folder is the cache test. Once the folder is created, a
            // later call never downloads again, even while a download is still in progress, and
            // only refreshes the viewer.
            if (!FileHelper.IsDirExist(userpath))
            {
                try
                {
                    FileHelper.CreateDirectoy(userpath);
                    // With no attachment the end flag is written at once, so the viewer treats the
                    // student as finished with no steps.
                    if (string.IsNullOrEmpty(fileid))
                    {
                        createDownloadEnd(userpath);
                        if (_produce != null)
                        {
                            _produce.CheckUserProduce();
                        }
                    }
                    else
                    {
                        // The zip is saved inside the user's own folder and named by attachment
                        // id, as produce\<userid>\<attId>.zip. The callback deletes it after
                        // unpacking.
                        string zipfile = Path.Combine(userpath, string.Format("{0}.zip", fileid));
                        FacadeExtension.BusLayer(MyApp.Facade).HomeworkBus.DownLoadHomeWork(zipfile, fileid, filename,
                            (e) =>
                            {
                                // Runs when the download completes. The zip is unpacked and
                                // deleted before the end flag is written, so the flag marks a
                                // complete folder.
                                FacadeExtension.BusLayer(MyApp.Facade)
                                    .HomeworkBus.UnZipHomeWork(userpath, e.LocalFullFileName, false);
                                FileHelper.DeleteFile(e.LocalFullFileName);
                                createDownloadEnd(userpath);
                                if (_produce != null)
                                {
                                    _produce.CheckUserProduce();
                                }
                            });
                    }
                }
                catch
                {
                    // Removing the folder lets a later call try the download again instead of
                    // seeing a cached empty folder.
                    FileHelper.DeletePath(userpath);
                }
            }
            else
            {
                // The folder is already present, from a finished or running download, so the
                // viewer is only asked to re-check it.
                if (_produce != null)
                {
                    _produce.CheckUserProduce();
                }
            }
        }

        /// <summary>
        /// File.Create returns an open stream, and closing it at once releases the handle so the
        /// empty flag file can be read or deleted. An existing flag file is truncated to zero
        /// bytes.
        /// </summary>
        private void createDownloadEnd(string userpath)
        {
            //写一个下载成功标识文件
            File.Create(Path.Combine(userpath, _endFlag)).Close();
        }

        // 教师端查看学生作业情况结果统计
        private void viewstuHomeWorkresult(string answerid, string homepath)
        {
            // Teacher-side statistics for one student answer. The server result is combined with
            // the homework's local topic list.
            try
            {
                // Stays empty. The front end gets the folder path and the statistics, but no
                // homework id.
                string homivorkid = "";
                HomeworkAnswerStaticsViewModel result =
                    FacadeExtension.BusLayer(MyApp.Facade)
                        .HomeworkBus.GetHomeworkAnswerStaticsInfo(answerid);
                // No statistics means nothing is read from disk and no event is raised.
                if (result == null)
                {
                    return;
                }
                string _jsonstr = "";
                using (StreamReader reader = new StreamReader(Path.Combine(homepath, string.Format("{0}//{1}", "data", _homeworkname)), Encoding.UTF8))
                {
                    _jsonstr = reader.ReadToEnd();
                    reader.Close();
                }
                List<TopicModel> _datas = JsonConvert.DeserializeObject<List<TopicModel>>(_jsonstr);
                CompeleteHomeWorkResultStu _result = new CompeleteHomeWorkResultStu()
                {
                    content = _datas,
                    result = result,
                    homeworkid = homivorkid,
                    homeworkpath = homepath
                };
                if (EventHwHandler != null)
                {
                    EventHwHandler(null, EnumHomeWork.viewstudentanswerresult,
                        _result);
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("查看学生回答结果异常:", ex);
            }
        }


        /// <summary>
        /// Centres ctrl2 horizontally inside ctrl and keeps its Y. An odd difference rounds toward
        /// zero.
        /// </summary>
        public void setcenter(Control ctrl, Control ctrl2)
        {
            ctrl2.Location = new Point((ctrl.Width - ctrl2.Width) / 2, ctrl2.Location.Y);
        }

        /// <summary>
        /// Shape of the JSON the front end sends on submit. Every field is text. Newtonsoft matches
        /// these field names to JSON keys without regard to case by default.
        /// </summary>
        class homeworkresult
        {
            public string homeworkClassId;

            public string errorCount;

            public string correctCount;

            public string correctRate;

            public string starLevel;

            public string content;

            public string topicId;

            public string topicResult;
        }

        /// <summary>
        /// The JSON fields are strings. Numeric counts fall back to 0 when they cannot be parsed.
        /// </summary>
        public void submithomework(string json)
        {
            try
            {
                // Input that does not deserialise to an object ends in the catch, so the answer is
                // only logged and not sent.
                homeworkresult _result = strtoobj<homeworkresult>(json);
                // correctRate is passed through as text. The three count fields go through
                // GetIntValue, so "3" becomes 3, while "3.5" or "" becomes 0.
                HomeworkAnswerViewModel _hwanswer = new HomeworkAnswerViewModel()
                {
                    content = _result.content,
                    correctCount = GetIntValue(_result.correctCount),
                    correctRate = _result.correctRate,
                    errorCount = GetIntValue(_result.errorCount),
                    homeworkClassId = _result.homeworkClassId,
                    starLevel = GetIntValue(_result.starLevel),
                    topicId = _result.topicId,
                    topicResult = _result.topicResult
                };
                // Sending runs on the calling thread. A bus exception is logged and the caller
                // gets no signal.
                FacadeExtension.BusLayer(MyApp.Facade).HomeworkBus.SumbitHomework(_hwanswer);
            }
            catch (Exception ex)
            {
                _logger.Warn("学生端提交作业异常", ex);
            }
        }

        /// <summary>
        /// Returns 0 for null or non-numeric text.
        /// </summary>
        private int GetIntValue(string value)
        {
            int val = 0;
            int.TryParse(value, out val);
            return val;
        }

        /// <summary>
        /// Returns the cached list object itself, not a copy, so changes the caller makes alter the
        /// chapter cache that later edits save.
        /// </summary>
        public List<TopicModel> GetContextJsonStr(string chapterid)
        {
            return GetCharpterJson(chapterid);
        }

        /// <summary>
        /// Saves the selected questions as a local draft with state 0, without uploading. The GUID
        /// folder name serves as both homework_id and filePath, which PublishHomeWork later
        /// combines with the homework directory.
        /// </summary>
        public ICommand SaveLocalHomeWork
        {
            get
            {
                // A new command object is built each time this property is read.
                string commandname = "保存";
                ClickCommand clickCommand = new ClickCommand(StandardCommands.GenerateCommandID(),
                    commandname,
                    (o, e) =>
                    {
                        try
                        {
                            DebugHelper.PerformanceCounter("性能测试-点击保存作业确定按钮开始");
                            List<TopicModel> _datas = new List<TopicModel>();
                            string _json = "";
                            // Uses the same handshake as publishing: it asks the front end for the
                            // selection and blocks until it is signalled. The data read next is
                            // whatever the front end stored before signalling.
                            waitingHomeworkData();
                            getHomeworkDataAJson(out _datas, out _json);
                           //试题
                            if (!checkHomework(_datas))
                            {
                                return;
                            }
                            var upzip = createHomeWorkPath();
                            string timepath = upzip.Item1;
                            string jname = upzip.Item2;
                            string hwid = upzip.Item3;
                            // Writes homework.json into the new folder and copies the referenced
                            // resources. The record saved next stores the deadline as HwDate's
                            // date with a fixed 23:59:59 time, and the topic count as the number
                            // of selected questions.
                            getexamination(_datas, timepath, _json, jname);
                            //作业信息保存到本地
                            FacadeExtension.BusLayer(MyApp.Facade)
                                .HomeworkBus.AddTeacherHomeWork(new homework()
                                {
                                    title = HomeName,
                                    class_id = classIds,
                                    class_name = classes,
                                    subject = SubjectName,
                                    subject_id = SubjectID,
                                    state = 0,
                                    teacher_id = GlobalVariant.Instance.User.id,
                                    teacher_name = GlobalVariant.Instance.User.name,
                                    dead_line = HwDate.ToString("yyyy-MM-dd 23:59:59"),
                                    memo = "",
                                    topics_count = _datas.Count(),
                                    homework_id = hwid,
                                    filePath = hwid,
                                    create_time = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss")
                                });
                            DebugHelper.PerformanceCounter("性能测试-显示布置成功提示窗口结束");
                            using (MessageBoxDlg dialog = new MessageBoxDlg())
                            {
                                dialog.InitialData("保存本地成功！", "", MessageBoxButtons.OK,
                                    MessageBoxDlgIcon.success);
                                dialog.ShowDialog();
                            }
                        }
                        catch (Exception ex)
                        {
                            _logger.Warn(ex);
                        }
                    });
                return clickCommand;
            }
        }

        /// <summary>
        /// model 0 views the local homework, and any other value publishes it.
        /// </summary>
        public void DoHomeWork(int model, HomeWorkPublished work)
        {
            // Any non-zero model, for example 1, goes to PublishHomeWork, which asks for classes
            // and uploads.
            if (model == 0)
            {
                //查看本地作业
                FacadeExtension.UILayer(MyApp.Facade).HomeWorkUI.ViewHomeWork(work);
            }
            else
            {
                //发布本地作业生成新作业数据
                PublishHomeWork(work);
            }
        }

        // 发布作业/或者保存作业
        public void PublishHomeWork(HomeWorkPublished hw)
        {
            try
            {
                // Republishes a saved local draft. The draft's record supplies the deadline, and
                // the class chosen here replaces any class set earlier.
                DateTime _bgndate = DateTime.Now;
                #region 选择班级

                FrmChooseClass classdlg = new FrmChooseClass();
                // Cancelling throws. The catch at the bottom only logs, so a cancelled choice
                // quietly ends the publish.
                if (classdlg.ShowDialog() == DialogResult.Cancel)
                {
                    throw new ApplicationException("未选择班级！");
                }
                var cls = classdlg.getSelectClass;
                string classid = cls.classId;
                string classname = cls.className;

                #endregion

                #region  作业信息

                // The chosen class is written both into the passed record and into this view
                // model's fields, because submitexamination reads the fields.
                hw.class_id = classid;
                hw.class_name = classname;
                classes = classname;
                classIds = classid;
                SubjectName = hw.subject;
                SubjectID = hw.subjectId;
                HomeName = hw.title;
                // The deadline the homework was saved with.
                HwDate = DateTime.Parse(MyApp.Facade.DaoLayer().CreateHomeworkDao().GetModelsByCriteria(s => s.homework_id == hw.homework_id).First().dead_line);
                // HwID is set to the draft's id. The publish below also uses hw.homework_id as the
                // server homework id.
                HwID = hw.homework_id;

                #endregion

                //生成作业压缩包上传
                string homeworkzip =
                    zipHomework(
                        Path.Combine(GlobalVariant.Instance.UserHomeworksDir, hw.filePath));

                #region 提交作业

                // zipHomework returns only after the upload callback has fired. CancleCom or
                // ResetAutoResetEventState leaves this flag false.
                if (!iscontinue)
                {
                    using (MessageBoxDlg dialog = new MessageBoxDlg())
                    {
                        dialog.InitialData("提交作业失败！", "", MessageBoxButtons.OK,
                            MessageBoxDlgIcon.warning);
                        dialog.ShowDialog();
                    }
                    // Restored so that the next publish or download is not aborted by this
                    // failure.
                    iscontinue = true;
                    return;
                }

                // unfinished_number is sent as the topic count, and a non-numeric value throws in
                // Convert.ToInt32.
                if (!submitexamination(Convert.ToInt32(hw.unfinished_number), hw.homework_id,
                    homeworkzip))
                {
                    // Throwing skips the state change and the zip deletion below, and the catch
                    // only logs it.
                    throw new ApplicationException("上传数据异常！");
                }
                // State 1 marks the local record as published, and this happens only after a
                // successful publish.
                FacadeExtension.BusLayer(MyApp.Facade).HomeworkBus.SetHomeWorkState(1, hw.homework_id);

                //删除本地作业
                deleteHomeworkFile(homeworkzip);

                #endregion
                // Timing marker written after the local zip has been removed.
                DebugHelper.PerformanceCounter("性能测试-显示布置成功提示窗口结束");

                //打开发布后的作业
                FacadeExtension.UILayer(MyApp.Facade).HomeWorkUI.ViewHomeWork(hw);
                DebugHelper.PerformanceCounter("性能测试-发布作业耗时", _bgndate);
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }
        }

        // 章节试题数据
        public List<TopicModel> AppendTopicIndexs(string chapterid)
        {
            // Opens the add-topic dialog for the chapter. A null or empty result means the user
            // added nothing, so the cache and file stay untouched.
            List<TopicModel> res = showEditWin(chapterid);
            if (res == null || res.Count == 0)
            {
                return null;
            }
            // New topics go to the front of the chapter list and the chapter file is rewritten.
            // The list returned next comes from that updated cache.
            UpdateCharpterCache(chapterid, res);
            return GetCharpterJson(chapterid);
        }

        // 习题讲解
        public void explainTopic(string bookId, string chapterId, string topicId)
        {
            // Topics are matched by the first data entry's topic id, the same key used by the
            // other topic methods.
            List<TopicModel> datas = GetCharpterJson(chapterId);
            TopicModel tp = datas.Find(t => t.data[0].topic.id == topicId);
            if (tp == null)
            {
                return;
            }
            // The path field is left empty. The book and chapter ids travel with the topic so the
            // explanation window has its context.
            explainTopicModel data = new explainTopicModel()
            {
                tp = tp,
                tpath = "",
                bookId = bookId,
                chapterId = chapterId
            };
            // Saved as CacheDir\Explain\<topicId>.json, which overwrites any earlier explanation
            // file for the same topic. It is written before the window opens.
            string _jsontpathdir = Path.Combine(Path.Combine(GlobalVariant.Instance.CacheDir, _explain),
                string.Format("{0}.json", topicId));
            saveLocalfile(chapterId, _jsontpathdir, new List<explainTopicModel>() { data });
            popupExplainWin(topicId);
        }

        /// <summary>
        /// 习题讲解 frmpopwin
        /// </summary>
        /// <param name="topicId"></param>
        private void popupExplainWin(string topicId)
        {
            // Only one explanation window exists at a time. The field is non-null exactly while it
            // is open.
            if (frmexplain == null)
            {
                frmexplain = new FrmPopWin();
                FrmExplain ctrl = new FrmExplain(topicId);
                // Clearing the field on close lets the next request build a fresh window.
                frmexplain.FormClosing += (o, e) =>
                {
                    if (frmexplain != null)
                    {
                        frmexplain = null;
                    }
                };
                frmexplain.Text = "习题讲解";
                // A Form must have TopLevel set to false before it can be hosted inside another
                // control, as it is here inside the popup.
                ctrl.TopLevel = false;
                frmexplain.AddControl(ctrl);
                ctrl.Show();
                frmexplain.Show();
                frmexplain.StartPosition = FormStartPosition.CenterScreen;
                frmexplain.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // A second request only brings the open window forward and shows a notice. The new
                // topicId is ignored, so the window keeps its first topic.
                frmexplain.BringToFront();
                MessageBox.Show("试题讲解已经打开！");
            }
        }

        // 试题修改
        public List<TopicModel> UpdateTopic(string chapterid, string topicid)
        {
            // Edit flow: find the topic, run the edit dialog, insert the edited copy, then rewrite
            // the chapter file. Both not found and cancel return null.
            List<TopicModel> _datas = GetCharpterJson(chapterid);
            TopicModel tp = _datas.Find(t => t.data[0].topic.id == topicid);
            if (tp == null)
            {
                return null;
            }
            // Topics of type "3" are excluded from editing and give the same null result as a
            // missing topic.
            if (tp.data[0].topic.topic_type == "3")
                return null;
            // The edit dialog is given the book resource folder, so bmodel must be set. A null
            // Data means the dialog was closed without saving.
            List<TopicModel> res = showEditWin2(tp);
            if (res == null)
            {
                return null;
            }
            // The list now holds both the original and the edited copy right after it. The whole
            // list is then written to Entity\<chapterid>.json.
            updateSingleTopic(_datas, res[0]);
            saveLocalfile(chapterid, Path.Combine(Path.Combine(bmodel.GetResurceCommidityIDDir(), _homeEntity),
                string.Format("{0}.json", chapterid)),
                _datas);
            // This is the same cached list object, now containing the edited copy.
            return _datas;
        }

        // 试题删除
        public List<TopicModel> DeleteTopic(string chapterid, string topicid)
        {
            List<TopicModel> _datas = GetCharpterJson(chapterid);
            TopicModel tp = _datas.Find(t => t.data[0].topic.id == topicid);
            if (tp == null)
            {
                return null;
            }
            using (MessageBoxDlg dialog = new MessageBoxDlg())
            {
                dialog.InitialData("确认删除该试题吗？", "", MessageBoxButtons.OKCancel,
                    MessageBoxDlgIcon.query);
                // Only OK deletes and saves. On cancel the unchanged list is still returned, so
                // the caller cannot tell cancel from delete by a null result.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    deleteSingleTopic(_datas, tp);
                    saveLocalfile(chapterid,
                        Path.Combine(Path.Combine(bmodel.GetResurceCommidityIDDir(), _homeEntity),
                            string.Format("{0}.json", chapterid)),
                        _datas);
                }
            }
            return _datas;
        }

        // 收藏试题
        public List<TopicModel> CollectTopic(string chapterid, string topicid)
        {
            // Returns the chapter list when the topic exists and null otherwise. The list is not
            // changed here.
            List<TopicModel> _datas = GetCharpterJson(chapterid);
            TopicModel tp = _datas.Find(t => t.data[0].topic.id == topicid);
            if (tp == null)
            {
                return null;
            }

            return _datas;
        }


        /// <summary>
        /// Matches by the first data entry's topic id, the same key used throughout this class.
        /// </summary>
        private void deleteSingleTopic(List<TopicModel> datas, TopicModel model)
        {
            TopicModel tp = datas.Find(s => s.data[0].topic.id == model.data[0].topic.id.ToString());
            // When no match is found, tp is null and Remove returns false, leaving the list as it
            // was.
            datas.Remove(tp);
        }

        /// <summary>
        /// Does not replace the original. It inserts the edited topic directly after it with a new
        /// dashless GUID id, copies type, res and flag from the original, and points every topindex
        /// at the new id. An unknown id leaves the list unchanged.
        /// </summary>
        private void updateSingleTopic(List<TopicModel> datas, TopicModel model)
        {
            int index = datas.FindIndex(s => s.data[0].topic.id == model.data[0].topic.id);
            if (index == -1)
                return;
            model.type = datas[index].type;
            model.res = datas[index].res;
            model.flag = datas[index].flag;
            // The "N"-style id is 32 hex characters. Because it is new, the copy never collides
            // with the original it sits beside.
            string _no = Guid.NewGuid().ToString().Replace("-", "");
            model.data[0].topic.id = _no;
            model.data[0].topindexs.ForEach(m => m.TopicId = _no);
            datas.Insert(index + 1, model);
        }

        //添加试题
        private List<TopicModel> showEditWin(string chapterid)
        {
            // Add mode. The dialog's Data is read after ShowDialog returns and before the using
            // block disposes the popup.
            using (FrmPopWin dlg = new FrmPopWin())
            {
                FrmEditTopic ctrl = new FrmEditTopic(chapterid, "new");
                ctrl.TopLevel = false;
                ctrl.Show();
                dlg.AddControl(ctrl);
                dlg.ShowDialog();
                return ctrl.Data;
            }
        }

        // 题目编辑
        private List<TopicModel> showEditWin2(TopicModel t)
        {
            using (FrmPopWin dlg = new FrmPopWin())
            {
                // Edit mode gets the topic and the book's resource folder so it can resolve the
                // topic's files.
                FrmEditTopic ctrl = new FrmEditTopic(t, bmodel.GetResurceCommidityIDDir(), "edit");
                ctrl.TopLevel = false;
                dlg.AddControl(ctrl);
                ctrl.Show();
                dlg.ShowDialog();
                return ctrl.Data;
            }
        }

        // 打开习题集
        public void DoHw()
        {
            // Each case reads data differently, so data must be set for the chosen mode before
            // this call.
            switch (HwModel)
            {
                // Viewing uses the book from the current commodity, while creating uses the
                // TeachAssModel passed in data.
                case EnumHomeWork.openHws:
                    openXtz(true);
                    break;
                case EnumHomeWork.createHws:
                    openXtz(false);
                    break;
                case EnumHomeWork.viewnewWorks:
                    viewNewHomework();
                    break;
                case EnumHomeWork.viewscoreresult:
                    ViewSingleStudentResult();
                    break;
                case EnumHomeWork.export:
                    viewerror();
                    break;
            }
        }

        /// <summary>
        /// Fetches the current user's class ranges. The manager is disposed after the call, and
        /// exceptions reach the caller.
        /// </summary>
        public List<Range> GetAllClass()
        {
            List<Range> res = null;
            using (HomevorkSvrManager mgr = new HomevorkSvrManager())
            {
                res = mgr.hw_Range(GlobalVariant.Instance.User.id);
            }
            return res;
        }

        /// <summary>
        /// Produces {"action":...,"arguments":[...]}.
        /// </summary>
        public string makeEditMsg(string action, string[] args)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("action", action);
            // For example, action "del" with arguments ["a","b"] serialises as
            // {"action":"del","arguments":["a","b"]}.
            dict.Add("arguments", args);
            return JsonConvert.SerializeObject(dict);
        }

        /// <summary>
        /// Keeps only the listed subject codes and puts a placeholder with an empty name first,
        /// which VerificationInput treats as no subject chosen.
        /// </summary>
        public List<Subject> SetDataSource()
        {
            List<Subject> subList = SubjectService.GetInstance.QuerySubjectData();
            string[] subs = new[] { "100", "103", "104", "106", "107", "105", "165", "166", "265" };
            // Subject.name is compared with the codes. The result keeps the service's order, not
            // the order of the array.
            subList = subList.Where(s => subs.Contains(s.name)).ToList();
            // The placeholder sits at index 0, ahead of the filtered subjects.
            subList.Insert(0, new Subject()
            {
                display = "-选择学科-",
                name = ""
            });
            return subList;
        }

        /// <summary>
        /// Releases the pending wait. data must already hold the front end's selection, because the
        /// released thread reads it right away.
        /// </summary>
        public void SetAutoResetEventState()
        {
            autoResetEvent.Set();
        }

        /// <summary>
        /// Releases a pending wait and marks the run as failed. The next check of iscontinue then
        /// aborts the publish and resets the flag to true.
        /// </summary>
        public void ResetAutoResetEventState()
        {
            autoResetEvent.Set();
            iscontinue = false;
        }

        public HomeworkCompleteNModel GetUserHomeworkAnswerNModel(string userid, string classid, string homeworkid)
        {
            try
            {
                // Exceptions are logged and then rethrown wrapped in an ApplicationException, so
                // callers must handle them. A null answer is returned as null.
                var res = FacadeExtension.BusLayer(MyApp.Facade)
                    .HomeworkBus.QueryHomeWorkComByUserAndId(userid, classid, homeworkid);
                if (res == null)
                {
                    return null;
                }
                return res;
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
                throw new ApplicationException("获取学生答题情况异常:", ex);
            }
        }

        // 学生端查看个人成绩
        public void ShowUserScore(string userid, string subjectid)
        {
            // Only one score window at a time. A second call reuses the open window even when
            // userid or subjectid differ.
            if (frm == null)
            {
                frm = new ScoreFrm(userid, subjectid);
                // The field is cleared when the window is disposed, so the next call creates a new
                // one.
                frm.Disposed += frm_Disposed;
                frm.Show();
                frm.BringToFront();
            }
            else
            {
                // Activate restores focus to the existing window before it is raised.
                frm.Activate();
                frm.BringToFront();
            }
        }

        private void frm_Disposed(object sender, EventArgs e)
        {
            // The handler is detached before the field is cleared, so the disposed window keeps no
            // reference back to this view model.
            frm.Disposed -= frm_Disposed;
            frm = null;
        }

        /// <summary>
        /// Publish flow, in order: validate inputs, wait for the front end's data, check it,
        /// confirm, write the folder, zip and upload, publish, delete the zip, report. Each step
        /// depends on the files or state left by the one before it.
        /// </summary>
        public ICommand AssigningHwClick
        {
            get
            {
                ClickCommand clickCommand = new ClickCommand(StandardCommands.GenerateCommandID(),
                    "发布作业",
                    (sender, e) =>
                    {
                        DateTime _bgndate = DateTime.Now;
                        _logger.InfoFormat("发布作业页面");
                        DateTime _bgndate1 = DateTime.Now;
                        // Inputs are checked before any waiting or dialogs, so bad input costs no
                        // front-end round trip.
                        if (!VerificationInput())
                        {
                            return;
                        }
                        DebugHelper.PerformanceCounter("性能测试-发布作业耗时--VerificationInput", _bgndate1);
                        ExcepionHandler.TryCatchUILayer(() =>
                        {
                            #region 获取试题数据

                            List<TopicModel> _datas = new List<TopicModel>();
                            string _json = "";
                            DateTime _bgndate2 = DateTime.Now;
                            // Blocks until the front end signals. The timing label below measures
                            // getHomeworkDataAJson from the start of this wait.
                            waitingHomeworkData();
                            DebugHelper.PerformanceCounter("性能测试-发布作业耗时--waitingHomeworkData", _bgndate2);
                            DateTime _bgndate3 = DateTime.Now;
                            getHomeworkDataAJson(out _datas, out _json);
                            DebugHelper.PerformanceCounter("性能测试-发布作业耗时--getHomeworkDataAJson", _bgndate2);
                            #endregion
                            #region 检查作业

                            DateTime _bgndate4 = DateTime.Now;
                            if (!checkHomework(_datas))
                            {
                                // Returning here happens before alertDialog, so no sending dialog
                                // is open yet and nothing has been written to disk.
                                return;
                            }
                            DebugHelper.PerformanceCounter("性能测试-发布作业耗时--checkHomework", _bgndate4);

                            #endregion

                            #region 发布作业对话框

                            DateTime _bgndate5 = DateTime.Now;
                            if (!alertDialog())
                            {
                                // The user cancelled the confirmation, so nothing is written and
                                // no loading dialog exists.
                                return;
                            }
                            DebugHelper.PerformanceCounter("性能测试-发布作业耗时--alertDialog", _bgndate5);
                            #endregion

                            #region 保存作业结构\xml\data\file

                            DebugHelper.PerformanceCounter("性能测试-点击发布作业确定按钮开始");
                            DateTime _bgndate6 = DateTime.Now;
                            // The folder is created only after confirmation. Its GUID becomes the
                            // homework id sent to the server.
                            var upzip = createHomeWorkPath();
                            DebugHelper.PerformanceCounter("性能测试-发布作业耗时--createHomeWorkPath", _bgndate6);
                            string timepath = upzip.Item1;
                            string jname = upzip.Item2;
                            string hwid = upzip.Item3;
                            DateTime _bgndate7 = DateTime.Now;
                            getexamination(_datas, timepath, _json, jname);
                            DebugHelper.PerformanceCounter("性能测试-发布作业耗时--getexamination", _bgndate7);

                            #endregion

                            #region  生成zip包,并上传服务器

                            //生成作业压缩包上传
                            DateTime _bgndate8 = DateTime.Now;
                            // Blocks until the upload finishes or is cancelled. The zip sits next
                            // to the folder as <folder>.zip.
                            string homeworkzip = zipHomework(timepath);
                            DebugHelper.PerformanceCounter("性能测试-发布作业耗时--zipHomework", _bgndate8);
                            #endregion

                            #region 提交作业

                            // The upload was cancelled or reset. Show the failure, restore the
                            // flag for the next attempt and stop before publishing.
                            if (!iscontinue)
                            {
                                using (MessageBoxDlg dialog = new MessageBoxDlg())
                                {
                                    dialog.InitialData("提交作业失败！", "", MessageBoxButtons.OK,
                                        MessageBoxDlgIcon.warning);
                                    // The topmost sending dialog is closed first so it does not
                                    // cover the failure message.
                                    _loading.Close();
                                    dialog.ShowDialog();
                                }
                                iscontinue = true;
                                return;
                            }

                            DateTime _bgndate9 = DateTime.Now;
                            // A false result is reported to the user below. The zip is still
                            // deleted either way.
                            bool flag = submitexamination(_datas.Count(), hwid, homeworkzip);
                            DebugHelper.PerformanceCounter("性能测试-发布作业耗时--submitexamination", _bgndate9);

                            #endregion

                            #region 删除本地作业

                            DateTime _bgndate10 = DateTime.Now;
                            //删除本地作业
                            deleteHomeworkFile(homeworkzip);
                            DebugHelper.PerformanceCounter("性能测试-发布作业耗时--deleteHomeworkFile", _bgndate10);

                            #endregion

                            DebugHelper.PerformanceCounter("性能测试-显示布置成功提示窗口结束");

                            DateTime _bgndate11 = DateTime.Now;
                            // With no subscriber, _loading is not closed here.
                            if (EventAssigningHw != null)
                            {
                                _loading.Close();
                                EventAssigningHw(flag ? "作业发布成功!" : "作业发布失败");
                            }
                            DebugHelper.PerformanceCounter("性能测试-发布作业耗时--EventAssigningHw", _bgndate11);
                        }, ErrorCode.Error_biz_homework_commit);
                        DebugHelper.PerformanceCounter("性能测试-发布作业耗时", _bgndate);
                    });
                return clickCommand;
            }
        }

        /// <summary>
        /// Shows a warning and returns false when no questions are selected, whether the list is
        /// null or empty.
        /// </summary>
        private bool checkHomework(List<TopicModel> _datas)
        {
            if (_datas == null || _datas.Count() == 0)
            {
                using (MessageBoxDlg dialog = new MessageBoxDlg())
                {
                    dialog.InitialData("请选择试题！", "", MessageBoxButtons.OK,
                        MessageBoxDlgIcon.warning);
                    dialog.ShowDialog();
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Set by alertDialog after the user confirms. The publish steps close it before showing
        /// any result.
        /// </summary>
        public OpenBookDlg _loading = null;

        /// <summary>
        /// Returns false on cancel. On confirm it leaves the sending dialog open in _loading, and
        /// the publish steps close it before showing any result.
        /// </summary>
        private bool alertDialog()
        {
            using (FrmAlert alert = new FrmAlert())
            {
                // The date is shown in the short date form of the current culture.
                alert.SetInfo(HomeName, classes, HwDate.Date.ToShortDateString());
                if (alert.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                // Created inside the using block but not owned by it, so it stays open after the
                // alert is disposed.
                _loading = new OpenBookDlg("正在发送");
                _loading.StartPosition = FormStartPosition.CenterScreen;
                _loading.TopMost = true;
                _loading.Show();
            }
            return true;
        }

        //教师端提交作业点击任务布置按钮，调用方法获取json数据
        private void getHomeworkDataAJson(out List<TopicModel> _datas, out string jsonstr)
        {
            // data makes a round trip: it is serialised to JSON and parsed back as a topic list.
            // The JSON text is kept and later written verbatim to homework.json. When data is null
            // the text is "null", _datas becomes null, and checkHomework rejects it.
            jsonstr = JsonConvert.SerializeObject(this.data, new EntityKeyMemberConverter());
            
            _datas = JsonConvert.DeserializeObject<List<TopicModel>>(jsonstr, new EntityKeyMemberConverter());
        }

        /// <summary>
        /// Asks the front end to push the selected questions and blocks until
        /// SetAutoResetEventState or ResetAutoResetEventState signals. With no subscriber it
        /// returns at once and data stays as it was.
        /// </summary>
        private void waitingHomeworkData()
        {
            if (EventInteractiveJs != null)
            {
                EventInteractiveJs(EnumHomeWork.createHws);
                // This is the same event that zipHomework waits on, so only one wait may be
                // pending at a time.
                autoResetEvent.WaitOne();
            }
        }

        /// <summary>
        /// Builds a fresh homework folder under the user's homework directory, named by a GUID
        /// without dashes, with "data" and "file" subfolders. Returns the folder path, the path of
        /// data\homework.json, and the bare GUID, which doubles as the homework id.
        /// </summary>
        private Tuple<string, string, string> createHomeWorkPath()
        {
            string timep = Guid.NewGuid().ToString().Replace("-", "");
            // UserHomeworksDir must end with a separator, because the GUID is appended directly.
            string timepath = string.Format("{0}{1}", GlobalVariant.Instance.UserHomeworksDir,
                timep);
            //创建作业目录
            FileHelper.CreateDirectoy(timepath);
            //创建data文件
            FileHelper.CreateDirectoy(Path.Combine(timepath, "data"));
            //创建文件夹
            FileHelper.CreateDirectoy(Path.Combine(timepath, "file"));
            //创建要保存作业的路径
            string jsonfilename = string.Format("{0}\\{1}", Path.Combine(timepath, "data"),
                _homeworkname);
            return new Tuple<string, string, string>(timepath, jsonfilename, timep);
        }

        /// <summary>
        /// Zips the folder to "&lt;folder&gt;.zip", starts the upload and blocks until DownloadCom
        /// or CancleCom sets the event. A cancel leaves iscontinue false for the caller to check.
        /// </summary>
        private string zipHomework(string homework)
        {
            string zipfile = string.Format("{0}.zip", homework);

            FacadeExtension.BusLayer(MyApp.Facade)
                .HomeworkBus.ZipHomework(homework, zipfile, true);
            DebugHelper.PerformanceCounter("性能测试-上传作业试题附件开始所用时间");

            FacadeExtension.BusLayer(MyApp.Facade)
                .HomeworkBus.UpLoadHomeWork(zipfile, HomeName, DownloadCom, CancleCom);
            // There is no timeout. The thread waits here until DownloadCom or CancleCom signals.
            autoResetEvent.WaitOne();

            return zipfile;
        }

        /// <summary>
        /// Removes only the zip file and leaves the homework folder in place.
        /// </summary>
        private void deleteHomeworkFile(string zipfile)
        {
            FileHelper.DeleteFile(zipfile);
        }

        /// <summary>
        /// Publishes only when the attachment-upload query returns at least one entry with all four
        /// FTP fields set, and otherwise returns false without publishing. The attachment's
        /// relative URL is that entry's relativeURL plus the zip file name.
        /// </summary>
        private bool submitexamination(int topiccount, string homeworkID, string zipfile)
        {
            bool flag = false;
            using (HomevorkSvrManager mgr = new HomevorkSvrManager())
            {
                // Asks the server where attachments go for this user, user type and organisation.
                // The first entry supplies the FTP details, relative URL and device id.
                att_UploadCollections atts = mgr.att_Upload(GlobalVariant.Instance.User.id,
                    GlobalVariant.Instance.User.user_type.ToString(),
                    GlobalVariant.Instance.User.org_id);
                if (atts != null && atts.result != null && atts.result.Count > 0 && atts.result[0].ftpHost != null &&
                    atts.result[0].ftpPort != null && atts.result[0].ftpPWD != null && atts.result[0].ftpUser != null)
                {
                    // The deadline is sent as HwDate's date with 23:59:59, and the topic count as
                    // text.
                    flag = mgr.Publish(new HomeWork()
                    {
                        title = HomeName,
                        targetClassIds = classIds,
                        targetClasses = classes,
                        subject = SubjectName,
                        subjectId = SubjectID,
                        sState = "1",
                        ownerId = GlobalVariant.Instance.User.id,
                        owner = GlobalVariant.Instance.User.name,
                        deadLine = HwDate.ToString("yyyy-MM-dd 23:59:59"),
                        memo = "",
                        topicCount = topiccount.ToString(),
                        homeworkId = homeworkID
                    }, new List<HomeWorkDisAtt>()
                    {
                        new HomeWorkDisAtt()
                        {
                            // The size is read from the zip on disk, so the zip must still exist
                            // here. The callers delete it only after this method returns.
                            filename = Path.GetFileName(zipfile),
                            size = new FileInfo(zipfile).Length.ToString(),
                            title = HomeName,
                            relativeUrl = string.Format("{0}/{1}",
                                atts.result[0].relativeURL,
                                Path.GetFileName(zipfile))
                        }
                    }, atts.result[0].deviceId, true);
                }
            }
            return flag;
        }

        //保存作业json并复制试题引用的资源文件
        private void getexamination(List<TopicModel> _datas, string homework, string jsonstr, string path)
        {
            // Writes the front end's JSON text as it arrived. StreamWriter(path) writes UTF-8 with
            // no byte order mark, and WriteLine adds a trailing newline.
            using (
                StreamWriter sw = new StreamWriter(path))
            {
                sw.WriteLine(jsonstr);
                sw.Close();
            }
            string source = "";
            string dest = "";
            MatchCollection mc = null;
            // For each selected topic, it first copies the listed resource files, then the
            // pictures referenced in each analytic.
            _datas.ForEach(m =>
            {
                if (m.res != null && m.res.Count() > 0)
                {
                    m.res.ForEach(t =>
                    {
                        // Resource entries are appended directly to the folder paths with no
                        // separator, so each one must begin with its own separator.
                        source = string.Format("{0}{1}", this.currentbookdir, t);
                        dest = string.Format("{0}{1}", homework, t);
                        // For example, book folder C:\r\tass_7 and entry \img\a.png give
                        // C:\r\tass_7\img\a.png, which passes. An entry such as \..\..\x.png
                        // resolves outside the folder and is skipped.
                        if (isInsideDir(this.currentbookdir, source) && isInsideDir(homework, dest))
                        {
                            FileHelper.CopyFile(source, dest);
                        }
                    });
                }
                // The analytic HTML of each data entry is scanned, and pictures in other fields
                // are not copied.
                m.data.ForEach(p =>
                {
                    if (String.IsNullOrEmpty(p.topic.topic_analytic))
                    {
                        return;
                    }
                    // The analytic text is lowercased before matching, so the extracted picture
                    // paths are lowercase too. Source and destination paths are built from that
                    // lowercase form.
                    mc = Regex.Matches(p.topic.topic_analytic.ToLower(),
                        "<\\s?img[^>]+src=[\"']([^\"']+)[\"']",
                        RegexOptions.IgnoreCase);
                    if (mc == null || mc.Count == 0)
                    {
                        return;
                    }
                    foreach (Match _m in mc)
                    {
                        if (_m.Success)
                        {
                            // For <img src='/pic/1.png'>, group 1 is "/pic/1.png", which is then
                            // appended to the book and homework folders.
                            string picPath = _m.Groups[1].Value.Trim();
                            source = string.Format("{0}{1}", currentbookdir, picPath);
                            dest = string.Format("{0}{1}", homework, picPath);
                            // The same containment check as for resource entries applies, so a src
                            // that climbs out of either folder is not copied.
                            if (isInsideDir(currentbookdir, source) && isInsideDir(homework, dest))
                            {
                                FileHelper.CopyFile(source, dest);
                            }
                        }
                    }
                });
            });
        }

        /// <summary>
        /// Checks that a path resolves to somewhere under baseDir. The root always gets one
        /// trailing separator, so base "C:\a" becomes "C:\a\" and "C:\ab\x" is rejected while
        /// "C:\a\x" passes. An empty base means the current directory. Any path error counts as
        /// outside.
        /// </summary>
        private static bool isInsideDir(string baseDir, string path)
        {
            try
            {
                string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // GetFullPath resolves ".." segments, so C:\a\..\b becomes C:\b and fails the
                // prefix test against C:\a\.
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Input checks in this order: class, subject, name, then a due date that is not before
        /// today. The first failure shows its warning and returns false.
        /// </summary>
        private bool VerificationInput()
        {
            if (string.IsNullOrEmpty(classIds))
            {
                using (MessageBoxDlg dialog = new MessageBoxDlg())
                {
                    dialog.InitialData("请选择布置对象！", "", MessageBoxButtons.OK,
                        MessageBoxDlgIcon.warning);
                    dialog.ShowDialog();
                }
                return false;
            }
            if (string.IsNullOrEmpty(SubjectID))
            {
                using (MessageBoxDlg dialog = new MessageBoxDlg())
                {
                    dialog.InitialData("请选择学科！", "", MessageBoxButtons.OK,
                        MessageBoxDlgIcon.warning);
                    dialog.ShowDialog();
                }
                return false;
            }
            if (string.IsNullOrEmpty(HomeName))
            {
                using (MessageBoxDlg dialog = new MessageBoxDlg())
                {
                    dialog.InitialData("请输入作业内容！", "", MessageBoxButtons.OK,
                        MessageBoxDlgIcon.warning);
                    dialog.ShowDialog();
                }
                return false;
            }
            // Only dates are compared, so choosing today passes and yesterday fails.
            if (HwDate.Date < DateTime.Now.Date)
            {
                using (MessageBoxDlg dialog = new MessageBoxDlg())
                {
                    dialog.InitialData("请选择当天以后的日期！", "", MessageBoxButtons.OK,
                        MessageBoxDlgIcon.warning);
                    dialog.ShowDialog();
                }
                return false;
            }
            return true;
        }

        //新作业通知消息处理：转发给前端
        private void HomeworkBus_NewHomeworkMessaging(NewHomeworkNoticeViewModel obj)
        {
            try
            {
                lock (_lockobj)
                {
                    // The notice goes out twice: as JSON text in the first argument and as the
                    // object in the third. An exception from a handler is logged here.
                    var process = JsonConvert.SerializeObject(obj);
                    if (EventHwHandler != null)
                    {
                        EventHwHandler(process, EnumHomeWork.newHomeWork, obj);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("获取作业通知异常", ex);
            }
        }

        private string objtostr<T>(T t)
        {
            return JsonConvert.SerializeObject(t);
        }

        private T strtoobj<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        //针对新作业的锁释放进程
        private void DownloadCom(ResourceFileTaskInf resfileTask)
        {
            // Passed as the completion callback to both uploads and downloads. It releases
            // whichever wait is pending and leaves iscontinue untouched.
            autoResetEvent.Set();
            DebugHelper.PerformanceCounter("性能测试-上传作业试题附件结束所用时间");
        }

        /// <summary>
        /// The flag must be set before the event is signalled, or the released thread could still
        /// read true.
        /// </summary>
        private void CancleCom(ResourceFileTaskInf resfileTask)
        {
            iscontinue = false;
            autoResetEvent.Set();
        }

        //下载学生端发布的新作业
        private void viewNewHomework()
        {
            string destdir = "";
            try
            {
                // When data is not a HomeWorkPublished, model is null and the next line throws.
                // destdir is still empty then, so the catch deletes nothing.
                var model = this.data as HomeWorkPublished;
                destdir = Path.Combine(GlobalVariant.Instance.UserHomeworksDir, model.homework_id);
                var response =
                    HomeWorkFactory.GetInstance().CreateFactorySrv(dataBz).GetHomeWorkDataByIdAndClass(model.homework_id, model.class_id);
                // The download runs only when the server returns a result and the folder is
                // absent. An existing folder is reused as the cached copy.
                if (response.result != null && !FileHelper.IsDirExist(destdir))
                {
                    //该作业需要学生完成
                    string zipfile = string.Format("{0}.zip", destdir);

                    // Completion and cancel share the callbacks used by uploads. Both signal the
                    // single event this thread waits on next.
                    FacadeExtension.BusLayer(MyApp.Facade).HomeworkBus.DownLoadHomeWork(zipfile, "", model, DownloadCom, CancleCom);
                    autoResetEvent.WaitOne();
                    if (iscontinue)
                    {
                        // The folder is created only after a completed download. After a cancel no
                        // folder exists, so the next call tries again.
                        FileHelper.CreateDirectoy(destdir);
                        FacadeExtension.BusLayer(MyApp.Facade).HomeworkBus.UnZipHomeWork(destdir, zipfile, true);
                        // The zip is removed after unpacking, so only the extracted folder
                        // remains.
                        FileHelper.DeleteFile(zipfile);
                    }
                    else
                    {
                        // The download was cancelled. Restore the flag and stop without touching
                        // the folder.
                        iscontinue = true;
                        return;
                    }
                }
                string _jsonstr = "";
                using (StreamReader reader = new StreamReader(Path.Combine(destdir, string.Format("{0}//{1}", "data", _homeworkname)), Encoding.UTF8))
                {
                    _jsonstr = reader.ReadToEnd();
                    reader.Close();
                }
                PublishHomeWorkResultTC result = new PublishHomeWorkResultTC()
                {
                    examinations = JsonConvert.DeserializeObject<List<TopicModel>>(_jsonstr),
                    homeWorkTopicSta = response.result.homeWorkTopicSta,
                    homeworkid = model.homework_id,
                    subjectId = response.result.homeWork.subjectId,
                    homeworkpath = destdir
                };
                if (EventHwHandler != null)
                {
                    EventHwHandler(result, EnumHomeWork.viewnewWorks, response.result);
                }
            }
            catch (Exception ex)
            {
                // Any failure removes the homework folder, so the next open downloads it again
                // rather than reading a broken copy.
                _logger.Warn("作业异常:", ex);
                if (!string.IsNullOrEmpty(destdir))
                {
                    FileHelper.DeletePath(destdir);
                }
            }
        }

        /// <summary>
        /// Shared by upload and download. It goes false only through CancleCom or
        /// ResetAutoResetEventState, and each reader that sees false sets it back to true.
        /// </summary>
        private bool iscontinue;

        //打开课本习题集模式：viewed也查看，否则是编辑模式
        private void openXtz(bool viewed = true)
        {
            try
            {
                DateTime _bgndate = DateTime.Now;
                if (viewed)
                {
                    // View mode takes the book from a clone of the current commodity, while edit
                    // mode expects data to be a TeachAssModel.
                    CurrentCommidity cc = CommityService.Instance.CurrentCommidity.Clone();
                    bmodel = cc.CurrentMatOrAssModel as TeachAssModel;
                }
                else
                {
                    bmodel = this.data as TeachAssModel;
                }
                // The resource folder name is "tass_" plus the book's platform id, and
                // getexamination copies from that folder.
                string dir = "tass_" + bmodel.commidity.platform_id;
                this.currentbookdir = Path.Combine(GlobalVariant.Instance.UserResourceDir, dir);
                // The cache is keyed by platform id, so at most one BookTopic is added per book.
                List<BookTopic> tlist = _cachetopic.Where(t => t.bookid == bmodel.commidity.platform_id).ToList();
                string catalogjson = "";
                string topicJson = "";
                if (tlist == null || tlist.Count() == 0)
                {
                    // GetCatlogJson also replaces _cacheChapter with the sorted chapter list
                    // before the new entry captures it.
                    catalogjson = GetCatlogJson();
                    // The new cache entry starts with one chapter slot for the first catalog
                    // chapter, holding an empty topic list. An empty catalog throws on
                    // _cacheChapter[0], and the catch only logs it.
                    currentBookTopic = new BookTopic()
                    {
                        bookid = bmodel.commidity.platform_id,
                        cps = _cacheChapter,
                        cpjson = catalogjson,
                        chapters =
                            new List<CharpterTopic>() { new CharpterTopic() { cp = _cacheChapter[0].id, topicjson = topicJson, topics = new List<TopicModel>() } }
                    };
                    _cachetopic.Add(currentBookTopic);
                }
                else
                {
                    // On reopen, _cacheChapter is switched to that book's cached list so later
                    // chapter lookups match it.
                    currentBookTopic = tlist[0];
                    catalogjson = currentBookTopic.cpjson;
                    _cacheChapter = currentBookTopic.cps;
                    topicJson = currentBookTopic.chapters[0].topicjson;
                }
                // chapterid is empty, so the front end starts with no chapter chosen. The homework
                // path is the book's resource folder.
                ExerciseBookReveal data = new ExerciseBookReveal
                {
                    bookid = bmodel.commidity.platform_id,
                    chapterid = "",
                    subjectId = bmodel.commidity.subject_id,
                    chapterlist = _cacheChapter,
                    homeworkpath = bmodel.GetResurceCommidityIDDir(),
                    viewModel = viewed,
                    bookTitle = bmodel.commidity.com_name
                };
                if (EventHwHandler != null)
                {
                    // The catalog JSON goes first. The kind tells the front end whether the book
                    // is only viewed or is being used to build homework.
                    EventHwHandler(catalogjson, viewed ? EnumHomeWork.openHws : EnumHomeWork.createHws, data);
                }
                _logger.Debug("打开习题集完成");
                DebugHelper.PerformanceCounter("性能测试-打开发布作业页面耗时", _bgndate);
            }
            catch (Exception ex)
            {
                _logger.WarnFormat("打开习题集异常", ex);
            }
        }

        /// <summary>
        /// Reads the book's chapter catalog and caches it in _cacheChapter. Returns "" when the
        /// file is missing or on any error, in which case the earlier _cacheChapter stays.
        /// </summary>
        private string GetCatlogJson()
        {
            try
            {
                // The catalog file path comes from the book model. A missing file returns ""
                // without touching _cacheChapter.
                string path = this.bmodel.UserCurrentChapter;
                if (!FileHelper.IsFileExist(path))
                {
                    return "";
                }
                string _catalogjson = "";
                using (StreamReader reader = new StreamReader(path, Encoding.UTF8))
                {
                    _catalogjson = reader.ReadToEnd();
                    reader.Close();
                }
                // The sort that follows drops the dots from cha_number and parses the rest, so
                // "1.2" gives 12 and sorts before "2.1", which gives 21. A cha_number that does
                // not parse throws into the catch.
                _cacheChapter =
                    JsonConvert.DeserializeObject<List<TEXTBOOK_CHAPTER>>(_catalogjson, new JsonSerializerSettings());
                // 章节排序
                _cacheChapter = _cacheChapter.OrderBy(p => float.Parse(p.cha_number.Replace(".", "")) * 1000).ToList();
                return _catalogjson;
            }
            catch (Exception ex)
            {
                _logger.Warn("获得章节json字符串异常", ex);
                return "";
            }
        }

        /// <summary>
        /// Puts newly added topics at the front of the chapter's cached list and rewrites the
        /// chapter file. A chapter not yet cached gets a new entry holding only the added topics.
        /// </summary>
        private void UpdateCharpterCache(string chapterid, List<TopicModel> data)
        {
            string _json = "";
            List<TopicModel> _datas = new List<TopicModel>();
            // Chapters are found by id in the open book's cache, so openXtz or GetCharpterJson
            // must have set up currentBookTopic.chapters.
            List<CharpterTopic> clist = currentBookTopic.chapters.Where(t => t.cp == chapterid).ToList();
            if (clist != null && clist.Count() > 0)
            {
                _datas = clist[0].topics;
                // Inserts into the cached list in place, so lists handed out earlier for this
                // chapter also see the new topics.
                _datas.InsertRange(0, data);
            }
            else
            {
                _datas.InsertRange(0, data);
                currentBookTopic.chapters.Add(new CharpterTopic()
                {
                    cp = chapterid,
                    topicjson = _json,
                    topics = _datas
                });
            }
            // The whole chapter list, with the new topics at the front, overwrites
            // Entity\<chapterid>.json.
            saveLocalfile(chapterid,
                Path.Combine(Path.Combine(bmodel.GetResurceCommidityIDDir(), _homeEntity), string.Format("{0}.json", chapterid)),
                _datas);
        }

        /// <summary>
        /// Overwrites the file as UTF-8 and creates its folder first. The chapterid argument is not
        /// used here.
        /// </summary>
        private void saveLocalfile<T>(string chapterid, string path, T _datas)
        {
            FileHelper.CreateDirectoyByFileName(path);
            string _json = JsonConvert.SerializeObject(_datas);
            using (StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8))
            {
                sw.WriteLine(_json);
                sw.Close();
            }
        }

        /// <summary>
        /// Returns a chapter's topics from the currentBookTopic cache, loading Entity\&lt;chapterid&gt;.json on
        /// the first request. Returns null when the file is absent, or on any read or parse error.
        /// </summary>
        private List<TopicModel> GetCharpterJson(string chapterid)
        {
            try
            {
                string _charpterjson = "";
                List<TopicModel> _datas = new List<TopicModel>();
                // A null chapter list means nothing has been cached yet. This branch reads the
                // file without an existence check and relies on the catch.
                if (currentBookTopic.chapters == null)
                {
                    // Files are read from the book's Entity folder, so bmodel must be set.
                    string dir = Path.Combine(this.bmodel.GetResurceCommidityIDDir(), _homeEntity);
                    currentBookTopic.chapters = new List<CharpterTopic>();
                    using (
                        StreamReader reader = new StreamReader(Path.Combine(dir, string.Format("{0}.json", chapterid)),
                            Encoding.UTF8))
                    {
                        _charpterjson = reader.ReadToEnd();
                        reader.Close();
                    }
                    _datas = JsonConvert.DeserializeObject<List<TopicModel>>(_charpterjson,
                        new JsonSerializerSettings());
                    currentBookTopic.chapters.Add(new CharpterTopic()
                    {
                        cp = chapterid,
                        topicjson = _charpterjson,
                        topics = _datas
                    });
                }
                else
                {
                    List<CharpterTopic> cl = currentBookTopic.chapters.Where(t => t.cp == chapterid).ToList();
                    if (cl != null && cl.Count() > 0)
                    {
                        // The cached list itself is returned, so the edit methods change and save
                        // this shared object.
                        _datas = cl[0].topics;
                    }
                    else
                    {
                        string localpath = Path.Combine(this.bmodel.GetResurceCommidityIDDir(), _homeEntity);
                        string jsonpath = Path.Combine(localpath, string.Format("{0}.json", chapterid));
                        // When the file is missing, no cache entry is added, so a later request
                        // checks the file again.
                        if (!File.Exists(jsonpath))
                        {
                            return null;
                        }
                        using (StreamReader reader = new StreamReader(jsonpath, Encoding.UTF8))
                        {
                            _charpterjson = reader.ReadToEnd();
                            reader.Close();
                        }
                        _datas = JsonConvert.DeserializeObject<List<TopicModel>>(_charpterjson,
                            new JsonSerializerSettings());
                        currentBookTopic.chapters.Add(new CharpterTopic()
                        {
                            cp = chapterid,
                            topicjson = _charpterjson,
                            topics = _datas
                        });
                    }
                }
                return _datas;
            }
            catch (Exception ex)
            {
                _logger.Warn("取章节对应json数据源异常", ex);
                return null;
            }
        }
    }
}
