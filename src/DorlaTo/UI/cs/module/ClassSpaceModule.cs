/*
 * Defines the class-space host. Its view is the UI layer's BrowserUI form, or null if that object
 * is not a FrmViewBase, and it reports the class-space module name.
 */
using DorlaTo.UI.cs.common;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.UI.cs.module
{
    /// <summary>
    /// 班级空间
    /// </summary>
    public class ClassSpaceModule : HostBase
    {
        protected override FrmViewBase GetFormView()
        {
            return FacadeExtension.UILayer(MyApp.Facade).BrowserUI as FrmViewBase;
        }

        public override string Name
        {
            get { return Define.GlobalDefine.Module_ClassSpace; }
        }
    }
}
