/*
 * Moves cookies and proxy settings between the app's WebClient and the WinINet layer that the
 * IE-based browser control uses. GetCookieString reads the cookies for a URL. SetCookie copies the
 * WebClient cookies for each known server address into WinINet, and SetProxy sets or resets the
 * proxy for the whole process.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Platform.Core.App.NetMon;
using DorlaTo.Platform.Error;
using DorlaTo.Platform.Util;
using System.Web;
namespace DorlaTo.Platform.Core.App
{
    public class WebBrowserCookieHelper
    {
  

        /// <summary>
        /// Sequential layout keeps the field order when the struct is marshalled: an access type
        /// followed by two ANSI string pointers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Struct_INTERNET_PROXY_INFO
        {
            public int dwAccessType;
            public IntPtr proxy;
            public IntPtr proxyBypass;

        }
        static log4net.ILog _logger = log4net.LogManager.GetLogger("moduleCore");
        
 
        public static string GetCookieString(string url)
        {
            // BIFF is the buffer size going in and coming out. Example: a cookie that needs 600
            // makes the first call report 600, which is more than 256, so the call is repeated
            // with a 600-character builder.
            int BIFF = 256;
            StringBuilder sbCookie = new StringBuilder(BIFF);
            try
            {
                Win32Helper.InternetGetCookieExSafe(url, null, sbCookie, ref BIFF, 0x00020000, IntPtr.Zero);
                if (BIFF > sbCookie.Capacity)
                {
                    sbCookie = new StringBuilder(BIFF);
                    Win32Helper.InternetGetCookieExSafe(url, null, sbCookie, ref BIFF, 0x00020000, IntPtr.Zero);
                }
            }
            catch (Exception) { }
            // Returns null only when the reported size is negative.
            return (BIFF < 0) ? null : sbCookie.ToString();

        }

        /// <summary>
        /// Called before navigations in WebBrowserExt, so the browser sends the cookies that
        /// WebClient requests received. An address that is null is skipped.
        /// </summary>
        public static void SetCookie()
        {
            if (WebClient.ValtetroUri != null)
            {
                foreach (Cookie item in WebClient.Cookies.GetCookies(WebClient.ValtetroUri))
                {
                    Win32Helper.InternetSetCookieSafe(WebClient.ValtetroUri.ToString(), item.Name, item.Value);
                }
            }
            if (WebClient.CasUri != null)
            {
                foreach (Cookie item in WebClient.Cookies.GetCookies(WebClient.CasUri))
                {
                    Win32Helper.InternetSetCookieSafe(WebClient.CasUri.ToString(), item.Name, item.Value);
                }
            }
            if (WebClient.ResPlatformUri != null)
            {
                foreach (Cookie item in WebClient.Cookies.GetCookies(WebClient.ResPlatformUri))
                {
                    Win32Helper.InternetSetCookieSafe(WebClient.ResPlatformUri.ToString(), item.Name, item.Value);
                }
            }
            if (WebClient.ResPlatformCasUri != null)
            {
                foreach (Cookie item in WebClient.Cookies.GetCookies(WebClient.ResPlatformCasUri))
                {
                    Win32Helper.InternetSetCookieSafe(WebClient.ResPlatformCasUri.ToString(), item.Name, item.Value);
                }
            }
        }

        /// <summary>
        /// 设置WebBrowser控件的代理，解决部分系统不支持代理上网问题
        /// </summary>
        /// <param name="strProxy"> 把 IpAddress和端口号203.0.113.10:3128</param>
        public static void SetProxy(bool isUsed, string strProxy = "")
        {
            if (isUsed)
            {
                Struct_INTERNET_PROXY_INFO _struct_IPI;
                _struct_IPI.dwAccessType = 3;
                _struct_IPI.proxy = Marshal.StringToHGlobalAnsi(strProxy);
               
                //获取指针
                _struct_IPI.proxyBypass = Marshal.StringToHGlobalAnsi("local");
                // An unmanaged buffer the size of the struct, filled by StructureToPtr so the
                // native call can read it.
                IntPtr intptrStruct = Marshal.AllocCoTaskMem(Marshal.SizeOf(_struct_IPI));

                Marshal.StructureToPtr(_struct_IPI, intptrStruct, true);
                // A zero handle applies the option to the whole process rather than to a single
                // WinINet handle.
                Win32Helper.InternetSetOptionSafe(IntPtr.Zero, 38, intptrStruct, Marshal.SizeOf(_struct_IPI));
            }
            else
            {
                //还原原来的设置
                Win32Helper.InternetSetOptionSafe(IntPtr.Zero, 42, IntPtr.Zero, 0);
            }
        }
    }
}
