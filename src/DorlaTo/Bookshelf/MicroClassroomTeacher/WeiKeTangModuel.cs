/*
 * Keeps at most one micro-class form. GetFormView creates it on the first call and returns that
 * same form until it is disposed. The Disposed handler then clears the field and B_ViewExist, so
 * the next call builds a new form.
 */
using System;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Bookshelf.MicroClassroomTeacher
{
    /// <summary>
    /// Module "moduleWeiKeTang": the micro-class window of the current commodity, one at a time.
    /// </summary>
    public class WeiKeTangModuel : HostBase
    {
        private WeiKeTangFrm instance = null;

        protected override FrmViewBase GetFormView()
        {
            if (instance == null)
            {
                instance = new WeiKeTangFrm();
                instance.Disposed += instance_Disposed;
                B_ViewExist = true;
            }
            return instance;
        }

        private void instance_Disposed(object sender, EventArgs e)
        {
            // Clearing the field stops GetFormView from handing back a disposed form.
            instance = null;
            B_ViewExist = false;
        }

        public override string Name
        {
            get { return "moduleWeiKeTang"; }
        }
    }
}
