/*
 * Registers the homework UI service for as long as the module lives, and serves a cached
 * homework-list form as the module's view. HomeWorkSvr opens result, answer and publish forms as
 * owned windows with no taskbar entry. It lays them over the main window and keeps each one in a
 * list until that form is disposed. The first opening call resolves the main window and hooks its
 * move, resize and host-change events, which keep the tracked forms in place, resized, and hidden
 * or shown. Every opening call also resolves the "moduleHomework" host's view, and disposing that
 * view closes all tracked forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using Unity;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.ICore.UI;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Homework.NewHomeWork;

namespace DorlaTo.Homework.Module
{
    /// <summary>
    /// 作业模块
    /// </summary>
    public class HomeworkModule : HostBase
    {
        /// <summary>
        /// Created once in the constructor and registered as the IHomeWorkUI implementation;
        /// Dispose unregisters this same instance, so the field must keep pointing at it until
        /// then.
        /// </summary>
        HomeWorkSvr _hwSvr;
        public HomeworkModule()
        {
          
            _hwSvr = new HomeWorkSvr();
           MyApp.Facade.UILayer().RegisterUIInerface<IHomeWorkUI>(_hwSvr);
            
        }
        FrmViewBase instance;
        /// <summary>
        /// Keeps one FrmHomeWorkList per module. After that form is disposed, its handler clears
        /// the field, so the next call builds a fresh form instead of returning a disposed one.
        /// </summary>
        protected override FrmViewBase GetFormView()
        {
            if (instance == null)
            {
                instance = new FrmHomeWorkList();
                instance.Disposed += instance_Disposed;
            }
            return instance;
        }

        void instance_Disposed(object sender, EventArgs e)
        {
            instance = null;
        }
        /// <summary>
        /// This key is also the name HomeWorkSvr passes when it resolves IHost to find this
        /// module's view.
        /// </summary>
        public override string Name
        {
            get
            {
                return "moduleHomework";
            }
        }

        /// <summary>
        /// Base cleanup runs first; then the service registered in the constructor is removed from
        /// the UI layer and dropped.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            MyApp.Facade.UILayer().UnRegisterUIInerface<IHomeWorkUI>(_hwSvr);
            _hwSvr = null;
        }
    }
    public class HomeWorkSvr : IHomeWorkUI
    {
        #region 懒人区
        /// <summary>
        /// The main window, resolved lazily by getOwnForm; every tracked form's position and size
        /// are taken from it.
        /// </summary>
        System.Windows.Forms.Form imainview   = null;
        /// <summary>
        /// View of the "moduleHomework" host, re-read on each getOwnForm call; two opening methods
        /// size their form from it, and RefreshHomeWorkUI refreshes it.
        /// </summary>
        System.Windows.Forms.Form _hwView=null;
        /// <summary>
        /// Forms opened here; an entry leaves only through its form's Disposed handler.
        /// </summary>
        List<System.Windows.Forms.Form> _frmbases;
        public HomeWorkSvr()
        {
            _frmbases = new List<System.Windows.Forms.Form>();
        }
        /// <summary>
        /// Resizes every tracked form to the main window size less its inset, so a 1024x768 main
        /// window gives 1020x735.
        /// </summary>
        void imainview_SizeChanged(object sender, EventArgs e)
        {
            _frmbases.ForEach(f =>
            {
                f.Size = getNewSize(imainview.Size);
            });
        }
        /// <summary>
        /// Moves every tracked form to 2 px right of and 32 px below the main window's corner. This
        /// includes forms that were first placed 93 px down.
        /// </summary>
        void imainview_LocationChanged(object sender, EventArgs e)
        {
            _frmbases.ForEach(f =>
            {
                f.Location = new System.Drawing.Point(imainview.Location.X + 2, imainview.Location.Y + 32);
            });
        }
        /// <summary>
        /// Callers set Owner through this before they read imainview or _hwView for layout, so it
        /// must run first. The main-window event hooks are attached only once, while the host view
        /// is resolved again and gets a Disposed handler on every call.
        /// </summary>
        System.Windows.Forms.Form getOwnForm()
        {
            if (imainview == null)
            {
                imainview = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>() as System.Windows.Forms.Form;
                imainview.LocationChanged += imainview_LocationChanged;
                imainview.SizeChanged += imainview_SizeChanged;
                ((IMainViewService)imainview).HostChanging += HomeWorkSvr_HostChanging;
            }
            DorlaTo.Platform.Core.App.HostBase host = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IHost>("moduleHomework") as DorlaTo.Platform.Core.App.HostBase;
            _hwView = host.View as System.Windows.Forms.Form;
            _hwView.Disposed += _hwView_Disposed;
            return imainview;
        }

        void _hwView_Disposed(object sender, EventArgs e)
        {
            // Disposing the homework list closes every tracked form with it (a copy: each closed form leaves the list).
            _frmbases.ToList().ForEach(f=>f.Close());
        }
        void imainview_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            _frmbases.ToList().ForEach(f => f.Close());
            imainview = null;
        }
				
        /// <summary>
        /// For each tracked form: if the first argument's type is named FrmHomeworkView the form is
        /// hidden, otherwise if the second's is it is shown, and any other switch leaves it as is;
        /// the switch is always allowed.
        /// </summary>
        bool HomeWorkSvr_HostChanging(System.Windows.Forms.Form arg1, System.Windows.Forms.Form arg2)
        {
            _frmbases.ForEach(f =>
                {
                    if (arg1.GetType().Name == "FrmHomeworkView")
                    {
                        f.Visible = false;
                    }
                    else if (arg2.GetType().Name == "FrmHomeworkView")
                    {
                        f.Visible = true;
                    }
                });
            return true;
        }
        #endregion
        #region IHomeWorkUI 成员
        /// <summary>
        /// 跳转到作业首页
        /// </summary>
        public void GoHomepage()
        {
            // Switches the main window to the host registered as "moduleSchedule".
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>().PerformClick("moduleSchedule");
        }
        /// <summary>
        /// 查看作业
        /// </summary>
        /// <param name="model">作业数据</param>
        public void ViewHomeWork(object model)
        {
            // Placed 93 px below the main window's top and sized to the homework list view instead
            // of by getNewSize.
            FrmViewHomeworkResult _frmwk = new FrmViewHomeworkResult();
            _frmwk.HwModel = EnumHomeWork.ViewResource_PublishHomework;
            _frmwk.ViewModel.data = model;
            _frmwk.ShowInTaskbar = false;
            _frmwk.Owner = getOwnForm();
            _frmwk.BringToFront();
            _frmwk.Show();

            _frmwk.Location =new System.Drawing.Point( imainview.Location.X, imainview.Location.Y + 93);
            _frmwk.Disposed += new EventHandler(_frmwk_Disposed);
            _frmwk.Size = _hwView.Size;
            _frmbases.Add(_frmwk);
        }
        /// <summary>
        /// 查看已发布作业--教师端
        /// </summary>
        /// <param name="model">作业数据</param>
        public void ViewHomeWork(DorlaTo.Model.ServerModel.HomeWorkPublished model)
        {
            FrmViewHomeworkResult _frmwk = new FrmViewHomeworkResult();
            _frmwk.HwModel = EnumHomeWork.ViewResource_PublishedHomework;
            _frmwk.ViewModel.data = model;
            _frmwk.ShowInTaskbar = false;
            _frmwk.Owner = getOwnForm();
            _frmwk.BringToFront();
            _frmwk.Show();
            // The +2,+32 offset together with getNewSize leaves 2 px free on each side and 1 px at
            // the bottom of the main window.
            _frmwk.Location = new System.Drawing.Point(imainview.Location.X + 2, imainview.Location.Y + 32);
            _frmwk.Disposed += new EventHandler(_frmwk_Disposed);
            _frmwk.Size = getNewSize(imainview.Size);
            _frmbases.Add(_frmwk);
        }

        /// <summary>
        /// 学生查看作业
        /// </summary>
        /// <param name="model">作业</param>
        public void ViewStuHomeWork(object model)
        {
            // Same layout as the published-homework view, but with the student result form.
            FrmViewStuHomeworkResult _frmwk = new FrmViewStuHomeworkResult();
            _frmwk.HwModel = EnumHomeWork.Exc_ViewHomeworkResult;
            _frmwk.ViewModel.data = model;
            _frmwk.ShowInTaskbar = false;
            _frmwk.Owner = getOwnForm();
            _frmwk.BringToFront();
            _frmwk.Show();
            _frmwk.Location = new System.Drawing.Point(imainview.Location.X + 2, imainview.Location.Y + 32);
            _frmwk.Disposed += new EventHandler(_frmwk_Disposed);
            _frmwk.Size = getNewSize(imainview.Size);
            _frmbases.Add(_frmwk);
        }

        /// <summary>
        /// 查看作业
        /// </summary>
        /// <param name="id">作业id</param>
        public void ViewHomeWork(string id, string classid)
        {
            FrmViewHomeworkResult _frmwk = new FrmViewHomeworkResult();
            _frmwk.HwModel = EnumHomeWork.ViewResource_PublishedHomework;
            // Gets the homework id and class id string in place of a data object.
            _frmwk.ViewModel.disid = id;
            _frmwk.ViewModel.classIds = classid;
            _frmwk.ShowInTaskbar = false;
            _frmwk.Owner = getOwnForm();
            _frmwk.BringToFront();
            _frmwk.Show();
            _frmwk.Location = new System.Drawing.Point(imainview.Location.X + 2, imainview.Location.Y + 32);
            _frmwk.Disposed += new EventHandler(_frmwk_Disposed);
            _frmwk.Size = getNewSize(imainview.Size);
            _frmbases.Add(_frmwk);
        }
        /// <summary>
        /// 完成作业
        /// </summary>
        /// <param name="model">作业</param>
        public void WriteHomeWork(object model)
        {
            // Answer form: like ViewHomeWork(object), it sits 93 px down and takes the list view's
            // size.
            FrmNHomeWork _frmwk = new FrmNHomeWork();
            _frmwk.HwModel = EnumHomeWork.Exc_Homework;
            _frmwk.ViewModel.data = model;
            _frmwk.ShowInTaskbar = false;
            _frmwk.Owner = getOwnForm();
            _frmwk.BringToFront();
            _frmwk.Show();
            _frmwk.Location = new System.Drawing.Point(imainview.Location.X, imainview.Location.Y + 93);
            _frmwk.Disposed += new EventHandler(_frmwk_Disposed);
            _frmwk.Size = _hwView.Size;
            _frmbases.Add(_frmwk);
        }
        /// <summary>
        /// 添加进册习题
        /// </summary>
        public void OpenXtzView()
        {
            // Switches the main window to "moduleOpenXtz", the name XtzCommidityModule reports.
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>().PerformClick("moduleOpenXtz");
        }

        /// <summary>
        /// Stops tracking a disposed form, so the move, resize and host-change handlers no longer
        /// touch it; a form that is not in the list is ignored.
        /// </summary>
        void _frmwk_Disposed(object sender, EventArgs e)
        {
            System.Windows.Forms.Form dd=sender as System.Windows.Forms.Form;
            if (_frmbases.Contains(dd)) {
                _frmbases.Remove(dd);
                
            }
            dd = null;
        }
        /// <summary>
        /// 发布作业
        /// </summary>
        public void AssigningHomeWorkView()
        {
            // The publish form gets no data object, and the 100x100 size set before Show is
            // replaced by getNewSize after it.
            FrmNHomeWork _frmwk = new FrmNHomeWork();
            _frmwk.HwModel = EnumHomeWork.Publish_Homework;
            _frmwk.Size = new System.Drawing.Size(100, 100);
            _frmwk.ShowInTaskbar = false;
            _frmwk.Owner = getOwnForm();
            _frmwk.BringToFront();
            _frmwk.BackColor = System.Drawing.Color.White;
            _frmwk.Show();
            _frmwk.Location = new System.Drawing.Point(imainview.Location.X+2, imainview.Location.Y + 32);
            _frmwk.Disposed += new EventHandler(_frmwk_Disposed);
            _frmwk.Size = getNewSize(imainview.Size);
            _frmbases.Add(_frmwk);
        }
        /// <summary>
        /// Removes 2 px per side, plus 32 px at the top and 1 px at the bottom; for example 800x600
        /// becomes 796x567.
        /// </summary>
        System.Drawing.Size getNewSize(System.Drawing.Size size)
        {
            return new System.Drawing.Size(size.Width - 4, size.Height - 33);
        }

        /// <summary>
        /// _hwView is set only by getOwnForm, so an opening method must have run first. Otherwise
        /// the cast yields null and the call throws NullReferenceException.
        /// </summary>
        public void RefreshHomeWorkUI()
        {
            ((FrmHomeWorkList)(object)_hwView).RefreshUiData();
        }
        #endregion
    }
    /// <summary>
    /// Hosts a single FrmNHomeWork with HwModel Null, rebuilt after disposal like HomeworkModule's
    /// list form; OpenXtzView targets it by this name.
    /// </summary>
    public class XtzCommidityModule : HostBase
    {
        FrmNHomeWork instance;

        protected override FrmViewBase GetFormView()
        {
            if (instance == null)
            {
                instance = new FrmNHomeWork();
                instance.HwModel = EnumHomeWork.Null;
                instance.Disposed += new EventHandler(instance_Disposed);
            }
            return instance;
        }

        void instance_Disposed(object sender, EventArgs e)
        {
            instance = null;
        }
        public override string Name
        {
            get { return "moduleOpenXtz"; }
        }
    }
}
