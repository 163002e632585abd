/*
 * Exposed to COM so that script in a hosted page can open homework dialogs by ID. Each method
 * queries the homework service, fills a modal form with the result and shows it. Any failure along
 * the way is replaced by an error message box.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.Define;
using DorlaTo.Common.Controls;
using DorlaTo.Common;
using DorlaTo.ModelService;
using DorlaTo.Platform.Core.App;
using DorlaTo.Model.ServerModel;
using DorlaTo.Model;

namespace DorlaTo.Bookshelf
{
    [ComVisible(true)]
    public class StuHomeworkScriptManager
    {
        UCLessonCenter UCLessonCenter;

        public StuHomeworkScriptManager(UCLessonCenter ucenter)
        {
            // May be null; StuDoHomework checks for that before refreshing the browser.
            UCLessonCenter = ucenter;
        }
        /// <summary>
        /// 学生做作业
        /// </summary>
        public void StuDoHomework(string distributeId)
        {
            // Any exception from the query, the form setup or the dialog lands in the catch below,
            // so the caller never receives it.
            try
            {
                HomevorkSvrManager manager = new HomevorkSvrManager();
                HomeWorkDistributeResultCollections result = manager.hw_QueryHomeWorkDisById(distributeId);
                FrmHomeworkDo frm = new FrmHomeworkDo();
                frm.InitialData(result);
                frm.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog blocks until the form closes, so the refresh below runs only after
                // the student leaves the homework form.
                frm.ShowDialog();
                //不知道为什么，重新写脚本加载页面时，单独修改WebBrowser的URL不会加载，所以会出现刷新此页面出现不了正确数据的情况,下列代码暂时可以解决这个问题
                if (UCLessonCenter != null)
                {
                    UCLessonCenter.WebBrowser1.Refresh();
                }
            }
            catch
            {
                // The using block disposes the message box once the user dismisses it.
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    dlg.InitialData("无法获取信息", "获取服务器信息出错", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                    dlg.ShowDialog();
                }
                return;
            }
        }

        /// <summary>
        /// 显示已完成作业的详情
        /// </summary>
        public void CompleteHomeworkDetail(string completeId)
        {
            try
            {
                HomevorkSvrManager manager = new HomevorkSvrManager();
                HomeWorkCompleteColection comResult = manager.hw_QueryHomeWorkComById(completeId);
                // The completion record fetched by completeId supplies homeWork.homeworkId for
                // this second query. If either object in that chain is null, the resulting
                // exception goes to the catch.
                GetComHomeWorkInfoByUserResult result = manager.hw_QueryHomeWorkById(comResult.homeWork.homeworkId);
                FrmHomeworkDone frm = new FrmHomeworkDone();
                frm.InitialData(result, comResult);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
            }
            catch
            {
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    dlg.InitialData("无法获取信息", "获取服务器信息出错", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                    dlg.ShowDialog();
                }
                return;
            }
        }
    }
}
