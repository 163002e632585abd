/*
 * Each method runs one parameterized statement through the shared SqliteDBHelper instance. Rows
 * are picked by student, course and reference type together. Calling Delete and then Add for each
 * chosen item therefore replaces one kind of link for a course. GetBy turns the returned rows back
 * into models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DorlaTo.Common.DBHelper;
using DorlaTo.Model.Database;

namespace DorlaTo.Schedule.Dao
{
    /// <summary>
    /// Data access for rel_schedule_resource_user: the books and coursewares linked to a course.
    /// </summary>
    public class DalScheduleRef
    {
        public void Add(rel_schedule_resource_user model)
        {
            // Any id the caller set is replaced by a new GUID written as 32 hex characters without
            // hyphens. The caller's model carries the new id after the call.
            model.id = Guid.NewGuid().ToString().Replace("-", "");
            SqliteDBHelper.GetInstance.ExecuteNonQuery(
                "insert into rel_schedule_resource_user (id,app_student_id,schedule_course_id,res_ref,ext,res_path,ref_type,schedule_type,title,schedule_date) " +
                "values (@id,@app_student_id,@schedule_course_id,@res_ref,@ext,@res_path,@ref_type,@schedule_type,@title,@schedule_date)",
                new Dictionary<string, object>
                {
                    { "@id", model.id }, { "@app_student_id", model.app_student_id }, { "@schedule_course_id", model.schedule_course_id },
                    { "@res_ref", model.res_ref }, { "@ext", model.ext }, { "@res_path", model.res_path }, { "@ref_type", model.ref_type },
                    { "@schedule_type", model.schedule_type }, { "@title", model.title }, { "@schedule_date", model.schedule_date }
                });
        }

        /// <summary>
        /// Removes every link matching all three values. If nothing matches, nothing is removed.
        /// </summary>
        public void Delete(string userid, string courseid, string reftype)
        {
            SqliteDBHelper.GetInstance.ExecuteNonQuery(
                "delete from rel_schedule_resource_user where app_student_id=@user and schedule_course_id=@course and ref_type=@type",
                new Dictionary<string, object> { { "@user", userid }, { "@course", courseid }, { "@type", reftype } });
        }

        /// <summary>
        /// The argument order here is course then user, unlike Delete, which takes user then
        /// course.
        /// </summary>
        public List<rel_schedule_resource_user> GetBy(string courseid, string userid, string reftype)
        {
            DataSet ds = SqliteDBHelper.GetInstance.ExecuteDataSet(CommandType.Text,
                "select * from rel_schedule_resource_user where app_student_id=@user and schedule_course_id=@course and ref_type=@type",
                new Dictionary<string, object> { { "@user", userid }, { "@course", courseid }, { "@type", reftype } });
            var list = new List<rel_schedule_resource_user>();
            // With no result set, the method returns an empty list and never null.
            if (ds == null || ds.Tables.Count == 0)
            {
                return list;
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // A NULL res_ref becomes 0. Other NULL columns become "" through DBNull's
                // ToString.
                list.Add(new rel_schedule_resource_user
                {
                    id = dr["id"].ToString(),
                    app_student_id = dr["app_student_id"].ToString(),
                    schedule_course_id = dr["schedule_course_id"].ToString(),
                    res_ref = dr["res_ref"] == DBNull.Value ? 0 : Convert.ToInt64(dr["res_ref"]),
                    ext = dr["ext"].ToString(),
                    res_path = dr["res_path"].ToString(),
                    ref_type = dr["ref_type"].ToString(),
                    schedule_type = dr["schedule_type"].ToString(),
                    title = dr["title"].ToString(),
                    schedule_date = dr["schedule_date"].ToString()
                });
            }
            return list;
        }
    }
}
