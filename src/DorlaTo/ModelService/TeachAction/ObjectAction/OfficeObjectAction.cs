/*
 * Opens and closes Office documents for teaching objects by launching the file as a process and
 * tracking it. OpenFile marks the OfficeObject as opened and stores the process id in MainHandle;
 * the process's Exited event clears the flag again. CloseFile uses the stored id to kill that
 * process. In Play mode a PowerPoint file is first copied to a .pps file in the application's temp
 * directory, and that copy is opened instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Model.TeachModel.Object;
using System.IO;
using DorlaTo.Common.Global;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Extension;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.WindowsSdk;
using System.Diagnostics;

namespace DorlaTo.ModelService.TeachAction.ObjectAction
{
    public class OfficeObjectAction : ObjectBaseAction
    {
        /// <summary>
        /// 支持打开的PPT扩展名
        /// </summary>
        private List<string> _exces = new List<string> 
        { 
            "ppt","pptx","pps"
        };

        public OfficeObjectAction()
        {

        }

        public bool CheckPPT(string ext)
        {
            return _exces.Contains(ext);
        }

        /// <summary>
        /// 打开office文件
        /// </summary>
        /// <param name="obj">office对象</param>
        public void OpenFile(TeachObjectBase obj, CoursewareState state = CoursewareState.Edit)
        {
            OfficeObject objoffice = (OfficeObject)obj;
            Process proc = new Process();
            try
            {
                // The Opened flag stops a second call from starting another process; in that case
                // the running process is only looked up by its stored id.
                if (!objoffice.Opened)
                {    
                    //调用系统默认的应用打开文件
                    objoffice.Opened = true;
                    proc.StartInfo.FileName = getTempFile(obj,state);
                    // Without EnableRaisingEvents the Exited event is never raised, and Opened
                    // would stay true after the document is closed.
                    proc.EnableRaisingEvents = true;

                    proc.Start();
                    proc.Exited += new EventHandler((s, e) =>
                    {
                        objoffice.Opened = false;
                    });

                    objoffice.MainHandle = proc.Id;
                }
                else
                {
                    proc = Process.GetProcessById(objoffice.MainHandle);
                }
            }
            catch (Exception ex)
            {
                // Clearing the flag before rethrowing lets a later call try to open the file
                // again.
                objoffice.Opened = false;
                throw;
            }
            finally
            {
            }
        }

        private string getTempFile(TeachObjectBase obj, CoursewareState state = CoursewareState.Edit)
        {
            string openFile = obj.ResourceFileName;
            // 播放时如果是ppt强制生成一个放映文件
            if (CheckPPT(obj.ResourceExtName) && state == CoursewareState.Play)
            {
                string tempFile = Path.Combine(GlobalVariant.Instance.GetSysTempDir, string.Format("{0}.pps", Path.GetFileNameWithoutExtension(openFile)));
                FileHelper.CopyFile(openFile, tempFile);
                openFile = tempFile;
            }
            return openFile;
        }

        private void HandleRunningInstance(Process instance)
        {
            // Brings a running Office process to the front only when its handle is non-zero and
            // IsWindow accepts it.
            if (instance.Handle != IntPtr.Zero && WinApi.IsWindow(instance.Handle))//IsWindow(优化 前瞬间显示空白的Word或PPT窗口)
            {
                WinApi.ShowWindowAsync(instance.MainWindowHandle, 3); //确保窗体最大化显示（非常重要）
                WinApi.SetForegroundWindow(instance.MainWindowHandle);
            }
        }

        /// <summary>
        /// 关闭office文件
        /// </summary>
        /// <param name="obj">office对象</param>
        public void CloseFile(TeachObjectBase obj)
        {
            OfficeObject objoffice = (OfficeObject)obj;
            if (objoffice == null)
                return;
            try
            {
                // Only an object marked as opened is closed, and its process is killed outright,
                // so any unsaved changes in it are lost.
                if (objoffice.Opened)
                {
                    Process proc = Process.GetProcessById(objoffice.MainHandle);

                    if (proc != null)
                    {
                        proc.Kill();
                        proc.Close();
                        proc = null;
                        objoffice.Opened = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The flag is cleared even on failure, for example when the process has already
                // exited and GetProcessById throws; the error is then rethrown wrapped.
                objoffice.Opened = false;
                throw new Exception("CloseFile error:", ex);
            }
            finally
            {
 
            }
            
        }
    }
}
