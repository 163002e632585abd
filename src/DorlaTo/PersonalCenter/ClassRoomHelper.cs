/*
 * Exposes the signed-in user and the classes they joined to browser script as plain strings. A
 * nested object forwards its lowercase calls to the static methods, which read GlobalVariant's
 * user and ClassSpaceSvrManager's cached joined-class list. UserToQueryString and GetClassList
 * both draw on that cached list, and class-list failures come back as empty strings instead of
 * exceptions.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using DorlaTo.Model.Database;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.App;
using DorlaTo.Model.ServerModel;

namespace DorlaTo.PersonalCenter
{
	#region 导出到js的接口类实现
    /// <summary>
	/// 导出到js的接口类实现
 	/// </summary>
    [ComVisible(true)]
    public class ClassRoomHelper{
    	
    	/// <summary>
    	/// Its methods only forward to the static helpers below or to ClassSpaceSvrManager, so
    	/// script sees the same values that native callers get.
    	/// </summary>
    	private class JsClassRoomHelper
    	{
	    	public string getLoginQueryString()
	    	{
	    		return UserToQueryString();
	    	}
	    	
	    	public string getClassList()
	    	{
	    		return GetClassList();
	    	}
	    	
	    	public string getSettingsPageUrl()
	    	{
	    		return GetSettingsPageUrl();
	    	}
	    	
	    	public string getCurrentClassRoomHost()
	    	{
	    		return DorlaTo.ModelService.ClassSpaceSvrManager.GetCurrentClassRoomHost();
	    	}
    	}
    
    	public void AddClass(string class_name, string class_num)
    	{
    	}
    	
    	/// <summary>
    	/// Returns an empty string when no user is signed in. Optional keys are added only when
    	/// their data exists: role only for user_type 26 (student) or 27 (teacher), and gids only
    	/// when the user has joined classes.
    	/// </summary>
    	public static string UserToQueryString()
    	{
    		var user = GlobalVariant.Instance.User;
    		if (user != null) {
    			Dictionary<string, string> dict = new Dictionary<string, string>();
				dict.Add("uid", user.id);
				//名字未知时sso登录方用于显示的名字要用＂
				dict.Add("displayName", user.name!=null && !user.name.Equals("")?user.name:user.account);
				// Any sex value other than 0 maps to "f".
				dict.Add("sex", (user.sex == 0L) ? "m" : "f");
    			if (user.user_type == 26L || user.user_type == 27L) {
					dict.Add("role", (user.user_type == 26L) ? "student" : "teacher");
    			}
    			string gids = GetUserClassIds();
    			if (0 != gids.Length) {
    				dict.Add("gids", gids);
    			}
    			
    			string param = "";
    			int idx = 0;
    			foreach (var item in dict) {
					if (0 != idx) {
						param += "&";
					}
					// Values are URL-encoded before joining, e.g.
					// "uid=5&displayName=Li&sex=m&role=student".
					param += item.Key + '=' + Uri.EscapeDataString(item.Value ?? "");
    				++idx;
    			}
    			return param;
    		}
    		return "";
    	}

        /// <summary>
        /// Joins class_num values with commas, so classes 101 and 102 give "101,102". Any
        /// exception, including a null result list, yields an empty string, which makes
        /// UserToQueryString leave out the gids key.
        /// </summary>
        private static string GetUserClassIds()
        {
        	try {
	        	var res = DorlaTo.ModelService.ClassSpaceSvrManager.GetJoinClassCached();
	        	StringBuilder sb = new StringBuilder();
	        	foreach (var item in res.result) {
	        		if (0 != sb.Length) {
	        			sb.Append(',');
	        		}
	        		sb.Append(item.class_num);
	        	}
	        	return sb.ToString();
        	}
        	catch {
        		return "";
        	}
        }
    	
    	/// <summary>
    	/// Writes a JSON-style array such as [{"id":"101","displayName":"Math"}] by hand, with the
    	/// values inserted as they are. Any exception returns an empty string, not "[]".
    	/// </summary>
    	public static string GetClassList()
    	{
        	try {
	        	var res = DorlaTo.ModelService.ClassSpaceSvrManager.GetJoinClassCached();
	        	StringBuilder sb = new StringBuilder();
	        	sb.Append('[');
	        	int idx = 0;
	        	foreach (var item in res.result) {
	        		if (0 != idx) {
	        			sb.Append(',');
	        		}
	        		sb.Append("{\"id\":\"");
	        		sb.Append(item.class_num);
	        		sb.Append("\",\"displayName\":\"");
	        		sb.Append(item.class_name);
	        		sb.Append("\"}");
	        		++idx;
	        	}
	        	sb.Append(']');
	        	return sb.ToString();
        	}
        	catch {
        		return "";
        	}
    	}
    	
    	public static string GetSettingsPageUrl()
    	{
    		// Resolves against the application base directory, so the returned file URI does not
    		// depend on the current working directory.
    		var uri = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tool/ClassRoom/settings.html"));
    		return uri.ToString();
    	}
    	
    }
	#endregion    
}
