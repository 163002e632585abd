/*
 * Runs the student side of homework: pulling homework from the server, refreshing the new-homework
 * notice, submitting and resubmitting answers, building list and statistics view models, and
 * starting homework file downloads. A submitted answer moves from a HomeworkAnswerViewModel into a
 * stored homework_answer row, then into a HomeworkDoParamNModel sent through the network DAO's
 * DoHomework. The id the server returns is written back to the row, and an empty id is what marks
 * the row for ReSumbitHomework. The two boolean flags are shared state that turn away a second
 * sync or resubmit run while one is already going. Most work is wrapped in ExcepionHandler calls
 * that take an error code and trailing callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using log4net;
using Unity;
using System.Threading;


using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Error;
using DorlaTo.Platform.Util;

using DorlaTo.ICore.Bus;
using DorlaTo.ICore.Dao;
using DorlaTo.ICore.ITransfer;

using DorlaTo.Common.Global;

using DorlaTo.Model.Database;
using DorlaTo.Model.ServerModel;
using DorlaTo.Model.ViewModel;
using DorlaTo.Model.Database.Extension;

namespace DorlaTo.ModelService.Service
{
    public partial class HomeworkService : IHomeworkBus, IDisposable
    {
        /// <summary>
        /// Set by SyncStudentHomework just before the inner sync starts. Any call that sees it true
        /// returns at once. The trailing callback given to the exception handler clears it under
        /// lock(this).
        /// </summary>
        bool _isUpdating = false;
        /// <summary>
        /// Checked and set at the start of ReSumbitHomework and cleared after its loop, so a call
        /// made while a run is in progress returns without doing anything.
        /// </summary>
        bool _isReSumbiting = false;
        /// <summary>
        /// Raised by UpdateUINewHomework with the ids of subjects that still have incomplete
        /// homework for the current user. It is checked for null first, because an event with no
        /// subscribers is null.
        /// </summary>
        public event Action<NewHomeworkNoticeViewModel> NewHomeworkMessaging;
        public List<ResourceFileTaskInf> _downloadingHomeworks;
        /// <summary>
        /// 统一取消异步的时候使用CancellationTokenSource
        /// </summary>
        private CancellationTokenSource _tokenSource;
        private SyncContext _errorrsSyncContext;

        /// <summary>
        /// 从二维表中获取学科值
        /// </summary>
        /// <param name="inIndex">输入列序列</param>
        /// <param name="inValue">输入数据值</param>
        /// <param name="outIndex">	返回值列序列</param>
        /// <returns>返回值列对应的值</returns>
        private String GetSubjectValueByCriteria(int inIndex, String inValue, int outIndex)
        {
            // Stays empty when no row matches, so callers cannot tell "no match" apart from a
            // matching cell that holds an empty string.
            var rtValue = "";
            // GetUpperBound(0) is the last row index, so a table with 5 rows is scanned for i = 0
            // through 4. Only the column inIndex is compared.
            for (int i = 0; i <= _subjects.GetUpperBound(0); i++)
            {
                // The == operator on strings compares values, not references. The first matching
                // row wins, and later duplicates are never read.
                if (_subjects[i, inIndex] == inValue)
                {
                    rtValue = _subjects[i, outIndex];
                    break;
                }
            }
            return rtValue;
        }

        /// <summary>
        /// 从二维表中获取行序列
        /// </summary>
        /// <param name="inIndex">输入列序列</param>
        /// <param name="inValue">输入数据值</param>
        /// <returns>返回值列对应的值</returns>
        private int GetSubjectIndexByCriteria(int inIndex, String inValue)
        {
            // -1 is the "not found" result. Valid row indexes start at 0, so callers must check
            // for -1 before indexing.
            var rtn = -1;
            for (int i = 0; i <= _subjects.GetUpperBound(0); i++)
            {
                if (_subjects[i, inIndex] == inValue)
                {
                    // The break keeps the first match, so with duplicate values in the input
                    // column the lowest row index is returned.
                    rtn = i;
                    break;
                }
            }
            return rtn;
        }
        //test data
        String GetErrorNoteTestData()
        {
            String errorNoteList = "\r\n[{'chapterid':'b1b41504b6814278a376b81d4b3dd026','data':[{'topic':{'id':'f7504bcac05f49528e9f02706c88141d','topic_type':'0','topic_difficulty':'2','topic_upid':null,'topic_keyword':'100以内数的认识,','topic_classify':'{\\'objective\\':1,\\'answercss\\':1,\\'questiontype\\':\\'选择题\\',\\'hide\\':1}','topic_stem':'的8表示（&nbsp;&nbsp;&nbsp; ）。 \\n<P></P>\\n<P>A．8个十&nbsp;&nbsp;&nbsp; B．8个一&nbsp;&nbsp;&nbsp; C．8个百</P>','topic_analytic':'</B>B','topic_type_name':'单选题','topic_difficulty_name':'高','source':'西南师范大学出版社_一年级下','sourceid':'0018ae9b5f294f5999b1d5e878236acf'},'topindexs':[{'ID':'fb2ceaeb28014393b49a648fecedc260','TopicId':'f7504bcac05f49528e9f02706c88141d','CdetAnswer':'0','CdetContent':'','CdetOrder':1},{'ID':'371a6b933b9b4fdc9ba0f180671e0836','TopicId':'f7504bcac05f49528e9f02706c88141d','CdetAnswer':'1','CdetContent':'','CdetOrder':2},{'ID':'0e5a3e64e26a42b590e43885051b19fc','TopicId':'f7504bcac05f49528e9f02706c88141d','CdetAnswer':'0','CdetContent':'','CdetOrder':3},{'ID':'6c4b586072b8462e8982d59f07886b8a','TopicId':'f7504bcac05f49528e9f02706c88141d','CdetAnswer':'0','CdetContent':'','CdetOrder':4}],'studentAnswer':'D','correct':false,'partlyCorrect':false}],'res':[],'id':'f7504bcac05f49528e9f02706c88141d','number':1,'collectionIndex':0},{'chapterid':'b1b41504b6814278a376b81d4b3dd026','data':[{'topic':{'id':'295532766a0a47e79c1f673b9744fa28','topic_type':'0','topic_difficulty':'4','topic_upid':null,'topic_keyword':'认识物体和图形、图形拼组,','topic_classify':'{\\'objective\\':1,\\'answercss\\':1,\\'questiontype\\':\\'选择题\\',\\'hide\\':1}','topic_stem':'我会选。 \\n<P></P>\\n<P>如图<IMG height=67 src=\\'/file/img/b1b41504b6814278a376b81d4b3dd026/2105001.jpg\\' width=63 v:shapes=\\'_x0000_i1265\\'>，从右边看到的是（&nbsp;&nbsp;&nbsp; ）。</P>\\n<P><IMG height=55 src=\\'/file/img/b1b41504b6814278a376b81d4b3dd026/2105002.jpg\\' width=270 v:shapes=\\'_x0000_i1266\\'></P>','topic_analytic':'</B>C','topic_type_name':'单选题','topic_difficulty_name':'高','source':'西南师范大学出版社_一年级下','sourceid':'0018ae9b5f294f5999b1d5e878236acf'},'topindexs':[{'ID':'e5571e07023d4e80b32bb3c0236bc741','TopicId':'295532766a0a47e79c1f673b9744fa28','CdetAnswer':'0','CdetContent':'','CdetOrder':1},{'ID':'d33e490decbc464cb19cc5c5a2aadfbf','TopicId':'295532766a0a47e79c1f673b9744fa28','CdetAnswer':'0','CdetContent':'','CdetOrder':2},{'ID':'3bc98848d73f4ba985d4a310cf4356ef','TopicId':'295532766a0a47e79c1f673b9744fa28','CdetAnswer':'1','CdetContent':'','CdetOrder':3},{'ID':'81a057c42b394d6a8c7dcefa966d0fe6','TopicId':'295532766a0a47e79c1f673b9744fa28','CdetAnswer':'0','CdetContent':'','CdetOrder':4}],'studentAnswer':'D','correct':false,'partlyCorrect':false}],'res':['/file/img/b1b41504b6814278a376b81d4b3dd026/2105001.jpg','/file/img/b1b41504b6814278a376b81d4b3dd026/2105002.jpg'],'id':'295532766a0a47e79c1f673b9744fa28','number':2,'collectionIndex':0},{'chapterid':'b1b41504b6814278a376b81d4b3dd026','data':[{'topic':{'id':'681e402b31b84306aa12bc4890d5ed30','topic_type':'0','topic_difficulty':'3','topic_upid':null,'topic_keyword':'100以内数的认识,','topic_classify':'{\\'objective\\':1,\\'answercss\\':1,\\'questiontype\\':\\'填空题\\',\\'hide\\':1}','topic_stem':'最小的两位数是（&nbsp;&nbsp;&nbsp; ），最大的两位数是（&nbsp;&nbsp;&nbsp; ）。 \\n<P></P>\\n<P>A．11&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; &nbsp;B．<?xml:namespace prefix = st1 /><st1:chmetcnv w:st=\\'on\\' TCSC=\\'0\\' NumberType=\\'1\\' Negative=\\'False\\' HasSpace=\\'True\\' SourceValue=\\'90\\' UnitName=\\'C\\'>90&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; &nbsp;C</st1:chmetcnv>．10&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; &nbsp;D．99</P>','topic_analytic':'</B>C &nbsp;&nbsp;D','topic_type_name':'单选题','topic_difficulty_name':'高','source':'西南师范大学出版社_一年级下','sourceid':'0018ae9b5f294f5999b1d5e878236acf'},'topindexs':[{'ID':'e1cf9381652947c0a3a4af66208cb2dc','TopicId':'681e402b31b84306aa12bc4890d5ed30','CdetAnswer':'1','CdetContent':'','CdetOrder':1},{'ID':'18cffbff946643e08e0d38294933816f','TopicId':'681e402b31b84306aa12bc4890d5ed30','CdetAnswer':'0','CdetContent':'','CdetOrder':2},{'ID':'68741c421a80416d98b3d1b918c4be46','TopicId':'681e402b31b84306aa12bc4890d5ed30','CdetAnswer':'0','CdetContent':'','CdetOrder':3},{'ID':'53bcef1665c14175bc3cdafd03320a0a','TopicId':'681e402b31b84306aa12bc4890d5ed30','CdetAnswer':'0','CdetContent':'','CdetOrder':4}],'studentAnswer':'B','correct':false,'partlyCorrect':false}],'res':[],'id':'681e402b31b84306aa12bc4890d5ed30','number':3,'collectionIndex':0}]\r\n";
            // The same fixed literal, CRLF at both ends, is returned on every call. Nothing is
            // read or changed.
            return errorNoteList;
        }

        HomeworkAnswerViewModel GenerateAnswerTestData()
        {
            // Builds one fixed answer for testing submission. The counts agree with one another:
            // errorCount 2 plus correctCount 3 equals the five entries in content.
            var answerVM = new HomeworkAnswerViewModel();
            answerVM.homeworkClassId = "103e9a919e764bffb1efc717a0a5df36";
            answerVM.homeworkAnswerId = "c36205e0e3704dd18d3a8a39ead5b05e";
            answerVM.usedTimes = 30;
            // Entries are separated by ';' and each holds three ':'-separated fields, one entry
            // per topic in the same order as topicId.
            answerVM.content = "1:A:0;2:B:1;3:C:1;4:D:1;5:E:0";
            answerVM.errorCount = 2;
            answerVM.correctCount = 3;
            answerVM.correctRate = "80";
            answerVM.objectiveErrorEount = 1;
            answerVM.subjectiveErrorCount = 1;
            answerVM.starLevel = 2;
            // topicId and topicResult are comma lists matched by position, so the topic at
            // position n in one list belongs with the value at position n in the other.
            answerVM.topicId = "1,2,3,4,5"; //2014-06-16 新增教学平台接口
            answerVM.topicResult = "0,1,1,1,0";//2014-06-16 新增教学平台接口
            return answerVM;
        }

        /// <summary>
        /// 生成测试数据
        /// </summary>
        /// <param name="homeworkModel"></param>
        /// <param name="answerModel"></param>
        void GenerateTestData(homework homeworkModel, homework_answer answerModel)
        {
            // A new key is generated for each call, and the answer's homework_classId is set to
            // this same key further down, which links the two rows.
            homeworkModel.id = GenerateTableID();
            homeworkModel.homework_id = "5c1c07eac525403f908c0b48fb73a37e";
            homeworkModel.subject_id = "169";
            homeworkModel.subject = "品德与生活";
            homeworkModel.title = "mmmmmmm";
            homeworkModel.memo = "XXXXXXXXX";
            homeworkModel.topics_count = -1;
            homeworkModel.create_time = "2013-04-17";
            homeworkModel.publish_time = "2013-04-17";
            homeworkModel.dead_line = "2013-04-20";
            // The homework starts as Submitted, so UpdateUINewHomework, which only counts
            // NotComplete rows, will not show it as new.
            homeworkModel.state = (long)HomeworkState.Submitted;
            homeworkModel.teacher_id = "9";
            homeworkModel.teacher_name = "王老师";
            homeworkModel.class_id = "1defa9143d7f4d138028a43c73ba06ec";
            homeworkModel.class_name = "一中（2）班";
            homeworkModel.class_number = 30;
            homeworkModel.user_id = UserID;

            // The answer gets its own generated key. Only homework_classId ties it to the homework
            // row above.
            answerModel.id = GenerateTableID();
            answerModel.homework_classId = homeworkModel.id;
            answerModel.homework_distributeId = "73a356708474417fb2c65a45f3682ce7";
            answerModel.student_id = "4965";
            answerModel.student_name = "张三";
            answerModel.used_times = 30;
            answerModel.content = "王老师XXXXXX";
            answerModel.c_status = (int)CompleteStatus.Completed;
            answerModel.error_count = 2;
            answerModel.correct_count = 18;
            answerModel.star_level = 3;
            answerModel.user_id = UserID;
            answerModel.objective_error_count = 0;
            answerModel.subjective_error_count = 0;
            // Decimal is used so the division keeps its fraction. With integers, 18 / 30 would
            // truncate to 0.
            Decimal succussCount = answerModel.correct_count;
            Decimal clazzCount = homeworkModel.class_number;
            // Worked example: 18 / 30 = 0.6, times 100 = 60, so correctRate is 60. A class_number
            // of 0 would make Decimal.Divide throw DivideByZeroException.
            var rate = Decimal.Divide(succussCount, clazzCount) * 100;
            // Math.Round on a decimal with no mode uses banker's rounding, so 62.5 becomes 62 and
            // 63.5 becomes 64.
            answerModel.correctRate = (double)Math.Round(rate, 0);
        }

        /// <summary>
        /// 从服务器获取学生端作业数据
        /// </summary>
        public void SyncStudentHomework()
        {
            // The body runs inside TryCatchThreadLayer with SyncServerProblemException as its
            // error code. The last callback resets _isUpdating under lock(this), so later calls
            // can sync again.
            ExcepionHandler.TryCatchThreadLayer(() =>
            {
                //如果未联网，则退出同步
                if (!(MyApp.NetworkContext.CurrentNetworkState == NetworkStatFlag.Online))
                {
                    return;
                }
                //如果正在同步，则退出同步
                if (_isUpdating)
                {
                    return;
                }

                // The flag is raised before the inner sync starts, so a call that arrives during
                // the sync finds it set and returns.
                _isUpdating = true;

                InternalSyncStudentHomework();

            }, ErrorCode.SyncServerProblemException, null, () => { lock (this) { _isUpdating = false; } });
        }

        /// <summary>
        /// 更新新作业通知
        /// </summary>
        public void UpdateUINewHomework()
        {
            _logger.DebugFormat("更新新作业界面");

            // Only this user's rows in the NotComplete state are counted. Submitted homework drops
            // out of the notice.
            var homeworkDao = MyApp.Facade.DaoLayer().CreateHomeworkDao();
            var newSubSet = new NewHomeworkNoticeViewModel();
            foreach (var homework in homeworkDao.GetModelsByCriteria(t => t.state == (long)HomeworkState.NotComplete && t.user_id == UserID))
            {
                // A list lookup keeps each subject id only once and keeps the order in which
                // subjects were first seen. For example, three incomplete rows in subjects A, B, A
                // give [A, B].
                if (!newSubSet.subjectId.Contains(homework.subject_id))
                    newSubSet.subjectId.Add(homework.subject_id);
            }
            // The event is raised even when no subjects remain, so listeners get an empty set and
            // can clear their notice.
            if (NewHomeworkMessaging != null)
                NewHomeworkMessaging(newSubSet);
        }
        /// <summary>
        /// 提交作业数据
        /// </summary>
        /// <param name="answerVModel"></param>
        public void SumbitHomework(HomeworkAnswerViewModel answerVModel)
        {
            _logger.DebugFormat("提交作业答案-作业班级 homeworkClassId:{0}", answerVModel.homeworkClassId);

            String homework_ClassId = answerVModel.homeworkClassId;
            String user_Id = UserID;

            // returnValue stays null unless DoHomework is reached. The check at the end of the
            // method turns that case into an exception, so a missing homework or answer row also
            // ends in failure.
            Tuple<String, String> returnValue = null;
            HomeworkDoParamNModel doParamEntity = new HomeworkDoParamNModel();
            homework_answer answerModel = null;
            homework homeworkModel = null;
            var answerDao = MyApp.Facade.DaoLayer().CreateHomeworkAnswerDao();
            ExcepionHandler.TryCatchThreadLayer(() =>
            {
                //获取作业信息
                homeworkModel = GetHomeworkInfo(homework_ClassId, user_Id);
                if (homeworkModel != null)
                {
                    //查询回答记录
                    if (answerDao.TryGetModel(a => a.homework_classId == homework_ClassId, out answerModel))
                    {
                        //设置作业信息
                        answerModel.homework_classId = homeworkModel.id;
                        // The student id and name come from the logged-in user in GlobalVariant,
                        // while user_id comes from UserID.
                        answerModel.student_id = GlobalVariant.Instance.User.id;
                        answerModel.student_name = GlobalVariant.Instance.User.name;

                        //设置作业结果信息
                        answerModel.used_times = answerVModel.usedTimes;
                        answerModel.content = answerVModel.content;
                        answerModel.c_status = (int)CompleteStatus.Completed;
                        answerModel.error_count = answerVModel.errorCount;
                        answerModel.correct_count = answerVModel.correctCount;
                        // correctRate arrives as a string in the view model and is turned into the
                        // row's double by GetDoubleValue.
                        answerModel.correctRate = GetDoubleValue(answerVModel.correctRate);
                        answerModel.objective_error_count = answerVModel.objectiveErrorEount;
                        answerModel.subjective_error_count = answerVModel.subjectiveErrorCount;
                        answerModel.star_level = answerVModel.starLevel;
                        answerModel.user_id = UserID;
                        answerModel.topicId = answerVModel.topicId;//2014-06-16 新增教学平台接口
                        answerModel.topicResult = answerVModel.topicResult;//2014-06-16 新增教学平台接口

                        //新API对象参数映射
                        MapToHomeworkDoParam(doParamEntity, homeworkModel, answerModel);

                        returnValue = MyApp.Facade.DaoLayer().CreateNetworkDao().DoHomework(doParamEntity);

                        // Item2 becomes homework_completeId. ReSumbitHomework looks for completed
                        // answers whose homework_completeId is null, so setting it here keeps this
                        // answer out of later resubmits.
                        answerModel.homework_completeId = returnValue.Item2;
                    }
                    else
                    {
                        _logger.ErrorFormat("提交的作业回答信息不存在 homework_ClassId:{0}", homework_ClassId);
                    }
                }
                else
                {
                    _logger.ErrorFormat("提交的作业信息不存在 homework_ClassId:{0}", homework_ClassId);
                }
            }, ErrorCode.AnswerDataException, null, () =>
            {
                //保存作业结果到本地
                answerDao.DeleteModel(answerModel);
                answerDao.AddModel(answerModel);

                //上传后更改作业状态为"已完成"
                var homeworkDao = MyApp.Facade.DaoLayer().CreateHomeworkDao();
                // The state has to be changed before the row is re-added, so that the
                // UpdateUINewHomework call that follows no longer counts this homework as
                // incomplete.
                SetHomeworkState(homeworkModel, HomeworkState.Submitted);
                homeworkDao.DeleteModel(homeworkModel);
                homeworkDao.AddModel(homeworkModel);

                //更新作业通知新作业界面
                UpdateUINewHomework();
            });

            // Item1 is compared to "True" ignoring case, so "true" or "TRUE" also count as
            // success. Anything else, or no response at all, throws.
            if (returnValue == null || !returnValue.Item1.Equals(Boolean.TrueString, StringComparison.OrdinalIgnoreCase))
                throw new Exception("提交作业失败！");
        }

        /// <summary>
        /// 重新提交已做但第完成的作业
        /// </summary>
        public void ReSumbitHomework()
        {
            if (_isReSumbiting)
                return;
            _isReSumbiting = true;

            // The answer DAO and homework DAO are created once and shared by every answer handled
            // in the loop below.
            var answerDao = MyApp.Facade.DaoLayer().CreateHomeworkAnswerDao();
            var homeworkDao = MyApp.Facade.DaoLayer().CreateHomeworkDao();

            // These rows are answers marked Completed that never got a completion id back from the
            // server, meaning they were saved locally but not accepted upstream.
            foreach (var answerModel in answerDao.GetModelsByCriteria(a => a.c_status == (int)CompleteStatus.Completed && a.homework_completeId == null))
            {
                homework homeworkModel = null;
                Tuple<String, String> returnValue = null;
                // Each answer gets its own handler call with AnswerDataException and its own save
                // callback, so each answer is handled and stored separately.
                ExcepionHandler.TryCatchThreadLayer(() =>
                {
                    // An answer whose homework row cannot be found is not sent.
                    // homework_completeId stays null, so the row still matches the query on the
                    // next run.
                    if (homeworkDao.TryGetModel(h => h.id == answerModel.homework_classId, out homeworkModel))
                    {
                        HomeworkDoParamNModel doParamEntity = new HomeworkDoParamNModel();

                        //新API对象参数映射
                        MapToHomeworkDoParam(doParamEntity, homeworkModel, answerModel);

                        returnValue = MyApp.Facade.DaoLayer().CreateNetworkDao().DoHomework(doParamEntity);

                        // After a successful send the id is filled in, so the next run's query no
                        // longer selects this answer.
                        answerModel.homework_completeId = returnValue.Item2;
                    }
                }, ErrorCode.AnswerDataException, null, () =>
                {
                    // The answer row is saved again by deleting it and re-adding it, which carries
                    // any new homework_completeId into storage.
                    answerDao.DeleteModel(answerModel);
                    answerDao.AddModel(answerModel);
                });
            }
            _isReSumbiting = false;
        }
        /// <summary>
        /// 获取学科作业列表
        /// </summary>
        /// <param name="subjectId">学科ID</param>
        /// <returns>学科下的作业列表</returns>
        public List<HomeworkStudentListViewModel> GetHomeworkListBySubject(String subjectId)
        {
            _logger.DebugFormat("获取学科作业列表:{0}", subjectId);

            var homeworkDao = MyApp.Facade.DaoLayer().CreateHomeworkDao();
            var answerDao = MyApp.Facade.DaoLayer().CreateHomeworkAnswerDao();

            var subjectHomeworkVMList = new List<HomeworkStudentListViewModel>();
            // The order is newest first. HomeworkCompare decides how two publish_time strings are
            // ranked, because sorting on the key alone would only compare the strings.
            using (var enumer = homeworkDao.GetModelsByCriteria(s => s.subject_id == subjectId && s.user_id == UserID)
                                           .OrderByDescending(h => h.publish_time, new HomeworkCompare()).GetEnumerator())
            {
                while (enumer.MoveNext())
                {
                    var homeworkModel = enumer.Current;
                    var homeworkListModel = new HomeworkStudentListViewModel();
                    homeworkListModel.publishtime = PrintDateTime(homeworkModel.publish_time);
                    homeworkListModel.homeworktitle = homeworkModel.title;
                    // The view state is 0 for NotComplete and 1 for every other state. For
                    // example, a Submitted homework gives 1.
                    homeworkListModel.state = VertiyHomeworkState(homeworkModel, HomeworkState.NotComplete) ? 0 : 1;
                    homeworkListModel.homeworkClassId = homeworkModel.id;

                    homework_answer ansowerModel = null;
                    // Both the homework batch id and the current user must match. Homework without
                    // an answer row gets no result and no file path.
                    if (answerDao.TryGetModel(a => a.homework_classId == homeworkModel.id && a.user_id == UserID, out ansowerModel))
                    {
                        // The error count is only shown for finished homework. For example, a
                        // Submitted homework whose answer has error_count 2 shows state 1 and
                        // result 2, while a NotComplete one keeps the default result.
                        if (homeworkListModel.state == 1)
                            homeworkListModel.result = (int)ansowerModel.error_count;
                        // The file path is looked up by homework_id, the shared homework id, not
                        // by the batch row id.
                        homeworkListModel.homeworkPath = GetHomeworkFilePath(homeworkModel.homework_id);
                    };
                    subjectHomeworkVMList.Add(homeworkListModel);
                }
            }
            return subjectHomeworkVMList;
        }
        /// <summary>
        /// 获取作业答案统计信息
        /// </summary>
        /// <param name="homeworkClassId">作业批次ID</param>
        /// <returns>作业答案统计信息</returns>
        public HomeworkAnswerStaticsViewModel GetHomeworkAnswerStaticsInfo(String homeworkClassId)
        {
            _logger.DebugFormat("获取作业回答统计信息 homeworkClassId:{0}", homeworkClassId);
            homework homeworkModel = null;
            homework_answer answerModel = null;
            List<homework_topic> topicListModel = null;
            HomeworkAnswerStaticsViewModel answerViewModel = null;
            ExcepionHandler.TryCatchThreadLayer(() =>
            {
                var homeworkDao = MyApp.Facade.DaoLayer().CreateHomeworkDao();
                var answerDao = MyApp.Facade.DaoLayer().CreateHomeworkAnswerDao();
                var topicDao = MyApp.Facade.DaoLayer().CreateHomeworkTopicDao();

                // The answer row is found first, and the homework row is then found through the
                // answer's homework_classId. Topics are loaded only when both are found.
                if (answerDao.TryGetModel(a => a.homework_classId == homeworkClassId && a.user_id == UserID, out answerModel))
                {
                    //获取作业答案统计作业基本信息作业题目
                    if (homeworkDao.TryGetModel(h => h.id == answerModel.homework_classId, out homeworkModel))
                    {
                        topicListModel = new List<homework_topic>(topicDao.GetModelsByCriteria(t => t.homework_classId == homeworkModel.id && t.user_id == UserID));
                    }
                }
                //建立答题和作业的数据模型
                if (homeworkModel == null || answerModel == null)
                    return;

                answerViewModel = new HomeworkAnswerStaticsViewModel();
                answerViewModel.homeworkClassId = homeworkModel.id;
                // The class rate and the student's own rate are both formatted by GetRateString
                // before they reach the view model.
                answerViewModel.classCorrectRate = GetRateString(homeworkModel.class_correct_rate);
                answerViewModel.homeworkAnswerId = answerModel.id;
                answerViewModel.usedTimes = (int)answerModel.used_times;
                answerViewModel.content = answerModel.content;
                answerViewModel.errorCount = (int)answerModel.error_count;
                answerViewModel.correctCount = (int)answerModel.correct_count;
                answerViewModel.correctRate = GetRateString(answerModel.correctRate);
                answerViewModel.objectiveErrorEount = (int)answerModel.objective_error_count;
                answerViewModel.subjectiveErrorCount = (int)answerModel.subjective_error_count;
                answerViewModel.starLevel = (int)answerModel.star_level;

                //题统计信息
                foreach (var topic in topicListModel)
                {
                    // Each topic's statistics are keyed by topic_id and hold the topic's formatted
                    // rate.
                    answerViewModel.topicStatics.Add(topic.topic_id, new HomeworkTopicViewModel()
                    {
                        topicId = topic.topic_id,
                        rate = GetRateString(topic.rate)
                    });
                }
            }, ErrorCode.AnswerStaticsException, null, null);

            return answerViewModel;
        }


        #region new features

        /// <summary>
        /// 获取教师端统计单个学生作业回答统计信息
        /// </summary>
        /// <param name="userId">学生ID</param>
        /// <param name="classId">班级ID</param>
        /// <param name="homeworkId">作业ID</param>
        /// <returns>作业答案统计信息</returns>
        public HomeworkCompleteNModel QueryHomeWorkComByUserAndId(string userId,string classId,string homeworkId)
        {
            _logger.DebugFormat("获取教师端统计单个学生作业回答统计信息:{0}-{1}- homeworkId:{2}", userId, classId, homeworkId);

            // The query goes straight to the server through the network DAO. Nothing is read from
            // or written to local storage.
            var networkDao = MyApp.Facade.DaoLayer().CreateNetworkDao();
            return networkDao.QueryHomeWorkComByUserAndId(userId, classId, homeworkId);
        }

        /** 
         * 从服务器下载作业
         */
        public void DownLoadHomeWork(string path, string id, string title, ResourceFileTaskComHandler handler)
        {
            // 参数列表
            // clientTp：1教师端，2学生端：
            // id:作业Id
            // userId：登录用户
            // orgId：机构id

            using (var hwManager = new HomevorkSvrManager())
            {
                var imagsResult = hwManager.att_Down(id, "1", GlobalVariant.Instance.User.id, GlobalVariant.Instance.User.org_id);

                // Only the first result is used. A null or empty result returns quietly without
                // calling the handler.
                if (imagsResult != null && imagsResult.result.Count > 0)
                {
                    var strFile = imagsResult.result[0].relativeURL;
                    // When an FTP prefix is present, the path is the prefix with trailing slashes
                    // removed followed by relativeURL. For example, "/base/" and "/x/y.doc" give
                    // "/base/x/y.doc". Otherwise relativeURL is used alone.
                    if (imagsResult.result[0].ftpRelativeURL != null)
                    {
                        // ISS for FTP
                        strFile = imagsResult.result[0].ftpRelativeURL.TrimEnd('/') + imagsResult.result[0].relativeURL;
                    }
                    else
                    {
                        // OSS
                        strFile = imagsResult.result[0].relativeURL;
                    }

                    var fileInf = new System.IO.FileInfo(strFile);
                    // The file manager is resolved from the Unity container under the registration
                    // name "ResourceTaskManager".
                    var resourceFileTaskManager = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");

                    // param ftp
                    var ftpInf = new FtpServerInf();
                    ftpInf.FtpUsername = imagsResult.result[0].ftpUser;
                    ftpInf.FtpPassword = imagsResult.result[0].ftpPWD;
                    ftpInf.FtpHost = imagsResult.result[0].ftpHost;
                    // int.Parse throws if ftpPort is missing or not numeric. This overload has no
                    // handler around it, so the exception reaches the caller after the using block
                    // disposes the manager.
                    ftpInf.FtpHostPort = int.Parse(imagsResult.result[0].ftpPort);
                    // param nos
                    ftpInf.Key = imagsResult.result[0].relativeURL.TrimStart('/');
                    ftpInf.Bucket = imagsResult.result[0].httpURL;
                    // common
                    ftpInf.TransTp = imagsResult.result[0].deviceType;

                    // The remote path, local target path, title and completion handler are passed
                    // to StartftpDownload along with the FTP and storage settings.
                    var fileTask = resourceFileTaskManager.StartftpDownload(ftpInf, strFile, path,
                                                                                     title, handler, "xiazai", null, null);
                }
            }
        }

        /// <summary>
        /// 从服务器下载作业
        /// </summary>
        public void DownLoadHomeWork(string path, string title, HomeWorkPublished model, ResourceFileTaskComHandler handler, ResourceFileTaskComHandler canclehandler)
        {
            // The body runs under FileCopyProblemException. The first callback calls canclehandler
            // with an empty ResourceFileTaskInf, so callers always get a completion-style
            // callback.
            ExcepionHandler.TryCatchBussinessLayer(() =>
            {
                var strFile = model.filePath;
                

                // The path is built as in the other overload. An FTP prefix without its trailing
                // slashes goes in front of filePath. Otherwise filePath is used as it is.
                if (model.ftp_relativeurl != null)
                {
                    // ISS for FTP
                    strFile = model.ftp_relativeurl.TrimEnd('/') + model.filePath;
                }

                var fileInf = new System.IO.FileInfo(strFile);
                var resourceFileTaskManager = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");

                // param ftp
                var ftpInf = new FtpServerInf();
                ftpInf.FtpUsername = model.ftp_user;
                ftpInf.FtpPassword = model.ftp_pwd;
                ftpInf.FtpHost = model.ftp_host;
                // A missing or non-numeric ftp_port throws here, inside the handled block, which
                // leads to the canclehandler callback.
                ftpInf.FtpHostPort = int.Parse(model.ftp_port);
                // param nos
                ftpInf.Key = model.filePath.Trim('/');
                ftpInf.Bucket = model.http_url;
                // common
                ftpInf.TransTp = model.device_type;

                // The download is started with the same arguments as the other overload. The task
                // object it returns is stored in a local and not used afterwards.
                var fileTask = resourceFileTaskManager.StartftpDownload(ftpInf, strFile, path,
                                                                                 title, handler, "xiazai", null, null);
            }, ErrorCode.FileCopyProblemException, ()=>
            {
                canclehandler(new ResourceFileTaskInf());
            }, null);
        }
        #endregion

    }
}
