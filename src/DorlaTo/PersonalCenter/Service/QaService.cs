/*
 * Client for the class Q&A server calls. Each public request method except GetAnswerInfo returns
 * null when the network is not available, resolves a WebClient from the Unity container and posts
 * named appRequest parameters; a response entity is returned only when AccessSccuessed is set.
 * Answers with pictures travel as zip packages: MyAnswer packs rewritten HTML plus copied images
 * before upload, and GetAnswerInfo downloads, extracts and caches one package per answer id. Both
 * sides share AnswerFileName for the HTML inside the package and use the GetImgpaths overloads to
 * rewrite image paths.
 */
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System;
using System.IO;
using Microsoft.Practices.Unity;
using DorlaTo.Model.Database;
using DorlaTo.Common.Logging;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.App;
using DorlaTo.Model.ServerModel;
using RestSharp;
using System.Text.RegularExpressions;
using Ionic.Zip;

namespace DorlaTo.PersonalCenter.Service
{
	/// <summary>
	/// 本地答疑接口
	/// </summary>
	public class QaService
	{

		/// <summary>
		/// 记录“答疑文答案”保存的位置。
		/// </summary>
		/// <remarks>
		/// 默认为 "clsanswer.txt"
		/// </remarks>
		public static readonly string AnswerFileName = "clsanswer.txt";
		/// <summary>
		/// 记录待上传的答疑包(文件扩展名)。
		/// </summary>
		/// <remarks>
		/// 默认为 ".zip"
		/// </remarks>
		public static readonly string QuestPackageExt = ".zip";
		/// <summary>
		/// 未作答的提问
		/// </summary>
		public static string FLAG_DATA_VALID_QUESTION_REPLY_NO = "120";
		/// <summary>
		/// 已解决的提问
		/// </summary>
		public static string FLAG_DATA_VALID_QUESTION_REPLY_BEST = "122";

		public QaService ()
		{
		
		}
		
		
		/// <summary>
		/// 获取用户加入班级(id,名称)列表
		/// </summary>
		/// <param name="userid"></param>
		/// <returns></returns>
		public DorlaTo.Model.ServerModel.QaClassInfo[] GetClassInfoByUser(string userid)
		{	
			var network = MyApp.NetworkContext.CurrentNetworkState;
			if(network != NetworkStatFlag.NetworkAvailable)			
		    {				
		    	return null;
		    }
	    	var webClient = MyApp.ServiceLocator.GetInstance<Microsoft.Practices.Unity.IUnityContainer>().Resolve<WebClient>();
	    	
		    WebRequest request = null;
	    	request = WebRequest.Create("clqa_getJoinClassInfo","appRequest", Method.POST);
	    	request.AddWebParam("userId", userid);
		    
		    WebResponse<DorlaTo.Model.ServerModel.JoinClassResult> response = webClient.Execute<DorlaTo.Model.ServerModel.JoinClassResult>(request);
		    if (response.AccessSccuessed){
				// Only the getJoinClassNameAndNum part of the result is returned; a failed call
				// and an offline network both give null, so callers cannot tell them apart.
				return response.Entity.getJoinClassNameAndNum;
		    }else{
		    	return null;
		    }
		}
		
