/*
 * Registers the teaching module with the application's object builder and sets up its start-up
 * work. The constructor makes one TeachFactory, registers it and three host builders whose lambdas
 * call the factory's Create methods, and queues InitCache on AppLoadHelper instead of running it.
 * InitCache marks the factory as loading, loads template data and then constructs the teaching
 * forms and controls around one shared TeachViewModel.
 */
using log4net;
using SharpFormEditorDemo;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Teach.ZenmeVexList.View;
using DorlaTo.Teach.Controls;
using DorlaTo.Teach.VModel;
using DorlaTo.Teach.View;
using DorlaTo.ModelService.ResAction;

namespace DorlaTo.Teach
{
    /// <summary>
    /// 备课库加载类
    /// </summary>
    public class LibLoader
    {
        private TeachFactory _factory;

        public LibLoader()
        {
            CreateFactory();

            IObjectBuilder builder = MyApp.ServiceLocator.GetInstance<IObjectBuilder>();

            // The lambda returns the field, so every resolution of "TeachFactory" yields the same
            // factory built just above.
            builder.AddBuilder<IObjectFactory>(() => _factory, "TeachFactory");

            // Each lambda runs only when its host is resolved, so the module is built on first
            // request; the factory's cache then returns that instance until the matching Remove
            // method clears it.
            builder.AddBuilder<DorlaTo.Platform.ICore.IHost>(() => _factory.CreateCoursewareListHost(), "moduleCoursewareList");
            builder.AddBuilder<DorlaTo.Platform.ICore.IHost>(() => _factory.CreateTeachHost(), "moduleTeach");
            builder.AddBuilder<DorlaTo.Platform.ICore.IHost>(() => _factory.CreateCoursewareHost(), "moduleCourseware");

            // InitCache is handed to AppLoadHelper here and is not called from the constructor.
            builder.GetInstance<AppLoadHelper>().AddAction(InitCache);
        }

        private void CreateFactory()
        {
            // The null check keeps a single factory even if CreateFactory runs again, which the
            // builder lambdas above depend on.
            if (_factory == null)
            {
                _factory = new TeachFactory();
            }
        }

        private void InitCache()
        {
            LogManager.GetLogger("dorlato.teacher");
            _factory.IsLoadingZenmevex = true;
            TemplateViewModel.LoadData();

            #region 备课
            TeachViewModel teachViewModel = new TeachViewModel();
            new ControlContainer(teachViewModel);

            new FrmComboxScale();
            new FrmFlowNodeDesigner(teachViewModel);
            new FrmPageDesginer(teachViewModel);
            new FrmObjectDesginer(teachViewModel);
            new FrmPage(teachViewModel);
            new UcRightContext(teachViewModel);
            new LanriViaNavigate();
            new UcCourseNavigate();
            new UCZenmeVexList();

            new FrmColorDialog();

            new FrmPreView(teachViewModel);

            new FrmSaveDialog(null);
            new FrmLearningToolsWindows(teachViewModel);

            // FrmCourse is the only instance kept in a local: it is closed at once and then passed
            // to UcPreviewToolWindow.
            FrmCourse frm = new FrmCourse(teachViewModel);

            frm.Close();

            new UcPreviewToolWindow(frm);//工具箱窗口

            new FrmTemplate(new TemplateViewModel());
            #endregion

            // The message filter is disposed only after all the forms and controls above have been
            // constructed.
            SharpFormEditorDemo.MessageFilter.msgFilter.Dispose();
        }
    }
}
