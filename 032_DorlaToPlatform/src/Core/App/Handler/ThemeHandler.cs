using DorlaTo.Common.CharHelper;
using DorlaTo.Platform.Core.Skin;

namespace DorlaTo.Platform.Core.App.Handler
{
    /// <summary>
    /// Start-up step of the theme: the theme named by the "theme" setting becomes MyApp.ThemeContext.
    /// </summary>
    public class ThemeHandler : AppBaseBootHandler
    {
        protected override void InitialHandler(AppBase app)
        {
            MyApp.ThemeContext = new ThemeManager(ConfigAppSettingsHelper.GetInstance().GetStringValue("theme", "default"));
        }
    }
}
