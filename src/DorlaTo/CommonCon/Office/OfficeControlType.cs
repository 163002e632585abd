using System;
using System.Collections.Generic;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.ModelService.TeachAction.ObjectAction;

namespace DorlaTo.CommonCon.Office
{
    /// <summary>
    /// Office file element: a UCOfficeLink (the file's icon, a click opens the file) on an
    /// OfficeObject, with the open/edit toolbar UcOfficeLinkToolWindow.
    /// </summary>
    public class OfficeControlType : TeachControlType
    {
        private UcOfficeLinkToolWindow _toolWindow;

        protected override Type GetControlType()
        {
            return typeof(UCOfficeLink);
        }

        protected override Type GetModelType()
        {
            return typeof(OfficeObject);
        }

        protected override Func<List<object>, ITeachControl> GetControlNewMehtod()
        {
            return p => new UCOfficeLink(this);
        }

        protected override Func<ResourceBase, PageModel, List<object>, TeachObjectBase> GetModelNewMehtod()
        {
            return (r, p, l) => new OfficeObject(TeachControlMetaValue, r, p, l);
        }

        protected override Func<IObjectBaseAction> GetModelActionNewMehtod()
        {
            return () => new OfficeObjectAction();
        }

        /// <summary>
        /// One toolbar per type, made again once it was disposed.
        /// </summary>
        protected override ITeachToolWindow GetPropertyWindow()
        {
            if (IsDisposed) return null;
            if (_toolWindow == null || _toolWindow.IsDisposed)
                _toolWindow = new UcOfficeLinkToolWindow(TeachBus);
            return _toolWindow;
        }

        public override void LoadTeachControlMetaData()
        {
            TeachControlMetaValue = TeachControlMetas.TEACHCONTROL_TYPE_Office;
        }

        protected override void DisposedReference()
        {
            _toolWindow = null;
            base.DisposedReference();
        }
    }
}
