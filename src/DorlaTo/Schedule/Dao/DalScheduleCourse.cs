/*
 * Reads and writes rows of the SQLite schedule_course table through the SqliteDBHelper singleton,
 * building each statement as SQL text. String values go through Escape, and date filters use the
 * sortable "s" pattern (yyyy-MM-ddTHH:mm:ss) of the day's midnight, so text comparison follows
 * date order. The readers map each row into a schedule_course and load a Bitmap from a path
 * relative to ScheduleFiledeFine.AppPath. Add writes columns by reflecting over the model's
 * properties; the delete and update methods run non-queries.
 */
using System;
using System.Collections.Generic;


using System.Linq;
using System.Text;
using System.Data;
using DorlaTo.Common.DBHelper;
using DorlaTo.Model.Database;
using DorlaTo.Common;
using System.IO;
using System.Reflection;

namespace DorlaTo.Schedule.Dao
{
    public class DalScheduleCourse
    {
        /// <summary>
        /// 获取课表数据
        /// </summary>
        /// <param name="datetime"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public List<schedule_course> GetSelectedDayCourse(DateTime datetime, string userid)
        {
            List<schedule_course> pmodel = new List<schedule_course>();

            StringBuilder sbsql = new StringBuilder();
            sbsql.Append("select * from schedule_course ");
            // This is an equality test on text, so it matches only rows whose stored schedule_date
            // is exactly yyyy-MM-ddT00:00:00 for that day.
            sbsql.AppendFormat(" where schedule_date = '{0}'", datetime.Date.ToString("s"));

            sbsql.AppendFormat(" and app_student_id= '{0}'", Escape(userid));


            DataSet ds = SqliteDBHelper.GetInstance.ExecuteDataSet(sbsql.ToString());

            // Returns null, not an empty list, both when no table comes back and when the table
            // has no rows.
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }

            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }

            schedule_course model = null;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                model = new schedule_course();
                model.app_student_id = dr["app_student_id"].ToString();
                model.id = dr["id"].ToString();
                model.schedule_date_str = dr["schedule_date_str"].ToString();
                model.schedule_date = Convert.ToString(dr["schedule_date"].ToString());
                // Convert.ToInt32 throws on DBNull, so the four ref columns must hold values in
                // every row.
                model.resourse_ref = Convert.ToInt32(dr["resourse_ref"]);
                model.other_ref = Convert.ToInt32(dr["other_ref"]);
                model.course_ware_ref = Convert.ToInt32(dr["course_ware_ref"]);
                model.course_name = dr["course_name"] == null ? "" : dr["course_name"].ToString();
                if (dr["course_image_path"] != null && !string.IsNullOrEmpty(dr["course_image_path"].ToString()))
                {
                    // Bitmap throws if the file is missing, so a non-empty course_image_path must
                    // point to an existing file under AppPath.
                    model.CourseImage = new System.Drawing.Bitmap(Path.Combine(ScheduleFiledeFine.AppPath, dr["course_image_path"].ToString()));
                }
                model.book_ref = Convert.ToInt32(dr["book_ref"]);
                model.courseid = dr["courseid"].ToString();

