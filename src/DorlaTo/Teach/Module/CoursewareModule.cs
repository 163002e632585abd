using System;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.ICore;
using DorlaTo.Teach.View;

namespace DorlaTo.Teach.Module
{
    /// <summary>
    /// 课件制作模块
    /// </summary>
    public class CoursewareModule : HostBase
    {
        private FrmCourseware _instance;

        /// <summary>
        /// The courseware window is no FrmViewBase; it is handed out through View.
        /// </summary>
        protected override FrmViewBase GetFormView()
        {
            return null;
        }

        /// <summary>
        /// Creates at most one view at a time; a disposed view is rebuilt on the next request.
        /// </summary>
        public override IView View
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FrmCourseware();
                    _instance.Disposed += instance_Disposed;
                }
                return _instance;
            }
        }

        public override bool ViewExist
        {
            get { return _instance != null; }
        }

        private void instance_Disposed(object sender, EventArgs e)
        {
            _instance = null;
        }

        public override string Name
        {
            get { return "moduleCourseware"; }
        }
    }
}
