/*
 * Supplies the schedule module's form to the host, creating FrmScheduleView on first request and
 * reusing it afterwards. When the form is disposed, the field is cleared, so the next GetFormView
 * call builds a fresh form.
 */
using System;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Schedule.Module
{
    public class ScheduleModule : HostBase
    {
        private FrmScheduleView _toolView;

        protected override FrmViewBase GetFormView()
        {
            if (_toolView == null)
            {
                _toolView = new FrmScheduleView();
                _toolView.Disposed += new EventHandler(_toolView_Disposed);
            }
            return _toolView;
        }

        void _toolView_Disposed(object sender, EventArgs e)
        {
            _toolView = null;
        }

        #region Implementation of IModule

        public override string Name
        {
            get { return "moduleSchedule"; }
        }

        #endregion
    }
}
