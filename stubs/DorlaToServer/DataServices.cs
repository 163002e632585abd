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

        /// <summary>
        /// Where a file goes to or comes from: this server over http (device type 1), at files/&lt;id&gt;;
        /// the client builds the address from ftpHost, ftpPort and relativeURL, or takes httpURL.
        /// </summary>
        public static JObject Device(StandInServer server, string fileId)
        {
            return new JObject
            {
                ["deviceId"] = "1", ["deviceName"] = "stand-in", ["serverId"] = "1", ["deviceType"] = 1, ["networkType"] = 1, ["networkTypeName"] = "http",
                ["ftpHost"] = "http://127.0.0.1", ["ftpPort"] = server.Settings.Port, ["httpURL"] = server.BaseAddress + "files/",
                ["relativeURL"] = "/files/" + fileId, ["fileId"] = fileId, ["uuid"] = fileId,
            };
        }

        public static void Register(StandInServer server)
        {
            Store store = server.Store;

            server.Register("time_getServerTime", c => new JObject { ["_APP_RESULT_OPT_CODE"] = 1, ["serverTime"] = Now() });

            // Dictionary: its version is a hash of the entries the server holds, so it changes when they do.
            server.Register("isNeedUpdateDic", c =>
            {
                ulong hash = 14695981039346656037UL;
                foreach (char ch in new JArray(store.Find("dictionary")).ToString(Newtonsoft.Json.Formatting.None))
                    hash = (hash ^ ch) * 1099511628211UL;
                return new JObject { ["version"] = (long)(hash >> 1) };
            });
            server.Register("sync_ClientMetaData", c => new JObject { ["result"] = new JArray(store.Find("dictionary")) });

            RegisterCommodities(server, store);
            RegisterResources(server, store);
            RegisterClasses(server, store);
            RegisterHomework(server, store);

            server.Register("an_ListPagedAnnouncementMapByParam", c =>
            {
                var list = store.Find("notices", r => string.IsNullOrEmpty((string)r["orgID"]) || (string)r["orgID"] == c.Str("orgID"))
                    .OrderByDescending(r => (string)r["send_time"]).ToList();
                list.ForEach(r => { r["annid"] = r["id"]; r["publishTime"] = r["send_time"]; });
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
            RegisterRest(server, store);
        }

        private static void RegisterRest(StandInServer server, Store store)
        {
            // Upload places: a new file id on this server for each upload.
            // A homework attachment's and a class share's place. The client takes it only with the ftp account fields
            // present, and puts the file to http://{httpURL}.{ftpHost}/{its relativeURL + name} (its cloud-storage
            // form): these two parts make that this server's files/ path.
            Func<JObject> cloud = () =>
            {
                var d = Device(server, Store.NewId());
                d["ftpUser"] = ""; d["ftpPWD"] = "";
                d["httpURL"] = "127.0.0"; d["ftpHost"] = "1:" + server.Settings.Port;
                return d;
            };
            server.Register("att_Upload", c => new JObject { ["result"] = new JArray(cloud()) });
            server.Register("att_Down", c => new JObject { ["result"] = new JArray(Device(server, c.Str("attID"))) });
            // The share dialog adds the file id and extension to relativeURL itself.
            server.Register("res_Upload", c =>
            {
                var d = cloud();
                d["relativeURL"] = "/files/";
                return new JObject { ["result"] = new JArray(d) };
            });
            foreach (string id in new[] { "res_getUpInfo", "res_getUpInfo2", "res_getUpInfo3", "resupld_getCommodityList", "res_SynchronizationUploadInfo" })
                server.Register(id, c => Ok(new JObject { ["_APP_RESULT_LIST"] = new JArray(Device(server, Store.NewId())) }));
            // Synchronised resources of a user's chapter.
            server.Register("res_SynchronizationUpload", c =>
            {
                var r = (JObject)c.Params.DeepClone();
                r["time"] = Now();
                store.Add("sync_resources", r, "resID");
                return Ok(new JObject { ["resID"] = r["resID"] });
            });
            server.Register("res_SynchronizationDownload", c => new JObject
            {
                ["result"] = new JArray(store.Find("sync_resources", r => (string)r["userId"] == c.Str("userId") && (string)r["chapterId"] == c.Str("chapterId")).Select(r =>
                {
                    var d = Device(server, (string)r["resID"]);
                    d["resID"] = r["resID"]; d["resName"] = r["resName"]; d["url"] = r["url"]; d["size"] = r["size"];
                    return d;
                }))
            });
            server.Register("res_Check", c => new JObject
            {
                ["result"] = new JArray(Ids(c.Str("resIds")).Select(id => new JObject
                {
                    ["resId"] = id, ["info"] = store.Get("resources", "resource_id", id) != null || store.Get("shared_resources", "resource_id", id) != null,
                }))
            });
            server.Register("res_evaluate", c =>
            {
                store.Upsert("evaluations", new JObject { ["key"] = c.Str("user_id") + "/" + c.Str("res_id"), ["user_id"] = c.Str("user_id"), ["res_id"] = c.Str("res_id"), ["res_lib"] = c.Str("res_lib"), ["score"] = c.Int("score", 1) }, "key");
                return Ok(new JObject());
            });

            // Knowledge points, topics and videos the server holds.
            server.Register("tc_getSubjectPhaseKnowledgeList", c => new JObject { ["result"] = new JArray(store.Find("knowledge", Where(c, "subjectId", "subject_id", "phaseId", "phase_id"))) });
            Func<string, string, Func<Call, JToken>> topics = (param, field) => c =>
            {
                var list = store.Find("topics", Where(c, param, field, "phaseId", "phase_id", "subjectId", "subject_id", "degree", "degree", "type", "type"));
                return new JObject { ["result"] = new JObject { ["total"] = list.Count, ["list"] = new JArray(Page(list, c.Int("cpage", 1), c.Int("pageSize", 10))) } };
            };
            server.Register("tc_getTopicByKnowledgeId", topics("knowledgeId", "knowledge_id"));
            server.Register("tc_getTopicByChapterId", topics("chapterId", "chapter_id"));
            Func<Func<Call, JObject, bool>, Func<Call, JToken>> videos = match => c =>
            {
                var list = store.Find("videos", r => match(c, r) && Where(c, "phaseId", "phase_id", "subjectId", "subject_id")(r));
                int no = c.Int("currentPage", 1), size = c.Int("pageNum", 10);
                return new JObject
                {
                    ["dataList"] = new JArray(Page(list, no, size)), ["recommend"] = 0,
                    ["pageData"] = new JObject { ["_APP_P_NO"] = no, ["_APP_P_ROW_SIZE"] = size, ["_APP_RESULT_COUNT"] = list.Count, ["_APP_P_COUNT"] = size <= 0 ? 1 : (list.Count + size - 1) / size },
                };
            };
            server.Register("wx_getWoxueVideoByChapterId", videos((c, r) => Ids(c.Str("chapterIds")).Contains((string)r["chapter_id"])));
            server.Register("wx_searchWoxueVideo", videos((c, r) => ((string)r["video_name"] ?? "").Contains(c.Str("videoName") ?? "")));
            server.Register("wko_getWkoVideosByChapterId", c => new JObject { ["result"] = new JArray(store.Find("videos", r => (string)r["chapter_id"] == c.Str("chapterId"))) });
            server.Register("lab_getExperimentsByComId", c => new JObject { ["experimentsList"] = new JArray(store.Find("experiments", r => (string)r["comId"] == c.Str("comId"))) });
            server.Register("acti_getActivity", c => new JObject
            {
                ["result"] = store.Find("activities", r => (string.IsNullOrEmpty((string)r["orgId"]) || (string)r["orgId"] == c.Str("orgId"))
                    && (string)r["actiType"] == c.Str("actiType") && (string)r["actiStatus"] == c.Str("actiStatus")).FirstOrDefault()
            });
            // Books pushed to a school's teachers: the commodities of those subjects and grades.
            server.Register("scptBookPush", c =>
            {
                var subjects = Ids(c.Str("subjectIds"));
                var grades = Ids(c.Str("gradeLevelIds"));
                return new JObject
                {
                    ["result"] = new JArray(store.Find("commodities", r => (subjects.Count == 0 || subjects.Contains((string)r["subject_id"])) && (grades.Count == 0 || grades.Contains((string)r["grade_level_id"]))))
                };
            });

            // The aldadex branch's resource calls, over the same resource records.
            Func<JObject, string> download = r => server.BaseAddress + "files/" + (string)r["resource_id"];
            server.Register("J4003", c =>
            {
                string words = c.Str("tags") ?? c.Str("content");
                var list = store.Find("resources", r => string.IsNullOrEmpty(words) || ((string)r["title"] ?? "").Contains(words)).ToList();
                int no = c.Int("index", 1), size = c.Int("row", 10);
                return new JObject
                {
                    ["Resource"] = new JArray(Page(list, no, size).Select(r => new JObject
                    {
                        ["Resource_id"] = r["resource_id"], ["Name"] = r["title"], ["Download_Url"] = download(r), ["Res_Type_First_Name"] = r["format_name"], ["Uploader_Org_Name"] = r["creatorOrgName"],
                    })),
                    ["Page"] = new JObject { ["_APP_RESULT_COUNT"] = list.Count.ToString(), ["_APP_P_NO"] = no.ToString(), ["_APP_P_ROW_SIZE"] = size.ToString() },
                };
            });
            server.Register("J4018", c =>
            {
                string words = c.Str("keyword") ?? c.Str("content");
                var list = store.Find("resources", r => string.IsNullOrEmpty(words) || ((string)r["title"] ?? "").Contains(words)).ToList();
                return new JObject
                {
                    ["Total"] = list.Count.ToString(),
                    ["Res_List"] = new JArray(Page(list, c.Int("index", 1), c.Int("row", 10)).Select(r => new JObject
                    {
                        ["Resource_Id"] = r["resource_id"], ["Name"] = r["title"], ["Uploader_Org_Name"] = r["creatorOrgName"], ["Res_Type_First_Name"] = r["format_name"], ["Format_Type"] = r["format"],
                    })),
                };
            });
            server.Register("J4005", c => { store.Add("aldadex_contents", new JObject { ["content"] = c.Str("content"), ["time"] = Now() }); return new JObject(); });
            server.Register("volume_Upload", c => new JObject { ["result"] = new JArray(Device(server, Store.NewId())) });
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
            // The shop's list: the filters' "all" entry is id -1; pageData._APP_P_COUNT is the number of pages.
            server.Register("shop_getCommodityList", c =>
            {
                string words = c.Str("queryWords");
                var filters = new[] { "comType", "com_type", "gradeLevelId", "grade_level_id", "subjectId", "subject_id", "publisherId", "publisher_id", "contentType", "content_type" };
                var list = store.Find("commodities", r => Enumerable.Range(0, filters.Length / 2).All(i =>
                    {
                        string v = c.Str(filters[2 * i]);
                        return string.IsNullOrEmpty(v) || v == "0" || v == "-1" || (string)r[filters[2 * i + 1]] == v;
                    }))
                    .Where(r => string.IsNullOrEmpty(words) || ((string)r["com_name"] ?? "").Contains(words) || ((string)r["keywords"] ?? "").Contains(words)).ToList();
                int size = c.Int("pageNum", 0);
                int pages = size <= 0 || list.Count == 0 ? (list.Count == 0 ? 0 : 1) : (list.Count + size - 1) / size;
                return new JObject
                {
                    ["_APP_RESULT_OPT_CODE"] = 1, ["totalCount"] = list.Count, ["currentPage"] = c.Int("currentPage", 1),
                    ["pageData"] = new JObject { ["_APP_P_COUNT"] = pages },
                    ["dataList"] = new JArray(Page(list, c.Int("currentPage", 1), size).Select(ShopItem)),
                };
            });
            server.Register("shop_getCommidityDetail", c =>
            {
                var r = store.Get("commodities", "com_id", c.Str("comId"));
                if (r == null) throw new ServiceError("commodity not found");
                // Related commodities: the others of the same subject; the catalogue: the book's chapters in order.
                return new JObject
                {
                    ["commidity"] = ShopItem(r), ["isBuy"] = IsPaid(store, c.Str("userId"), c.Str("comId")),
                    ["relationCommiditys"] = new JArray(store.Find("commodities", o => (string)o["com_id"] != (string)r["com_id"] && r["subject_id"] != null && (string)o["subject_id"] == (string)r["subject_id"]).Select(ShopItem)),
                    ["commidityBookChapters"] = new JArray(store.Find("chapters", o => (string)o["COM_ID"] == (string)r["com_id"]).OrderBy(o => (long?)o["ORDER_NUM"] ?? 0)),
                };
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
                // deviceType "0" over http: the only device type the shop's book download takes.
                JObject device = Device(server, c.Str("entityPackageId"));
                device["deviceType"] = "0";
                device["ftpRelativeURL"] = "";
                return new JObject
                {
                    ["result"] = new JArray(new JObject
                    {
                        ["bookID"] = c.Str("comID"), ["entityPackageId"] = c.Str("entityPackageId"),
                        ["devices"] = new JArray(device),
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
                }).Where(d => c.Int("comType", -1) == -1 || (string)d["com_type"] == c.Str("comType")).ToList();
                return new JObject { ["_APP_RESULT_OPT_CODE"] = 1, ["dataList"] = new JArray(Page(list, c.Int("currentPage", 1), c.Int("numPerPage", 0))) };
            });
        }

        /// <summary>A commodity record in the fields of the client's shop models (ShopCommidityItemModel / DetailModel).</summary>
        private static JObject ShopItem(JObject r)
        {
            return new JObject
            {
                ["COM_ID"] = r["com_id"], ["COM_NAME"] = r["com_name"], ["COM_TYPE_NAME"] = r["com_type_name"], ["CONTENT_TYPE"] = r["content_type"],
                ["GRADE_LEVEL"] = r["grade_level"], ["PUBLISHER"] = r["publisher"], ["SUBJECT"] = r["subject"], ["REMARK"] = r["remark"] ?? "",
                ["SHELF_TIME"] = r["shelf_time"] ?? "", ["PRICE"] = r["price"] ?? 0,
            };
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
            server.Register("res_Down", c => new JObject
            {
                ["result"] = new JArray(store.Find("resources", r => (string)r["resource_id"] == c.Str("resID")).Concat(store.Find("shared_resources", r => (string)r["resource_id"] == c.Str("resID")))
                    .Select(r => { var d = Device(server, (string)r["resource_id"]); d["resID"] = r["resource_id"]; return d; }))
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
            server.Register("res_DeleteShare", c =>
            {
                if (store.Remove("shared_resources", r => (string)r["resource_id"] == c.Str("resId") && (string)r["shipper_id"] == c.Str("userId")) == 0)
                    return new JObject { ["_APP_RESULT_OPT_CODE"] = 90 };
                return Ok(new JObject { ["device"] = Device(server, c.Str("resId")) });
            });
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
            // An answer with pictures comes as a zip (file part _APP_REQUEST_FILE) holding clsanswer.txt and the pictures;
            // one without is its text, kept as such a zip.
            server.Register("clqa_addAnswer", c =>
            {
                if (store.Get("questions", "id", c.Str("questionId")) == null) return new JObject { ["result"] = false, ["info"] = "question not found" };
                var a = store.Add("answers", new JObject { ["userId"] = c.Str("userId"), ["classId"] = c.Str("classId"), ["questionId"] = c.Str("questionId"), ["content"] = c.Str("content"), ["time"] = Now() });
                byte[] zip;
                if (!c.Files.TryGetValue("_APP_REQUEST_FILE", out zip))
                    using (var ms = new System.IO.MemoryStream())
                    {
                        using (var archive = new System.IO.Compression.ZipArchive(ms, System.IO.Compression.ZipArchiveMode.Create, true))
                        using (var w = new System.IO.StreamWriter(archive.CreateEntry("clsanswer.txt").Open(), new System.Text.UTF8Encoding(false)))
                            w.Write(c.Str("content") ?? "");
                        zip = ms.ToArray();
                    }
                System.IO.File.WriteAllBytes(System.IO.Path.Combine(store.FilesDir, "answer_" + a["id"]), zip);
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
            server.Register("clqa_getAnswerInfoByQuestionId", c =>
            {
                var q = store.Get("questions", "id", c.Str("questionId"));
                if (q == null) throw new ServiceError("question not found");
                var answers = store.Find("answers", a => (string)a["questionId"] == c.Str("questionId"));
                var k = store.Get("classes", "class_id", (string)q["classId"]);
                Func<string, string> nameOf = uid => (string)store.Get("users", "id", uid)?["name"];
                return new JObject
                {
                    ["question"] = new JObject
                    {
                        ["question_id"] = q["id"], ["title"] = q["title"], ["answers"] = answers.Count, ["class_id"] = q["classId"], ["class_name"] = k?["class_name"],
                        ["s_create_time"] = q["time"], ["s_creator"] = q["userId"], ["s_creator_name"] = nameOf((string)q["userId"]), ["s_state"] = 1,
                        ["answer_state"] = answers.Any(a => (bool?)a["optimal"] == true) ? "1" : "0",
                    },
                    ["answer"] = new JArray(answers.Select(a => new JObject
                    {
                        ["answerId"] = a["id"], ["questionId"] = a["questionId"], ["classId"] = a["classId"], ["className"] = k?["class_name"], ["content"] = a["content"],
                        ["contentAbstract"] = a["content"], ["sCreateTime"] = a["time"], ["sCreator"] = a["userId"], ["sCreatorName"] = nameOf((string)a["userId"]),
                        ["satisfyAnswer"] = (bool?)a["optimal"] == true, ["title"] = q["title"],
                    })),
                };
            });
            server.Register("clqa_getAnswerByQuestionId", c =>
            {
                string file = System.IO.Path.Combine(store.FilesDir, "answer_" + System.IO.Path.GetFileName(c.Str("answerId") ?? ""));
                if (!System.IO.File.Exists(file)) throw new ServiceError("answer not found");
                return StandInServer.Binary(System.IO.File.ReadAllBytes(file));
            });

            // Class share space.
            // A class's share space: its capacity (class record "capacity", bytes) less what its shares take.
            server.Register("cl_getAvailableClassShareCapacity", c => new JObject
            {
                ["result"] = new JArray(Ids(c.Str("classId")).Select(id =>
                {
                    var k = store.Get("classes", "class_id", id);
                    long capacity = (long?)k?["capacity"] ?? 0;
                    long used = store.Find("class_shares", s => (string)s["classId"] == id).Sum(s => { long n; return long.TryParse((string)s["size"], out n) ? n : 0; });
                    return new JObject { ["CLASS_ID"] = id, ["CLASS_NAME"] = k?["class_name"], ["CLASS_CAPACITY"] = capacity, ["AVAILABLE_CAPACITY"] = Math.Max(capacity - used, 0) };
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
            // Only the one who shared a file may take it away; delStatus 1 = deleted, 0 = not.
            server.Register("res_Delete", c =>
            {
                var share = store.Get("class_shares", "shareId", c.Str("shareId"));
                bool mine = share != null && (string)share["creatorId"] == c.Str("userID") && (string.IsNullOrEmpty(c.Str("classId")) || (string)share["classId"] == c.Str("classId"));
                if (mine) store.Remove("class_shares", s => (string)s["shareId"] == c.Str("shareId"));
                var d = Device(server, share == null ? "" : (string)share["fileId"]);
                d["shareId"] = c.Str("shareId");
                d["delStatus"] = mine ? 1 : 0;
                return new JObject { ["result"] = new JArray(d) };
            });
            server.Register("res_Download", c =>
            {
                var ids = Ids(c.Str("shareId"));
                return new JObject
                {
                    ["result"] = new JArray(store.Find("class_shares", s => ids.Contains((string)s["shareId"])).Select(s =>
                    {
                        var d = Device(server, (string)s["fileId"]);
                        d["shareId"] = s["shareId"]; d["title"] = s["title"]; d["relativeURL"] = s["relativeUrl"] ?? d["relativeURL"];
                        return d;
                    }))
                };
            });
        }

        private static void RegisterHomework(StandInServer server, Store store)
        {
            var hw = new Homework(server, store);
            server.Register("hw_SaveOrPublisth", c => new JObject { ["homeworkId"] = hw.Save(c, c.Str("homeworkId") ?? Store.NewId()) });
            server.Register("hw_Edit", c =>
            {
                if (store.Get("homework", "homeworkId", c.Str("homeworkId")) == null) throw new ServiceError("homework not found");
                return new JObject { ["homeworkId"] = hw.Save(c, c.Str("homeworkId")) };
            });
            server.Register("hw_Range", c => new JArray(hw.ClassesOf(c.Str("teacherId")).Select(k => new JObject
            {
                ["classId"] = k["class_id"], ["className"] = k["class_name"], ["userId"] = c.Str("teacherId"), ["scount"] = Homework.Students(k).Count,
            })));
            server.Register("hw_GetHomeWorkTeacherDisList", c => new JObject
            {
                ["result"] = new JArray(Page(store.Find("hw_distributions", d => (string)d["teacherId"] == c.Str("userID")).OrderByDescending(d => (string)d["publishTime"]).ToList(), c.Int("cpage", 1), c.Int("pageSize", 0)))
            });
            // The teacher's published homework, one row per class.
            server.Register("hw_GetHomeWorkDisList", c =>
            {
                var list = store.Find("hw_distributions", d => (string)d["teacherId"] == c.Str("userID")).OrderByDescending(d => (string)d["publishTime"]).ToList();
                int no = c.Int("cpage", 1), size = c.Int("pageSize", 10);
                var rows = Page(list, no, size).Select(d =>
                {
                    var h = store.Get("homework", "homeworkId", (string)d["homeworkId"]) ?? new JObject();
                    var sta = hw.Status(h, (string)d["classId"]);
                    var att = hw.Attachments(h).FirstOrDefault();
                    var dev = Device(server, att == null ? "" : (string)att["attId"]);
                    return new JObject
                    {
                        ["homework_id"] = d["homeworkId"], ["title"] = h["title"], ["memo"] = h["memo"], ["subject"] = h["subject"], ["subjectId"] = h["subjectId"],
                        ["teacher_id"] = d["teacherId"], ["class_id"] = d["classId"], ["class_name"] = d["className"], ["publish_time"] = d["publishTime"],
                        ["class_correct_rate"] = sta["classCorrectRate"].ToString(), ["unfinished_number"] = sta["unfinishedNumber"].ToString(),
                        ["attId"] = att?["attId"], ["filePath"] = att?["relativeUrl"], ["deviceId"] = dev["deviceId"], ["device_id"] = dev["deviceId"], ["device_name"] = dev["deviceName"],
                        ["server_id"] = dev["serverId"], ["device_type"] = "1", ["ftp_host"] = dev["ftpHost"], ["ftp_port"] = dev["ftpPort"].ToString(), ["http_url"] = dev["httpURL"],
                        ["network_type"] = "1", ["network_type_name"] = dev["networkTypeName"],
                    };
                });
                return new JObject
                {
                    ["result"] = new JObject
                    {
                        ["dataList"] = new JArray(rows),
                        ["pageData"] = new JObject { ["_APP_P_NO"] = no, ["_APP_P_ROW_SIZE"] = size, ["_APP_RESULT_COUNT"] = list.Count, ["_APP_P_COUNT"] = size <= 0 ? 1 : (list.Count + size - 1) / size },
                    }
                };
            });
            // A student's homework in a time span, with the results of what was done.
            server.Register("hw_GetHomeWorkStudentList", c =>
            {
                string uid = c.Str("userID");
                var classIds = new HashSet<string>(hw.ClassesOf(uid).Select(k => (string)k["class_id"]));
                DateTime from, to;
                bool hasFrom = DateTime.TryParse(c.Str("beginDate"), out from), hasTo = DateTime.TryParse(c.Str("endDate"), out to);
                var rows = store.Find("hw_distributions", d => classIds.Contains((string)d["classId"])).Where(d =>
                {
                    DateTime t;
                    return !DateTime.TryParse((string)d["publishTime"], out t) || ((!hasFrom || t.Date >= from) && (!hasTo || t.Date <= to));
                }).Select(d =>
                {
                    var done = store.Find("hw_completions", x => (string)x["distibuteId"] == (string)d["distributeId"] && (string)x["studentId"] == uid).FirstOrDefault();
                    return new JObject
                    {
                        ["homework_id"] = d["homeworkId"], ["distribute_id"] = d["distributeId"], ["complete_id"] = done?["completeId"], ["class_id"] = d["classId"], ["class_name"] = d["className"],
                        ["subject_id"] = d["subjectId"], ["subject"] = d["subject"], ["title"] = d["title"], ["publish_time"] = d["publishTime"], ["dead_line"] = d["deadLine"],
                        ["teacher_id"] = d["teacherId"], ["teacher"] = d["teacher"], ["student_id"] = uid, ["star_level"] = done?["rank"],
                    };
                });
                return new JObject { ["result"] = new JObject { ["dataList"] = new JArray(rows) } };
            });
            server.Register("hw_QueryHomeWorkDisById", c => new JObject { ["result"] = hw.Distribution(c.Str("distributeId")) });
            server.Register("hw_QueryHomeWorkById", c =>
            {
                if (c.Str("distributeId") != null) return new JObject { ["result"] = hw.Distribution(c.Str("distributeId")) };
                var h = store.Get("homework", "homeworkId", c.Str("homeworkId"));
                if (h == null) throw new ServiceError("homework not found");
                string classId = c.Str("classId") ?? ((h["targetClassIds"] as JValue)?.ToString() ?? "").Split(';')[0];
                return new JObject { ["result"] = hw.WithFigures(hw.Info(h), h, classId) };
            });
            server.Register("hw_Do", c =>
            {
                var d = store.Get("hw_distributions", "distributeId", c.Str("distributeId"));
                if (d == null) throw new ServiceError("distribution not found");
                var x = (JObject)c.Params.DeepClone();
                x["distibuteId"] = c.Str("distributeId");
                x["completeTime"] = Now();
                x["completeStatus"] = "1";
                x["markStatus"] = "0";
                store.Remove("hw_completions", r => (string)r["distibuteId"] == c.Str("distributeId") && (string)r["studentId"] == c.Str("studentId"));
                var id = store.Add("hw_completions", x, "completeId")["completeId"];
                c.AnswerHeaders["completeId"] = id;
                return new JObject { ["result"] = "1", ["completeId"] = id };
            });
            server.Register("hw_Mark", c =>
            {
                var fields = new JObject { ["rank"] = c.Str("rank"), ["comment"] = c.Str("comment"), ["markStatus"] = "1", ["markTime"] = Now() };
                int n = store.Update("hw_completions", r => (string)r["completeId"] == c.Str("completeId")
                    || (string.IsNullOrEmpty(c.Str("completeId")) && (string)r["homeworkId"] == c.Str("homeworkId") && (string)r["studentId"] == c.Str("studentId")), fields);
                if (n == 0) throw new ServiceError("completion not found");
                return new JObject { ["result"] = n };
            });
            server.Register("hw_QueryHomeWorkComById", c => hw.Completion(store.Get("hw_completions", "completeId", c.Str("completeId"))));
            server.Register("hw_GetComHomeWorkInfoByUser", c => hw.Completion(store.Find("hw_completions",
                r => (string)r["studentId"] == c.Str("studentId") && (string)r["homeworkId"] == c.Str("homeworkId") && (string)r["classId"] == c.Str("classId")).FirstOrDefault()));
            server.Register("hw_GetMemInfoList", c =>
            {
                var h = store.Get("homework", "homeworkId", c.Str("homeworkId")) ?? new JObject { ["homeworkId"] = c.Str("homeworkId") };
                var k = store.Get("classes", "class_id", c.Str("classId"));
                var done = hw.Completions(h, c.Str("classId"));
                return new JArray(Homework.Students(k).Where(m =>
                {
                    var x = done.FirstOrDefault(r => (string)r["studentId"] == (string)m["user_id"]);
                    return string.IsNullOrEmpty(c.Str("markStatus")) || (x != null && (string)x["markStatus"] == c.Str("markStatus"));
                }).Select(m => Homework.Member(k, m)));
            });
            server.Register("hw_GetClassStaInfo", c =>
            {
                var h = store.Get("homework", "homeworkId", c.Str("homeworkId"));
                if (h == null || !store.Find("hw_distributions", d => (string)d["homeworkId"] == c.Str("homeworkId") && (string)d["classId"] == c.Str("classId")).Any())
                    throw new ServiceError("homework not distributed to that class");
                return hw.Status(h, c.Str("classId"));
            });
        }

    }
}