		/// <summary>
		/// 提出问题
		/// </summary>
		/// <param name="context"></param>
		/// <param name="cls"></param>
		/// <param name="userid"></param>
		public BestAnswer MyQuestion(string context, DorlaTo.Model.ServerModel.QaClassInfo[] cls, string userid)
		{
			var network = MyApp.NetworkContext.CurrentNetworkState;
			if(network != NetworkStatFlag.NetworkAvailable)			
		    {				
		    	return null;
		    }
	    	var webClient = MyApp.ServiceLocator.GetInstance<Microsoft.Practices.Unity.IUnityContainer>().Resolve<WebClient>();
	    	
		    WebRequest request = null;
		    //分隔班级ID,增加,最后一个去掉
		    string clstr = "";
		    // Builds "a,b,c," with a trailing comma, which Substring then strips; an empty class
		    // array leaves clstr empty and it is sent as is.
		    cls.ToList().ForEach(s=>{
		                         	clstr += string.Format("{0},",s.class_id);
		                         });
		    request = WebRequest.Create("clqa_addQuestion","appRequest", Method.POST);
		    request.AddWebParam("userId", userid);
		    request.AddWebParam("classId", clstr.Length > 0 ? clstr.Substring(0, clstr.Length - 1) : clstr);
		    request.AddWebParam("title", context);		    
		    
		    WebResponse<DorlaTo.Model.ServerModel.BestAnswer> response = webClient.Execute<DorlaTo.Model.ServerModel.BestAnswer>(request);
		    if (response.AccessSccuessed){
				return response.Entity;
		    }else{
		    	return null;
		    }
		}
		
		/// <summary>
		/// 根据问题ID获取答案集
		/// </summary>
		/// <param name="questionid"></param>
		/// <returns></returns>
		public DorlaTo.Model.ServerModel.CQaList GetAnswerListBy(string questionid)
		{
			var network = MyApp.NetworkContext.CurrentNetworkState;
			if(network != NetworkStatFlag.NetworkAvailable)			
		    {				
		    	return null;
		    }
		    var webClient = MyApp.ServiceLocator.GetInstance<Microsoft.Practices.Unity.IUnityContainer>().Resolve<WebClient>();
	    	
		    WebRequest request = null;
	    	request = WebRequest.Create("clqa_getAnswerInfoByQuestionId","appRequest", Method.POST);
	    	request.AddWebParam("questionId", questionid);
		    
		    WebResponse<DorlaTo.Model.ServerModel.CQaList> response = webClient.Execute<DorlaTo.Model.ServerModel.CQaList>(request);
		    if (response.AccessSccuessed){
				return response.Entity;
		    }else{
		    	return null;
		    }
		}
		
