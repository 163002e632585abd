/*
 * Reads commodity records and their linked book, treasure-resource and teaching-project records
 * from the DB_Core repository. Each lookup gets a fresh DAO from DaoFactory and holds no state of
 * its own, so callers may use the lookups in any order. One shared instance is built lazily by
 * Instance.
 */
using System.Collections.Generic;
using DorlaTo.DataAccess;
using DorlaTo.Model.Database;

namespace DorlaTo.ModelService.Service
{
    public class CommidityCrud
    {
        /// <summary>
        /// Cleared by DisposeInstance; the next Instance read then builds a fresh object.
        /// </summary>
        private static CommidityCrud instance;
        public static CommidityCrud Instance 
        {
            get
            {
                // Created on first access rather than when the type loads.
                if (instance == null)
                {
                    instance = new CommidityCrud();
                }
                return instance;
            }
        }
        /// <summary>
        /// 释放
        /// </summary>
        public static void DisposeInstance()
        {
            instance = null;
        }
        #region 书库资源操作
        public commidity FindCommidity(string comId)
        {
            // This check runs only in debug builds; release builds still run the query with an
            // empty or "0" id.
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(comId) && comId != "0");
            commidity com = null;
            // The out value from TryGetCommidity is returned as is, whatever the try result was.
            DaoFactory.CreateCommidityDao(DataAccess.RepositoryType.DB_Core).TryGetCommidity(r => r.id == comId, out com);
            
            return com;
        }
        public commidity_res_treasure FindExcResource(string comId)
        {
            commidity_res_treasure exinfo;
            DaoFactory.CreateExcResourceDao(RepositoryType.DB_Core).TryGetExcResource(item => item.id == comId, out exinfo);
            
            return exinfo;
        }
        public commidity_book FindCommidityEx(commidity com)
        {
            commidity_book book;
            // Matches on com.id, so a book row shares its id with its commodity; com must not be
            // null.
            DaoFactory.CreateCommidityBookDao(RepositoryType.DB_Core).TryGetCommidityBook(r => r.id == com.id, out book);
            
            
            return book;
        }
        public teach_project FindTeach_project(commidity com)
        {
            teach_project project;
            DaoFactory.CreateTeachProjectDao(RepositoryType.DB_Core).TryGetProject(r => r.id == com.id, out project);
            
            return project;
        }
       
        public IEnumerable<commidity> FindAllCommiditys(string userid)
        {
            // Rows whose owner id is "0" are returned to every user alongside the user's own rows;
            // for example, userid "42" gets rows with "42" or "0".
            return DaoFactory.CreateCommidityDao(RepositoryType.DB_Core).GetCommiditysByCriteria(r => r.user_platform_id == userid || r.user_platform_id == "0");
        }

        public IEnumerable<commidity_book> FindAllCommidityBooks()
        {

            // The always-true predicate returns every book row unfiltered.
            return DaoFactory.CreateCommidityBookDao(RepositoryType.DB_Core).GetCommidityBooksByCriteria((item) => true);

        }

        public IEnumerable<commidity_res_treasure> FindAllExcResources()
        {
            return DaoFactory.CreateExcResourceDao(RepositoryType.DB_Core).GetExcResourcesByCriteria(item => true);
           
        }

        public IEnumerable<teach_project> FindAllTeach_project()
        {
            return DaoFactory.CreateTeachProjectDao(RepositoryType.DB_Core).GetProjectsByCriteria(item => true);
           
        }
        #endregion
    }
}
