using DorlaTo.Platform.Core.Skin;

namespace DorlaTo.Platform.Core.App.Handler
{
    /// <summary>
    /// Start-up step of the theme: MyApp.ThemeContext holds the theme the views choose.
    /// </summary>
    public class ThemeHandler : AppBaseBootHandler
    {
        protected override void InitialHandler(AppBase app)
        {
            MyApp.ThemeContext = new ThemeManager();
        }
    }
}
