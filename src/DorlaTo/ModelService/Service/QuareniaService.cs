/*
 * Works with an external cartoon service whose base URL comes from the "sxmoveUrl" app setting. It
 * fetches a chapter's cartoon list, builds signed query strings and requests download version
 * info. Requests are GETs whose parameters are joined into a query string; the JSON reply is
 * deserialized, and any exception yields the type's default value. When the list call reports
 * status "4", the service registers the current user through WebServiceHelper and retries the list
 * once. Signatures are the lowercase MD5 hex of "coursecode|uid|timestamp|key".
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;


using DorlaTo.Model.UIModel;
using DorlaTo.Common.Global;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using Newtonsoft.Json;


namespace DorlaTo.ModelService.Service
{
    public class QuareniaService
    {
        private string _getCartoonListUrl;
        private string _downLoadUrl;
        /// <summary>
        /// The setting defaults to an empty string, and the URLs below concatenate it directly, so
        /// a configured value must end with "/".
        /// </summary>
        private string urlPath = ConfigAppSettingsHelper.GetInstance().GetStringValue("sxmoveUrl", "");
        /// <summary>
        /// The user id is captured once at construction, whereas the registration path below reads
        /// the current user afresh.
        /// </summary>
        private string _uid = GlobalVariant.Instance.User.id ;
        /// <summary>
        /// This value is only the last segment of the token input and is never sent itself.
        /// </summary>
        private string _key = "<TOKEN_KEY>";


        public QuareniaService()
        {
            _getCartoonListUrl = string.Format("{0}mainboweb/uclass/sendDMLXList.php", urlPath);
            _downLoadUrl = string.Format("{0}mainboweb/uclass/download.php", urlPath);
        }

        /// <summary>
        /// 取得动漫列表内容
        /// </summary>
        public ChapterInfoModel GetCartoonListInfo(string bookid, string cidsid, string encode = "encode")
        {
            Dictionary<string, object> dicParams = new Dictionary<string, object>();
            dicParams.Add("TextbookID", bookid);
            dicParams.Add("CIDSID", cidsid);
            dicParams.Add("uid", _uid);
            dicParams.Add("encoding", encode);

            ChapterInfoModel infoModel = GetWebClientResult<ChapterInfoModel>(_getCartoonListUrl, dicParams);
            if (infoModel == null)
                return infoModel;
            // A reply without Status makes Equals throw NullReferenceException, which is not
            // caught here.
            if(infoModel.Status.Equals("4"))
            {
                string msg = string.Empty;
                Dictionary<string, string> dicPost = new Dictionary<string, string>();
                dicPost.Add("uid", GlobalVariant.Instance.User.id);
                dicPost.Add("nickname", GlobalVariant.Instance.User.account);
                dicPost.Add("schoolid", GlobalVariant.Instance.User.org_id);
                // Grade, class and avatar are fixed values. The expiry is sent as an eight-digit
                // yyyyMMdd string, and utype is "2" only for user_type 27, otherwise "1".
                dicPost.Add("grade", "1");
                dicPost.Add("class", "1");
                dicPost.Add("avatarid", "101");
                dicPost.Add("expirationtime", GlobalVariant.Instance.User.deadline_end_date.ToString("yyyyMMdd"));
                dicPost.Add("utype", GlobalVariant.Instance.User.user_type == 27 ? "2" : "1");
                // The retry runs once and only when registration reports success; the encoding is
                // forced to "encode" whatever the caller passed, and msg is not used afterwards.
                if (SXUserInfo(dicPost, ref msg))
                { 
                    //重新来一次
                    dicParams["encoding"] = "encode";
                    infoModel = GetWebClientResult<ChapterInfoModel>(_getCartoonListUrl, dicParams);
                }
            }
            if(infoModel != null && infoModel.list != null)
            {
                foreach(CartoonModel model in infoModel.list)
                {
                    // The comparison is exact and case-sensitive; only "teacher" turns editing on.
                    if (model.createUserType.Equals("teacher"))
                    {
                        model.showEdit = true;
                    }
                    else
                    {
                        model.showEdit = false;
                    }
                }
            }
            return infoModel;
        }

        public string ExeCartoonOperate(string coursecode,string contentid, string timestamp, string act,string encode = "encode")
        {
            // contentid and act are not part of the token. The result has no leading "?" and its
            // values are not URL-escaped.
            string token = Strtolower(StrToMd5(coursecode + "|" + _uid + "|"+ timestamp + "|" + _key));
            string mode = string.Format("coursecode={0}&contentid={1}&uid={2}&time={3}&token={4}&act={5}",
                coursecode, contentid, _uid, timestamp, token, act);
            return mode;
        }

        /// <summary>
        /// 向服务器发取要动画版本信息
        /// </summary>
        public VerInfo GetServerVerInfo(string coursecode,string contentid, string timestamp, string act)
        {
            // This is the same token as in ExeCartoonOperate, sent as parameters to the download
            // endpoint.
            string token = Strtolower(StrToMd5(coursecode + "|" + _uid + "|" + timestamp + "|" + _key));

            Dictionary<string, object> dicParams = new Dictionary<string, object>();
            dicParams.Add("coursecode", coursecode);
            dicParams.Add("contentid", contentid);
            dicParams.Add("uid", _uid);
            dicParams.Add("time", timestamp);
            dicParams.Add("token", token);
            dicParams.Add("act", act);
            return GetWebClientResult<VerInfo>(_downLoadUrl, dicParams);
        }

       


        #region private

        private T GetWebClientResult<T>(string sxUrl, Dictionary<string,object> parameters)
        {
            string param = "";

            try
            {
                foreach (KeyValuePair<string, object> kvp in parameters)
                {
                    // Each pair is prefixed with "&" and the first one is then dropped: {a=1,b=2}
                    // gives "&a=1&b=2" and then "a=1&b=2". Values are not escaped. An empty
                    // dictionary makes Substring throw, and that case ends up returning default.
                    param = param + string.Format("&{0}={1}", kvp.Key, kvp.Value);
                }
                param = param.Substring(1);

                System.Net.WebClient webclient = new System.Net.WebClient();
                webclient.Encoding = System.Text.Encoding.UTF8;

                string result = webclient.DownloadString(string.Format("{0}?{1}", sxUrl, param));
                // Ignoring nulls leaves the model's own field defaults in place when the reply
                // omits or nulls them.
                T infoModel = JsonConvert.DeserializeObject<T>(result, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
                return infoModel;
            }
            catch (Exception ex)
            {
                // Network, HTTP and JSON failures all yield default, which is null for the model
                // classes used here.
                return default(T);
            }
        }

        public string StrToMd5(string str)
        {
            //创建MD5对象
            MD5 md5 = new MD5CryptoServiceProvider();
            //将传来的数据流转成byte型数组	
            byte[] charData = System.Text.Encoding.UTF8.GetBytes(str);
            //每个byte通过md5的ComputeHash转成一个byte[]
            charData = md5.ComputeHash(charData);
            //清空缓存区
            md5.Clear();
            string returnMd5str = "";
            //通过循环将每个字符串组装成strMD5Code
            for (int i = 0; i < charData.Length; i++)
            {
                // Each byte becomes lowercase hex padded to two characters, so 0x0A becomes "0a".
                // The 16 hash bytes therefore always give 32 characters.
                returnMd5str += Convert.ToString(charData[i], 16).PadLeft(2, '0');
            }
            //返回32位MD5Code
            return returnMd5str.PadLeft(32, '0');
        }


        public string Strtolower(string str)
        {
            return str.ToLower();
        }

        /// <summary>
        /// 获取uinfo加密 必须的参数
        /// </summary>
        /// <returns></returns>
        private bool SXUserInfo(Dictionary<string, string> postvalue, ref string msg)
        {
            bool result = false;
            // The array order is the argument order passed to the CallUserInfo method.
            string[] info = new string[] { postvalue["uid"], postvalue["utype"], postvalue["nickname"], postvalue["schoolid"], 
                postvalue["grade"], postvalue["class"], postvalue["avatarid"], postvalue["expirationtime"] };
            object os = WebServiceHelper.InvokeWebService(string.Format("{0}valtetro/nusoap/Sserver_UserInfo.php", urlPath)
                , "UserInfo", "CallUserInfo", info);
            // Only replies "1" and "6" give true, and "6" also sets a message. Any unlisted reply
            // leaves the result false and msg unchanged, and a null reply throws on ToString.
            switch (os.ToString())
            {
                case "1":
                    result = true;
                    break;
                case "2":
                    msg = "uid不合法";
                    result = false;
                    break;
                case "3":
                    msg = "数据表更新失败";
                    result = false;
                    break;
                case "4":
                    msg = "nickname不合法";
                    result = false;
                    break;
                case "5":
                    msg = "schoolid不合法";
                    result = false;
                    break;
                case "6":
                    msg = "avatarid不合法";
                    result = true;
                    break;
                case "7":
                    msg = "grade不合法";
                    result = false;
                    break;
                case "8":
                    msg = "class不合法";
                    result = false;
                    break;
                case "9":
                    msg = "未知情形";
                    result = false;
                    break;
            }
            return result;
        }
        #endregion
    }
}
