/*
 * Holds paths and screen metrics for the whole application. These are the application folder, a
 * per-user classroom record folder, the LogPixels DPI setting from the registry, and the screen
 * sizes derived from it. ScreenOperate uses getLogPiex and getReviseScreenSize together to capture
 * the screen at a DPI-corrected size. It also toggles the machine-wide auto-rotation registry
 * setting.
 */
using Microsoft.Win32;
using System.Drawing;
using System.Windows;
using System.IO;
using System;

namespace DrawTool.BaseClass
{
    //绘制框所支持的案件   选择 绘制 透明板 探照灯 幕布 画笔 随写板 橡皮擦 清空 保存 返回 叮当 定时器
    //                   画笔_红 画笔_蓝 画笔_黑 画笔_白
    //                   课堂记录

    public class GlobalInfos
    {

        /// <summary>
        /// The folder of the running executable, which other classes use to find MsgBox.exe and the
        /// blackboard program.
        /// </summary>
        public static string ExePath = System.Windows.Forms.Application.StartupPath;
        private static string ClassroomRecord = "ClassroomRecord";


        /// <summary>
        /// 获取课堂路径,并创建目录
        /// </summary>
        public static string ClassroomRecordPath { 
        
            get {
                // Builds ExePath\ClassroomRecord\UserId on every read and tries to create it; if
                // creation fails, the path is still returned and the error is dropped.
                var dir = Path.Combine(ExePath, ClassroomRecord, AllDefine.UserId);
                try
                {
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
                catch (Exception)
                {
                    
                }
                return dir;
            }
        }


        private static System.Drawing.Size _reviseScreenSize;

        /// <summary>
        /// The getter returns WPF's primary screen size truncated to ints, for example 1365.33
        /// becomes 1365.
        /// </summary>
        public static System.Drawing.Size ReviseScreenSize {

            get
            {
                float Pixels = GlobalInfos.getLogPiex();
                float Rate = ((float)96.0) / Pixels;
                double w = System.Windows.SystemParameters.PrimaryScreenWidth;
                double h = System.Windows.SystemParameters.PrimaryScreenHeight;
                System.Drawing.Size _size = new System.Drawing.Size();
                _size.Width = (int)w;
                _size.Height = (int)h;
                return _size;
            }
            set
            {
                // The value is kept in a field; the getter always reads the current screen size.
                _reviseScreenSize = value;
            }
        }
        /// <summary>
        /// Divides the physical primary-screen size by LogPixels/96 and truncates, for example
        /// 1920x1080 at 144 DPI gives 1280x720.
        /// </summary>
        public System.Drawing.Size getReviseScreenSize()
        {
            float Pixels = GlobalInfos.getLogPiex();
            float Rate = ((float)96.0) / Pixels;

            //在wind某些环境 基于Rate 转化(实际《=96)
            System.Windows.Forms.Screen currentScreen = System.Windows.Forms.Screen.PrimaryScreen;
            System.Drawing.Size screenSize = currentScreen.Bounds.Size;
            
            return new System.Drawing.Size() { Width = (int)(screenSize.Width * Rate), Height = (int)(screenSize.Height * Rate) };

        }
        /// <summary>
        /// 获取每英寸像素值
        /// </summary>
        public static float getLogPiex()
        {
            // Falls back to 96 when the Desktop key or its LogPixels value is missing.
            float Pixels = (float)96.0;
            RegistryKey currentUser = Registry.CurrentUser;
            RegistryKey subKey = currentUser.OpenSubKey(@"Control Panel\Desktop");
            if (subKey != null)
            {
                object value = subKey.GetValue("LogPixels");
                if (value != null)
                {
                    // float.Parse follows the current culture and throws if the stored value is
                    // not numeric.
                    Pixels = float.Parse(value.ToString());
                }
                subKey.Close();
            }
            return Pixels;
        }
        /// <summary>
        /// 设置windows 10 ipad远端设备屏幕旋转自动更新
        /// </summary>
        /// <returns></returns>
        public static bool SetAutoRotation(bool isFlag)
        {
            bool ret = false;
            try
            {
                RegistryKey HKEY_LOCAL_MACHINE = Registry.LocalMachine;
                // Opening this HKEY_LOCAL_MACHINE key for writing needs sufficient rights; a
                // failure there lands in the catch block.
                RegistryKey autoRotationKey = HKEY_LOCAL_MACHINE.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\AutoRotation", true);
                if (autoRotationKey != null)
                {
                    if (isFlag)
                    {
                        autoRotationKey.SetValue("Enable", 1, RegistryValueKind.DWord);
                    }
                    else
                    {
                        autoRotationKey.SetValue("Enable", 0, RegistryValueKind.DWord);
                    }
                    autoRotationKey.Close();
                    // Returns true only when the key exists and the value was written; a missing
                    // key or any exception gives false.
                    ret = true;
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }
    }
}
