/*
 * Embeds a pluggable module view in a dialog and lets two tab buttons switch which module is
 * shown. The constructor hooks the closing and shown handlers and loads "moduleBrowser". Each
 * button swaps the two highlight colours and calls AddPage with "moduleBrowser" or "moduleShop".
 * AddPage resolves a named IHost from the Unity container and docks its view as a borderless child
 * that fills panelcontent. For the browser module it also sends the browser UI to a page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Unity;
using DorlaTo.Common.Controls;
using DorlaTo.ICore;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using DorlaTo.Teach.ZenmeVexList.View;
using DorlaTo.Teach.NewCour;
using DorlaTo.Teach.Service;

namespace DorlaTo.Teach.NewCour
{
    public partial class FrmSelectBook : FrmBaseBigMsgDlg
    {
        public FrmSelectBook()
        {
            InitializeComponent();
            FormClosing += FrmSelectBook_FormClosing;
            Shown += FrmSelectBook_Shown;
            AddPage("moduleBrowser");
        }
        /// <summary>
        /// 窗体显示之后执行
        /// </summary>
       private void FrmSelectBook_Shown(object sender, EventArgs e)
       {
       }
        /// <summary>
        /// 窗体关闭前事件
        /// </summary>
        private void FrmSelectBook_FormClosing(object sender, FormClosingEventArgs e)
        {
            panelcontent.Controls.Clear();
        }
        /// <summary>
        /// 模块化开发加载指定模块
        /// </summary>
        /// <param name="model"></param>
        private void AddPage(string model)
        {
            // The module name is the registration name in the container. If the resolved host is
            // not a HostBase, the `as` cast gives null and nothing is added.
            HostBase _host = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IHost>(model) as HostBase;
            if (_host != null)
            {
                FrmViewBase _viewControl = _host.View as FrmViewBase;
                _viewControl.Show();
                _viewControl.SetTitleVisible(false);
                // A Form can only be placed in another control's Controls collection when TopLevel
                // is false; WinForms throws otherwise.
                _viewControl.TopLevel = false;
                _viewControl.ControlBox = false;
                _viewControl.FormBorderStyle = FormBorderStyle.None;
                _viewControl.Icon = Icon.FromHandle(DorlaTo.Common.Res.ImageResource.core_setup_logo.GetHicon());
                _viewControl.Dock = DockStyle.Fill;
                _viewControl.SetParams("");
                // Earlier views are not removed, so each click adds another view to panelcontent,
                // and BringToFront puts the newest on top.
                panelcontent.Controls.Add(_viewControl);
                _viewControl.BringToFront();
                if (model == "moduleBrowser" && MyApp.Facade.UILayer().BrowserUI != null)
                {
                    MyApp.Facade.UILayer().BrowserUI.GoToPage("SelecBookWebPage");
                }
            }
        }

        private void BtnMyTeachBook_Click(object sender, EventArgs e)
        {
            // The pressed tab takes the darker shade and the other takes the panel's lighter
            // colour, matching the designer's initial state.
            BtnMyTeachBook.BackColor = Color.FromArgb(52, 110, 167);
            BtnTeachBookCenter.BackColor = Color.FromArgb(55, 161, 228);
            AddPage("moduleBrowser");
        }

        private void BtnTeachBookCenter_Click(object sender, EventArgs e)
        {
            BtnTeachBookCenter.BackColor = Color.FromArgb(52, 110, 167);
            BtnMyTeachBook.BackColor = Color.FromArgb(55, 161, 228);
            AddPage("moduleShop");
        }
    }
}
