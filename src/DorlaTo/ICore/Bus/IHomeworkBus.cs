/*
 * Declares the homework operations: adding a teacher's homework, moving homework files by download
 * or upload, zipping and unzipping them, submitting answers, setting state, reading answer
 * statistics and subject lists, syncing a student's homework, and an event carrying new homework
 * notices.
 */
using System;
using System.Collections.Generic;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.Database;
using DorlaTo.Model.ServerModel;
using DorlaTo.Model.ViewModel;

namespace DorlaTo.ICore.Bus
{
    /// <summary>
    /// 作业业务
    /// </summary>
    public interface IHomeworkBus
    {
        event Action<NewHomeworkNoticeViewModel> NewHomeworkMessaging;

        void AddTeacherHomeWork(homework model);

        void DownLoadHomeWork(string path, string id, string title, ResourceFileTaskComHandler handler);

        /// <summary>
        /// Unlike the overload above, this one takes the published homework model itself instead of
        /// an id, and also a second handler, canclehandler.
        /// </summary>
        void DownLoadHomeWork(string path, string title, HomeWorkPublished model, ResourceFileTaskComHandler handler, ResourceFileTaskComHandler canclehandler);

        HomeworkAnswerStaticsViewModel GetHomeworkAnswerStaticsInfo(String homeworkClassId);

        List<HomeworkStudentListViewModel> GetHomeworkListBySubject(String subjectId);

        HomeworkCompleteNModel QueryHomeWorkComByUserAndId(string userId, string classId, string homeworkId);

        /// <summary>
        /// state holds a HomeworkState as its number; for example, 2 means Submitted and 0 means
        /// NotComplete.
        /// </summary>
        void SetHomeWorkState(int state, string homeworkLocalId);

        void SumbitHomework(HomeworkAnswerViewModel answerVModel);

        void SyncStudentHomework();

        /// <summary>
        /// isCrypto is true when a caller leaves it out, as in ZipHomework.
        /// </summary>
        void UnZipHomeWork(string dir, string filename, bool isCrypto = true);

        void UpLoadHomeWork(string filename, string title, ResourceFileTaskComHandler handler, ResourceFileTaskComHandler canclehandler);

        void ZipHomework(string dir, string filename, bool isCrypto = true);
    }
}
