/*
 * Dialog page for joining a class. It opens the server's class search page, records a
 * "classSpace_JoinClass" action time with the injected user action service once the page has
 * loaded, and styles the hosting form with a fixed 622x480 client area and a title passed through
 * the product's class-name wording.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Global;
using DorlaTo.ICore.IUserAtionRec;
using DorlaTo.ICore.UI;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Extensions;

namespace DorlaTo.UI.cs.classspace
{
    public class ClassJoinWebPage : DialogWebPage
    {
        private IUserActionService _userActionService;

        public ClassJoinWebPage(IUserActionService service) : base("", "")
        {
            _userActionService = service;
            Name = "classJoinWebPage";
            // Adding the current ticks as paramNewpage makes each opened URL differ from the last.
            Url = MyApp.Instance.GetAbsoluteUrl("class/searchClass.do?paramNewpage=" + DateTime.Now.Ticks);
        }

        #region WebPage

        protected override void OnPageLoaded()
        {
            base.OnPageLoaded();
            // The time is recorded after base.OnPageLoaded has run.
            _userActionService.AddUserActionTime("classSpace_JoinClass");
        }

        #endregion

        #region WebForm

        protected override void SetControlStyle(IWebForm owner)
        {
            owner.SetStlye(form =>
            {
                form.ClientSize = new System.Drawing.Size(622, 480);
                form.Name = "FrmJoin";
                // ClassDisReplace adapts the word to the product's term for a class.
                form.Text = GlobalVariant.Instance.ProductProject.Resource.ClassDisReplace("加入");
            });
        }

        #endregion
    }
}
