/*
 * Synchronises a student's homework between the server and the local database, and packages
 * homework for upload. InternalSyncStudentHomework fetches recent homework, then downloads and
 * unzips each one that is new or missing locally. It queues the homework, answer and topic rows
 * for those into a shared HomeworkBatch; already-known homework only gets its statistics
 * refreshed. The Update*Table and MapTo* helpers put rows into the batch as delete-then-add pairs
 * that keep existing ids. ExecuteHomeworkBatchTable then writes them. UpLoadHomeWork sends one
 * file over FTP using server details fetched per user, and ZipHomework builds the archive,
 * optionally encrypting it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;

using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Crypto;
using DorlaTo.ICore;
using DorlaTo.ICore.Bus;
using DorlaTo.ICore.Dao;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.ServerModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.Database.Extension;
using DorlaTo.Platform.Core.Service;

using log4net;

using Unity;

using Ionic.Zip;
using DorlaTo.Common.Global;


namespace DorlaTo.ModelService.Service
{
    public partial class HomeworkService : IHomeworkBus, IDisposable
    {
        #region 本地作业相关接口

        /// <summary>
        /// 上传作业
        /// </summary>
        /// <param name="filename"></param>
        public void UpLoadHomeWork(string filename,string title, ResourceFileTaskComHandler handler, ResourceFileTaskComHandler canclehandler)
        {
            // The manager is disposed when the method returns, which includes the early return for
            // oversized files.
            using (HomevorkSvrManager hsvr = new HomevorkSvrManager())
            {
                // Asks for the FTP upload settings of the current user, passing id, user type as
                // text and organisation id; only the first result entry is used below.
                att_UploadCollections attc =  hsvr.att_Upload(GlobalVariant.Instance.User.id,GlobalVariant.Instance.User.user_type.ToString(),GlobalVariant.Instance.User.org_id);
                // Upload proceeds only when a first result exists and host, port, password and
                // user are all non-null; anything else goes to the cancel path below.
                if (attc != null && attc.result !=null && attc.result.Count>0
                    && attc.result[0].ftpHost != null && attc.result[0].ftpPort != null && attc.result[0].ftpPWD != null && attc.result[0].ftpUser != null)
                {
                    // FileInfo.Length throws FileNotFoundException if the file does not exist, so
                    // a missing file fails here rather than in the transfer.
                    FileInfo fi = new FileInfo(filename);
                    // The limit is 10 * 1024 * 1024 = 10,485,760 bytes; a file of exactly that
                    // size is still accepted.
                    if (fi.Length > 10 * 1024 * 1024)
                    {
                        // The size error is shown in a modal dialog and neither handler is
                        // invoked, so the caller receives no completion or cancel callback in this
                        // case.
                        using (DorlaTo.Common.Controls.MessageBoxDlg f = new DorlaTo.Common.Controls.MessageBoxDlg())
                        {
                            f.InitialData("单个附件大小不能超过10MB！", "", System.Windows.Forms.MessageBoxButtons.OK, DorlaTo.Common.Controls.MessageBoxDlgIcon.Information);
                            f.ShowDialog();

                        }
                        return;
                    }

                   

                    // Copies the server-provided FTP settings into the descriptor given to the
                    // transfer manager; httpURL becomes Bucket and deviceType becomes TransTp.
                    FtpServerInf server = new FtpServerInf();
                    server.FtpUsername = attc.result[0].ftpUser;
                    server.FtpPassword = attc.result[0].ftpPWD;
                    server.FtpHost = attc.result[0].ftpHost;
                    // int.Parse throws FormatException for a port that is not a plain integer, and
                    // this is not caught here.
                    server.FtpHostPort = int.Parse(attc.result[0].ftpPort);
                    server.Bucket = attc.result[0].httpURL;
                    server.TransTp = attc.result[0].deviceType;

                    // A null relative folder becomes an empty string, which the path join below
                    // drops.
                    var ftpRelativeURL = "";
                    if (attc.result[0].ftpRelativeURL != null)
                    {
                        ftpRelativeURL =  attc.result[0].ftpRelativeURL.TrimEnd('/');
                    }

                    // relativeURL loses slashes at both ends, while ftpRelativeURL above only
                    // loses trailing ones.
                    var relativeURL = "";
                    if (attc.result[0].relativeURL != null)
                    {
                        relativeURL = attc.result[0].relativeURL.Trim('/');
                    }
                    // The transfer manager is resolved by the registration name
                    // "ResourceTaskManager" from the application's Unity container.
                    IResourceFileManager FTPTaskManager = DorlaTo.Platform.Core.App.MyApp
                        .ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");

                    // Example: ftpRelativeURL "a/" and relativeURL "/b/" give "a" and "b", so the
                    // path is "/a/b/name.zip"; an empty part adds no separator.
                    string resourcePath = string.Format("/{0}/{1}", string.Join("/", new[] { ftpRelativeURL, relativeURL }.Where(s => s != "").ToArray()), Path.GetFileName(filename));
                    // Key is the same path without its leading slash, e.g. "/a/b/name.zip" gives
                    // "a/b/name.zip".
                    server.Key = resourcePath.Trim('/');
                    // The local file's name is passed as the display name and "上传" as the task
                    // label; the returned task info is not used here.
                    var taskInfo = FTPTaskManager.StartftpUpload(server, resourcePath, filename, fi.Name, handler, "上传", null,canclehandler);
                }
                else
                {
                    // When no server details are available, the cancel handler is called with an
                    // empty task object so the caller can stop waiting.
                    _logger.Warn("获取不到机构服务器作业上传信息");  
                    canclehandler.Invoke(new ResourceFileTaskInf());
                }
            }
        }
        #endregion
        #region 远程作业相关接口 

        /// <summary>
        /// 同步作业
        /// </summary>
        private void InternalSyncStudentHomework()
        {


            // Runs the full sync: fetch the list, download new items one at a time, queue row
            // changes, then write everything in one batch.
            _logger.DebugFormat("获取作业列表数据开始.........");           

            // A fresh list is created for each sync, and the same instance goes into every
            // download's tuple. Each completion handler therefore removes its task from the list
            // that was current when it started.
            _downloadingHomeworks = new List<ResourceFileTaskInf>();
            // homeworkDay comes from configuration, defaulting to -14. The query window then runs
            // from 14 days ago to one day ahead; a value of -30 would widen it to 30 days back.
            var homeworkDay = ConfigAppSettingsHelper.GetInstance().GetIntValue("homeworkDay", -14);
            var netService = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateNetworkDao();

            // UserID selects whose homework is requested; a null result skips straight to writing
            // the (possibly empty) batch.
            StudentHomeworkConllectionNModel homworkStudentCol = netService.GetHomeWorkStudentList(DateTime.Now.AddDays(homeworkDay),DateTime.Now.AddDays(1), UserID);
            List<string> completeIdList = new List<string>();


            HomeworkBatch hBatch = new HomeworkBatch();
            _logger.DebugFormat("下载作业数据");
            bool isSaveReal = false;
            bool batchExecuted = false;

            if (homworkStudentCol != null)
            {
                // The server can return several entries per distribution; only the first entry for
                // each distribute_id is kept.
                Dictionary<string, StudentHomeworkNModel> distrubutedic = new Dictionary<string, StudentHomeworkNModel>();
                foreach (var homeworkE in homworkStudentCol.result.dataList)
                {
                    // On a duplicate distribute_id, the entry already stored wins and later ones
                    // are ignored.
                    if (distrubutedic.Keys.Contains(homeworkE.distribute_id))
                    {
                        continue;
                    }
                    distrubutedic.Add(homeworkE.distribute_id, homeworkE);
                }
                int i = 0;
                // Items are handled in sequence. Each new one waits for its download handler, so
                // at most one handler normally runs per item unless a wait times out.
                foreach (var homeworkEntity in distrubutedic.Values)
                {
                    string complete_id = "";
                    var hModelOld = default(homework);
                    // CheckHomeworkNew also reports true for a known homework whose local folder
                    // is gone, so such homework is downloaded and rebuilt.
                    if (CheckHomeworkNew(homeworkEntity, out hModelOld))
                    {
                        // The event starts unsignalled and is set only by the completion handler,
                        // in its finally block.
                        AutoResetEvent dreset = new AutoResetEvent(false);

                        // The handler runs when the download finishes and reads all its state from
                        // r.Param, the tuple passed to DownloadHomeworkFile below.
                        ResourceFileTaskComHandler rReaDecHandler = (r) =>
                            {
                                var par = r.Param as Tuple<StudentHomeworkNModel, AutoResetEvent, HomeworkBatch, List<ResourceFileTaskInf>>;
                                var item = par.Item1;
                                var dreset1 = par.Item2;
                                var hBatch2 = par.Item3;
                                var downloadingHomeworks = par.Item4;
                                // The list is shared by concurrent handlers, so removal happens
                                // under a lock on the list itself.
                                lock (downloadingHomeworks)
                                {
                                    if (downloadingHomeworks.Contains(r))
                                        downloadingHomeworks.Remove(r);
                                }
                                try
                                {
                                    PrintString(">>>>>>>>>>>>>>>1 UnZipHomeworkFile:{0}-{1}-{2}", item.homework_id, item.class_id, r.LocalFullFileName);

                                    // Extraction runs before the table updates, so the rows are
                                    // only queued once the zip has been unpacked without an
                                    // exception.
                                    UnZipHomeworkFile(item, r.LocalFullFileName);
                                    PrintString(">>>>>>>>>>>>>>>2 AddHomeworkTable:{0}-{1}-{2}", item.homework_id, item.class_id, r.LocalFullFileName);

                                    var homeworkModel = default(homework);

                                    // Locking the shared batch keeps AddHomeworkTable and
                                    // UpdateHomeworkStatisticsTable from interleaving with other
                                    // handlers or with the final write.
                                    lock (hBatch2)
                                    {
                                        // Before the final write the handler adds to the shared
                                        // batch. Afterwards it uses a new batch and writes it
                                        // immediately, so late downloads are not lost.
                                        var targetBatch = batchExecuted ? new HomeworkBatch() : hBatch2;
                                        AddHomeworkTable(item, out homeworkModel, targetBatch);
                                        PrintString(">>>>>>>>>>>>>>>3 UpdateHomeworkStatisticsData:{0}-{1}-{2}", item.homework_id, item.class_id, r.LocalFullFileName);
                                        UpdateHomeworkStatisticsTable(item, homeworkModel, targetBatch);
                                        if (batchExecuted)
                                            ExecuteHomeworkBatchTable(targetBatch);
                                    }
                                    // The downloaded zip is deleted only on success; after an
                                    // exception it stays on disk and only the error is logged.
                                    DorlaTo.Common.FileHelper.FileHelper.DeleteFile(r.LocalFullFileName);
                                    _logger.DebugFormat("更新新作业成功:{0}", par.Item1.homework_id);

                                }
                                catch (Exception ex)
                                {
                                    _logger.ErrorFormat("解压文件失败：{0}——{1}", r.LocalFullFileName, ex.Message);
                                }
                                finally
                                {
                                    // Signalling in finally releases the waiting loop whether
                                    // extraction succeeded or failed.
                                    dreset1.Set();
                                }
                            };
                        // The wait happens only when DownloadHomeworkFile returns true; otherwise
                        // the loop moves on at once and this item gets no rows in this pass.
                        if (DownloadHomeworkFile(homeworkEntity, rReaDecHandler, Tuple.Create(homeworkEntity, dreset, hBatch, _downloadingHomeworks), isSaveReal))
                        {
                            // Each new homework blocks here until its completion handler signals,
                            // or for at most 60 seconds; after a timeout the loop moves on and the
                            // handler writes under the batch lock, or into its own batch once the
                            // shared batch has been written.
                            dreset.WaitOne(1000 * 60);
                        }
                    }
                    else
                    {
                        // Known homework with its folder present: only the answer row is
                        // refreshed, and the returned complete id marks it for the detailed
                        // statistics query after the loop.
                        lock (hBatch)
                            complete_id = UpdateHomeworkStatisticsTable(homeworkEntity, hModelOld, hBatch);
                        // Empty ids and ids already collected are skipped, so each completion is
                        // queried once.
                        if (!string.IsNullOrEmpty(complete_id) && !completeIdList.Contains(complete_id))
                            completeIdList.Add(complete_id);
                    }
                    i++;
                }

                _logger.DebugFormat("等待作业数据线程完成");
            }
            // Detailed answer and topic statistics are queued first so they are written in the
            // same batch as everything else.
            lock (hBatch)
            {
                UpdateHomeworkAnswerStatisticsTable(completeIdList, hBatch);

                ExecuteHomeworkBatchTable(hBatch);
                // Set inside the lock, so any handler that takes the lock afterwards sees true and
                // writes its own batch instead of the one already written.
                batchExecuted = true;
            }

            // The UI refresh runs after the write even when the server list was null or empty.
            UpdateUINewHomework();





        }




        /// <summary>
        /// Writes a batch to three tables: homework, homework answers and homework topics.
        /// </summary>
        private void ExecuteHomeworkBatchTable(HomeworkBatch batch)
        {
            _logger.DebugFormat("更新作业数据表开始");

            //批量删除
            var homeworkDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkDao();
            var homeworkAnswerDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkAnswerDao();
            var homeworkTopicDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkTopicDao();

            // Deletes run before inserts. A row queued both for removal and for re-adding with the
            // same id therefore ends up as the new version.
            homeworkDao.DeleteMultiModelSafe(batch._homeworkDelete.ToArray());
            homeworkAnswerDao.DeleteMultiModelSafe(batch._homeworkAnswerDelete.ToArray());
            homeworkTopicDao.DeleteMultiModelSafe(batch._homeworkTopicDelete.ToArray());
            //批量插入
            homeworkDao.AddMultiModelSafe(batch._homeworkAdd.ToArray());
            homeworkAnswerDao.AddMultiModelSafe(batch._homeworkAnswerAdd.ToArray());
            homeworkTopicDao.AddMultiModelSafe(batch._homeworkTopicAdd.ToArray());
            _logger.DebugFormat("更新作业数据表完成");
        }




        #region 作业文件解压
        /// <summary>
        /// 解压压缩文件
        /// </summary>
        /// <param name="homeworkEntity"></param>
        /// <param name="zipPath"></param>
        private void UnZipHomeworkFile(StudentHomeworkNModel homeworkEntity, string zipPath)
        {
            // The homework id is both the zip's name and the key for the local extraction folder.
            string homeworkFileName = homeworkEntity.homework_id;//压缩包文件名称
            string homeworkPath = GetHomeworkFilePath(homeworkFileName);
            _logger.DebugFormat("解压作业实体数据：{0}->{1}", zipPath, homeworkPath);
            // Locking on the service instance serialises extraction across handlers. An existing
            // folder is left as it is and the zip is not unpacked again.
            lock (this)
                if (!Directory.Exists(homeworkPath))
                    UnZipHomeWork(homeworkPath, zipPath, true);
        }

        #endregion
        #region 表数据相关方法


        #region 作业表方法
        /// <summary>
        /// 新增作业表数据
        /// </summary>
        /// <param name="homeworkEntity"></param>
        /// <returns></returns>
        private void AddHomeworkTable(StudentHomeworkNModel homeworkEntity, out homework hModel, HomeworkBatch batch)
        {
            // Queues a replacement homework row for one downloaded item. The row is matched on
            // homework id, class id and current user.
            var homeworkDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkDao();
            hModel = new homework();
            homework oldhModel = null;
            
            // The return value is ignored; oldhModel is checked instead.
            homeworkDao.TryGetModel(t => t.homework_id == homeworkEntity.homework_id && t.class_id == homeworkEntity.class_id && t.user_id == UserID, out oldhModel);
            if (oldhModel != null)
            {
                 batch.Add_HomeworkDeletedModel(oldhModel);
                // Reusing the old id keeps answer and topic rows, which point to homework rows
                // through homework_classId, attached to the replacement.
                hModel.id = oldhModel.id;
            }
            else
            {
                // Only homework seen for the first time gets a new table id.
                hModel.id = GenerateTableID();
            }
            MapToHomework(homeworkEntity, hModel);
            batch.Add_HomeworkAddedModel(hModel);
        }
        /// <summary>
        /// 更新作业表数据
        /// </summary>
        /// <param name="homeworkstatistics"></param>
        /// <returns></returns>
        private homework UpdateHomeworkTable(HomeworkCompleteNModel homeworkstatistics, HomeworkBatch batch)
        {
            // Refreshes a local homework row from detailed completion data. It returns null and
            // queues nothing when no row matches homework id, class id and user.
            var homeworkDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkDao();
            homework hModel = null;
            var homeworkId = homeworkstatistics.homeWorkComplete.homeworkId;
            var classId = homeworkstatistics.homeWorkComplete.classId;
            // The same fetched object is queued for deletion and then, after mapping, for
            // insertion, so the id is kept and only fields change.
            if (homeworkDao.TryGetModel(h => h.homework_id == homeworkId && h.class_id == classId && h.user_id==UserID, out hModel))
            {
                 batch.Add_HomeworkDeletedModel(hModel);
            }
            else
            {
                return null;
            }

            // Only fields whose source sections are present are overwritten; the rest keep their
            // stored values.
            MapToHomework(homeworkstatistics, hModel);
            batch.Add_HomeworkAddedModel(hModel);
            return hModel;
        }
        /// <summary>
        /// 检查作业是否为新作业
        /// </summary>
        /// <param name="homeworkEntity"></param>
        /// <returns></returns>
        private bool CheckHomeworkNew(StudentHomeworkNModel homeworkEntity, out homework hModel)
        {
            // Returns false only when a matching local row exists and its homework folder path is
            // non-empty and exists on disk.
            var homeworkDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkDao();

            bool result = true;

                // hModel is returned to the caller, which passes it on for a statistics-only
                // update when the result is false.
                if (homeworkDao.TryGetModel(h => h.homework_id == homeworkEntity.homework_id && h.class_id == homeworkEntity.class_id && h.user_id ==UserID, out hModel))
                {
                    result = false;
                }

                // A stored row whose folder was deleted yields true again, which makes the sync
                // download and re-extract it.
                string path = GetHomeworkFilePath(hModel);
                if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
                {
                    result = true;
                }
            return result;
        }


        /// <summary>
        /// Looks up a homework row by its table id and a given user id, returning what TryGetModel
        /// leaves in the out argument.
        /// </summary>
        private homework GetHomeworkInfo(string homework_ClassId,string user_id)
        {
            var homeworkDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkDao();
            homework hModel = null;
            homeworkDao.TryGetModel(h => h.id == homework_ClassId && h.user_id == user_id, out hModel);
            return hModel;

        }

        /// <summary>
        /// 实体对象转换到数据模式
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="homeworkModel"></param>
        private void MapToHomework(StudentHomeworkNModel entity, homework homeworkModel)
        {
            // Maps a list entry onto a row; id is left unchanged because the caller has already
            // set it.
            homeworkModel.homework_id = entity.homework_id;

            // The completion state follows complete_id alone: empty or null gives NotComplete, any
            // other value gives Complete.
            if (string.IsNullOrEmpty(entity.complete_id))
                SetHomeworkState (homeworkModel, HomeworkState.NotComplete);
            else
                SetHomeworkState(homeworkModel,HomeworkState.Complete );

            homeworkModel.subject_id = entity.subject_id;
            homeworkModel.subject = entity.subject;
            homeworkModel.title = entity.title;
            homeworkModel.publish_time = GetDateTimeValue(entity.publish_time);
            homeworkModel.dead_line = GetDateTimeValue(entity.dead_line);
            homeworkModel.teacher_id = entity.teacher_id;
            homeworkModel.teacher_name = entity.teacher;
            homeworkModel.class_id = entity.class_id;
            homeworkModel.class_name = entity.class_name;
            homeworkModel.user_id =UserID;
            // filePath stores the homework id, the same value UnZipHomeworkFile uses to find the
            // extraction folder.
            homeworkModel.filePath = entity.homework_id;
        }


        /// <summary>
        /// Maps detailed completion data (homework, class statistics, member lists) onto an
        /// existing row.
        /// </summary>
        private void MapToHomework(HomeworkCompleteNModel entity, homework homeworkModel)
        {          
            
            var homeworkAnswerEntity = entity.homeWorkComplete;
            var homeworkEntity = entity.homeWork;
            var homeworkStaEntity = entity.homeWorkSta;
            var ontimeMemEntity = entity.ontimeMem;
            var unfinishedMemEntity = entity.unfinishedMem;
            var timeoutMemEntity = entity.timeoutMem;
            var classesEntity = entity.classList;

            // Each section is optional; a null homework or statistics section leaves the matching
            // columns untouched.
            if (homeworkEntity != null)
            {
                homeworkModel.homework_id = homeworkEntity.homeworkId;
                homeworkModel.subject_id = homeworkEntity.subjectId;
                homeworkModel.subject = homeworkEntity.subject;
                homeworkModel.title = homeworkEntity.title;
                homeworkModel.memo = homeworkEntity.memo;
                homeworkModel.topics_count = GetLongValue(homeworkEntity.topiccount);
                homeworkModel.create_time = GetDateTimeValue(homeworkEntity.createTime);
                homeworkModel.publish_time = GetDateTimeValue(homeworkEntity.publishTime);
                homeworkModel.dead_line = GetDateTimeValue(homeworkEntity.deadLine);
            }

            if (homeworkStaEntity != null)
            {
                homeworkModel.class_correct_rate = GetDoubleValue(homeworkStaEntity.classCorrectRate);
                homeworkModel.a_count = GetLongValue(homeworkStaEntity.aCount);
                homeworkModel.b_count = GetLongValue(homeworkStaEntity.bCount);
                homeworkModel.c_count = GetLongValue(homeworkStaEntity.cCount);
                homeworkModel.d_count = GetLongValue(homeworkStaEntity.dCount);
            }
            // Class size comes from the class whose id matches the completion record's classId;
            // with no match class_number keeps its old value.
            var classEntity = classesEntity.FirstOrDefault(c =>
            {
                return c.classId == homeworkAnswerEntity.classId;
            });
            //班级总人数
            if (classEntity != null)
            {
                homeworkModel.class_number = GetIntValue(classEntity.classMembers);
            }
            

            //未完成人数
            int unfinished_number = 0;
            // Names are joined with a trailing semicolon each, e.g. members "A" and "B" give
            // "A;B;" with a count of 2.
            string unfinished_name = "";
            if (unfinishedMemEntity != null)
            {
                unfinished_number += unfinishedMemEntity.Count;
                foreach (var item in unfinishedMemEntity)
                {
                    unfinished_name = unfinished_name + item.userName + ";";
                }
            }

            //已完成的人数
            int finished_number = 0;
            string finished_name = "";
            if (ontimeMemEntity != null)
            {
                // On-time and late submitters both count as finished. For example, 3 on time plus
                // 1 late gives finished_number 4, with on-time names listed first.
                finished_number += ontimeMemEntity.Count;
                foreach (var item in ontimeMemEntity)
                { finished_name = finished_name + item.userName + ";"; }
            }
            // Late members are appended after on-time ones in finished_name.
            if (timeoutMemEntity != null)
            {
                finished_number += timeoutMemEntity.Count;
                foreach (var item in timeoutMemEntity)
                {
                    finished_name = finished_name + item.userName + ";";
                }
            }

            // The counts and names are always reset from the lists, so null lists give 0 and an
            // empty string.
            homeworkModel.unfinished_number = unfinished_number;
            homeworkModel.unfinished_name = unfinished_name;
            homeworkModel.finished_number = finished_number;
            homeworkModel.finished_name = finished_name;

            homeworkModel.user_id = UserID;
        }



        /// <summary>
        /// 用于作业本交卷的参数集
        /// </summary>
        /// <param name="doParamEntity"></param>
        /// <param name="homeworkModel"></param>
        /// <param name="answerModel"></param>
        private void MapToHomeworkDoParam(HomeworkDoParamNModel doParamEntity, homework homeworkModel, homework_answer answerModel)
        {

            // Fills submission parameters from a homework row and its answer row; the numeric
            // answer fields are sent as their ToString text.
            doParamEntity.classId = homeworkModel.class_id;
            doParamEntity.className = homeworkModel.class_name;
            doParamEntity.homeworkId = homeworkModel.homework_id;
           doParamEntity.teacherId = homeworkModel.teacher_id;
            doParamEntity.teacher = homeworkModel.teacher_name;
            doParamEntity.title = homeworkModel.title;
            // memo is always sent empty, whatever the homework row holds.
            doParamEntity.memo = "";
            doParamEntity.subject = homeworkModel.subject;
            doParamEntity.subjectId = homeworkModel.subject_id;
            doParamEntity.deadLine = homeworkModel.dead_line;
            doParamEntity.publishTime = homeworkModel.publish_time;

            doParamEntity.distributeId = answerModel.homework_distributeId;
            doParamEntity.studentId = answerModel.student_id;
            doParamEntity.student = answerModel.student_name;
            // c_status, correctRate and the counts are converted with the current culture's
            // default ToString formatting.
            doParamEntity.completeStatus = answerModel.c_status .ToString();
            doParamEntity.correctRate = answerModel.correctRate.ToString();
            doParamEntity.errorCount = answerModel.error_count .ToString();
            doParamEntity.correctCount = answerModel.correct_count .ToString();
            doParamEntity.starLevel = answerModel.star_level .ToString();
            doParamEntity.objectiveErrorCount = answerModel.objective_error_count .ToString();
            doParamEntity.subjectiveErrorCount = answerModel.subjective_error_count .ToString();
            doParamEntity.usedTimes = answerModel.used_times .ToString();
            doParamEntity.content = answerModel.content;
            doParamEntity.topicId = answerModel.topicId;
            doParamEntity.result = answerModel.topicResult;
        }
        #endregion

        #region 作业回答表方法
        /// <summary>
        /// 更新作业完成表数据
        /// </summary>
        /// <param name="homeworkstatistics"></param>
        private homework_answer UpdateHomeworkAnswerTable(HomeworkCompleteNModel homeworkstatistics, homework hModel, HomeworkBatch batch)
        {

            // Replaces the current user's answer row for this homework row with values from the
            // completion record. Nothing is queued if no such row exists yet.
            var homeworkAnswerDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkAnswerDao();
            homework_answer aModel = null;

            if (homeworkstatistics.homeWorkComplete != null)
            {
                // A completion record with an empty completeId leaves the answer table unchanged.
                if (CheckHomeworkAnswerStatisticsNew(homeworkstatistics))
                {
                    // The existing row is found through homework_classId, the homework row's table
                    // id, not through distribute id.
                    if (homeworkAnswerDao.TryGetModel(h => h.homework_classId == hModel.id && h.user_id ==UserID, out aModel))
                    {
                         batch.Add_HomeworkAnswerDeletedModel(aModel);
                        MapToHomeworkAnswer(homeworkstatistics, aModel, hModel.id);
                        batch.Add_HomeworkAnswerAddedModel(aModel);
                    }
                }
            }
            // Returns the updated row, or whatever the lookup left in aModel when nothing was
            // queued.
            return aModel;

        }
        /// <summary>
        /// Returns true when the current user has no answer row for the distribute id; the found
        /// row, if any, comes back in aModel.
        /// </summary>
        private bool CheckHomeworkAnswerNew(string distributeId, out homework_answer aModel)
        {
            var homeworkAnswerDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkAnswerDao();
            bool result = true;

            if (homeworkAnswerDao.TryGetModel(h => h.homework_distributeId == distributeId && h.user_id ==UserID, out aModel))
            {
                result = false;
            }


            return result;
        }

        /// <summary>
        /// Finds the current user's answer row for a homework row id.
        /// </summary>
        private homework_answer GetHomeworkAnswerInfo(string homeworkClassId)
        {
            var homeworkAnswerDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkAnswerDao();
            homework_answer aModel = null;
            homeworkAnswerDao.TryGetModel(h => h.homework_classId == homeworkClassId && h.user_id ==UserID, out aModel);
            return aModel;
        }


        /// <summary>
        /// Overwrites the completion fields of an existing answer row; homework_classId, id, and
        /// student fields are left as they were.
        /// </summary>
        private void MapToHomeworkAnswer(HomeworkCompleteNModel entity, homework_answer answerModel, string classId)
        {
            var homeworkAnswerEntity = entity.homeWorkComplete;

            // Numeric text is converted through GetLongValue and GetDoubleValue before storing.
            answerModel.homework_completeId = homeworkAnswerEntity.completeId;
            answerModel.used_times =GetLongValue(homeworkAnswerEntity.usedTimes);
            answerModel.content = homeworkAnswerEntity.content;
            answerModel.c_status = GetLongValue(homeworkAnswerEntity.completeStatus);
            answerModel.error_count = GetLongValue(homeworkAnswerEntity.errorCount);
            answerModel.correct_count = GetLongValue(homeworkAnswerEntity.correctCount);
            answerModel.correctRate = GetDoubleValue(homeworkAnswerEntity.correctRate);
            answerModel.objective_error_count = GetLongValue(homeworkAnswerEntity.objectiveErrorCount);
            answerModel.subjective_error_count = GetLongValue(homeworkAnswerEntity.subjectiveErrorCount);
            answerModel.star_level = GetLongValue(homeworkAnswerEntity.starLevel);
            answerModel.user_id = UserID;
        }
        #endregion

        #region  作业主题回答表方法
        /// <summary>
        /// 更新作业题目完成表数据
        /// </summary>
        /// <param name="homeworkstatistics"></param>
        /// <param name="hModel"></param>
        private List<homework_topic> UpdateHomeworkTopicTable(HomeworkCompleteNModel homeworkstatistics, homework hModel, HomeworkBatch batch)
        {

            // Creates or replaces one topic row per topic statistic belonging to this homework and
            // class; other entries in the list are ignored.
            var homeworkTopicDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkTopicDao();
            List<homework_topic> tModelList= new List<homework_topic>();

            if (homeworkstatistics.homeWorkTopicSta != null)
            {
                foreach (var homeworkTopicStaEntity in homeworkstatistics.homeWorkTopicSta)
                {
                    // The statistics list can cover other homework or classes, so only entries
                    // matching both homework id and class id are used.
                    if (hModel.class_id == homeworkTopicStaEntity.classId && hModel.homework_id == homeworkTopicStaEntity.homeworkId)
                    {
                        homework_topic tModel =null;
                        // Existing rows are queued for deletion and re-added after mapping,
                        // keeping their id; new rows get an id in MapToHomeworkTopic.
                        if(CheckHomeworkTopicNew(homeworkTopicStaEntity, hModel, out tModel))
                        {
                            tModel = new homework_topic();
                        }
                        else
                            batch.Add_HomeworkTopicsDeletedModel(tModel);
                        // All topic rows link to the homework row through its table id.
                        MapToHomeworkTopic(homeworkstatistics, homeworkTopicStaEntity, tModel, hModel.id);
                        batch.Add_HomeworkTopicsAddedModel(tModel);
                        tModelList.Add(tModel);
                    }
                }

            }
            return tModelList;

        }

        /// <summary>
        /// Returns true when the user has no topic row for this topic id and homework row id.
        /// </summary>
        private bool CheckHomeworkTopicNew(HomeworkTopicStaNModel topicEntity,homework hModel, out homework_topic tModel)
        {
            var homeworkTopicDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkTopicDao();
            bool result = true;

            if (homeworkTopicDao.TryGetModel(h => h.topic_id == topicEntity.topicId && h.homework_classId== hModel.id && h.user_id ==UserID, out tModel))
            {
                result = false;
            }


            return result;
        }

        /// <summary>
        /// Sets a topic row's values; answer_count is the number of finished members, on time plus
        /// late.
        /// </summary>
        private void MapToHomeworkTopic(HomeworkCompleteNModel homeworkstatistics, HomeworkTopicStaNModel topicEntity, homework_topic topicModel,string homework_classId)
        {
            // An id is generated only for new rows, so replaced rows keep theirs.
            if (string .IsNullOrEmpty(topicModel.id))    
            topicModel.id = GenerateTableID();
            topicModel.homework_classId = homework_classId;
            topicModel.topic_id = topicEntity.topicId;
            topicModel.rate = GetDoubleValue(topicEntity.rate);
            // For example, 5 on-time and 2 late members give answer_count 7; missing lists count
            // as 0.
            int count = 0;
            if (homeworkstatistics.ontimeMem != null)
                count = homeworkstatistics.ontimeMem.Count;
            if (homeworkstatistics.timeoutMem != null)
                count += homeworkstatistics.timeoutMem.Count;
            topicModel.answer_count = count;
            topicModel.user_id = UserID;
        }





        #endregion

        #region 作业统计表方法
        /// <summary>更新作业统计数据
        /// 
        /// </summary>
        /// <param name="homeworkEntity"></param>
        /// <param name="hModel"></param>
        private string UpdateHomeworkStatisticsTable(StudentHomeworkNModel homeworkEntity, homework hModel, HomeworkBatch batch)
        {

            // Queues the answer row for one list entry and returns its complete id, which the sync
            // collects for the detailed statistics query.
            homework_answer aModel =null;
            var homeworkAnswerDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkAnswerDao();

            // A non-empty complete_id means the student has submitted, so the row is rebuilt from
            // the entry's marks.
            if (CheckHomeworkStatisticsNew(homeworkEntity))
            {
                _logger.DebugFormat("获取作业统计数据 distribute_id:{0}", homeworkEntity.distribute_id);
                // An existing row for this distribute id is queued for deletion and reused with
                // its id; otherwise a new row with a new id is made.
                if (!CheckHomeworkAnswerNew(homeworkEntity.distribute_id, out aModel))
                {
                    batch.Add_HomeworkAnswerDeletedModel(aModel);
                }
                else
                {
                    aModel = new homework_answer();
                    aModel.id = GenerateTableID();
                }

                // The answer is linked to the homework row's table id, so hModel must already hold
                // its final id.
                aModel.homework_classId = hModel.id;
                aModel.homework_distributeId = homeworkEntity.distribute_id;
                aModel.student_id = homeworkEntity.student_id;
                aModel.student_name = homeworkEntity.student;

                aModel.used_times = GetLongValue(homeworkEntity.used_times);
                // Submitted entries are always stored as Completed, whatever status the row had
                // before.
                aModel.c_status = (int)CompleteStatus.Completed;
                aModel.error_count = GetLongValue(homeworkEntity.error_count);
                aModel.correct_count = GetLongValue(homeworkEntity.correct_count);
                aModel.correctRate = GetDoubleValue(homeworkEntity.correct_rate);
                aModel.objective_error_count = GetLongValue(homeworkEntity.objective_error_count);
                aModel.subjective_error_count = GetLongValue(homeworkEntity.subjective_error_count);
                aModel.star_level = GetLongValue(homeworkEntity.star_level);

                aModel.homework_completeId = homeworkEntity.complete_id;

                 aModel.user_id = UserID;

            }

            else
            {

                // Not yet submitted: an existing row is left untouched and its stored complete id
                // is returned without queuing anything.
                if (!homeworkAnswerDao.TryGetModel(a => a.homework_distributeId== homeworkEntity.distribute_id && a.user_id ==UserID, out aModel))
                {
                    aModel = new homework_answer();
                    aModel.id = GenerateTableID();
                    aModel.homework_classId = hModel.id;
                    aModel.homework_distributeId = homeworkEntity.distribute_id;
                    aModel.student_id = homeworkEntity.student_id;
                    aModel.student_name = homeworkEntity.student;
                    aModel.c_status = 0;
                    aModel.user_id = UserID; 
                }
                else
                    return aModel.homework_completeId;
            }
            // Reached only for a submitted entry or a newly created unsubmitted row with status 0.
            batch.Add_HomeworkAnswerAddedModel(aModel);
            return aModel.homework_completeId;

        }
        /// <summary>
        /// Returns true only when complete_id is non-null and non-empty.
        /// </summary>
        private bool CheckHomeworkStatisticsNew(StudentHomeworkNModel homeworkEntity)
        {

            if (string.IsNullOrEmpty(homeworkEntity.complete_id))  return false;
            return true;
        }

        /// <summary>
        /// For each complete id, fetches detailed completion data from the server and queues
        /// homework, answer and topic updates into the given batch.
        /// </summary>
        private void UpdateHomeworkAnswerStatisticsTable( List<string> completeIdList, HomeworkBatch batch)
        {

            homework hModel = null;
            var networkDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateNetworkDao();
            foreach (var item in completeIdList)
            {
                // A null reply skips that id, and the local rows stay as they are.
                var answerComplete = networkDao.QueryHomeWorkComById(item);
                if (answerComplete != null)
                {
                    _logger.DebugFormat("获取作业回答统计数据 completeId:{0}" , item);
                    // Answer and topic updates need the homework row's table id, so they run only
                    // when a local homework row was found.
                    hModel = UpdateHomeworkTable(answerComplete, batch);
                    if (hModel != null)
                    {
                        UpdateHomeworkAnswerTable(answerComplete, hModel,batch);

                        UpdateHomeworkTopicTable(answerComplete, hModel,batch);
                    }
                    // Cleared so the next iteration does not carry over the previous row.
                    hModel = null;
                }
            }
        }
        /// <summary>
        /// True only when the completion record's completeId is non-empty; homeWorkComplete itself
        /// must be non-null.
        /// </summary>
        private bool CheckHomeworkAnswerStatisticsNew(HomeworkCompleteNModel answerEntity)
        {


            if (string.IsNullOrEmpty(answerEntity.homeWorkComplete.completeId)) return false;
            return true;
        }

        #endregion


        #endregion

        #region 加密文件

        /// <summary>
        /// 用于上传作业接口
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="filename"></param>
        /// <param name="isCrypto"></param>
        public void ZipHomework(string dir, string filename, bool isCrypto = true)
        {

            // Zips a whole directory to filename, with entry names encoded as GBK.
            var tempFilename = filename;
            // With encryption the zip is first written to a temp file in TempDir named by a
            // dash-free GUID with filename's extension, so the target only ever holds the
            // encrypted result.
            if (isCrypto)
                tempFilename = string.Format(@"{0}\{1}{2}", TempDir, Guid.NewGuid().ToString().Replace("-", ""), Path.GetExtension(filename));


            // ZipFile from Ionic.Zip; AddDirectory adds the directory's contents recursively and
            // Save writes the archive.
            using (ZipFile z = new ZipFile(Encoding.GetEncoding("GBK")))
            {
                z.AddDirectory(dir);
                z.Save(tempFilename);

            }

            // Without encryption the zip written above is already the final file.
            if (isCrypto)
            {

                // The crypto service is resolved by the registration name "crypto" from the Unity
                // container.
                var crypto = DorlaTo.Platform.Core.App.MyApp.ServiceLocator.GetInstance<IUnityContainer>()
                    .Resolve<Common.ICore.ICryptoService>("crypto");
                SignInfo4 s = new SignInfo4();
                s.ResName = "";
                s.ResPlatformID = "";
                s.ResVersion = "1.0";
                // Encrypts the temp zip into filename; the temp file is deleted only after Encrypt
                // returns, so an exception leaves it in TempDir.
                crypto.Encrypt(tempFilename, filename, s);     //加密
                DorlaTo.Common.FileHelper.FileHelper.DeleteFile(tempFilename);

            }
        }
        #endregion
    }

    #endregion
}
