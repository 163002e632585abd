/*
 * Stores a self-test result from a JSON payload: the first argument names a per-book directory,
 * and the second argument is written as a new record file, or passed to UpdateRecord if that file
 * already exists.
 */
using System;
using System.Text;
using DorlaTo.ICore.Bus;
using DorlaTo.Common;
using DorlaTo.Common.FileHelper;
using log4net;
using System.IO;

namespace DorlaTo.ModelService.Service
{
    public partial class HomeworkService : IHomeworkBus, IDisposable
    {

        private void SaveRecord(string recordFile, dynamic obj)
        {
            // The record file holds the object's ToString text.
            string jsonString = obj.ToString();

            // Append is false, so any existing file at this path is overwritten with UTF-8 text.
            using (StreamWriter sw = new StreamWriter(recordFile, false, Encoding.UTF8))
            {
                sw.Write(jsonString);
                sw.Close();
            }
        }


        public void SaveSelfTestResult(string jsonString)
        {
            // Any failure, such as a payload missing either argument, is only logged, so callers
            // never see an exception.
            try
            {
                dynamic xit = serialObj(jsonString);

                string ExcisebookId = xit.arguments[0].ToString();
                // The book id is used directly as the leading path segment.
                string recordDir = Path.Combine(ExcisebookId, historyRecords);
                string recordFile = Path.Combine(recordDir, hrecourdfile);
                if (!FileHelper.IsDirExist(recordDir))
                {
                    FileHelper.ClearOrCreatePath(recordDir);
                }
                if (!FileHelper.IsFileExist(recordFile))
                {
                    this.SaveRecord(recordFile, xit.arguments[1]);
                }
                else
                {
                    UpdateRecord(recordFile, xit.arguments[1]);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("保存习题集自测记录出现错误！", ex);
            }
        }
    }
}
