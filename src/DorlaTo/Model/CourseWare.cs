/*
 * Plain data classes with public fields or auto-properties and no logic. UserinfoSys groups
 * subject, semester, grade, student and system-user records, and UserinfoSysResult and
 * UserBookComResult each wrap their payload in a single property named result.
 */
namespace DorlaTo.Model {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// 发行人保留信息
    ///</summary>
    public class CoursewareInfModel {
        public string headtitle;

        public string maintitlea;

        public string teacher;

        public string maker;

        /// <summary>
        /// Kept as a plain string, so no date format is checked or enforced here.
        /// </summary>
        public string madetime;

        public string currentstat;

        public string bookId;
    }
    /// <summary>
    /// UserinfoSys
    ///</summary>
    public class teacherSubject {
        public string subject_id {
            get;
            set;
        }
        public string subject_name {
            get;
            set;
        }
    }
    /// <summary>
    /// UserinfoSys
    ///</summary>
    public class teacherinf {
        public string semester_id {
            get;
            set;
        }
        public string semester_name {
            get;
            set;
        }
    }
    /// <summary>
    /// UserinfoSys
    ///</summary>
    public class teacherClassInfo {
        public string grade_id {
            get;
            set;
        }
        public string grade_name {
            get;
            set;
        }
    }
    /// <summary>
    /// UserinfoSys
    ///</summary>
    public class studentInfo {
        public string grade_id {
            get;
            set;
        }
        public string grade_name {
            get;
            set;
        }
        public string semester_id {
            get;
            set;
        }
        public string semester_name {
            get;
            set;
        }
    }
    public class UserinfoSys {
        /// <summary>
        /// No initializer here, so this list and the other lists stay null until assigned; check
        /// before enumerating.
        /// </summary>
        public System.Collections.Generic.List<teacherSubject> teacherSubjectInfo {
            get;
            set;
        }
        public teacherinf teacherInfo {
            get;
            set;
        }
        public System.Collections.Generic.List<teacherClassInfo> teacherClassInfo {
            get;
            set;
        }
        /// <summary>
        /// studentInfo holds grade and semester together, while teacher data splits them across
        /// teacherInfo and teacherClassInfo.
        /// </summary>
        public studentInfo studentInfo {
            get;
            set;
        }
        public severuser sysUser {
            get;
            set;
        }
    }
	public class UserinfoSysResult 
    {
        /// <summary>
        /// Null until set; readers must check it before reaching into the nested user data.
        /// </summary>
        public UserinfoSys result {
            get;
            set;
        }
    }
	//userBookCom
    public class UserBookComResult {

        /// <summary>
        /// Nothing here limits how many elements the list holds.
        /// </summary>
        public System.Collections.Generic.List<DorlaTo.Model.ServerModel.commitySvr> result {
            get;
            set;
        }
    }
    //sysuser
    public class severuser {
        public string center_user_key;

        /// <summary>
        /// A long with no constraint in this class; any value is accepted.
        /// </summary>
        public long user_type;

        public string School_Org_id;
    }

}
