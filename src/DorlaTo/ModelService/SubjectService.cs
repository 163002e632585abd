/*
 * Builds and caches a subject list from the system dictionary and looks subjects up in it by
 * display text, and separately loads the class records a given user created from the Access
 * repository. QuerySubjectData must run before QuerySubjectDataBy, which searches only the cached
 * list and hands its search text to the find predicate through a field. A lazily created shared
 * instance is available through GetInstance, but the constructor is also public.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Model;
using System.IO;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.Model.Database;
using LinqKit;
using DorlaTo.DataAccess;
using DorlaTo.ICore.Dao;

namespace DorlaTo.ModelService
{
    public class SubjectService
    {
        List<Subject> _datasubjects;

        static SubjectService m_instance;
        /// <summary>
        /// Created on first read and then reused; instances made with new keep their own separate
        /// cache.
        /// </summary>
        public static SubjectService GetInstance
        {
            get
            {
                if (m_instance == null)
                    m_instance = new SubjectService();
                return m_instance;
            }
        }

        string _subjectconfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Subject.xml");
        string _strsubject = "";

        public SubjectService()
        {
        }
        public List<Subject> QuerySubjectData()
        {
            _datasubjects = new List<Subject>();

            _datasubjects = new List<Subject>();
            // Sorts by dic_orderby and then keeps only entries whose dic_status is exactly
            // "active", so the cache follows the dictionary's own ordering.
            var ren = SysDicHelper.GetChild(97).OrderBy(s => s.dic_orderby).Where(s => s.dic_status == "active");
            Subject sb = null;
            ren.ForEach(s =>
                {
                    sb = new Subject();
                    sb.display = s.dic_name;
                    // name holds the dictionary id as text; display holds the dictionary name,
                    // which is what lookups match on.
                    sb.name = s.id.ToString();
                    _datasubjects.Add(sb);
                });
            
            return _datasubjects;
        }

        public List<app_class> GetAppClassByUserID(string userid)
        {
            // Returns only classes whose s_create_id equals userid exactly.
            IUserClassDao dao = DaoFactory.CreateUserClassDao(RepositoryType.Access);
            var predicate = PredicateBuilder.True<app_class>();
            predicate = predicate.And(p => p.s_create_id == userid);
            return dao.GetUserClassByCriteria(predicate).ToList();
        }
        public Subject QuerySubjectDataBy(string subject)
        {
            // Returns null until QuerySubjectData has filled the cache, or when the cache came
            // back empty.
            if (_datasubjects == null || _datasubjects.Count == 0) return null;
            if (string.IsNullOrEmpty(subject)) return null;
            // Stored in a field because the find predicate cannot take a parameter; List.Find
            // calls it once per element.
            _strsubject = subject;
            return _datasubjects.Find(find);
        }
        bool find(Subject subject)
        {
            // Exact, case-sensitive comparison against display, not against name.
            if (_strsubject == subject.display) return true;
            return false;
        }
    }
}