		/// <summary>
		/// 获取答疑内容
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public string GetAnswerInfo(string id)
		{
			//解压后的目录名就是id.目录存在则不调用接口去读取
			string destdir = Path.Combine(GlobalVariant.Instance.UserCacheAnswerDir, id);
			// Rejects ids that would resolve outside the cache directory, such as "..\other" or a
			// rooted path, before anything is read or downloaded.
			if (!IsInsideDir(GlobalVariant.Instance.UserCacheAnswerDir, destdir)) {
				return "";
			}
			string contenthtml = "";
			//目录不存在则重新获取	
			if (!Directory.Exists(destdir)) {
				// Unlike the other calls there is no network check here. A non-OK status returns
				// an empty string before destdir is created, so no half-filled cache folder is
				// left behind.
				var webClient = MyApp.ServiceLocator.GetInstance<Microsoft.Practices.Unity.IUnityContainer>().Resolve<WebClient>();
		    	
			    WebRequest request = null;
		    	request = WebRequest.Create("clqa_getAnswerByQuestionId","appRequest", Method.POST);
		    	request.AddWebParam("answerId", id);
			    
			    WebResponse<string> response = webClient.Execute<string>(request);
			    if (response.StatusCode != System.Net.HttpStatusCode.OK) {
			    	return "";
			    }
				var file = response.EntityObjects();
	            // Each download gets its own GUID-named scratch folder, which is deleted at the
	            // end, so two calls never write the same package file.
	            var filetemp = Path.Combine(GlobalVariant.Instance.GetSysTempDir, Guid.NewGuid().ToString().Replace("-", ""));
	          	if (!Directory.Exists(filetemp)) {
	          		Directory.CreateDirectory(filetemp);
	          	}
	            var destpath = Path.Combine(filetemp,"clsanswer.rar");
	            
	            //写数据到临时文件
	            FileStream fs = new FileStream(destpath, FileMode.Create, FileAccess.Write);
	            try {
	                fs.Write(file, 0, file.Length);
	                fs.Close();
	            } finally {
	                if (fs != null) fs.Dispose();
	            }
	            
		        // 解压缩文件
		        if (!Directory.Exists(destdir)) {
		        	Directory.CreateDirectory(destdir);
		        }
		        // Entry names are decoded as GBK, matching the encoding MyAnswer uses when
		        // packing. Entries whose names would land outside destdir are skipped instead of
		        // failing the whole extraction, and existing files are overwritten.
		        var zip = new ZipFile(destpath, Encoding.GetEncoding("GBK"));
		        foreach (ZipEntry entry in zip) {
		        	if (!IsInsideDir(destdir, Path.Combine(destdir, entry.FileName))) {
		        		continue;
		        	}
		        	entry.Extract(destdir, ExtractExistingFileAction.OverwriteSilently);
		        }
		        // The package must hold AnswerFileName at its top level. If it does not, the read
		        // below throws; since destdir already exists, the next call takes the cached
		        // branch, fails to read, deletes the folder and downloads again.
		        zip.Dispose();
				//读取html语句
				StreamReader sr = new StreamReader(Path.Combine(destdir, AnswerFileName), Encoding.UTF8);
				contenthtml = sr.ReadToEnd();
				sr.Close(); 
				// Image src values are rewritten to paths under ../../../../temp/answer/{id}/img,
				// and the rewritten HTML is saved over the extracted file, so later cache hits
				// return it with no second rewrite.
				var shtml = contenthtml;
				//获取图片地址
				string[] images = GetImgpaths(shtml, string.Format("../../../../temp/answer/{0}", id), out contenthtml);
				//文件替换
				StreamWriter sw = new StreamWriter(Path.Combine(destdir, AnswerFileName), false, Encoding.UTF8);
				sw.Write(contenthtml);
				sw.Close();
    			
				//删除临时文件			
				Directory.Delete(filetemp, true);
			}
			else {
				//存在问题文件读取失败则重新获取
				try {
					StreamReader sr = new StreamReader(Path.Combine(destdir, AnswerFileName), Encoding.UTF8);
					contenthtml = sr.ReadToEnd();
					sr.Close(); 
				}
				catch 
				{
					// A cached folder whose answer file cannot be read is deleted and fetched
					// again. After the delete, the recursive call takes the download branch, so
					// this recurses at most once.
					Directory.Delete(destdir, true);
					contenthtml = GetAnswerInfo(id);
				}
			}
		    return contenthtml;
		}
		
		/// <summary>
		/// Both paths go through Path.GetFullPath, so ".." segments are resolved before the
		/// comparison. The base gets exactly one trailing separator, so with base C:\cache the path
		/// C:\cache\7\a.txt passes while C:\cache2\a.txt fails, even though it begins with the same
		/// text. Case is ignored, and a null or empty base means the current directory.
		/// </summary>
		private static bool IsInsideDir(string baseDir, string path)
		{
			string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string full = Path.GetFullPath(path);
			return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}
		/// <summary>
		/// 获取url的参数
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		public System.Collections.Specialized.NameValueCollection GetQueryString(string url)
		{
			System.Collections.Specialized.NameValueCollection par = new System.Collections.Specialized.NameValueCollection();
			// The whole string is unescaped first, then its first character is dropped, such as
			// the "?" in "?id=5&name='Li'". An empty url throws from Substring.
			string qstring = Uri.UnescapeDataString(url).Substring(1);
			// Both groups are greedy and need at least one character, so "a=b=c" splits into name
			// "a=b" and value "c". A pair with no "=" or an empty side fails the match and adds an
			// empty name and value.
			string patten = @"^(?<name>.+)=(?<value>.+)$";
			foreach (string node in Regex.Split(qstring, "&")) {
				var regex = new Regex(patten);
				var m = regex.Match(node);
				var name = m.Groups["name"].Value;
				var value = m.Groups["value"].Value;
				if (value.IndexOf("'") > -1) {
					value = value.Replace("'", "");
				}
				// Names and values are both lowercased after single quotes are removed, so
				// "?ID=5&Name='Li'" yields id=5 and name=li.
				par.Add(name.ToLower(), value.ToLower());
			}	
			return par;
		}
		
