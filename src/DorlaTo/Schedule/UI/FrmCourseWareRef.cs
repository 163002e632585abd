/*
 * Lists the current user's projects as checkable rows and pre-checks those the schedule course
 * already references as ware refs. InsertRef then writes the checked rows back as refs.
 * ScheduleData must be set before the form loads, because CreateListView and InsertRef both read
 * the course's ids and date. `_refs` holds the refs read on load and is rebuilt from the checked
 * rows on each InsertRef, and ResourceRef exposes it to callers.
 */
using System;
using System.Collections.Generic;


using System.Windows.Forms;
using DorlaTo.Schedule.ScheduleCourse;
using DorlaTo.Common.Global;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Util;
using DorlaTo.Platform.Error;
using DorlaTo.Model.Database;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.Schedule.UI
{
    public class FrmCourseWareRef : FrmScheduleBase
    {
        private ListView listView1;
        /// <summary>
        /// Ware-type refs for the current course. They are loaded in CreateListView and replaced in
        /// InsertRef. The list stays null if the project list comes back null before any load.
        /// </summary>
        private List<rel_schedule_resource_user> _refs;

        /// <summary>
        /// Set through ScheduleData and must be non-null by load time; courseid, app_student_id, id
        /// and schedule_date are all read from it.
        /// </summary>
        private schedule_course _coursemodel;
        private System.ComponentModel.IContainer components;

        public schedule_course ScheduleData
        {
            get { return _coursemodel; }
            set { _coursemodel = value; }
        }

        public List<rel_schedule_resource_user> ResourceRef
        {
            get { return _refs; }
        }

        public FrmCourseWareRef()
        {
            InitializeComponent();
            // Building the list on Load rather than here lets the caller assign ScheduleData after
            // construction.
            this.Load += new EventHandler(FrmScheduleBookRef_Load);
        }

        private void FrmScheduleBookRef_Load(object sender, EventArgs e)
        {
            ExcepionHandler.TryCatchUILayer(() =>
                {
                    CreateListView();
                    AddControl(listView1);
                }, ErrorCode.ERR_SCHEDULE_EDIT_FAIL);
        }

        private void CreateListView()
        {
            // A new ListView is created on each call, so no earlier rows carry over.
            listView1 = new ListView();

            listView1.Items.Clear();
            listView1.CheckBoxes = true;
            listView1.View = View.Details;
            ColumnHeader ch = new ColumnHeader();
            ch.Text = "Title";
            ch.Width = 300;
            listView1.Columns.AddRange(new ColumnHeader[] { ch });
            // There is one 300-wide column and no header, so each row shows only a checkbox and
            // the project name.
            listView1.HeaderStyle = ColumnHeaderStyle.None;

            List<ProjectModel> _projects = ReadBookService.GetInstance().GetMyProjects();
            // With no projects the method returns before reading refs, and the Load handler still
            // adds the empty list to the form.
            if (_projects == null)
                return;

            _refs = ScheduleCourseService.GetInstance.GetScheduleRefDataBy(_coursemodel.courseid, _coursemodel.app_student_id, ScheduleFiledeFine.WareRef);
            ListViewItem lvItem = null;
            foreach (ProjectModel _projectModel in _projects)
            {
                lvItem = new ListViewItem();
                lvItem.Tag = _projectModel;
                lvItem.Text = _projectModel.Name;
                lvItem.Checked = GetSelected(_projectModel);
                listView1.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// Returns true when any stored ref's res_path equals the project's commidity.id. For
        /// example, refs with res_path A and B check only the projects whose ids are A or B. A null
        /// or empty `_refs` checks nothing.
        /// </summary>
        private bool GetSelected(ProjectModel commidity)
        {
            if (_refs == null || _refs.Count == 0)
                return false;

            var refModel = _refs.Find(resourceref => { return commidity.commidity.id == resourceref.res_path; });

            if (refModel != null)
                return true;

            return false;
        }


        public override void InsertRef()
        {
            ExcepionHandler.TryCatchUILayer(() =>
                {
                    // Deleting all stored ware refs first makes saving a replace: projects
                    // unchecked since loading lose their ref, and checking none leaves no refs.
                    ScheduleCourseService.GetInstance.DelScheduleRef(_coursemodel.app_student_id, _coursemodel.courseid, ScheduleFiledeFine.WareRef);
                    _refs = new List<rel_schedule_resource_user>();
                    rel_schedule_resource_user refModel = null;
                    ProjectModel _commodity = null;
                    foreach (ListViewItem li in listView1.CheckedItems)
                    {
                        refModel = new rel_schedule_resource_user();
                        // Tag holds the ProjectModel set in CreateListView.
                        _commodity = li.Tag as ProjectModel;
                        refModel.ext = _commodity.commidity.com_type_name;
                        refModel.res_ref = 0;
                        refModel.ref_type = ScheduleFiledeFine.WareRef;
                        refModel.res_path = _commodity.commidity.id;
                        refModel.schedule_course_id = _coursemodel.courseid;
                        refModel.schedule_date = _coursemodel.schedule_date;
                        refModel.schedule_type = "课件";
                        refModel.title = li.Text;
                        // The saved ref takes the logged-in user's id from GlobalVariant rather
                        // than the course's app_student_id.
                        refModel.app_student_id = GlobalVariant.Instance.User.id;
                        ScheduleCourseService.GetInstance.SaveScheduleRef(refModel);
                        _refs.Add(refModel);
                    }

                    // The last argument is 0 when nothing was checked and 1 when at least one ref
                    // was saved; for example, three checked projects save three refs and pass 1.
                    if (_refs == null || _refs.Count == 0)
                        ScheduleCourseService.GetInstance.UpdateScheduleModel(_coursemodel.id, ScheduleFiledeFine.WareRef, _coursemodel.schedule_date, _coursemodel.app_student_id, 0);
                    else
                        ScheduleCourseService.GetInstance.UpdateScheduleModel(_coursemodel.id, ScheduleFiledeFine.WareRef, _coursemodel.schedule_date, _coursemodel.app_student_id, 1);

                }, ErrorCode.ERR_SCHEDULE_INERT_REFDATA_FAIL);
        }

        /// <summary>
        /// Clears the checkboxes only; stored refs change only when InsertRef next runs.
        /// </summary>
        public override void UnSelectRef()
        {
            foreach (ListViewItem li in listView1.CheckedItems)
            {
                if (li.Checked) { li.Checked = false; }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 348);
            this.Name = "FrmCourseWareRef";
            this.Text = "引用课件";
            this.ResumeLayout(false);
        }
    }
}
