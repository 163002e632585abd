using System;
using DorlaTo.Model.ServerModel;

namespace DorlaTo.Homework.NewHomeWork
{
    /// <summary>
    /// A published homework and its answers, on the result page: by distribution (disid, classIds) the server's
    /// figures of the class and who handed in; a teacher's own published homework (data) with its topics.
    /// A student's answers open from the page (setStudentHomeworkContent, getUserHomeworkAnswer).
    /// </summary>
    public class FrmViewHomeworkResult : FrmNHomeWork
    {
        public FrmViewHomeworkResult()
        {
            this.Name = "FrmViewHomeworkResult";
        }

        protected override string PagePath
        {
            get { return "tool/html/homework/homeworkResult.htm"; }
        }

        protected override void OnPageReady()
        {
            if (!string.IsNullOrEmpty(ViewModel.disid))
            {
                ShowResult();
                return;
            }
            if (ViewModel.data is HomeWorkPublished)
            {
                ViewModel.HwModel = EnumHomeWork.viewnewWorks;
            }
            base.OnPageReady();
        }

        /// <summary>
        /// The homework of the distribution with the class's figures, as the server answers it.
        /// </summary>
        public GetComHomeWorkInfoByUser ShowResult()
        {
            try
            {
                var response = HomeWorkFactory.GetInstance().CreateFactorySrv("net").GetHomeWorkDataByIdAndClass(ViewModel.disid, ViewModel.classIds);
                var result = response == null ? null : response.result;
                PostToPage(MessageHeader.showHomeworkResult, result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.Warn("查看作业结果异常:", ex);
                return null;
            }
        }
    }

    /// <summary>
    /// A student's own result of a homework (data), on the result page.
    /// </summary>
    public class FrmViewStuHomeworkResult : FrmNHomeWork
    {
        public FrmViewStuHomeworkResult()
        {
            this.Name = "FrmViewStuHomeworkResult";
        }

        protected override string PagePath
        {
            get { return "tool/html/homework/homeworkResult.htm"; }
        }
    }
}
