using System;
using DorlaTo.ICore.Bus;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.TeachModel;
using System.Windows.Forms;
using DorlaTo.ICore.UI;
using DorlaTo.Model.ResModel;
using DorlaTo.Model;

using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;


using DorlaTo.ModelService.Service;
using DorlaTo.Common;

namespace DorlaTo.ModelService
{
    /// <summary>
    /// 授课组件显示
    /// </summary>
    public class TeachService : ITeachBus, IDisposable
    {
        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        public TeachService()
        {
            // Passes this instance to CommityService.Instance.SetTeachProjectAction during
            // construction, so every new TeachService is registered there.
            CommityService.Instance.SetTeachProjectAction(this);
        }

        #endregion

        #region 核心内容属性

        /// <summary>
        /// UI界面类
        /// </summary>
        private ICore.UI.ITeachUI TeachUI
        {
            // Read through MyApp.Facade.UILayer() on every access and never cached.
            get { return MyApp.Facade.UILayer().TeachUI; }
        }

        #endregion

        #region ITeachBus 成员

        /// <summary>
        /// 教学模块系统类型工厂
        /// </summary>
        ICore.ITeach.ITeachControlTypeFactory _teachControlTypeFactory;
        /// <summary>
        /// Created on first read; after Clear sets the field to null, the next read creates a new
        /// factory.
        /// </summary>
        public ICore.ITeach.ITeachControlTypeFactory TeachControlTypeFactory
        {
            get
            {
                if (_teachControlTypeFactory == null)
                    _teachControlTypeFactory = new TeachControlTypeFactory();
                return _teachControlTypeFactory;
            }
        }

        /// <summary>
        /// 授课模块的当前环境变量
        /// </summary>
        ITeachContext _teachContext;
        /// <summary>
        /// Set from outside; it is null until assigned and again after Clear, and OpenProject and
        /// SendProjectActon both dereference it.
        /// </summary>
        public ITeachContext TeachContext
        {
            set { _teachContext = value; }
            get
            {
                return _teachContext;
            }
        }

        /// <summary>
        /// 获取是否打印
        /// </summary>
        public bool IsPrinting { get; set; }

        /// <summary>
        /// 根据类型编号创建教学对象模型
        /// </summary>
        /// <param name="controlTypeID">教学类型的编号</param>
        /// <param name="paramters">附带的参数集合</param>
        /// <returns>返回教学对象模型</returns>
        public TeachObjectBase CreateObjectModel(string controlTypeID, ResourceBase res, PageModel page, params object[] paramters)
        {
            // Builds the model through the factory, passing on the type id, resource, page and
            // extra parameters unchanged.
            TeachObjectBase  model = TeachControlTypeFactory.ModelInstanceNew(controlTypeID, res, page, paramters);

            return model;
        }

        /// <summary>
        /// 根据控件编号创建教学对象行为
        /// </summary>
        /// <param name="controlID">控件编号</param>
        /// <returns>返回教学对象行为</returns>
        public IObjectBaseAction CreateObjectModelAction(string controlID)
        {
            // Creates the action through the same lazily built factory.
            IObjectBaseAction newAction = TeachControlTypeFactory.ModelActionInstanceNew(controlID);

            return newAction;
        }

        /// <summary>
        /// 根据项目ID打开项目
        /// </summary>
        /// <param name="prjId"></param>
        /// <returns></returns>
        public ProjectModel OpenProject(string prjId)
        {
            //API授课的模式现金可以不需要页面等资料，就直接打开

            MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.Teach,prjId);

            // Returns whatever project the context holds after the navigate command; TeachContext
            // must be set, or this throws.
            return TeachContext.ActivieProject;
        }
        /// <summary>
        /// 根据项目ID打开课件
        /// </summary>
        /// <param name="prjId"></param>
        /// <returns></returns>
        public void OpenCourseware(string prjId)
        {
            // Only issues the navigate command, so the caller gets no result back.
            MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.Courseware, prjId);
        }

        /// <summary>
        /// 创建项目
        /// </summary>
        /// <returns></returns>
        public ProjectModel CreateProject()
        {        
            return null;
        }

        /// <summary>
        /// 关闭项目
        /// </summary>
        public void CloseProject()
        {
            // Closing here only raises ProjectAction with CloseProject; it does not clear
            // TeachContext.
            SendProjectActon(ProjectActionType.CloseProject);
        }

        /// <summary>
        /// 保存项目
        /// </summary>
        /// <returns></returns>
        public bool  SaveProject()
        {
            return true;
        }

        public ICore.ITeach.ITeachControlType ExtName2ITeachControlType(string name)
        {
            // Maps a name to a control type through the shared factory.
            return TeachControlTypeFactory.ExtName2ITeachControlType(name);
        }


        /// <summary>
        /// Handlers receive the active project and the action type.
        /// </summary>
        public event Action<ProjectModel, ProjectActionType> ProjectAction;

        public void SendProjectActon(ProjectActionType actionType)
        {
            // With no subscribers nothing happens; with subscribers, TeachContext must be
            // non-null, because its ActivieProject is read.
            if (ProjectAction != null)
                ProjectAction(this.TeachContext.ActivieProject, actionType);
        }
        #endregion        

        #region ICleanable 成员

        /// <summary>
        /// Drops the factory, the context and every event subscriber, so TeachContext must be set
        /// again before OpenProject or SendProjectActon is used.
        /// </summary>
        public void Clear()
        {
            _teachControlTypeFactory = null;
            _teachContext = null;
           
            if (ProjectAction != null)
            {
                // Setting the event field to null inside the class removes every handler at once.
                ProjectAction = null;
            }
        }

        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
           
        }

        #endregion
    }
}
