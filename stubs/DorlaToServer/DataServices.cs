// Stand-in: the data services of the DorlaTo stand-in server (dictionary, time, books and commodities, shop,
// resources, class space, homework, notices, update check). Each answers from the records the server holds
// in its data folder and keeps what the client sends; the record fields carry the client's model names.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace DorlaToServer
{
    public static class DataServices
    {
        /// <summary>Records whose fields equal every parameter given (parameter name -> record field); empty parameters don't filter.</summary>
        private static Func<JObject, bool> Where(Call c, params string[] paramAndField)
        {
            return r =>
            {
                for (int i = 0; i + 1 < paramAndField.Length; i += 2)
                {
                    string v = c.Str(paramAndField[i]);
                    if (!string.IsNullOrEmpty(v) && v != "0" && (string)r[paramAndField[i + 1]] != v) return false;
                }
                return true;
            };
        }

        private static List<JObject> Page(List<JObject> list, int page, int size)
        {
            return size <= 0 ? list : list.Skip(Math.Max(page - 1, 0) * size).Take(size).ToList();
        }

        /// <summary>The ids of a list such as 'a','b' or a;b.</summary>
        private static HashSet<string> Ids(string list)
        {
            return new HashSet<string>((list ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim().Trim('\'')));
        }

        private static string Now() { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }

        private static JObject Ok(JObject o) { o["_APP_RESULT_OPT_CODE"] = 110; return o; }

        public static void Register(StandInServer server)
        {
            Store store = server.Store;

            server.Register("time_getServerTime", c => new JObject { ["_APP_RESULT_OPT_CODE"] = 1, ["serverTime"] = Now() });

            // Dictionary: the version is the number of entries the server holds, so it changes when they do.
            server.Register("isNeedUpdateDic", c => new JObject { ["version"] = store.Find("dictionary").Count });
            server.Register("sync_ClientMetaData", c => new JObject { ["result"] = new JArray(store.Find("dictionary")) });

            RegisterCommodities(server, store);
            RegisterResources(server, store);
            RegisterClasses(server, store);
            RegisterHomework(server, store);

            server.Register("an_ListPagedAnnouncementMapByParam", c =>
            {
                var list = store.Find("notices", r => string.IsNullOrEmpty((string)r["orgID"]) || (string)r["orgID"] == c.Str("orgID"))
                    .OrderByDescending(r => (string)r["send_time"]).ToList();
                return new JObject { ["totalCount"] = list.Count, ["cpage"] = c.Int("cpage", 1), ["result"] = new JArray(Page(list, c.Int("cpage", 1), c.Int("pageSize", 10))) };
            });
            server.Register("an_GetAnnouncementMemoById", c =>
            {
                var n = store.Get("notices", "id", c.Str("ID"));
                if (n == null) throw new ServiceError("notice not found");
                return n["memo"] ?? "";
            });

            // Update check: the newest package the server holds for the product and branch, if newer than the client's.
            server.Register("getUpdatePackInfo", c =>
            {
                Version have;
                Version.TryParse(c.Str("version") ?? "", out have);
                var pack = store.Find("update_packages", r => (string)r["productType"] == c.Str("productType") && (string)r["projectType"] == c.Str("projectType"))
                    .Select(r => new { r, v = Version.TryParse((string)r["packageVersion"] ?? "", out Version v) ? v : null })
                    .Where(x => x.v != null).OrderByDescending(x => x.v).FirstOrDefault();
                bool isUpdate = pack != null && (have == null || pack.v > have);
                var result = isUpdate ? (JObject)pack.r.DeepClone() : new JObject { ["packageVersion"] = c.Str("version") };
                result["isUpdate"] = isUpdate;
                if (result["isCoerce"] == null) result["isCoerce"] = false;
                if (isUpdate)
                {
                    // The package file lies in data/files/ and is fetched at http://appHost:appPort/appUrl.
                    result["appType"] = result["appType"] ?? 1;
                    result["appHost"] = "127.0.0.1";
                    result["appPort"] = server.Settings.Port;
                    result["appUrl"] = "files/" + (string)result["file"];
                }
                return new JObject { ["_APP_RESULT_OPT_CODE"] = 1, ["result"] = result };
            });
        }

        private static void RegisterCommodities(StandInServer server, Store store)
        {
            // Commodities (books and other goods): records in the fields of the client's commitySvr.
            server.Register("sh_GetCommidityBookList", c =>
            {
                var ids = Ids(c.Str("_APP_BOOK_IDS"));
                return new JArray(store.Find("commodities", r => ids.Contains((string)r["ID_ENTITY"]) || ids.Contains((string)r["com_id"])));
            });
            server.Register("book_BookInfoISBN", c => new JObject { ["result"] = new JArray(store.Find("commodities", r => (string)r["isbn"] == c.Str("isbn"))) });
            server.Register("shop_getCommidityChapters", c => new JObject
            {
                ["commidityBookChapters"] = new JArray(store.Find("chapters", r => (string)r["COM_ID"] == c.Str("comId")).OrderBy(r => (long?)r["ORDER_NUM"] ?? 0))
            });
            server.Register("shop_getCommodityList", c =>
            {
                string words = c.Str("queryWords");
                var list = store.Find("commodities", Where(c, "comType", "com_type", "gradeLevelId", "grade_level_id", "subjectId", "subject_id", "publisherId", "publisher_id", "contentType", "content_type"))
                    .Where(r => string.IsNullOrEmpty(words) || ((string)r["com_name"] ?? "").Contains(words) || ((string)r["keywords"] ?? "").Contains(words)).ToList();
                return new JObject { ["_APP_RESULT_OPT_CODE"] = 1, ["totalCount"] = list.Count, ["currentPage"] = c.Int("currentPage", 1), ["dataList"] = new JArray(Page(list, c.Int("currentPage", 1), c.Int("pageNum", 0))) };
            });
            server.Register("shop_getCommidityDetail", c =>
            {
                var r = store.Get("commodities", "com_id", c.Str("comId"));
                if (r == null) throw new ServiceError("commodity not found");
                var detail = new JObject
                {
                    ["COM_ID"] = r["com_id"], ["COM_NAME"] = r["com_name"], ["COM_TYPE_NAME"] = r["com_type_name"], ["CONTENT_TYPE"] = r["content_type"],
                    ["GRADE_LEVEL"] = r["grade_level"], ["PUBLISHER"] = r["publisher"], ["SUBJECT"] = r["subject"], ["REMARK"] = r["remark"],
                    ["SHELF_TIME"] = r["shelf_time"], ["PRICE"] = r["price"],
                };
                return new JObject { ["commidity"] = detail, ["isBuy"] = IsPaid(store, c.Str("userId"), c.Str("comId")) };
            });
            server.Register("shop_getCommidityEntityPackages", c => new JObject
            {
                ["dataList"] = new JArray(store.Find("commodities", r => (string)r["com_id"] == c.Str("comId"))
                    .Select(r => new JObject { ["id"] = r["ID_ENTITY"] ?? r["com_id"], ["size"] = r["size"] ?? 0, ["filename"] = r["filename"], ["platformTypeName"] = c.Str("platformTypeName") }))
            });
            server.Register("shop_getMetaDataOfSubject", c => Meta(store, null, "subject_id", "subject"));
            server.Register("shop_getMetaDataOfPublisher", c => Meta(store, null, "publisher_id", "publisher"));
            server.Register("shop_getMetaDataOfGrade", c => Meta(store, c.Str("comType"), "grade_level_id", "grade_level"));

            // A purchase stays a purchase: buying makes an unpaid order; only the server's own MarkOrderPaid
            // (no call of the client reaches it) makes it paid, and only a paid order grants the book.
            server.Register("shop_buyCommidity", c =>
            {
                var com = store.Get("commodities", "com_id", c.Str("comId"));
                if (com == null) throw new ServiceError("commodity not found");
                var order = store.Find("orders", o => (string)o["userId"] == c.Str("userId") && (string)o["comId"] == c.Str("comId")).FirstOrDefault()
                    ?? store.Add("orders", new JObject { ["userId"] = c.Str("userId"), ["comId"] = c.Str("comId"), ["price"] = com["price"], ["state"] = "unpaid", ["time"] = Now() });
                return new JObject { ["orderId"] = order["id"], ["state"] = order["state"], ["price"] = order["price"], ["result"] = (string)order["state"] == "paid" };
            });
            server.Register("shop_checkUserBuyPermission", c => new JObject { ["result"] = IsPaid(store, c.Str("userId"), c.Str("comId")) });
            server.Register("sh_GetAvailableDeviceOfComByMap", c =>
            {
                if (!IsPaid(store, c.Str("userID"), c.Str("comID"))) return new JObject { ["result"] = new JArray() };
                store.Add("downloads", new JObject { ["userId"] = c.Str("userID"), ["orgId"] = c.Str("orgID"), ["com_id"] = c.Str("comID"), ["download_time"] = Now() });
                return new JObject
                {
                    ["result"] = new JArray(new JObject
                    {
                        ["bookID"] = c.Str("comID"), ["entityPackageId"] = c.Str("entityPackageId"),
                        ["devices"] = new JArray(new JObject { ["deviceType"] = "http", ["httpURL"] = server.BaseAddress + "files/", ["relativeURL"] = c.Str("entityPackageId") }),
                    })
                };
            });
            server.Register("shop_getCommidityDownloadRecord", c =>
            {
                var list = store.Find("downloads", r => (string)r["userId"] == c.Str("userId")).Select(d =>
                {
                    var com = store.Get("commodities", "com_id", (string)d["com_id"]);
                    if (com != null) { d["com_name"] = com["com_name"]; d["com_type"] = com["com_type"]; d["publisher"] = com["publisher"]; }
                    return d;
                }).ToList();
                return new JObject { ["_APP_RESULT_OPT_CODE"] = 1, ["dataList"] = new JArray(Page(list, c.Int("currentPage", 1), c.Int("numPerPage", 0))) };
            });
        }

        private static bool IsPaid(Store store, string userId, string comId)
        {
            return store.Find("orders", o => (string)o["userId"] == userId && (string)o["comId"] == comId && (string)o["state"] == "paid").Any();
        }

        private static JObject Meta(Store store, string comType, string idField, string nameField)
        {
            var list = store.Find("commodities", r => string.IsNullOrEmpty(comType) || (string)r["com_type"] == comType)
                .Where(r => r[idField] != null).GroupBy(r => (string)r[idField])
                .Select(g => new JObject { ["id"] = g.Key, ["name"] = g.First()[nameField] });
            return new JObject { ["dataList"] = new JArray(list) };
        }

        private static void RegisterResources(StandInServer server, Store store)
        {
            Func<string, Func<Call, JToken>> search = coll => c =>
            {
                string words = c.Str("s_keyword");
                var list = store.Find(coll, Where(c, "res_type", "res_type", "knowledge_id", "knowledge_id", "chapter_id", "chapter_id", "publicsher_id", "publicsher_id",
                        "grade_level_id", "grade_level_id", "subject_id", "subject_id", "type_content_id", "type_content_id", "mediatype", "mediatype", "orgId", "creatorOrgId"))
                    .Where(r => string.IsNullOrEmpty(words) || ((string)r["title"] ?? "").Contains(words)).ToList();
                int no = c.Int("_APP_P_NO", 1), size = c.Int("_APP_P_ROW_SIZE", 10);
                return Ok(new JObject { ["_APP_P_NO"] = no, ["_APP_P_ROW_SIZE"] = size, ["_APP_RESULT_COUNT"] = list.Count, ["_APP_RESULT_LIST"] = new JArray(Page(list, no, size)) });
            };
            server.Register("res_Search", search("resources"));
            server.Register("res_SearchShare", search("shared_resources"));
            // A resource's file is served by the server at files/<resource id>.
            Func<JObject, JObject> device = r => new JObject
            {
                ["resID"] = r["resource_id"], ["deviceType"] = "http", ["httpURL"] = (string)r["httpURL"], ["relativeURL"] = r["relativePath"] ?? r["resource_id"],
            };
            server.Register("res_Down", c => new JObject
            {
                ["result"] = new JArray(store.Find("resources", r => (string)r["resource_id"] == c.Str("resID")).Concat(store.Find("shared_resources", r => (string)r["resource_id"] == c.Str("resID")))
                    .Select(r => { var d = device(r); d["httpURL"] = d["httpURL"] ?? server.BaseAddress + "files/"; return d; }))
            });
            server.Register("res_DownBack", c => { store.Add("resource_downloads", new JObject { ["resId"] = c.Str("resId"), ["userId"] = c.Str("userId"), ["downStatus"] = c.Str("downStatus"), ["time"] = Now() }); return Ok(new JObject()); });
            Func<string, Func<Call, JToken>> uploadBack = coll => c =>
            {
                var r = (JObject)c.Params.DeepClone();
                r["resource_id"] = c.Str("resourceId") ?? Store.NewId();
                r["s_creator_name"] = c.Str("sCreatorName");
                r["mediatype_name"] = c.Str("mediatypeName");
                r["format_name"] = c.Str("formatName");
                r["shipper_id"] = c.Str("sCreator");
                store.Upsert(coll, r, "resource_id");
                return Ok(new JObject { ["resource_id"] = r["resource_id"] });
            };
            server.Register("res_UploadPublicBack", uploadBack("resources"));
            server.Register("res_UploadPublicBack2", uploadBack("resources"));
            server.Register("res_UploadShareBack", uploadBack("shared_resources"));
            server.Register("res_UploadShareBack2", uploadBack("shared_resources"));
            server.Register("res_DeleteShare", c => Ok(new JObject { ["count"] = store.Remove("shared_resources", r => (string)r["resource_id"] == c.Str("resId") && (string)r["shipper_id"] == c.Str("userId")) }));
        }

        private static void RegisterClasses(StandInServer server, Store store)
        {
            // Classes: {class_id, class_name, s_creator, s_creator_id, members:[{user_id, user_name, user_type, class_admin}]}.
            Func<string, List<JObject>> classesOf = uid => store.Find("classes", k => (string)k["s_creator_id"] == uid || ((JArray)k["members"] ?? new JArray()).Any(m => (string)m["user_id"] == uid));
            Func<JObject, JObject> nameAndNum = k => new JObject
            {
                ["class_id"] = k["class_id"], ["class_name"] = k["class_name"], ["class_num"] = (((JArray)k["members"]) ?? new JArray()).Count.ToString(),
                ["s_creator"] = k["s_creator"], ["s_creator_id"] = k["s_creator_id"],
            };
            server.Register("cl_getClassListByUserId", c => new JObject { ["result"] = new JArray(classesOf(c.Str("userId")).Select(k => new JObject { ["class_id"] = k["class_id"], ["class_name"] = k["class_name"] })) });
            server.Register("cl_getJoinClassNameAndNum", c => new JObject { ["result"] = new JArray(classesOf(c.Str("userId")).Select(nameAndNum)) });
            server.Register("clqa_getJoinClassInfo", c => new JObject { ["permission"] = true, ["getJoinClassNameAndNum"] = new JArray(classesOf(c.Str("userId")).Select(nameAndNum)) });
            server.Register("cl_getStudentsByClassId", c =>
            {
                var k = store.Get("classes", "class_id", c.Str("classId"));
                if (k == null) return new JObject { ["result"] = 0, ["msg"] = "class not found", ["data"] = new JArray() };
                return new JObject
                {
                    ["result"] = 1, ["msg"] = "",
                    ["data"] = new JArray(((JArray)k["members"] ?? new JArray()).OfType<JObject>().Select(m => { var s = (JObject)m.DeepClone(); s["class_id"] = k["class_id"]; s["class_name"] = k["class_name"]; return s; })),
                };
            });

            // Class questions and answers.
            server.Register("clqa_addQuestion", c =>
            {
                var q = store.Add("questions", new JObject { ["userId"] = c.Str("userId"), ["classId"] = c.Str("classId"), ["title"] = c.Str("title"), ["time"] = Now() });
                return new JObject { ["result"] = true, ["info"] = q["id"] };
            });
            server.Register("clqa_addAnswer", c =>
            {
                var a = store.Add("answers", new JObject { ["userId"] = c.Str("userId"), ["classId"] = c.Str("classId"), ["questionId"] = c.Str("questionId"), ["content"] = c.Str("content"), ["time"] = Now() });
                return new JObject { ["result"] = true, ["info"] = a["id"] };
            });
            server.Register("clqa_setOptimalAnswer", c =>
            {
                var q = store.Get("questions", "id", c.Str("questionId"));
                if (q == null || (string)q["userId"] != c.Str("userId")) return new JObject { ["result"] = false, ["info"] = "only the asker may choose" };
                store.Update("answers", a => (string)a["questionId"] == c.Str("questionId"), new JObject { ["optimal"] = false });
                store.Update("answers", a => (string)a["id"] == c.Str("answerId"), new JObject { ["optimal"] = true });
                return new JObject { ["result"] = true, ["info"] = c.Str("answerId") };
            });
            server.Register("clqa_getAnswerInfoByQuestionId", c => new JObject { ["result"] = new JArray(store.Find("answers", a => (string)a["questionId"] == c.Str("questionId"))) });
            server.Register("clqa_getAnswerByQuestionId", c => (JToken)store.Get("answers", "id", c.Str("answerId")) ?? JValue.CreateNull());

            // Class share space.
            server.Register("cl_getAvailableClassShareCapacity", c => new JObject
            {
                ["result"] = new JArray(Ids(c.Str("classId")).Select(id => new JObject
                {
                    ["classId"] = id, ["usedSize"] = store.Find("class_shares", s => (string)s["classId"] == id).Sum(s => (long?)s["size"] ?? 0),
                }))
            });
            server.Register("cl_addClassShare", c =>
            {
                var r = (JObject)c.Params.DeepClone();
                r["shareId"] = Store.NewId();
                r["time"] = Now();
                store.Add("class_shares", r, "shareId");
                return new JObject { ["result"] = true, ["shareId"] = r["shareId"] };
            });
            server.Register("cl_downloadClassShare", c => new JObject { ["result"] = store.Get("class_shares", "shareId", c.Str("shareId")) != null });
            server.Register("res_Delete", c => new JObject
            {
                ["result"] = store.Remove("class_shares", s => (string)s["shareId"] == c.Str("shareId") && (string)s["creatorId"] == c.Str("userID")
                    && (string.IsNullOrEmpty(c.Str("classId")) || (string)s["classId"] == c.Str("classId"))) > 0
            });
            server.Register("res_Download", c =>
            {
                var ids = Ids(c.Str("shareId"));
                return new JObject { ["result"] = new JArray(store.Find("class_shares", s => ids.Contains((string)s["shareId"])).Select(s => { s["httpURL"] = server.BaseAddress + "files/"; return s; })) };
            });
        }

        private static void RegisterHomework(StandInServer server, Store store)
        {
            // Homework: the teacher's work ("homework"), one distribution per target class when published
            // ("hw_distributions"), and the students' completions ("hw_completions").
            Action<Call, string> save = (c, id) =>
            {
                var hw = (JObject)c.Params.DeepClone();
                hw["homeworkId"] = id;
                hw["publishTime"] = Now();
                store.Upsert("homework", hw, "homeworkId");
                store.Remove("hw_distributions", d => (string)d["homeworkId"] == id);
                if (c.Str("sState") == "0") return; // a draft is not distributed
                var ids = (c.Str("targetClassIds") ?? "").Split(';');
                var names = (c.Str("targetClasses") ?? "").Split(';');
                for (int i = 0; i < ids.Length; i++)
                {
                    if (ids[i].Length == 0) continue;
                    store.Add("hw_distributions", new JObject
                    {
                        ["homeworkId"] = id, ["classId"] = ids[i], ["className"] = i < names.Length ? names[i] : "", ["title"] = hw["title"], ["deadLine"] = hw["deadLine"],
                        ["publishTime"] = hw["publishTime"], ["subject"] = hw["subject"], ["subjectId"] = hw["subjectId"], ["teacher"] = hw["owner"], ["teacherId"] = hw["ownerId"],
                    }, "distributeId");
                }
            };
            server.Register("hw_SaveOrPublisth", c => { string id = c.Str("homeworkId") ?? Store.NewId(); save(c, id); return new JObject { ["homeworkId"] = id }; });
            server.Register("hw_Edit", c => { if (store.Get("homework", "homeworkId", c.Str("homeworkId")) == null) throw new ServiceError("homework not found"); save(c, c.Str("homeworkId")); return new JObject { ["homeworkId"] = c.Str("homeworkId") }; });
            server.Register("hw_GetHomeWorkTeacherDisList", c => new JObject
            {
                ["result"] = new JArray(Page(store.Find("hw_distributions", d => (string)d["teacherId"] == c.Str("userID")).OrderByDescending(d => (string)d["publishTime"]).ToList(), c.Int("cpage", 1), c.Int("pageSize", 0)))
            });
            server.Register("hw_Range", c =>
            {
                var rows = store.Find("classes", k => (string)k["s_creator_id"] == c.Str("teacherId") || ((JArray)k["members"] ?? new JArray()).Any(m => (string)m["user_id"] == c.Str("teacherId")))
                    .Select(k => new JObject { ["classId"] = k["class_id"], ["className"] = k["class_name"], ["scount"] = ((JArray)k["members"] ?? new JArray()).Count(m => (string)m["user_type"] == "26") });
                return new JArray(rows);
            });
            server.Register("hw_QueryHomeWorkDisById", c =>
            {
                var d = store.Get("hw_distributions", "distributeId", c.Str("distributeId"));
                if (d == null) throw new ServiceError("distribution not found");
                var hw = store.Get("homework", "homeworkId", (string)d["homeworkId"]) ?? new JObject();
                hw.Merge(d);
                return new JObject { ["result"] = hw };
            });
            server.Register("hw_QueryHomeWorkById", c =>
            {
                var hw = store.Get("homework", "homeworkId", c.Str("homeworkId"));
                if (hw == null && c.Str("distributeId") != null)
                {
                    var d = store.Get("hw_distributions", "distributeId", c.Str("distributeId"));
                    hw = d == null ? null : store.Get("homework", "homeworkId", (string)d["homeworkId"]);
                    if (hw != null) hw.Merge(d);
                }
                if (hw == null) throw new ServiceError("homework not found");
                hw["completes"] = new JArray(store.Find("hw_completions", x => (string)x["homeworkId"] == (string)hw["homeworkId"] && (c.Str("classId") == null || (string)x["classId"] == c.Str("classId"))));
                return new JObject { ["result"] = hw };
            });
            server.Register("hw_Do", c =>
            {
                var x = (JObject)c.Params.DeepClone();
                x["completeTime"] = Now();
                x["completeStatus"] = "1";
                store.Remove("hw_completions", r => (string)r["distributeId"] == c.Str("distributeId") && (string)r["studentId"] == c.Str("studentId"));
                return new JObject { ["completeId"] = store.Add("hw_completions", x, "completeId")["completeId"] };
            });
            server.Register("hw_Mark", c =>
            {
                var fields = (JObject)c.Params.DeepClone();
                fields["markTime"] = Now();
                int n = store.Update("hw_completions", r => (string)r["completeId"] == c.Str("completeId")
                    || ((string)r["homeworkId"] == c.Str("homeworkId") && (string)r["studentId"] == c.Str("studentId")), fields);
                if (n == 0) throw new ServiceError("completion not found");
                return new JObject { ["result"] = n };
            });
            server.Register("hw_QueryHomeWorkComById", c => new JObject { ["result"] = store.Get("hw_completions", "completeId", c.Str("completeId")) });
            server.Register("hw_GetComHomeWorkInfoByUser", c => new JObject
            {
                ["result"] = store.Find("hw_completions", r => (string)r["studentId"] == c.Str("studentId") && (string)r["homeworkId"] == c.Str("homeworkId") && (string)r["classId"] == c.Str("classId")).FirstOrDefault()
            });
            server.Register("hw_GetMemInfoList", c =>
            {
                var k = store.Get("classes", "class_id", c.Str("classId"));
                return new JArray(((JArray)k?["members"] ?? new JArray()).OfType<JObject>().Select(m => new JObject
                {
                    ["classId"] = k["class_id"], ["className"] = k["class_name"], ["userId"] = m["user_id"], ["userName"] = m["user_name"],
                    ["userType"] = m["user_type"], ["classAdmin"] = m["class_admin"],
                    ["completeStatus"] = store.Find("hw_completions", x => (string)x["homeworkId"] == c.Str("homeworkId") && (string)x["studentId"] == (string)m["user_id"]).Any() ? "1" : "0",
                }));
            });
            server.Register("hw_GetHomeWorkDisList", c =>
            {
                string uid = c.Str("userID") ?? c.Str("studentId") ?? c.Str("userId");
                var classIds = new HashSet<string>(store.Find("classes", k => ((JArray)k["members"] ?? new JArray()).Any(m => (string)m["user_id"] == uid)).Select(k => (string)k["class_id"]));
                return new JObject
                {
                    ["result"] = new JArray(store.Find("hw_distributions", d => classIds.Contains((string)d["classId"])).Select(d =>
                    {
                        d["studentId"] = uid;
                        d["completeStatus"] = store.Find("hw_completions", x => (string)x["distributeId"] == (string)d["distributeId"] && (string)x["studentId"] == uid).Any() ? "1" : "0";
                        return d;
                    }))
                };
            });
        }
    }
}