		/// <summary>
		/// 设置最佳AnswerID
		/// </summary>
		/// <param name="qaid"></param>
		/// <param name="ansid"></param>
		/// <param name="userid"></param>			
		public BestAnswer SetBestAnwser(string qaid, string ansid, string userid)
		{
			
			var network = MyApp.NetworkContext.CurrentNetworkState;
			if(network != NetworkStatFlag.NetworkAvailable)			
		    {				
		    	return null;
		    }
		    var webClient = MyApp.ServiceLocator.GetInstance<Microsoft.Practices.Unity.IUnityContainer>().Resolve<WebClient>();
	    	
		    WebRequest request = null;
		    request = WebRequest.Create("clqa_setOptimalAnswer","appRequest", Method.POST);
		    request.AddWebParam("userId", userid);
		    request.AddWebParam("answerId", ansid);
		    request.AddWebParam("questionId", qaid);
		    
		    WebResponse<DorlaTo.Model.ServerModel.BestAnswer> response = webClient.Execute<DorlaTo.Model.ServerModel.BestAnswer>(request);
		    if (response.AccessSccuessed){
				return response.Entity;
		    }else{
		    	return null;
		    }
		  
		}
		
		
		/// <summary>
		/// 回复问题
		/// </summary>
		/// <param name="qatitle"></param>
		/// <param name="qhtml"></param>
		/// <param name="classid"></param>
		/// <param name="userid"></param>
		/// <param name="qaid"></param>
		public BestAnswer MyAnswer(string qatitle,string qhtml, string classid, string userid,string qaid)
		{
			var network = MyApp.NetworkContext.CurrentNetworkState;
			if(network != NetworkStatFlag.NetworkAvailable)			
		    {				
		    	return null;
		    }
		    
		    //打包为包文件
		    string filename = "";
		    string tempdir = "";
		    string zipfile = "";
		    
		    // filename receives qhtml with each matched image src rewritten to img\<name>, the
		    // layout the package built below uses.
		    string[] images  =GetImgpaths(qhtml, out filename);
		    // Only answers with images are packaged. Without images, just qatitle and the ids are
		    // posted and qhtml is not sent at all.
		    if (images != null && images.Count() > 0) {
			    string temppath = System.Environment.GetEnvironmentVariable("TEMP");
			    string newuid = Guid.NewGuid().ToString().Replace("-", "");
			    tempdir = Path.Combine(temppath,newuid);
			    Directory.CreateDirectory(tempdir);
			    var imgpath = Path.Combine(tempdir,"img");
			    Directory.CreateDirectory(imgpath);
			    foreach (var item in images){
			    	var fpath = item.Replace("file:///","").Replace("/","\\");
			    	File.Copy(fpath, Path.Combine(imgpath,Path.GetFileName(fpath)), true);
			    }
			  	//将答案内容生成文件
		     	StreamWriter sw = new StreamWriter(Path.Combine(tempdir,AnswerFileName), false, Encoding.UTF8);
		     	sw.Write(filename);
		    	sw.Close();
		     	
		     	//生成答案包 
		     	zipfile = Path.Combine(tempdir,string.Format("{0}{1}",newuid,QuestPackageExt));
		    	// Entry names are encoded as GBK, which is the encoding GetAnswerInfo uses to read
		    	// packages back.
		    	ZipFile zip = new ZipFile(Encoding.GetEncoding("GBK"));
		     	zip.AddDirectory(tempdir);
		     	zip.Save(zipfile);
		     	
		     //检查包的大小是否超过限制
	     		FileInfo zipfg = new FileInfo(zipfile);
	     		// Packages over 65536 bytes (64 KiB) are refused: the user is shown a message and
	     		// null is returned before any request is sent.
	     		if(zipfg.Length>65536) {
	     			System.Windows.Forms.MessageBox.Show("上传文件过大,请重新裁剪图片！");
	     			zipfg.Delete();
	     			return null;
	     		}
		    }
	    	
		    var webClient = MyApp.ServiceLocator.GetInstance<Microsoft.Practices.Unity.IUnityContainer>().Resolve<WebClient>();
		    
		    WebRequest request = null;
		    request = WebRequest.Create("clqa_addAnswer","appRequest", Method.POST);
		    request.AddWebParam("userId", userid);
		    request.AddWebParam("content", qatitle);
		    request.AddWebParam("classId", classid);
		    request.AddWebParam("questionId", qaid);
		    
		    //设置上传文件的名称_APP_REQUEST_FILE	
		    if (images.Length > 0) {		    
			    var boundary = "---------------" + DateTime.Now.Ticks.ToString("x");
			    request.AddHeader("ContentType", "multipart/form-data; boundary=" + boundary);
			    request.AddFile("_APP_REQUEST_FILE", zipfile);
		    }
		    //上传到服务器						    
		    WebResponse<DorlaTo.Model.ServerModel.BestAnswer> response = webClient.Execute<DorlaTo.Model.ServerModel.BestAnswer>(request);
		    // tempdir stays empty when nothing was packaged, so Directory.Exists is false and
		    // nothing is deleted. The cleanup runs whether or not the upload succeeded.
		    if (Directory.Exists(tempdir)) {
			    //清除缓存文件	
			    Directory.Delete(tempdir,true);
		    }
		    if (response.AccessSccuessed){
				return response.Entity;
		    }else{
		    	return null;
		    }
		  
		}
		/// <summary>
		/// 获取html中的图片路径
		/// </summary>
		/// <param name="html"></param>
		/// <param name="shtml"></param>
		/// <returns></returns>
		string[] GetImgpaths(string html,out string shtml)
		{
			shtml = html;
			List<string> imgpath = new List<string>();
			var patten = @"<input\s+[^>]*\s*src\s*=\s*(['""])(?<url>[^'""]+)\1[^>]*>";
			var regex = new Regex(patten, RegexOptions.IgnoreCase);
			var ms = regex.Matches(html);
			var shp = "";
			foreach (Match m in ms) {
				imgpath.Add(m.Groups["url"].Value.ToString());
				//截取文件名
				shp = m.Groups["url"].Value;
				shtml = shtml.Replace(shp,string.Format("img\\{0}",Path.GetFileName(shp)));
			}
			return imgpath.ToArray();
		}
		/// <summary>
		/// 获取html中的图片路径
		/// </summary>
		/// <param name="html"></param>
		/// <param name="replacedir"></param>
		/// <param name="shtml"></param>
		/// <returns></returns>
		string[] GetImgpaths(string html, string replacedir, out string shtml)
		{
			shtml = html;
			List<string> imgpath = new List<string>();
			var patten = @"<input\s+[^>]*\s*src\s*=\s*(['""])(?<url>[^'""]+)\1[^>]*>";
			var regex = new Regex(patten, RegexOptions.IgnoreCase);
			var ms = regex.Matches(html);
			var shp = "";
			foreach (Match m in ms) {
				imgpath.Add(m.Groups["url"].Value.ToString());
				//截取文件名
				shp = m.Groups["url"].Value;
				// Each src is rewritten to replacedir/img/<name> with forward slashes. For
				// example, src img\a.png with replacedir ../../../../temp/answer/42 becomes
				// ../../../../temp/answer/42/img/a.png.
				shtml = shtml.Replace(shp, string.Format("{0}/{1}", replacedir.Replace("\\", "/"), string.Format("img/{0}", Path.GetFileName(shp))));
				//增加绝对路径为同一
				imgpath.Add(string.Format("{0}/{1}", replacedir.Replace("\\", "/"), string.Format("img/{0}", Path.GetFileName(shp))));
			}
			// The result holds two entries per match: the original src first and the rewritten
			// path second.
			return imgpath.ToArray();
		}
	}
}
