/*
 * Writes XML description files for resource upload tasks. The long public overload packs its
 * arguments into an adjuncte, a resource_type that holds that one attachment, and a task_res that
 * wraps them. The private overload then serializes the task_res to the target path. The
 * commodity/resource overload maps database records and the current user from GlobalVariant onto
 * those arguments. The Boolean result reports only whether the file was written.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using DorlaTo.Common.Global;
using DorlaTo.Model.Database;
using log4net;
using System.Reflection;
using DorlaTo.ResourceTaskMaker.Model;

namespace DorlaTo.ResourceTaskMaker
{
    public class TaskXmlService
    {
        public bool MakeDscrpFile(string dscrpFileName, int app_id, int model_id, string oprate_class, string desc,
            string create_time, string oprate_user, bool is_upload, string resource_id, string old_resource_id,
            string title, int s_state, int s_creator, string s_creator_name, string s_create_time, int index_id,
            string chapter_ids, string keywords, string resume, int type, int year, string adaptive_type,
            int source_type, string book_edition, int s_state_operator, string s_state_operator_name,
            string s_state_time, string chapter_names, string book_id, string book_name, int publicsher_id,
            string publicsher, int fascicule_id, string fascicule, int grade_level_id, string grade_level,
            int subject_id, string subject, int phase_id, string phase, string md5, string knowledges,
            string knowledge_ids, string scores, string data_modified_time,
            string filename, string format_name, int format, int mediatype, string mediatype_name, string type_content, int type_content_id,
            string content, long size)
        {
            // Exactly one attachment is described per file.
            adjuncte adjunctmodel = new adjuncte
            {
                filename = filename,
                format_name = format_name,
                format = format,
                mediatype = mediatype,
                mediatype_name = mediatype_name,
                type_content = type_content,
                type_content_id = type_content_id,
                content = content,
                size = size,
            };

            resource_type resource = new resource_type
            {
                resource_id = resource_id,
                old_resource_id = old_resource_id,
                title = title,
                s_state = s_state,
                s_creator = s_creator,
                s_creator_name = s_creator_name,
                s_create_time = s_create_time,
                index_id = index_id,
                chapter_ids = chapter_ids,
                keywords = keywords,
                resume = resume,
                type = type,
                year = year,
                adaptive_type = adaptive_type,
                source_type = source_type,
                book_edition = book_edition,
                s_state_operator = s_state_operator,
                s_state_operator_name = s_state_operator_name,
                s_state_time = s_state_time,
                chapter_names = chapter_names,
                book_id = book_id,
                book_name = book_name,
                publicsher_id = publicsher_id,
                publicsher = publicsher,
                fascicule_id = fascicule_id,
                fascicule = fascicule,
                grade_level_id = grade_level_id,
                grade_level = grade_level,
                subject_id = subject_id,
                subject = subject,
                phase_id = phase_id,
                phase = phase,
                md5 = md5,
                knowledges = knowledges,
                knowledge_ids = knowledge_ids,
                scores = scores,
                data_modified_time = data_modified_time,

            };

            resource.adjunctes = new List<adjuncte>();

            resource.adjunctes.Add(adjunctmodel);
            // The creator organisation always comes from the logged-in user, not from the
            // arguments.
            resource.creator_org_id = GlobalVariant.Instance.User.org_id;
            resource.creator_org_name = GlobalVariant.Instance.User.org_name;

            task_res tr = new task_res
            {
                app_id = app_id,
                model_id = model_id,
                oprate_class = oprate_class,
                desc = desc,
                create_time = create_time,
                oprate_user = oprate_user,
                is_upload = is_upload,
                resource = resource

            };

            // False means serialization or file creation failed; the exception has already been
            // logged.
            return MakeDscrpFile(tr, dscrpFileName);
        }

        public bool MakeDscrpFile(DorlaTo.Model.Database.commidity com, DorlaTo.Model.Database.resource res, string dscrpLocalFileName)
        {
            // The resource id fills both resource_id and old_resource_id. Empty numeric strings on
            // the commodity or resource map to -1, but a non-numeric string makes Int32.Parse
            // throw FormatException, which leaves this method uncaught. A null res.size makes
            // .Value throw InvalidOperationException.
            bool ret = MakeDscrpFile(
                dscrpLocalFileName, 1, 1, "ResourceUploader", res.description, res.create_time, GlobalVariant.Instance.User.account, true, //--task_res
                //--resource_type
                res.id, res.id, res.title, 110,
                string.IsNullOrEmpty(GlobalVariant.Instance.User.id) ? -1 : Int32.Parse(GlobalVariant.Instance.User.id),
                string.IsNullOrEmpty(GlobalVariant.Instance.User.name) ? GlobalVariant.Instance.User.account : GlobalVariant.Instance.User.name,
                res.create_time, (int)res.index_id, res.chapter_id, null, null, 0, 0, "30", 2, null,
                string.IsNullOrEmpty(GlobalVariant.Instance.User.id) ? -1 : Int32.Parse(GlobalVariant.Instance.User.id), GlobalVariant.Instance.User.account, DateTime.Now.ToString("s"),
                res.chapter_name, res.commidity_platform_id, res.book_name,
                string.IsNullOrEmpty(com.publisher_id) ? -1 : Int32.Parse(com.publisher_id), com.publisher, string.IsNullOrEmpty(com.fascicule_id) ? -1 : Int32.Parse(com.fascicule_id), com.fascicule, string.IsNullOrEmpty(com.grade_level_id) ? -1 : Int32.Parse(com.grade_level_id), com.grade_level,
                string.IsNullOrEmpty(com.subject_id) ? -1 : Int32.Parse(com.subject_id), com.subject, string.IsNullOrEmpty(com.phase_id) ? -1 : Int32.Parse(com.phase_id), com.phase, com.md5, null, null, null, res.last_chage_time,
                //--adjuncte
                 GetResRemoteShortFileName(res), res.format_name, string.IsNullOrEmpty(res.res_format) ? -1 : Int32.Parse(res.res_format),
                string.IsNullOrEmpty(res.res_media_type) ? -1 : Int32.Parse(res.res_media_type), res.res_media_type_name, res.res_content_type_name,
                string.IsNullOrEmpty(res.res_content_type) ? -1 : Int32.Parse(res.res_content_type), null, res.size.Value);
            // Logged at debug level here in addition to the error logged when the write failed.
            if (!ret)
            {
                _logger.DebugFormat("生成描述文件失败: {0}", dscrpLocalFileName);
            }
            return ret;
        }

        private string GetResRemoteShortFileName(resource res)
        {
            // The remote name is the resource id plus its type name: id "abc" with type "mp4"
            // gives "abc.mp4".
            return res.id + "." + res.res_type_name;
        }

        private bool MakeDscrpFile(task_res t, string dscrpFileName)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(task_res));
                // FileMode.Create overwrites any existing file at this path.
                FileStream fs = new FileStream(dscrpFileName, FileMode.Create);
                ser.Serialize(fs, t);
                fs.Close();
            }
            catch (Exception ex)
            {
                // Every exception is caught here, logged with its message, and turned into false.
                _logger.ErrorFormat("Make task_res xml fail: {0}", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shared by every instance and named after the declaring type, TaskXmlService.
        /// </summary>
        static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
