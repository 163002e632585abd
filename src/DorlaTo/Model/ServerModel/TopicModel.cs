/*
 * Converts a question between a dynamic object and this server-side model, in both directions.
 * NewModel reads the object's type, id, body, answer comment, options and answer indices into one
 * TopicAndIndex, and strips the _tasspath prefix from the HTML fields. ModelToJson rebuilds a
 * single-question DynamicJsonObject from data[0] and puts the path prefix back onto image sources.
 * Types are the strings singleOption and multiOption on the object side and the codes "0" and "2"
 * on the model side. Correct answers are stored per option as CdetAnswer "1" or "0" and are turned
 * back into a list of option orders.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DorlaTo.Common.Json;

namespace DorlaTo.Model.ServerModel
{
    public class TopicModel
    {
        /// <summary>
        /// Set by NewModel and read by getData when stripping image paths. ModelToJson takes its
        /// own parameter of the same name, which hides this field.
        /// </summary>
        private string _tasspath;

        public string chapterid { get; set; }
        
        public string type { get; set; }
        /// <summary>
        /// Set to 1 by NewModel; no other code here reads or changes it.
        /// </summary>
        public int flag { get; set; }

        /// <summary>
        /// NewModel fills this with exactly one element, and ModelToJson reads only data[0].
        /// </summary>
        public List<TopicAndIndex> data { get;  set; }

        public List<string> res { get;  set; }

        /// <summary>
        /// Fills this instance in place and returns it, so the call can be chained. type gets an
        /// empty label for any type other than singleOption or multiOption. _tasspath must be set
        /// before getData runs, because the replaceAbsImg calls inside getData read it.
        /// </summary>
        public TopicModel NewModel(string cid,string tasspath, dynamic obj)
        {
            this.chapterid = cid;
            this.type = getQType(obj.type.ToString());
            this.flag = 1;
            this._tasspath = tasspath;
            this.data = getData(obj);
            return this;
        }

        /// <summary>
        /// Requires data to hold at least one element, as it does after NewModel; otherwise
        /// indexing data[0] throws. The question type comes from the stored code through
        /// getUnQType, so a code other than "0" or "2" yields an empty type.
        /// </summary>
        public object ModelToJson(string _tasspath)
        {

            dynamic jargs = new DynamicJsonObject();
            jargs.titile = "无题";
            jargs.questions = new List<DynamicJsonObject>();
            

            //body
            dynamic body = new DynamicJsonObject();
            body.body = replaceImg(_tasspath, ObjToString(this.data[0].topic.topic_stem));
            body.id = this.data[0].topic.id.ToString();
            body.type =getUnQType( ObjToString( this.data[0].topic.topic_type));
            body.answer = new DynamicJsonObject();
            body.answer.comment = replaceImg(_tasspath, ObjToString(this.data[0].topic.topic_analytic));
            body.answer.content = new List<int>();
            body.options = new List<string>();
            jargs.questions.Add(body);

            //content
            int index = 0;
            List<int> answers = new List<int>();
            // Options are emitted in their stored order. Each option marked "1" adds its CdetOrder
            // to the answers, so CdetAnswer values 0,1,0,1 give answer content [1, 3].
            foreach (var item in this.data[0].topindexs)
            {
                jargs.questions[0].options.Add(replaceImg(_tasspath, item.CdetContent.ToString()));
                if (item.CdetAnswer == "1")
                {
                    answers.Add(item.CdetOrder);
                }
                index++;
            }
            
            //答案
            int i = 0;
            answers.ForEach(s =>
            {

                jargs.questions[0].answer.content.Add(s);
                i++;
            });

            return jargs;
        }

        private string ObjToString(object obj)
        {
            if (obj == null) return "";
            return obj.ToString();
        }

        private string getQType(string type)
        {
            string rv = "";
            switch (type)
            {
                case "singleOption":
                    rv = "选择题";
                    break;
                case "multiOption":
                    rv = "选择题";
                    break;
            }

            return rv;
        }
        private string replaceImg(string app, string html)
        {
            // Captures the quoted src value of each img tag. The \s? allows at most one whitespace
            // character after the opening angle bracket.
            MatchCollection matchs = Regex.Matches(html, @"<\s?img[^>]+src=[""']([^""']+)[""']", RegexOptions.IgnoreCase);

            List<string> imgss = new List<string>();

            if (matchs == null || matchs.Count == 0)
                return html;
            string img = "";
            
            foreach (Match match in matchs)
            {
                if (match.Success)
                {
                    img = match.Groups[1].Value.Trim();
                    //经测试发现处理过的图片路径均以data:image开头转化后的图片路径存储在页面上是无法找到的，因此需要进行过滤
                    if (checkHttpUrl(img))
                    {
                        continue;
                    }
                    // Every occurrence of the matched path in the whole HTML is prefixed, not just
                    // this tag, so a path repeated in several tags (or in text) is handled only
                    // for its first match.
                    if (imgss.Contains(img))
                    {
                        continue;
                    }
                    imgss.Add(img);
                    // For app C:\res\ and img pics\a.png the replacement is C:/res/pics/a.png,
                    // because backslashes in both the prefix and the path are turned into slashes.
                    html = html.Replace(img, string.Format("{0}{1}", app, img).Replace("\\", "/"));
                }
            }
            return html;
        }

        /// <summary>
        /// If the HTML has at least one img src that does not contain data:image, every occurrence
        /// of app is removed from the whole HTML, not only from src values. Backslashes in app are
        /// turned into slashes before matching, mirroring the form replaceImg writes.
        /// </summary>
        private string replaceAbsImg(string app, string html)
        {
            MatchCollection matchs = Regex.Matches(html, @"<\s?img[^>]+src=[""']([^""']+)[""']", RegexOptions.IgnoreCase);

            List<string> imgss = new List<string>();

            if (matchs == null || matchs.Count == 0)
                return html;
            string img = "";

            foreach (Match match in matchs)
            {
                if (match.Success)
                {
                    img = match.Groups[1].Value.Trim();

                    if (checkHttpUrl(img))
                    {
                        continue;
                    }

                    img = img.Replace(app.Replace("\\", "/"), "");
                    html =html.Replace(app.Replace("\\", "/"), "");
                }
            }
            return html;
        }

        /// <summary>
        /// Returns true when the lowercased URL contains data:image anywhere, and both image
        /// rewriters then leave that src untouched.
        /// </summary>
        private bool checkHttpUrl(String url)
        {

            if (url.ToLower().IndexOf("data:image") >= 0)
                return true;

            return false;
        }

        /// <summary>
        /// Maps stored type codes back to object-side names: "0" to singleOption, "2" to
        /// multiOption, and anything else to an empty string.
        /// </summary>
        private string getUnQType(string type)
        {
            string rv = "";
            switch (type)
            {
                case "0":
                    rv = "singleOption";
                    break;
                case "2":
                    rv = "multiOption";
                    break;
            }
            return rv;
        }
        /// <summary>
        /// Item1 is the code stored as topic_type and Item2 is the display name. Unknown types give
        /// two empty strings.
        /// </summary>
        private Tuple<string,string> getTypeandName(string type)
        {
            string name = "";
            string code = "";
            switch (type)
            {
                case "singleOption":
                    name = "单选题";
                    code = "0";
                    break;
                case "multiOption":
                    name = "多选题";
                    code = "2";
                    break;
            }
            return new Tuple<string, string>(code, name);
        }
        /// <summary>
        /// Builds the single TopicAndIndex for one question. Hyphens are removed from the question
        /// id, and each option gets a fresh id from getID, its position as CdetOrder and its
        /// correctness from getAnswer.
        /// </summary>
        private List<TopicAndIndex> getData(dynamic data)
        {
            string id = data.id.ToString().Replace("-", "");

            Tuple<string, string> s = getTypeandName(data.type.ToString());

            List<TopicAndIndex> listT = new List<TopicAndIndex>();
            var ti = new TopicAndIndex();
            ti.topic = new Topic()
            {
                id = id,
                source = "用户录入",
                sourceid = "0",
                topic_analytic = (data.answer == null ? "" : replaceAbsImg(_tasspath, (data.answer.comment == null ? "" : data.answer.comment.ToString()))),
                topic_classify = "",
                topic_stem = replaceAbsImg(_tasspath, data.body.ToString()),
                topic_type = s.Item1,
                topic_type_name = s.Item2
            };

            var count = 0;
            ti.topindexs = new List<TopIndex>();
            // With no options, four blank options with orders 0 to 3 are created, and each is
            // still checked against the answer indices.
            if (data.options == null ||
                data.options.Count == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    var output = new TopIndex()
                    {
                        ID = getID(),
                        TopicId = id,
                        CdetOrder = count,
                        CdetContent = "",
                        CdetAnswer = getAnswer(data.answer, count)
                    };
                    ti.topindexs.Add(output);
                    count++;
                }
            }
            else
            {
                foreach (var d in data.options)
                {
                    var output = new TopIndex()
                    {
                        ID = getID(),
                        TopicId = id,
                        CdetOrder = count,
                        CdetContent = replaceAbsImg(_tasspath, d.ToString()),
                        CdetAnswer = getAnswer(data.answer, count)
                    };
                    ti.topindexs.Add(output);
                    count++;
                }
            }
            listT.Add(ti);
            return listT;
        }

        /// <summary>
        /// Returns "1" if idx appears in data.content and "0" otherwise; a null answer or null
        /// content gives "0". For content [0, 2], indices 0 and 2 give "1" and indices 1 and 3 give
        /// "0".
        /// </summary>
        private string getAnswer(dynamic data, int idx)
        {
            string ret = "0";

            if (data == null || data.content == null)
            {
                return ret;
            }

            foreach (var i in data.content)
            {
                if ((int)i == idx)
                {
                    ret = "1";
                    break;
                }
            }
            return ret;
        }

        private string getID()
        {
            // Yields the 32 hex digits of a new GUID without hyphens, the same hyphen-free form
            // used for question ids.
            return System.Guid.NewGuid().ToString().Replace("-", "");
        }
    }
}
