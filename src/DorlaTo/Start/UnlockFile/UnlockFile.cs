/*
 * Runs an external unlock tool over a directory through one shared instance. Unlock first lazily
 * creates the UnlockService and routes its output, error text and exceptions to the log. It then
 * skips disks that the service reports as not NTFS, and finally passes the tool's folder and the
 * target directory to the service. Failures in the NTFS check or in the unlock call are logged and
 * not rethrown.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Reflection;
using log4net;
using UnlockExeFile.Impl;
using UnlockExeFile.Interface;

namespace DorlaTo.Start.UnlockFile
{
    /// <summary>
    /// 解锁客户端文件，防止客户端同时安装失败。
    /// </summary>
    public class UnlockFile
    {
        private static readonly ILog logger = LogManager.GetLogger("UnlockFile");

        public static readonly UnlockFile Instance = new UnlockFile();

        /// <summary>
        /// 由第三方提供的组件，用来解锁文件。
        /// </summary>
        [Import(typeof(IUnlockService))]
        private IUnlockService _unlockService;

        /// <summary>
        /// 是否已经初始化
        /// </summary>
        public bool IsInit { get; private set; }

        private bool Init()
        {
            if (IsInit)
            {
                return true;
            }
            // Locks the shared instance while the service is created; once IsInit is set, later
            // calls return at the top.
            lock (Instance)
            {
                // The service is created directly here, and an exception from its constructor
                // isn't caught, so it reaches Unlock's caller.
                _unlockService = new UnlockService();

                _unlockService.ErrorDataReceived += _unlockService_ErrorDataReceived;
                _unlockService.ErrorReceived += _unlockService_ErrorReceived;
                _unlockService.OutputDataReceived += _unlockService_OutputDataReceived;

                return IsInit = true;
            }
        }

        /// <summary>
        /// unlockfile.exe 扫描到一个目录后回调这个函数
        /// </summary>
        /// <param name="data"></param>
        private void _unlockService_OutputDataReceived(string data)
        {
            logger.Info(data);
        }

        /// <summary>
        /// 发生错误时回调这个函数
        /// </summary>
        /// <param name="e"></param>
        private void _unlockService_ErrorReceived(Exception e)
        {
            logger.Error(e);
        }

        /// <summary>
        /// unlockfile.exe 程序运行时输出的运行错误信息时回调这个函数。
        /// </summary>
        /// <param name="errorData"></param>
        private void _unlockService_ErrorDataReceived(string errorData)
        {
            logger.Error(errorData);
        }

        public void Unlock(string dir)
        {
            if (!Init())
            {
                logger.Error("IUnlockService组件初始化失败.");
                return;
            }

            try
            {
                if (!_unlockService.IsNtfsDriverFormat(dir))
                {
                    logger.Info(string.Format("将要解锁的路径:{0} 所在磁盘不是NTFS文件系统,不需要解锁文件.", dir));
                    return;
                }
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("判断路径:{0}是否在NTFS磁盘时异常.", dir), ex);
                return;
            }

            try
            {
                string fileUnlockPath = null;
                // Example: an assembly in <root>\bin gives <root>, so the tool folder is
                // <root>\bin\UnlockExeFile; an assembly placed directly in <root> gives the same
                // folder.
                var assemblyCodeBase = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).Replace(@"\bin", "");
                fileUnlockPath = Path.Combine(assemblyCodeBase, @"bin\UnlockExeFile");
                _unlockService.Unlock(fileUnlockPath, dir);
            }
            catch (Exception ex)
            {
                logger.Error(@"调用解锁组件的Unlock方法时异常.", ex);
            }

        }
    }
}
