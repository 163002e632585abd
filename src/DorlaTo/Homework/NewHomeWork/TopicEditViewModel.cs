/*
 * Builds JSON action messages with the keys "action" and "arguments", fetches homework data
 * through IHomeWorkService implementations, and prepares topic data for editing.
 * TopicEditViewModel turns dynamic question data into TopicModel lists and reads cached
 * explanation JSON. It rewrites each explanation's tpath to point at the user's resource folder
 * and wraps the list in a "setExplainContent" action. NetWorkSvr opens a new HomevorkSvrManager
 * for each call and disposes it when the call returns.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text;
using DorlaTo.Common;
using DorlaTo.Common.Json;
using DorlaTo.Model.ServerModel;
using DorlaTo.ModelService;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Homework.NewHomeWork
{
    public   class BookTopic
    {
        public string bookid { get; set; }
        public List<TEXTBOOK_CHAPTER>  cps { get; set; }

        public string cpjson { get; set; }
        //章节,章节题库json
        public List<CharpterTopic> chapters { get; set; }
    }

    public class CharpterTopic
    {
        public string cp   { set; get; }

        /// <summary>
        /// Unlike its neighbours this is a public field that starts as null, and Newtonsoft still
        /// serializes it by default.
        /// </summary>
        public  List<TopicModel>  topics = null;

        public string      topicjson { get; set; }
    }


    public class ActionMsg
    { 
        public string   action { get; set; }

        public object[] arguments { get; set; }

    }

    public class JsonHelper
    {
        /// <summary>
        /// A string[] argument binds here rather than to the generic overload, because C# prefers
        /// the non-generic match. For example, ("x", {"a"}) serializes to
        /// {"action":"x","arguments":["a"]}.
        /// </summary>
        public string makeEditMsg(string action, string[] args)
        {
            Dictionary<string, Object>
   el = new Dictionary<string, Object>
         {
              { "action", action },
              { "arguments", args }
         };

            return Newtonsoft.Json.JsonConvert.SerializeObject(el);
        }

        /// <summary>
        /// Takes any other argument type, so a single object is written as a JSON object under
        /// "arguments" rather than as an array.
        /// </summary>
        public string makeEditMsg<T>(string action , T  args ) {

            Dictionary<string, Object>
    el = new Dictionary<string, Object>
         {
              { "action", action },
              { "arguments", args }
         };

            return Newtonsoft.Json.JsonConvert.SerializeObject(el);
        }
        

        public string makeEditMsg(string action, object[] args)
        {
            Dictionary<string, Object>
   el = new Dictionary<string, Object>
         {
              { "action", action },
              { "arguments", args }
         };

            return Newtonsoft.Json.JsonConvert.SerializeObject(el);
        }
    }


    public class LocalDBHomeWorkSvr : IHomeWorkService
    {
        public GetComHomeWorkInfoByUserResult GetHomeWorkDataBy(string homeworkid)
        {
            return null;
        }

        public HomeWorkDistributeResultCollections GetHomeWorkDataDIs(string disid)
        {
            return null;
        }

        public GetComHomeWorkInfoByUserResult GetHomeWorkDataByIdAndClass(string id , string classid)
        {
            return null;
        }
    }

    public class NetWorkSvr : IHomeWorkService
    {
        public GetComHomeWorkInfoByUserResult GetHomeWorkDataBy(string homeworkid)
        {
            return null;
        }

        public HomeWorkDistributeResultCollections GetHomeWorkDataDIs(string disid)
        {
            // The using block disposes the client only after the query result has been obtained,
            // so the result is returned from the completed call.
            using (HomevorkSvrManager client = new HomevorkSvrManager())
            {
              return     client.hw_QueryHomeWorkDisById(disid );
            }
        }

        public GetComHomeWorkInfoByUserResult GetHomeWorkDataByIdAndClass(string disid , string classid)
        {
           using (HomevorkSvrManager client = new HomevorkSvrManager())
            {
              return  client.hw_QueryHomeWorkById(disid, classid);
            }
        }
    }

    public class TopicEditViewModel : ViewModel
    {
        private string _explain = "Explain";

/// <summary>
/// Returns null rather than an empty list when data.questions is null. Each question becomes a
/// TopicModel tagged with the given chapter id and resource path.
/// </summary>
public    List<TopicModel>   GetAppendData(dynamic data , string tasspath , string chapterid)
{
    if (data.questions == null)
    { return null; }
    List<TopicModel> list = new List<TopicModel>();

foreach (var q in data.questions)
{

  list.Add(new TopicModel().NewModel(chapterid, tasspath, q));
}

 return list;
}

        public string getExplainTopic(string localfile)
        {

            // For example, a localfile of "abc" becomes <CacheDir>\Explain\abc.json, and
            // StreamReader throws if that file does not exist.
            localfile = System.IO.Path.Combine( System.IO.Path.Combine(DorlaTo.Common.Global.GlobalVariant.Instance.CacheDir, _explain) , string.Format("{0}.json" , localfile ));

            List<explainTopicModel> data = new List<explainTopicModel>();

            string last;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(localfile, Encoding.UTF8))
            {
                 last = sr.ReadToEnd();
                sr.Close();
            }
               data = JsonConvert.DeserializeObject<List<explainTopicModel>>(last, new JsonSerializerSettings());
            // When the file holds no items, the caller gets an empty string instead of an action
            // message.
            if (data == null || data.Count  ==0)
            {
                return "";
            }

            data.ForEach(s => {
                // For example, a bookId of 12 gives <UserResourceDir>\tass_12.
                s.tpath = string.Format("{0}\\tass_{1}", DorlaTo.Common.Global.GlobalVariant.Instance.UserResourceDir, s.bookId);
            });
            
            // Sets the same action and arguments keys that JsonHelper writes. The returned text is
            // whatever DynamicJsonObject.ToString produces.
            dynamic el = new DynamicJsonObject(null); el.action = "setExplainContent";  el.arguments = data;

            return el.ToString();
        }
        
        public void Init()
        {

        }

    }

}
