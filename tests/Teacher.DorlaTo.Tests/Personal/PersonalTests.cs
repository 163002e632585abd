/*
 * Shows the personal centre for a user set on the global state and checks that the name and
 * account labels show that user's fields. The global user is cleared in a finally block so later
 * tests in the collection do not see it.
 */
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.Model.Database;
using DorlaTo.Personal.View;
using Xunit;

namespace DorlaTo.Tests.Personal
{
    [Collection("Platform")]
    public class PersonalTests
    {
        [Fact]
        public void PersonalCentreShowsTheUserAndItsPages()
        {
            GlobalVariant.Instance.User = new app_user { id = "u7", account = "teacher", name = "李老师" };
            try
            {
                using (var view = new FrmPersonalView())
                {
                    view.Show();
                    Assert.Equal("李老师", view.Controls.Find("lblUserName", true)[0].Text);
                    Assert.Equal("teacher", view.Controls.Find("lblAccount", true)[0].Text);
                    view.Close();
                }
            }
            finally
            {
                GlobalVariant.Instance.User = null;
            }
        }
    }
}
