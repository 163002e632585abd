// Stand-in: the homework records of the DorlaTo stand-in server and the views of them the client reads:
// a teacher's homework ("homework"), one distribution per target class ("hw_distributions"), and what the
// students hand in and the marks they get ("hw_completions").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace DorlaToServer
{
    public class Homework
    {
        private readonly StandInServer _server;
        private readonly Store _store;

        public Homework(StandInServer server, Store store)
        {
            _server = server;
            _store = store;
        }

        /// <summary>Stores the homework as sent; a published one (sState other than "0") is given to each target class.</summary>
        public string Save(Call c, string id)
        {
            var old = _store.Get("homework", "homeworkId", id);
            var hw = (JObject)c.Params.DeepClone();
            hw["homeworkId"] = id;
            hw["createTime"] = old?["createTime"] ?? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            hw["publishTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            _store.Upsert("homework", hw, "homeworkId");
            var ids = (c.Str("targetClassIds") ?? "").Split(';');
            var names = (c.Str("targetClasses") ?? "").Split(';');
            _store.Remove("hw_distributions", d => (string)d["homeworkId"] == id && (c.Str("sState") == "0" || !ids.Contains((string)d["classId"])));
            if (c.Str("sState") == "0") return id;
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i].Length == 0) continue;
                var fields = new JObject
                {
                    ["homeworkId"] = id, ["classId"] = ids[i], ["className"] = i < names.Length ? names[i] : "", ["title"] = hw["title"], ["memo"] = hw["memo"],
                    ["deadLine"] = hw["deadLine"], ["publishTime"] = hw["publishTime"], ["subject"] = hw["subject"], ["subjectId"] = hw["subjectId"],
                    ["teacher"] = hw["owner"], ["teacherId"] = hw["ownerId"],
                };
                string classId = ids[i];
                if (_store.Update("hw_distributions", d => (string)d["homeworkId"] == id && (string)d["classId"] == classId, fields) == 0)
                    _store.Add("hw_distributions", fields, "distributeId");
            }
            return id;
        }

        public List<JObject> ClassesOf(string userId)
        {
            return _store.Find("classes", k => (string)k["s_creator_id"] == userId || ((JArray)k["members"] ?? new JArray()).Any(m => (string)m["user_id"] == userId));
        }

        /// <summary>The students (user_type 26) of a class.</summary>
        public static List<JObject> Students(JObject k)
        {
            return ((JArray)k?["members"] ?? new JArray()).OfType<JObject>().Where(m => (string)m["user_type"] == "26").ToList();
        }

        public static JObject Member(JObject k, JObject m)
        {
            return new JObject
            {
                ["classId"] = k["class_id"], ["className"] = k["class_name"], ["userId"] = m["user_id"], ["userName"] = m["user_name"],
                ["userType"] = m["user_type"], ["userTypeName"] = m["user_type_name"], ["classAdmin"] = m["class_admin"],
            };
        }

        /// <summary>The files of a homework: the ';'-separated fileName, fileTitle, relativeUrl and size it was sent with.</summary>
        public List<JObject> Attachments(JObject hw)
        {
            Func<string, string[]> part = name => ((string)hw[name] ?? "").Split(';');
            string[] files = part("fileName"), titles = part("fileTitle"), urls = part("relativeUrl"), sizes = part("size");
            var list = new List<JObject>();
            for (int i = 0; i < files.Length; i++)
            {
                if (files[i].Length == 0) continue;
                string url = i < urls.Length ? urls[i] : "";
                list.Add(new JObject
                {
                    ["attId"] = url.Length > 0 ? Path.GetFileName(url) : files[i], ["filename"] = files[i], ["title"] = i < titles.Length ? titles[i] : files[i],
                    ["relativeUrl"] = url, ["size"] = i < sizes.Length ? sizes[i] : "", ["homeworkId"] = hw["homeworkId"],
                });
            }
            return list;
        }

        public List<JObject> Completions(JObject hw, string classId)
        {
            return _store.Find("hw_completions", x => (string)x["homeworkId"] == (string)hw["homeworkId"] && (classId == null || (string)x["classId"] == classId));
        }

        /// <summary>The homework, its target classes and its files.</summary>
        public JObject Info(JObject hw)
        {
            var ids = ((string)hw["targetClassIds"] ?? "").Split(';');
            return new JObject
            {
                ["homeWork"] = hw,
                ["classList"] = new JArray(_store.Find("classes", k => ids.Contains((string)k["class_id"])).Select(k => new JObject
                {
                    ["classId"] = k["class_id"], ["className"] = k["class_name"], ["classNum"] = k["class_num"], ["classMemo"] = k["class_memo"],
                    ["sCreatorId"] = k["s_creator_id"], ["sCreator"] = k["s_creator"], ["classMembers"] = (((JArray)k["members"]) ?? new JArray()).Count.ToString(),
                })),
                ["attList"] = new JArray(Attachments(hw)),
            };
        }

        private bool OnTime(JObject hw, JObject done)
        {
            DateTime deadline, at;
            return !DateTime.TryParse((string)hw["deadLine"], out deadline) || !DateTime.TryParse((string)done["completeTime"], out at) || at < deadline.Date.AddDays(1);
        }

        /// <summary>Who of the class handed in on time, late, or not yet.</summary>
        public JObject Members(JObject hw, string classId)
        {
            var k = _store.Get("classes", "class_id", classId);
            var done = Completions(hw, classId);
            Func<Func<JObject, bool>, JArray> who = pick => new JArray(Students(k).Where(pick).Select(m => Member(k, m)));
            Func<JObject, JObject> doneBy = m => done.FirstOrDefault(x => (string)x["studentId"] == (string)m["user_id"]);
            return new JObject
            {
                ["ontimeMem"] = who(m => doneBy(m) != null && OnTime(hw, doneBy(m))),
                ["timeoutMem"] = who(m => doneBy(m) != null && !OnTime(hw, doneBy(m))),
                ["unfinishedMem"] = who(m => doneBy(m) == null),
                ["homeWorkTopicSta"] = new JArray(),
            };
        }

        /// <summary>The figures of a homework in one class.</summary>
        public JObject Status(JObject hw, string classId)
        {
            var k = _store.Get("classes", "class_id", classId);
            var students = Students(k);
            var done = Completions(hw, classId);
            int ontime = done.Count(x => OnTime(hw, x));
            var ranks = done.Select(x => (string)x["rank"] ?? "").ToList();
            var rates = done.Select(x => { double r; return double.TryParse(((string)x["correctRate"] ?? "").TrimEnd('%'), out r) ? r : -1; }).Where(r => r >= 0).ToList();
            return new JObject
            {
                ["homeworkId"] = hw["homeworkId"], ["title"] = hw["title"], ["subject"] = hw["subject"], ["subjectId"] = hw["subjectId"], ["ownerId"] = hw["ownerId"],
                ["sState"] = hw["sState"], ["classId"] = classId, ["className"] = k?["class_name"], ["deadLine"] = hw["deadLine"], ["publishTime"] = hw["publishTime"],
                ["totalNumber"] = students.Count, ["ontimeNumber"] = ontime, ["timeoutNumber"] = done.Count - ontime,
                ["unfinishedNumber"] = Math.Max(students.Count - done.Count, 0), ["needMarkNumber"] = done.Count(x => (string)x["markStatus"] != "1"),
                ["completeRate"] = students.Count == 0 ? "0%" : (done.Count * 100 / students.Count) + "%",
                ["aCount"] = ranks.Count(r => r == "A"), ["bCount"] = ranks.Count(r => r == "B"), ["cCount"] = ranks.Count(r => r == "C"), ["dCount"] = ranks.Count(r => r == "D"),
                ["classCorrectRate"] = rates.Count == 0 ? 0 : (int)Math.Round(rates.Average()),
            };
        }

        /// <summary>A distribution with its homework, class figures and who handed in.</summary>
        public JObject Distribution(string distributeId)
        {
            var d = _store.Get("hw_distributions", "distributeId", distributeId);
            if (d == null) throw new ServiceError("distribution not found");
            var hw = _store.Get("homework", "homeworkId", (string)d["homeworkId"]) ?? new JObject { ["homeworkId"] = d["homeworkId"] };
            var result = Info(hw);
            result["homeWorkDistribute"] = d;
            return WithFigures(result, hw, (string)d["classId"]);
        }

        /// <summary>The answer with the class's figures and who handed in.</summary>
        public JObject WithFigures(JObject result, JObject hw, string classId)
        {
            result["homeWorkSta"] = Status(hw, classId);
            foreach (var p in Members(hw, classId).Properties()) result[p.Name] = p.Value;
            return result;
        }

        /// <summary>A handed-in homework with the homework it answers and the figures of its class.</summary>
        public JObject Completion(JObject done)
        {
            if (done == null) throw new ServiceError("completion not found");
            var hw = _store.Get("homework", "homeworkId", (string)done["homeworkId"]) ?? new JObject { ["homeworkId"] = done["homeworkId"] };
            var result = Info(hw);
            result["homeWorkComplete"] = done;
            return WithFigures(result, hw, (string)done["classId"]);
        }
    }
}
