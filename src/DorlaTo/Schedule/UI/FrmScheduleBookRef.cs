/*
 * A schedule form lists the user's shelf books as checkable rows so they can be linked to one
 * schedule course. On Load the list is built, and each book starts checked when a saved book
 * reference for the course already points to its id. InsertRef then replaces the stored book
 * references with one per checked row, keeps them in ResourceRef, and marks the schedule model 1
 * or 0 depending on whether any were saved. ScheduleData must be set before the form loads,
 * because building the list and saving both read it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Platform.Error;
using DorlaTo.Platform.Util;
using DorlaTo.Model.Database;
using DorlaTo.Schedule.ScheduleCourse;
using DorlaTo.Common.Global;

namespace DorlaTo.Schedule.UI
{
    public partial class FrmScheduleBookRef : FrmScheduleBase
    {
        ListView listView1;
        private List<rel_schedule_resource_user> _refs;
        private schedule_course _coursemodel;

        public schedule_course ScheduleData
        {
            get { return _coursemodel; }
            set { _coursemodel = value; }
        }

        public List<rel_schedule_resource_user> ResourceRef
        {
            get { return _refs; }
        }

        public FrmScheduleBookRef()
        {
            this.Load += new EventHandler(FrmScheduleBookRef_Load);
        }

        public override void InsertRef()
        {
            ExcepionHandler.TryCatchUILayer(() =>
            {
                // Existing book references for the course are removed first, so the stored set is
                // replaced by the current checks rather than added to.
                ScheduleCourseService.GetInstance.DelScheduleRef(_coursemodel.app_student_id, _coursemodel.courseid, ScheduleFiledeFine.BookRef);
                _refs = new List<rel_schedule_resource_user>();
                rel_schedule_resource_user r = null;
                commidity c = null;
                foreach (ListViewItem item in listView1.CheckedItems)
                {
                    r = new rel_schedule_resource_user();
                    // Tag holds the commidity set in CreateListView; its id goes into res_path,
                    // which GetSelected later matches against.
                    c = item.Tag as commidity;
                    r.ext = c.com_type_name;
                    r.res_ref = 0;
                    r.ref_type = ScheduleFiledeFine.BookRef;
                    r.res_path = c.id;
                    r.schedule_course_id = _coursemodel.courseid;  //此处为model的id，不是课表id
                    r.schedule_date = _coursemodel.schedule_date;
                    r.schedule_type = "教材";
                    r.title = item.Text;
                    // The new row takes the logged-in user's id, while the delete and the model
                    // update use the course model's app_student_id.
                    r.app_student_id = GlobalVariant.Instance.User.id;
                    ScheduleCourseService.GetInstance.SaveScheduleRef(r);
                    _refs.Add(r);
                }

                // _refs was just assigned, so only the count matters here; unchecking every row
                // saves nothing and writes flag 0.
                if (_refs == null || _refs.Count == 0)
                {
                    ScheduleCourseService.GetInstance.UpdateScheduleModel(_coursemodel.id, ScheduleFiledeFine.BookRef, _coursemodel.schedule_date, _coursemodel.app_student_id, 0);
                }
                else
                {
                    ScheduleCourseService.GetInstance.UpdateScheduleModel(_coursemodel.id, ScheduleFiledeFine.BookRef, _coursemodel.schedule_date, _coursemodel.app_student_id, 1);
                }
            }, ErrorCode.DBOperatorFail, null, null);
        }

        /// <summary>
        /// Only the checkboxes in the list are cleared; stored references stay as they are until
        /// InsertRef runs.
        /// </summary>
        public override void UnSelectRef()
        {
            foreach (ListViewItem item in listView1.CheckedItems)
            {
                if (item.Checked)
                {
                    item.Checked = false;
                }
            }
        }

        /// <summary>
        /// listView1 is created here and not in the designer, so InsertRef and UnSelectRef need
        /// Load to have run first.
        /// </summary>
        void FrmScheduleBookRef_Load(object sender, EventArgs e)
        {
            ExcepionHandler.TryCatchUILayer(() =>
            {
                CreateListView();
                this.AddControl(listView1);
            }, ErrorCode.GetReadSettingDataErrorCode, null, null);
        }

        private void CreateListView()
        {
            listView1 = new ListView();
            listView1.Items.Clear();
            listView1.CheckBoxes = true;
            listView1.View = View.Details;

            ColumnHeader col = new ColumnHeader();
            col.Text = "Title";
            col.Width = 300;
            listView1.Columns.AddRange(new ColumnHeader[] { col });
            // The single 300-pixel column shows only titles, and hiding the header leaves a plain
            // checklist.
            listView1.HeaderStyle = ColumnHeaderStyle.None;

            List<commidity> commidities = ReadBookService.GetInstance().GetMyShlefBooks();
            // With no shelf books the list stays empty and _refs is not loaded, so it keeps its
            // earlier value, which is null if nothing was loaded before.
            if (commidities == null)
            {
                return;
            }

            // References are fetched before the rows are built so that GetSelected can check each
            // book against them.
            _refs = ScheduleCourseService.GetInstance.GetScheduleRefDataBy(_coursemodel.courseid, _coursemodel.app_student_id,ScheduleFiledeFine.BookRef);

            ListViewItem item = null;

            foreach (commidity c in commidities)
            {
                item = new ListViewItem();
                item.Tag = c;
                item.Text = c.com_name;
                item.Checked = this.GetSelected(c);
                listView1.Items.Add(item);
            }

        }

        /// <summary>
        /// Searches the loaded references for one whose res_path equals the book's id; e.g. a saved
        /// reference whose res_path matches a book's id makes that book's row start checked.
        /// </summary>
        private bool GetSelected(commidity commidity)
        {
            if (_refs == null || _refs.Count == 0)
            {
                return false;
            }
            rel_schedule_resource_user ref_user = _refs.Find(resourceref => { return commidity.id == resourceref.res_path; });
            if (ref_user != null)
            {
                return true;
            }

            return false;
        }
    }
}
