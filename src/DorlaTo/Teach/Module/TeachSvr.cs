/*
 * Launches external programs and opens the class-room window. ShowBlackBorad starts an executable
 * under the application's bin folder, named by the product resource settings, and passes the
 * current user id as its argument; if the start throws, it returns without reporting anything.
 * ShowClassRoom starts a cache refresh, then resolves the host registered as "moduleClassRoom"
 * from the Unity container and shows its view as a form. IsRegeditItemExist scans a local-machine
 * registry path for a matching subkey and launches the program that the subkey points to.
 */
using System;
using System.Windows.Forms;
using DorlaTo.ICore.UI;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.TeachModel;
using System.Runtime.InteropServices;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.App;
using Unity;
using DorlaTo.ModelService;

namespace DorlaTo.Teach.Module
{
    public class TeachSvr : IBlackBorad, DorlaTo.ICore.UI.IUIBase
    {
        public void ShowBlackBorad(Form frm, FormClosedEventHandler handler = null, bool dialog = false)
        {
            try
            {             
               System.Diagnostics.Process.Start(AppDomain.CurrentDomain.BaseDirectory + "bin\\" + Common.Global.GlobalVariant.Instance.ProductProject.Resource.BlackBordEXEName, Common.Global.GlobalVariant.Instance.User.id);
            }
            catch (Exception ex)
            {
                return;
            }
        }

        public void CloseBlackBoard(Form frm)
        {
        }

        void frmbd_Disposed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 显示课堂窗体
        /// </summary>
        public void ShowClassRoom()
        {
            // The refresh is started without awaiting its result, so the form can appear before
            // the refresh finishes.
            ClassSpaceSvrManager.UpdateCacheAsync();
            // The resolved host must be a HostBase whose View is a Form; otherwise a cast yields
            // null and frm.Show() throws.
            var frm = (DorlaTo.Platform.Core.App.MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IHost>("moduleClassRoom") as HostBase).View as Form;

            frm.Show();
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        private const int SW_MAXIMIZE = 3;

        #region 判断珠海注册表页面是否存在
        /// <summary>
        /// 判断注册表是否存在
        /// </summary>
        /// <returns></returns>
        private bool IsRegeditItemExist()
        {
            string[] subkeyNames;
            Microsoft.Win32.RegistryKey hkml = Microsoft.Win32.Registry.LocalMachine;
            string registyPath = "";
            try
            {
                registyPath = DorlaTo.Common.Global.GlobalVariant.BelroTroTeachAppPath();
                Microsoft.Win32.RegistryKey applicationkey = hkml.OpenSubKey(registyPath);
                subkeyNames = applicationkey.GetSubKeyNames();
                foreach (string keyName in subkeyNames)
                {
                    // The first subkey whose name contains "e-Learning" wins: its DisplayIcon
                    // value is launched as the executable, and true is returned.
                    if (keyName.Contains("e-Learning"))
                    {
                        Microsoft.Win32.RegistryKey myinstancekey = hkml.OpenSubKey(registyPath + "\\"+keyName);
                        string exePath = myinstancekey.GetValue("DisplayIcon").ToString();
                        System.Diagnostics.Process.Start(exePath);
                        hkml.Close();
                        return true;
                    }
                }
                hkml.Close();
                return false;

            }
            catch (Exception ex)
            {
                hkml.Close();
                return false;
            }
        }
        #endregion
    }
}
