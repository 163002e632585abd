/*
 * Keeps a per-subject notebook of wrongly answered questions on disk, as JSON files plus
 * plain-text add and delete logs. InteranlSaveErrorNote drives a save: it reads the stored version
 * and info data and walks the _subjects table to find the current subject. It then merges the
 * incoming questions into the previously saved list, copying each new question's images into the
 * subject folder, and drops any ids found in the delete log. Last, it writes the merged list,
 * appends to the add log, and rewrites the info and version files. InternalDeleteTopic only
 * appends to the delete log, which is applied at the next save; SetTopicCount uses the add log to
 * raise error counts on a list passed in.
 */
using DorlaTo.ICore.Bus;
using DorlaTo.Model.ViewModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DorlaTo.Common.CharHelper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DorlaTo.ModelService.Service
{
    /// <summary>
    /// 错题本服务类
    /// </summary>
    public partial class HomeworkService : IHomeworkBus, IDisposable
    {
        /// <summary>
        /// 序列化对象
        /// </summary>
        private string dersialString(dynamic obj)
        {
            // Serializes the dynamic value with Json.NET's default settings.
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// 比较对象
        /// </summary>
        private Tuple<bool, object> compareObj(dynamic a, dynamic b)
        {
            object id = b.id.ToString();
            object chapterid = b.chapterid.ToString();

            List<dynamic> aList = a.ToList();
            var aNewList = aList.Where(s => s.chapterid == chapterid);
            Object itemA = aNewList.ToList()[0];
            dynamic itemB = null;
            return (Tuple<bool,object>)itemB;
        }

        #region 内部方法
        /// <summary>
        /// 内部保存错题错误，提供外部调用
        /// </summary>
        private void InteranlSaveErrorNote(string curSubjectId, string resPath, string jsonString)
        {
            // Throws if jsonString is not a JSON array; nothing has been written at that point.
            JArray errorList = JArray.Parse(jsonString);

            ErrorNoteContext context = CreateContext();

            Dictionary<string, SyncVersion> verList = new Dictionary<string, SyncVersion>();  //缓存其他科目的版本号
            List<ErrorNoteSubjectInfoViewModel> infoList = new List<ErrorNoteSubjectInfoViewModel>(); //缓存其他科目的信息

            JObject verJson = ReadErrorsVersion(context.VersionPath);
            JArray infoJson = ReadErrorsInfo(context.InfoPath);
            // Each _subjects row holds id, display name and folder in columns 0, 1 and 2; the loop
            // bound is inclusive because GetUpperBound returns the last index.
            for (int i = 0; i <= _subjects.GetUpperBound(0); i++)            
            {                
                string subjectID = _subjects[i, 0];
                string subjectName = _subjects[i, 1];
                string subjectFoler = _subjects[i, 2];
                
                CheckErrorNoteDir(subjectFoler);    //检查当前科目目录

                // context.Version and context.Info hold the same objects that go into verList and
                // infoList. The increment and errorCount update below therefore also change what
                // SaveErrorsVersion and SaveErrorsInfo write.
                SyncVersion version =  GetErrorsVersion(verJson, subjectID);
                ErrorNoteSubjectInfoViewModel info = GetErrorsInfo(infoJson, subjectID);
                // Id, title and folder always come from the _subjects table, overriding stored
                // values; only errorCount carries over from the stored info.
                info.id = subjectID;
                info.title = subjectName;
                info.name = subjectFoler;

                // If curSubjectId matches no row, context.Version and context.Info stay null and
                // the null checks below skip the version bump and count update.
                if (subjectID == curSubjectId)
                {
                    context.SubjectName = subjectFoler;
                    context.Version = version;
                    context.Info = info;
                }

                // Every subject is kept, not just the current one, because the version and info
                // files are rewritten whole.
                verList.Add(subjectID, version);
                infoList.Add(info);
            }

            //读取新json的旧数据，与新数据合并
            JArray newErrorJson = MergeErrorList(context, resPath, ReadErrorsNewJson(context.ErrosJsonOldPath), errorList, true);

            // Deletions are applied after merging, so an id in the delete log is removed even if
            // it was just resubmitted.
            MergeDeleteTopic(newErrorJson, context.ErrosJsonDeletePath);

            if (context.Version != null)
                context.Version.UpdateNumber++; //版本号+1
            if (context.Info != null)
                context.Info.errorCount = newErrorJson.Count;

            SaveErrorsNewJson(context.ErrosJsonOldPath, newErrorJson);    //保存new json

            // Every submitted item is logged, including ones already in the saved list;
            // ReadAddTopic counts these lines per id.
            SaveAddTopic(context.ErrosJsonNewPath, errorList);

            SaveErrorsInfo(context, infoList);  //保存错题本信息
            SaveErrorsVersion(context.VersionPath, verList);    //保存version.json到本地

            Win32Helper.ClearMemorySafe();
        }

        /// <summary>
        /// 保存错题本新数据json到本地
        /// </summary>
        private void SaveErrorsNewJson(string jsonPath, JArray errorJson)
        {
            try
            {
                string strErrors = JsonConvert.SerializeObject(errorJson);
                File.WriteAllText(jsonPath, strErrors, new UTF8Encoding(false));
            }
            catch (Exception ex)
            {
                throw new Exception("保存错题本本地新数据错误－" + jsonPath, ex);
            }
        }

        /// <summary>
        /// 读取本地错题本新数据json
        /// </summary>
        private JArray ReadErrorsNewJson(string errorsPath)
        {
            JArray errorsList = null;

            if (File.Exists(errorsPath))
            {
                string json = File.ReadAllText(errorsPath, new UTF8Encoding(false));
                errorsList = JArrayFromJsonString(json);                
            }
            return errorsList;
        }

        /// <summary>
        /// 合并错题列表
        /// </summary>
        private JArray MergeErrorList(ErrorNoteContext context, string resPath, JArray oldErrorList, JArray newErrorList, bool addTimes = false)
        {
            JArray result = new JArray();

            // A null incoming list yields an empty result, and the caller then saves that empty
            // list.
            if (newErrorList == null) return result;

            if (oldErrorList != null)
            {
                foreach (JObject itemNew in newErrorList)
                {
                    bool isNewError = true;
                    foreach (JObject itemOld in oldErrorList)
                    {
                        // Ids are compared as strings; with addTimes set, a repeat only bumps the
                        // stored item's errorTimes, and its images are not copied again.
                        if (itemOld["id"].Value<string>() == itemNew["id"].Value<string>())
                        {
                            if (addTimes)
                                itemOld["errorTimes"] = itemOld["errorTimes"].Value<int>() + 1;
                            isNewError = false;
                            break;
                        }
                    }

                    if (isNewError)
                    {
                        // A new item keeps any non-zero errorTimes it arrives with; 0 becomes 1,
                        // so every stored item counts at least one error.
                        if (itemNew["errorTimes"].Value<int>() == 0)
                            itemNew["errorTimes"] = 1;
                        result.Add(itemNew);
                        CopyErrorRes(context, resPath, itemNew);
                    }
                }
                
                // Old entries, including any errorTimes just incremented, are appended after the
                // new ones, so newest items come first.
                result.Add(oldErrorList.ToArray());
            }
            else
            {
                // With no saved list, every incoming item is new and has its images copied.
                foreach (JObject itemNew in newErrorList)
                {
                    if (itemNew["errorTimes"].Value<int>() == 0)
                        itemNew["errorTimes"] = 1;
                    CopyErrorRes(context, resPath, itemNew);
                    result.Add(itemNew);
                }
            }

            return result;
        }

        /// <summary>
        /// 拷贝错题图片
        /// </summary>
        private bool CopyErrorRes(ErrorNoteContext context, string resPath, JObject itemErrorNote)
        {            
            // Returns false only when there is no res array or it is empty; skipped or missing
            // files still give true.
            JArray itemRes = itemErrorNote["res"] as JArray;
            if (itemRes == null || itemRes.Count == 0)
                return false;

            foreach (JToken resToken in itemRes)
            {
                string resValue = (string)resToken;
                
                // resPath is concatenated directly, so it must end with a separator; for example
                // "C:\data\" plus "img/a.png" resolves to "C:\data\img\a.png".
                string resAbsPath = Path.GetFullPath(resPath + resValue); //资源的绝对路径
                string copyResPath = Path.GetFullPath(context.SubjectPath + resValue.Replace('/', '\\'));
                // Both resolved paths must stay inside their base folders, so a value such as
                // "../x.png" that climbs out of resPath is logged and skipped.
                if (!IsPathInFolder(resPath, resAbsPath) || !IsPathInFolder(context.SubjectPath, copyResPath))
                {
                    _logger.ErrorFormat("保存错题本图片路径无效:{0}", resValue);
                    continue;
                }
                FileInfo resFileInfo = new FileInfo(resAbsPath);
                if (resFileInfo.Exists)
                {
                    string copyResDir = Path.GetDirectoryName(copyResPath);
                    if (!Directory.Exists(copyResDir))
                    {
                        Directory.CreateDirectory(copyResDir);
                    }
                    // The target directory is created first so nested image paths can be copied.
                    CopyFile(resAbsPath, copyResPath, "");
                }
                else
                {
                    _logger.ErrorFormat("保存错题本丢失图片:{0}", resAbsPath);
                }
            }
            return true;
        }

        /// <summary>
        /// 判断绝对路径是否位于指定目录内
        /// </summary>
        private static bool IsPathInFolder(string folder, string fullPath)
        {
            // An empty folder means the current directory. The trailing separator stops a sibling
            // such as "C:\resX\a.png" from matching base "C:\res", since the prefix compared is
            // "C:\res\".
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseFull += Path.DirectorySeparatorChar;
            // The comparison ignores case, matching Windows path rules.
            return fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }


        /// <summary>
        /// 内部删除错题
        /// </summary>
        private void InternalDeleteTopic(string subjectId, string errorItemId)
        {
            ErrorNoteContext context = CreateContext();
            // Looks up the subject's folder by matching column 0 (id) and taking column 2,
            // mirroring the _subjects layout used in the save loop.
            context.SubjectName = GetSubjectValueByCriteria(0, subjectId, 2);
            SaveDeleteTopic(context.ErrosJsonDeletePath, errorItemId);          
        }

        /// <summary>
        /// 设置错题次数
        /// </summary>
        private void SetTopicCount(ErrorNoteContext localContext, JArray serverOldErrors)
        {
            // Example: an id logged three times in the add file, with errorTimes 2 in the list
            // passed in, ends with errorTimes 5; ids not in the log keep their count.
            Dictionary<string, int> addErrorList = ReadAddTopic(localContext.ErrosJsonNewPath);
            foreach (JToken error in serverOldErrors)
            {
                int addValue = 0;
                string errId = error["id"].Value<string>();
                if (addErrorList.ContainsKey(errId))
                {
                    addValue = addErrorList[errId];
                }
                // Throws if an entry lacks errorTimes.
                error["errorTimes"] = (error["errorTimes"].Value<int>() + addValue);
            }
        }

        /// <summary>
        /// 合并deleteTopic，存在的数据删除
        /// </summary>
        private void MergeDeleteTopic(JArray errorList, string topicDeletedPath)
        {
            List<string> deleteErrorList = ReadDeleteTopic(topicDeletedPath);
            if (deleteErrorList.Count > 0)
            {
                // Matches are gathered first and removed in a second loop because removing from
                // errorList while enumerating it would change the collection being iterated.
                List<JToken> deleteItems = new List<JToken>();
                foreach (JToken error in errorList)
                {
                    if (deleteErrorList.Contains(error["id"].Value<string>()))
                    {
                        deleteItems.Add(error);
                    }
                }

                foreach (JToken deleteItem in deleteItems)
                {
                    errorList.Remove(deleteItem);
                }
            }
        }

        /// <summary>
        /// 保存“增加”错题项
        /// </summary>
        private void SaveAddTopic(string addPath, JArray newErrorList)
        {
            string s = "";
            foreach (JObject itemNew in newErrorList)
            {
                // Each line is "id-time". ReadAddTopic splits at the first '-', so the id portion
                // ends there.
                s += string.Format("{0}-{1}" + Environment.NewLine, itemNew["id"].Value<string>(), DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss"));
            }

            // Appends rather than overwrites, so the log grows with every save and each line
            // counts as one extra error.
            File.AppendAllText(addPath, s, new UTF8Encoding(false));
        }


        /// <summary>
        /// 读取“增加”错题项
        /// </summary>
        private Dictionary<string, int> ReadAddTopic(string addPath)
        {
            Dictionary<string, int> result = new Dictionary<string, int>();

            if (File.Exists(addPath))
            {
                string fileContent = File.ReadAllText(addPath, new UTF8Encoding(false));
                // Blank lines are dropped; an entry is counted once per line, so an id saved twice
                // maps to 2.
                string[] arrTopicList = fileContent.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string topicItem in arrTopicList)
                {
                    int x = topicItem.IndexOf('-');
                    string errId = topicItem.Substring(0, x);
                    string saveTime = topicItem.Substring(x + 1);
                    if (result.ContainsKey(errId))
                        result[errId]++;
                    else
                        result.Add(errId, 1);
                }
            }
            return result;
        }

        /// <summary>
        /// 保存“删除”错题项
        /// </summary>
        private void SaveDeleteTopic(string deletedPath, string errorItemId)
        {
            string fileContent = "";
            // A missing file is treated as an empty log.
            if (File.Exists(deletedPath))
            {
                fileContent = File.ReadAllText(deletedPath, new UTF8Encoding(false));
            }
           
            string[] arrDelTopicList = fileContent.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // An id already present leaves the file untouched, so repeated deletes never duplicate
            // lines.
            foreach (string topicID in arrDelTopicList)
            {
                if (topicID == errorItemId)
                    return;
            }

            fileContent = fileContent + errorItemId + Environment.NewLine;
            // The whole log is rewritten with the new id appended on its own line.
            File.WriteAllText(deletedPath, fileContent, new UTF8Encoding(false));
        }

        /// <summary>
        /// 读取deleteTopic
        /// </summary>
        private List<string> ReadDeleteTopic(string deletePath)
        {
            List<string> resultList = new List<string>();
            if (File.Exists(deletePath))
            {
                string fileContent = File.ReadAllText(deletePath, new UTF8Encoding(false));
                string[] arrTopicList = fileContent.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string topic in arrTopicList)
                {
                    // Duplicates are filtered so each id appears once in the result.
                    if (!resultList.Contains(topic))
                    {
                        resultList.Add(topic);
                    }
                }
            }
            return resultList;
        }

        /// <summary>
        /// 保存版本信息
        /// </summary>
        private void SaveErrorsVersion(string versionPath, Dictionary<string, SyncVersion> verList)
        {
            try
            {
                JArray array = new JArray();
                // Writes {"version":[{"subjectId":..,"versionNum":..}]}, the shape
                // ReadErrorsVersion and GetErrorsVersion expect; versionNum is whatever
                // SyncVersion.ToString returns.
                foreach (string key in verList.Keys)
                {
                    JObject jo = new JObject();
                    jo["subjectId"] = key;
                    jo["versionNum"] = verList[key].ToString();
                    array.Add(jo);
                }

                JObject json = new JObject();
                json["version"] = array;
                string strVersion = JsonConvert.SerializeObject(json);
                File.WriteAllText(versionPath, strVersion, new UTF8Encoding(false));
            }
            catch (Exception ex)
            {
                throw new Exception("保存错题本版本错误－" + versionPath, ex);
            }
        }

        /// <summary>
        /// 读取版本信息
        /// </summary>
        private JObject ReadErrorsVersion(string versionPath)
        {
            JObject versionJson = null;
            // A missing file returns null, which GetErrorsVersion turns into a default version per
            // subject; unparsable content throws ArgumentException.
            if (File.Exists(versionPath))
            {
                try
                {
                    string json = File.ReadAllText(versionPath, new UTF8Encoding(false));                    
                    versionJson = JObject.Parse(json);
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("version.json格式不正确", ex);
                }
            }
            return versionJson;
        }

        /// <summary>
        /// 获取版本内容
        /// </summary>
        private SyncVersion GetErrorsVersion(JObject verJson, string sujectID)
        {
            SyncVersion version = new SyncVersion() { };
            if (verJson != null)
            {
                try
                {
                    // A missing "version" key, a non-numeric part or fewer than four dot-separated
                    // parts all land in the catch below.
                    JArray array = verJson.SelectToken("version").Value<JArray>();

                    // If the subject has no entry, strVersion stays null and the default version is used.
                    // A malformed entry is reported as a version format error.
                    string strVersion = null;
                    for (int i = 0; i < array.Count; i++)
                    {
                        if (array[i]["subjectId"].Value<string>()  == sujectID)
                        {
                            strVersion = array[i]["versionNum"].Value<string>();                            
                            break;
                        }
                    }
                    if (strVersion == null)
                        return version;
                    // Example: "2.abc.5.7" gives VersionNumber 2, ClinetId "abc", SyncNumber 5 and
                    // UpdateNumber 7.
                    string[] nums = strVersion.Split('.');
                    version.VersionNumber = Convert.ToInt32(nums[0]);
                    version.ClinetId = nums[1];
                    version.SyncNumber = Convert.ToInt32(nums[2]);
                    version.UpdateNumber = Convert.ToInt32(nums[3]);
                }
                catch (Exception)
                {
                    throw new ArgumentException("版本格式不正确！正确格式如:1.1.0.0");
                }
            }
            return version;
        }

        /// <summary>
        /// 保存info.json，用于客户端界面的展示
        /// </summary>
        private void SaveErrorsInfo(ErrorNoteContext context, List<ErrorNoteSubjectInfoViewModel> infoList)
        {
            try
            {
                // Rewrites the entire file from infoList, so subjects absent from the list
                // disappear from it.
                ErrorNoteInfoViewModel info = new ErrorNoteInfoViewModel() { };
                info.subjects = infoList;
                string strInfo = JsonConvert.SerializeObject(info);
                File.WriteAllText(context.InfoPath, strInfo, new UTF8Encoding(false));                
            }
            catch (Exception ex)
            {
                throw new Exception("保存错题本信息错误－" + context.InfoPath, ex);
            }
        }

        /// <summary>
        /// 读取info.json
        /// </summary>
        private JArray ReadErrorsInfo(string jsonPath)
        {
            JArray infoJA = null;
            // Returns null when the file is missing; the file must be an object whose "subjects"
            // value is an array.
            if (File.Exists(jsonPath))
            {
                try
                {
                    string json = File.ReadAllText(jsonPath, new UTF8Encoding(false));
                    JObject infoJson = JObject.Parse(json);
                    infoJA = infoJson["subjects"].Value<JArray>();
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("info.json格式不正确", ex);
                }
            }
            return infoJA;
        }

        /// <summary>
        /// 获取科目错题信息
        /// </summary>
        private ErrorNoteSubjectInfoViewModel GetErrorsInfo(JArray infoJson, string sujectID)
        {
            ErrorNoteSubjectInfoViewModel info = new ErrorNoteSubjectInfoViewModel();

            // A null array or an unknown id yields a blank model, with errorCount 0 unless found.
            if (infoJson != null)
            {
                try
                {                    
                    foreach (JObject subjectInfo in infoJson)
                    {
                        // The first entry with a matching id wins; any entry missing a read field
                        // raises the ArgumentException below.
                        if (subjectInfo["id"].Value<string>() == sujectID)
                        {
                            info.id = subjectInfo["id"].Value<string>();
                            info.name = subjectInfo["name"].Value<string>();
                            info.title = subjectInfo["title"].Value<string>();
                            info.errorCount = subjectInfo["errorCount"].Value<int>();
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("错题信息不正确！json.info", ex);
                }
            }
            return info;
        }
        #endregion     
    }
}
