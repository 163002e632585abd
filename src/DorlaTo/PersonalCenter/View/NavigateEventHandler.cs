using DorlaTo.PersonalCenter.Service;

namespace DorlaTo.PersonalCenter.View
{
	/// <summary>
	/// 下载成功的数据
	/// </summary>
	public struct DownloadSuccessedData
	{
		/// <summary>
		/// Holds the ids and url of a completed download.
		/// </summary>
		public string ids;
		public string url;
	}
	
	/// <summary>
	/// 导航事件
	/// </summary>
	public delegate void NavigateEventHandler(object sender, NavigateEventArg e);
}
