using DorlaTo.Common.CharHelper;

namespace DorlaTo.Common
{
	/// <summary>
	/// Created by the start program when it loads this assembly: puts the product and branch of
	/// config\dorlato.app.config where the start program reads them.
	/// </summary>
	public class LibLoader
	{
		public LibLoader()
		{
			ConfigAppSettingsHelper settings = ConfigAppSettingsHelper.GetInstance();
			DomainHelper.SetDomainValue("productType", settings.GetStringValue("productType", "Teacher"));
			DomainHelper.SetDomainValue("branchType", settings.GetStringValue("branchType", "common"));
		}
	}
}
