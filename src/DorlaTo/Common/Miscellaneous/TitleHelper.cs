using DorlaTo.Common.CharHelper;

namespace DorlaTo.Common.Miscellaneous
{
    public static class TitleHelper
    {
        /// <summary>
        /// The window title to show: the "title" setting of config\dorlato.app.config when it
        /// is set, else the title as given.
        /// </summary>
        public static string ReviseTitle(string title)
        {
            string configured = ConfigAppSettingsHelper.GetInstance().GetStringValue("title", "");
            return string.IsNullOrEmpty(configured) ? title : configured;
        }
    }
}
