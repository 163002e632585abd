using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
using DorlaTo.PersonalCenter.Service;
using DorlaTo.Model.ServerModel;


namespace DorlaTo.PersonalCenter{
	/// <summary>
	/// 班级在线课堂主界面接口
	/// </summary>
	public interface IUCNavigateClass
	{
		WebBrowserExt WebBrowser1{get;set;}
		UCClassRoom UCClassRoom{get;set;}
		int MixHightShow{get;}
		/// <summary>
		/// Number and name of the class currently selected in the classroom view.
		/// </summary>
		string SelectClassNum{get;set;}
		string SelectClassName{get;set;}
		void AddClass(string class_name, string class_num);
		void DeleteClass(string class_num);
		void EditeClass(string class_num, string class_name);
		void InitialData();
		void NavigatClass(string param);
		void SetParams(object param);
	}
	
	/// <summary>
	/// 上传模式
	/// </summary>
	public enum UploadModel
	{
		/// <summary>
		/// 暂停
		/// </summary>
		STOP = 0,
		/// <summary>
		/// 继续
		/// </summary>
		CONTINUM = 1
	}	
	
	/// <summary>
	/// 上传状态
	/// </summary>
	public enum UploadStatus
	{
		/// <summary>
		/// 正常
		/// </summary>
		NORMAL,
		/// <summary>
		/// 上传中
		/// </summary>
		UPLOADING,
		/// <summary>
		/// 已上传
		/// </summary>
		COMPLETED,
		/// <summary>
		/// 文件空间不够
		/// </summary>
		FAULT_SPACENOTENOUGH,
		/// <summary>
		/// 文件超出规格
		/// </summary>
		FAULT_OUTOFRULER,
	}
}
