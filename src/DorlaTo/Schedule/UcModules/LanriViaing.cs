/*
 * When loaded outside the designer, asks the class service for the classes the current user joined
 * and shows their names. No user, no result or no result list passes null to ShowItems.
 */
using System;
using System.Linq;
using DorlaTo.Common.Global;
using DorlaTo.ModelService;

namespace DorlaTo.Schedule.UcModules
{
    /// <summary>
    /// The classes of the user (ErrorInfo while there is none).
    /// </summary>
    public class LanriViaing : UcHomeList
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                RefreshData();
            }
        }

        public void RefreshData()
        {
            var user = GlobalVariant.Instance.User;
            var classes = user == null ? null : new ClassSpaceSvrManager().GetJoinClassNameAndNumResult(user.id);
            ShowItems(classes == null || classes.result == null ? null : classes.result.Select(c => c.class_name));
        }
    }
}
