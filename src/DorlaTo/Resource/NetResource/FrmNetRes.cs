extern alias teach;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;
using teach::DorlaTo.Teach.View;
using teach::DorlaTo.Teach.VModel;

namespace DorlaTo.Resource.NetResource
{
    /// <summary>
    /// The network resource window opened on its own (INetResource.ShowForm, the designer's 网络资源
    /// command): the designer's network resource list, bound to the open designer, so that a
    /// previewed resource goes onto its page.
    /// </summary>
    public class FrmNetRes : FrmNetworkResWindow
    {
        public FrmNetRes() : base(DesignerViewModel())
        {
        }

        private static TeachViewModel DesignerViewModel()
        {
            FrmZenmeVex designer = MyApp.Facade.UILayer().TeachUI as FrmZenmeVex;
            return designer == null ? null : designer.ViewModel;
        }

        /// <summary>
        /// 拖拽资源的标题
        /// </summary>
        public string DragNetResourceTitle
        {
            get { return GlobalVariant.Instance.DragNetResourceTitle; }
        }

        /// <summary>
        /// 拖拽资源的类型
        /// </summary>
        public string DragNetResourceType
        {
            get { return GlobalVariant.Instance.DragNetResourceType; }
            set { GlobalVariant.Instance.DragNetResourceType = value; }
        }
    }
}