                pmodel.Add(model);
            }
            return pmodel;
        }
        /// <summary>
        /// 按日删除课程安排
        /// </summary>
        /// <param name="datetime"></param>
        /// <param name="userid"></param>
        public void DeleteDayCourse(DateTime datetime, string userid)
        {
            StringBuilder sbsql = new StringBuilder();
            sbsql.Append("delete from schedule_course ");
            // Uses >=, so rows for this day and for every later day of the student are removed.
            sbsql.AppendFormat(" where schedule_date >= '{0}'", datetime.Date.ToString("s"));

            sbsql.AppendFormat(" and app_student_id= '{0}'", Escape(userid));

            SqliteDBHelper.GetInstance.ExecuteNonQuery(sbsql.ToString());
        }

        /// <summary>
        /// 按前台的列集合组合成insert的sql，单条记录
        /// </summary>
        /// <param name="coursemodel"></param>
        /// <returns></returns>
        public int Add(schedule_course coursemodel)
        {
            var sbsqlinto = new StringBuilder();
            var sbsqlcolumns = new StringBuilder();
            var sbsqlvalues = new StringBuilder();
            var strsql = "";
            // Overwrites the caller's id with a new 32-character hex Guid, so the caller's model
            // carries the stored id afterwards.
            coursemodel.id = Guid.NewGuid().ToString().Replace("-", "");
            var tp = typeof(schedule_course);
            var piArr = tp.GetProperties();
            object obj = null;
            var tblname = "schedule_course";
            sbsqlinto.AppendFormat("insert into {0} ", tblname);
            // Columns and values are appended in the same iteration, so they stay paired whatever
            // order GetProperties returns. Column names are the lower-cased property names, so
            // each remaining property must match a table column.
            foreach (var pi in piArr)
            {
                // Name checks are case-insensitive. These three properties are skipped and never
                // written.
                if (pi.Name.ToLower() == "courseimage" || pi.Name.ToLower() == "entitykey" || pi.Name.ToLower() == "entitystate")
                {
                    continue;
                }

                if (pi.Name.ToLower() == "schedule_date")
                {
                    sbsqlcolumns.AppendFormat("{0},", pi.Name.ToLower());
                    obj = pi.GetValue(coursemodel, null);
                    // The date is parsed with Convert.ToDateTime and rewritten in the "s" pattern,
                    // keeping its time of day.
                    sbsqlvalues.AppendFormat("'{0}',", Convert.ToDateTime(obj).ToString("s"));
                    continue;
                }

                sbsqlcolumns.AppendFormat("{0},", pi.Name.ToLower());
                obj = pi.GetValue(coursemodel, null);
                // All other values are stored as quoted text, numbers included; a null property
                // becomes an empty literal, since Convert.ToString(null) returns an empty string.
                sbsqlvalues.AppendFormat("'{0}',", Escape(Convert.ToString(obj)));
            }

            // Removes the trailing comma left by the loop. With properties id and course_name, the
            // statement becomes insert into schedule_course (id,course_name) values('…','…').
            sbsqlcolumns = sbsqlcolumns.Remove(sbsqlcolumns.Length - 1, 1);
            sbsqlvalues = sbsqlvalues.Remove(sbsqlvalues.Length - 1, 1);

            strsql = string.Format("{0} ({1})  values({2})", sbsqlinto.ToString(), sbsqlcolumns.ToString(), sbsqlvalues.ToString());

            return SqliteDBHelper.GetInstance.ExecuteNonQuery(strsql);
        }

        public void DeleteBy(DateTime dt1, DateTime dt2, string userid)
        {
            var sql = new StringBuilder();
            sql.AppendFormat("delete from schedule_course where app_student_id='{0}'", Escape(userid));
            // DateTime.MaxValue on either side means no bound. The range is [dt1, dt2) by date, so
            // passing MaxValue as dt1 deletes everything before dt2.
            if (dt1 != DateTime.MaxValue)
            {

                sql.AppendFormat("and schedule_date>='{0}' ", dt1.Date.ToString("s"));
            }

            if (dt2 != DateTime.MaxValue)
            {
                sql.AppendFormat("and schedule_date<'{0}' ", dt2.Date.ToString("s"));
            }

            SqliteDBHelper.GetInstance.ExecuteNonQuery(sql.ToString());
        }

        /// <summary>
        /// 更新课程安排
        /// </summary>
        /// <param name="ScheduleID"></param>
        /// <param name="type"></param>
        /// <param name="date"></param>
        /// <param name="userid"></param>
        /// <param name="state"></param>
        public void Update(string ScheduleID, string type, string date, string userid, int state)
        {
            var sbsql = new StringBuilder();
            var strsql = "";
            sbsql.Clear();
            sbsql.Append(" update schedule_course ");
            // type is compared with ScheduleFiledeFine.BookRef, TaskRef and WareRef to pick
            // book_ref, resourse_ref or course_ware_ref; state is written unquoted as an integer.
            if (type == ScheduleFiledeFine.BookRef)
            {
                sbsql.AppendFormat("set book_ref = {0} ", state);
            }
            else if (type == ScheduleFiledeFine.TaskRef)
            {
                sbsql.AppendFormat("set resourse_ref = {0} ", state);
            }
            else if (type == ScheduleFiledeFine.WareRef)
            {
                sbsql.AppendFormat("set course_ware_ref = {0} ", state);
            }

            // Selects the row by id alone.
            sbsql.AppendFormat(" where id='{0}' ", Escape(ScheduleID));
            strsql = sbsql.ToString();

            SqliteDBHelper.GetInstance.ExecuteNonQuery(strsql);
        }

        /// <summary>
        /// 按时间区间获得课表
        /// </summary>
        /// <param name="datetime1"></param>
        /// <param name="datetime2"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public List<schedule_course> GetDataCourse(DateTime datetime1, DateTime datetime2, string userid)
        {
            List<schedule_course> pmodel = new List<schedule_course>();

            StringBuilder sbsql = new StringBuilder();
            // The 1=1 lets every optional filter below begin with "and".
            sbsql.Append("select * from schedule_course where 1=1 ");

            // As in DeleteBy, DateTime.MaxValue skips a bound, and the range is [datetime1,
            // datetime2) by date.
            if (datetime1 != DateTime.MaxValue)
            {
                sbsql.AppendFormat(" and schedule_date >= '{0}'", datetime1.Date.ToString("s"));
            }

            if (datetime2 != DateTime.MaxValue)
            {
                sbsql.AppendFormat(" and schedule_date < '{0}'", datetime2.Date.ToString("s"));
            }

            sbsql.AppendFormat(" and app_student_id= '{0}'", Escape(userid));


            DataSet ds = SqliteDBHelper.GetInstance.ExecuteDataSet(sbsql.ToString());

            // Unlike GetSelectedDayCourse, a table with no rows yields an empty list; null comes
            // back only when there is no table.
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }

            schedule_course model = null;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                model = new schedule_course();
                model.app_student_id = dr["app_student_id"].ToString();
                model.id = dr["id"].ToString();
                model.schedule_date_str = dr["schedule_date_str"].ToString();
                model.schedule_date = dr["schedule_date"].ToString();
                model.resourse_ref = Convert.ToInt32( dr["resourse_ref"]);
                model.other_ref = Convert.ToInt32(dr["other_ref"]);
                model.course_ware_ref = Convert.ToInt32(dr["course_ware_ref"]);
                model.course_name = dr["course_name"] == null ? "" : dr["course_name"].ToString();
                if (dr["course_image_path"] != null && !string.IsNullOrEmpty(dr["course_image_path"].ToString()))
                {
                    model.CourseImage = new System.Drawing.Bitmap(Path.Combine(ScheduleFiledeFine.AppPath, dr["course_image_path"].ToString()));
                }
                model.book_ref = Convert.ToInt32(dr["book_ref"]);
                model.courseid = dr["courseid"].ToString();

                pmodel.Add(model);
            }

            return pmodel;
        }

        /// <summary>
        /// 转义sql字符串中的单引号
        /// </summary>
        private static string Escape(string value)
        {
            // Doubles each single quote so the value stays inside its quoted literal, so O'Neil
            // becomes O''Neil. Null stays null, and string.Format renders a null argument as an
            // empty string.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
