using System;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Teach.View;

namespace DorlaTo.Teach.Module
{
    /// <summary>
    /// 课件库模块
    /// </summary>
    public class CoursewareListModule : HostBase
    {
        private FrmZenmeVexList _instance;

        /// <summary>
        /// Creates at most one view at a time; a disposed view is rebuilt on the next request.
        /// </summary>
        protected override FrmViewBase GetFormView()
        {
            if (_instance == null)
            {
                _instance = new FrmZenmeVexList();
                _instance.Disposed += instance_Disposed;
            }
            return _instance;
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
            get { return "moduleCoursewareList"; }
        }
    }
}
