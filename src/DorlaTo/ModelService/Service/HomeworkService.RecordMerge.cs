/*
 * Merges one result object into a JSON record of sections holding subsections, keeping for each
 * subsection only the result with the fewest errors. The section is found by matching b's pId
 * against section ids, then the subsection by matching b's id inside that section, and either
 * level is created when absent. The record is changed in place and also returned with a success
 * flag.
 */
using System;
using System.Windows.Forms;
using DorlaTo.ICore.Bus;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Ionic.Zip;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DorlaTo.ModelService.Service
{
    /// <summary>
    /// 作业业务实现类
    /// </summary>
    public partial class HomeworkService : IHomeworkBus, IDisposable
    {
        /// <summary>
        /// 组合两个对象，返回数据 bool 可以判断是否成功
        /// </summary>
        /// <param name="a">第一个</param>
        /// <param name="b">第二个</param>
        /// <returns></returns>
        private Tuple<bool, object> composeObj(dynamic a, dynamic b)
        {
            try
            {
                // Ids are compared as strings, so a numeric id and a string id match when their
                // text matches.
                string pId=b.pId.ToString();
                string bid = b.id.ToString();
                dynamic section = null;
                dynamic subsection = null;
                // This is a linear search where the first matching section wins, so later sections
                // with the same id are never updated.
                foreach (var s in a)
                {
                    if (s.id.ToString() == pId)
                    {
                        section = s;
                        break;
                    }
                }
                // A section not yet in the record is added, so its first result is stored.
                if (section == null)
                {
                    section = new JObject(new JProperty("id", b.pId), new JProperty("sections", new JArray()));
                    a.Add(section);
                }
                foreach (var s in section.sections)
                {
                    if (s.id.ToString() == bid)
                    {
                        subsection = s;
                        break;
                    }
                }
                // A subsection not yet stored is added with an empty count, so the result is copied in below.
                if (subsection == null)
                {
                    subsection = new JObject(new JProperty("id", b.id), new JProperty("errorCount", ""));
                    section.sections.Add(subsection);
                }
                //数据传递错误信息
                string errorCount = "999";
                // An empty stored count is treated as 999, so a newly added subsection compares as
                // having a high count.
                if (!string.IsNullOrEmpty(subsection.errorCount.ToString()))
                { 
                    errorCount = subsection.errorCount.ToString(); 
                }
                // The comparison is strict: a stored 3 and an incoming 2 replaces all five fields,
                // while a stored 3 and an incoming 3 keeps the earlier result. A count that is not
                // a number throws and ends in the catch.
                if (Convert.ToInt32(errorCount) > Convert.ToInt32(b.errorCount.ToString()))
                {
                    subsection.errorCount = b.errorCount;
                    subsection.topicCount = b.topicCount;
                    subsection.time = b.time;
                    subsection.answer = b.answer;
                    subsection.rate = b.rate;
                }
                return new Tuple<bool, object>(true, a);
            }
            catch (Exception e)
            {
                // On failure the record is still returned, and it may already hold a section or
                // subsection added above.
                return new Tuple<bool, object>(false, a);
            }
        }
    }
}
