/*
 * Supplies the factories through which the TeachControlType base creates the pdf element's
 * control, its PdfObject model and its action.
 */
using System;
using System.Collections.Generic;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.ModelService.TeachAction.ObjectAction;

namespace DorlaTo.CommonCon.TmpPdf
{
    /// <summary>
    /// Pdf element: a UCPdf showing the PdfObject's file.
    /// </summary>
    public class PdfControlType : TeachControlType
    {
        protected override Type GetControlType()
        {
            return typeof(UCPdf);
        }

        protected override Type GetModelType()
        {
            return typeof(PdfObject);
        }

        protected override Func<List<object>, ITeachControl> GetControlNewMehtod()
        {
            // Each new UCPdf refers back to this type instance, and the argument list is ignored.
            return p => new UCPdf { ControlType = this };
        }

        protected override Func<ResourceBase, PageModel, List<object>, TeachObjectBase> GetModelNewMehtod()
        {
            // The lambda reads TeachControlMetaValue when called, so the model gets whatever
            // LoadTeachControlMetaData has set by then.
            return (r, p, l) => new PdfObject(TeachControlMetaValue, r, p, l);
        }

        protected override Func<IObjectBaseAction> GetModelActionNewMehtod()
        {
            return () => new PdfObjectAction();
        }

        public override void LoadTeachControlMetaData()
        {
            TeachControlMetaValue = TeachControlMetas.TEACHCONTROL_TYPE_Pdf;
        }
    }
}
