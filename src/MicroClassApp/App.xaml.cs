/*
 * Reads a user id from the first command-line argument, copies optional settings from the
 * application config into shared static fields, and only then opens the main window. Parsing must
 * succeed before ReadConfig runs. If no uid is found, the process returns without creating any
 * window. Settings that are missing from the config, or that hold invalid values, leave the
 * previously held static values unchanged.
 */
using System;
using System.Configuration;
using System.Windows;
using MicroClassApp.Define;

namespace MicroClassApp
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        [STAThread]
        public static void Main(string[] args)
        {
            //传入参数格式 “...?uid=accountId”
            bool success = GetCmdArgs(args);
            // When no user id was found, Main returns before the config is read or any window is
            // created, so the program ends without showing anything.
            if (!success)
            {
                return;
            }

            //读取配置
            ReadConfig();

            Application app = new Application();
            // Run shows the main window and blocks on the message loop until the application shuts
            // down.
            app.Run(new MainWindow());
        }


        static bool GetCmdArgs(string[] args)
        {
            if (args.Length > 0) //有命令传入
            {
                //获取参数
                string[] queryString = args[0].Split(new char[] { '?' });
                // An argument with no '?' splits into a single element, so "app.exe" gives
                // ["app.exe"] and is rejected.
                if (queryString.Length < 2)
                {
                    return false;
                }
                string[] query = queryString[1].Split(new char[] { '&' });

                // Only the first item containing "uid=" is used, so "x?a=1&uid=42&uid=7" sets
                // USER_ID to "42".
                foreach (string queryItem in query)
                {
                    if (queryItem.Contains("uid="))
                    {
                        //用户Id
                        string[] strs = queryItem.Split(new char[] { '=' });
                        // Only the text between the first and second '=' is kept, and a bare
                        // "uid=" stores an empty id yet still reports success.
                        ALLDefine.USER_ID = strs[1];
                        return true;
                    }
                }
            }
            return false;
        }

        //读取配置文件
        static void ReadConfig()
        {
            //获取网盘的url
            if (ConfigurationManager.AppSettings["SkyDriveUrl"] != null)
            {
                WebRequestHelp.HttpTool.HttpHelper.BaseUrl = ConfigurationManager.AppSettings["SkyDriveUrl"].ToString();
            }

            //获取PlatformKey
            if (ConfigurationManager.AppSettings["PlatformKey"] != null)
            {
                ALLDefine.PLATFORM_KEY = ConfigurationManager.AppSettings["PlatformKey"].ToString();
            }
            if (ConfigurationManager.AppSettings["PlatformKeyQuery"] != null)
            {
                ALLDefine.PLATFORM_KEY_QUERY = ConfigurationManager.AppSettings["PlatformKeyQuery"].ToString();
            }

            //获取AppKey
            if (ConfigurationManager.AppSettings["AppKey"] != null)
            {
                ALLDefine.APP_KEY = ConfigurationManager.AppSettings["AppKey"].ToString();
            }

            if (ConfigurationManager.AppSettings["IsEnableVideoPreview"] != null)
            {
                string isEnable = ConfigurationManager.AppSettings["IsEnableVideoPreview"].ToString();
                int enableSign = -1;
                // Only the exact values 0 and 1 change the flag. Other numbers such as 2, or text
                // that is not a number, leave it as it was.
                if (int.TryParse(isEnable, out enableSign) && (enableSign == 0 || enableSign == 1))
                {
                    if (enableSign == 0)
                    {
                        ALLDefine.IS_ENABLE_VIDEOPREVIEW = false;
                    }
                    else
                    {
                        ALLDefine.IS_ENABLE_VIDEOPREVIEW = true;
                    }
                }
            }

            if (ConfigurationManager.AppSettings["IsEnableVideoImage"] != null)
            {
                string isEnable = ConfigurationManager.AppSettings["IsEnableVideoImage"].ToString();
                int enableSign = -1;
                // Same rule as the video preview flag: only 0 or 1 change the image flag.
                if (int.TryParse(isEnable, out enableSign) && (enableSign == 0 || enableSign == 1))
                {
                    if (enableSign == 0)
                    {
                        ALLDefine.IS_ENABLE_VIDEOIMAGE = false;
                    }
                    else
                    {
                        ALLDefine.IS_ENABLE_VIDEOIMAGE = true;
                    }
                }
            }
        }
    }
}
