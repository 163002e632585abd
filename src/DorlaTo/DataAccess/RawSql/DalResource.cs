/*
 * Reads and writes resource records and whole teaching projects. Each method asks DaoFactory for a
 * new ADO-typed DAO (RepositoryType.ADO) and keeps no state between calls, so the empty
 * constructor and Dispose have nothing to manage. Most queries pass a predicate to
 * GetResourcesByCriteria and then narrow, order or page the result in memory with LINQ. Two
 * methods skip the DAOs and send hand-built SQL to SqliteDBHelper.GetInstance, with string values
 * passed through EscapeSqlText first. SaveProject replaces a project's rows by deleting every
 * matching record first and then adding the serialized data back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorlaTo.Model;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Model.Database;
using DorlaTo.ICore.Dao;
using DorlaTo.Common.DBHelper;
using Mod = DorlaTo.Model.ResModel;

namespace DorlaTo.DataAccess.RawSql
{
    /// <summary>
    /// 资源访问
    /// </summary>
    public class DalResource:IDisposable
    {
        public DalResource()
        {
        }

        public void Dispose()
        {
        }

        public void InsertResourceData(ResourceVo resVo)
        {
            // The view object is converted to the database entity with ToEntity before the DAO
            // sees it. This is a plain AddResource; SaveResource is the path that uses
            // AddOrUpdateResource.
            resource res = resVo.ToEntity();
            IResourceDao resourceDao = DaoFactory.CreateResourceDao( RepositoryType.ADO);
            resourceDao.AddResource(res);
        }

        /// <summary>
        /// 更新关系
        /// </summary>
        /// <param name="resVo"></param>
        public void UpdateResource(ResourceVo resVo)
        {
            // Same conversion as InsertResourceData, but the entity goes to UpdateResource, so it
            // targets a record that already exists.
            resource res = resVo.ToEntity();
            IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.ADO);
            resourceDao.UpdateResource(res);
        }


        #region 新接口--2015.1.8
        /// <summary>
        /// 存储资源信息
        /// </summary>
        /// <param name="res"></param>
        public void SaveResource(resource res)
        {
            IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.ADO);
            resourceDao.AddOrUpdateResource(res);
        }

        /// <summary>
        /// 存储资源列表
        /// </summary>
        public void SaveResource(IList<Mod.ResourceBase> reses)
        {
            try
            {
                // One DAO is created before the loop and shared by all items. A null list throws
                // at the foreach, and an empty list saves nothing. Each item's inner res entity is
                // saved, not the ResourceBase wrapper itself.
                var resourceDao = DaoFactory.CreateResourceDao(RepositoryType.ADO);
                foreach (var resourceBase in reses)
                {
                    resourceDao.AddOrUpdateResource(resourceBase.res);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void SaveProject(DbDatasSerializer dbdata)
        {
            try
            {
                // All seven DAOs are created up front so the delete phase and the re-add phase
                // below use the same objects.
                IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.ADO);
                ICommidityDao commidityDao = DaoFactory.CreateCommidityDao(RepositoryType.ADO);
                ITeachProjectDao projectDao = DaoFactory.CreateTeachProjectDao(RepositoryType.ADO);
                var teach_flownode = DaoFactory.CreateTeachFlownodeDao(RepositoryType.ADO);
                var teach_object = DaoFactory.CreateTeachObjectDao(RepositoryType.ADO);
                var teach_fill= DaoFactory.CreateFillDao(RepositoryType.ADO);
                var pageDao= DaoFactory.CreateTeachPageDao(RepositoryType.ADO);
                // The existing commodity and project are found by the ids carried in dbdata, so
                // saving the same project twice replaces it rather than adding a second copy.
                var commidities = commidityDao.GetCommiditysByCriteria(item => item.id == dbdata.commidity.id);
                var projects = projectDao.GetProjectsByCriteria(item => item.id == dbdata.teach_project.id);
                foreach (var value in commidities)
                {
                    commidityDao.DeleteCommidity(value);
                }

                foreach (var p in projects)
                {
                    projectDao.DeleteProject(p);
                }
                //删除相关数据
                dbdata.teach_flow_nodelist.ForEach(item =>
                {
                    var nodelist = teach_flownode.GetFlownodesByCriteria(item1 => item1.id == item.id);
                    foreach (var xx in nodelist)
                    {
                        teach_flownode.DeleteFlownode(xx);
                    }

                });
                dbdata.teach_pagelist.ForEach(item =>
                {
                    var pagelist = pageDao.GetPagesByCriteria(item1 => item1.id == item.id);
                    foreach (var xx in pagelist)
                    {
                        pageDao.DeletePage(xx);
                    }

                });



                dbdata.filllist.ForEach(item =>
                {
                    var fills = teach_fill.GetFillsByCriteria(item1 => item1.id == item.id);
                    foreach (var xx in fills)
                    {
                        teach_fill.DeleteFill(xx);
                    }

                });

                dbdata.teach_object_propertylist.ForEach(item =>
                {
                    var objects = teach_object.GetObjectsByCriteria(item1 => item1.id == item.id);
                    foreach (var xx in objects)
                    {
                        teach_object.DeleteObject(xx);
                    }

                });

                // This second pass on object properties deletes rows that have the same res_id and
                // name as an incoming property, whatever their id. After the add phase, each
                // resource keeps only the incoming property of each name.
                dbdata.teach_object_propertylist.ForEach(item =>
                {
                    var objects = teach_object.GetObjectsByCriteria(item1 => item1.res_id == item.res_id&&item1.name==item.name);
                    foreach (var xx in objects)
                    {
                        teach_object.DeleteObject(xx);
                    }

                });

                foreach (var item in dbdata.resourcelist)
                {
                    var resources = resourceDao.GetResourcesByCriteria(item1 => item1.id == item.id);
                    foreach (var res in resources)
                    {
                        resourceDao.DeleteResource(res);
                    }
                }

                //重新添加数据
                commidityDao.AddCommidity(dbdata.commidity);
                projectDao.AddProject(dbdata.teach_project);
                dbdata.teach_flow_nodelist.ForEach(item =>
                {
                    teach_flownode.AddFlownode(item);
                });
                dbdata.teach_pagelist.ForEach(item =>
                {
                    pageDao.AddPage(item);
                });

                dbdata.filllist.ForEach(item =>
                {
                    teach_fill.AddFill(item);
                });
                dbdata.teach_object_propertylist.ForEach(item =>
                {
                    teach_object.AddObject(item);
                });
                foreach (var item in dbdata.resourcelist)
                {
                    resourceDao.AddResource(item);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// 删除资源
        /// </summary>
        /// <param name="resourceid"></param>
        public void DeleteResource(string resourceid)
        {
            IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.ADO);

            resource res;
            // Deletes only the record that TryGetResource returns. If no record has that id,
            // nothing is deleted and no error is raised.
            if (resourceDao.TryGetResource(r => r.id == resourceid, out res))
            {
                resourceDao.DeleteResource(res); 
            }
        }

        /// <summary>
        /// 删除资源列表
        /// </summary>
        /// <param name="reslist"></param>
        public void DeleteResource(List<ResourceVo> reslist)
        {
           // Each item is deleted by id through the single-id overload, which creates its own DAO
           // per item.
           foreach(ResourceVo resVo in reslist)
           {
               DeleteResource(resVo.id);
           }
        }


        /// <summary>
        /// 批量删除资源
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="bookid"></param>
        /// <param name="pages"></param>
        public void DeleteResource(string userid, string bookid, int[] pages, string type = "resource")
        {
            // Builds one DELETE statement per page number, each ending in a semicolon and a
            // newline, and sends them all in one ExecuteNonQuery call. For example, pages {3, 4}
            // produce two statements, one with index_id=3 and one with index_id=4. An empty array
            // sends an empty string.
            StringBuilder sb = new StringBuilder();
            foreach (int page in pages)
            {
                // The string arguments are quoted and escaped. The page number is an int, so it
                // goes into the SQL unquoted.
                sb.AppendFormat("delete from resource where commidity_id='{0}'  and user_platform_id='{1}' and index_id={2} and  res_format='{3}' ;",EscapeSqlText(bookid),EscapeSqlText(userid),page,EscapeSqlText(type));
                sb.AppendLine();
            }

            SqliteDBHelper.GetInstance.ExecuteNonQuery(sb.ToString());
        }
        /// <summary>
        /// 更新备注正文
        /// </summary>
        /// <param name="noteid"></param>
        /// <param name="content"></param>
        public void UpdateNote(string noteid, string title, string content)
        {
            StringBuilder sb = new StringBuilder();
            // Overwrites both description and title for the record whose id is noteid, in a single
            // UPDATE statement.
            sb.AppendFormat("update  resource set description='{0}',title='{1}' where id='{2}'", EscapeSqlText(content), EscapeSqlText(title), EscapeSqlText(noteid));
            SqliteDBHelper.GetInstance.ExecuteNonQuery(sb.ToString());
        }

        /// <summary>
        /// 转义 SQL 字符串常量中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal, for
            // example it's becomes it''s. A null value stays null, and AppendFormat writes a null
            // argument as empty text, so the SQL gets ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 查询资源
        /// </summary>
        /// <param name="resid"></param>
        /// <returns></returns>
        public resource QueryResource(string resid)
        {
            IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.ADO);
            resource res = null;
            // The bool result of TryGetResource is ignored. The method returns whatever
            // TryGetResource leaves in the out parameter.
            resourceDao.TryGetResource(r => r.id == resid, out res);
            return res;
        }

        /// <summary>
        /// 查询资源列表
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public List<resource> QueryResource(string userid, string bookid, string charpid,string restype = "resource")
        {
            IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.ADO);
            // All four conditions must match exactly. restype defaults to "resource", so other
            // formats need an explicit argument.
            var reslist = resourceDao.GetResourcesByCriteria(res => res.chapter_id == charpid && res.commidity_id == bookid && res.user_platform_id == userid && res.res_format == restype);
            return reslist.ToList();
        }

        /// <summary>
        /// 查询资源列表
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public List<resource> QueryResourceForExport(string userid, string bookid, string charpid)
        {
            IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.ADO);
            // Export always takes both the "resource" and "icongroup" formats and ignores any
            // other format value.
            var reslist = resourceDao.GetResourcesByCriteria(res => res.chapter_id == charpid && res.commidity_id == bookid && res.user_platform_id == userid && (res.res_format == "resource"||res.res_format=="icongroup"));
            return reslist.ToList();
        }
        /// <summary>
        /// 查询资源列表
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public List<resource> QueryResourceForSyn(string userid, string bookid, int startindex, int endindex)
        {
            IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.ADO);
            // The index range is inclusive at both ends, for example 2 to 5 returns indexes 2, 3,
            // 4 and 5, ordered ascending by index_id.
            var reslist = resourceDao.GetResourcesByCriteria(res => res.index_id >= startindex && res.index_id <= endindex && res.commidity_id == bookid && res.user_platform_id == userid && (res.res_format == "resource" || res.res_format == "icongroup")).OrderBy(item=>item.index_id);
            return reslist.ToList();
        }

        public List<resource> QuerySubResourceForIconGroup(ResourceVo icongroup)
        {
            IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.ADO);
            // Returns the child resources of an icon group, matched by a parentid equal to the
            // group's id.
            var reslist = resourceDao.GetResourcesByCriteria(res => res.parentid == icongroup.id);
            return reslist.ToList(); 
        }


        /// <summary>
        /// 查询资源
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public List<resource> QueryResource(string userid, string bookid, string charpid, string keyword, int page, int pagesize, out int rowcount, string restype = "resource")
        {
            rowcount = 0;

            // The database filter covers book, user, format and a title containing keyword.
            // Chapter filtering happens below in memory.
            var reslist = DaoFactory.CreateResourceDao(RepositoryType.ADO).GetResourcesByCriteria(item => item.commidity_id == bookid && item.user_platform_id == userid && item.res_format == restype && item.title.Contains(keyword));
            List<resource> reslist2 = new List<resource>();

            // charpid is a comma-separated list, for example "c1,c2" gives the terms c1 and c2.
            // Each term is matched as a substring of chapter_id.
            string[] terms=charpid.Split(',');

            foreach (var term in terms)
            {
                // A resource whose chapter_id contains more than one term is added once per
                // matching term, and each copy is counted in rowcount.
                var matched = reslist.Where(part => part.chapter_id.Contains(term));
                reslist2.AddRange(matched.ToArray());
            }
            reslist2.Sort((s, b) =>
            {
                if (DateTime.Parse(s.create_time) > DateTime.Parse(b.create_time)) return 1;
                else if (DateTime.Parse(s.create_time) == DateTime.Parse(b.create_time)) return 0;
                else return -1;
            });


            // rowcount is the total number of matches before paging.
            rowcount = reslist2.Count();
            // Orders the results newest first by the parsed create_time, then pages them with a
            // 1-based page number. For example, page 2 with pagesize 10 skips 10 rows and takes
            // 10. A create_time that DateTime.Parse cannot read throws.
            return reslist2.OrderByDescending(item=>DateTime.Parse(item.create_time)).Skip((page - 1) * pagesize).Take(pagesize).ToList<resource>();
        }

        /// <summary>
        /// 根据索引号查询资源
        /// </summary>
        /// <returns></returns>
        public List<resource> QueryResource(string userid,string bookid,int index)
        {
            IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.ADO);
            var reslist = resourceDao.GetResourcesByCriteria(res => res.user_platform_id == userid && res.commidity_id == bookid && res.index_id == index);
            return reslist.ToList();
        }

        /// <summary>
        /// 根据关键字查询资源
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public List<resource> QueryResource(string userid,string keyword)
        {
            ICommidityDao commidityDao = DaoFactory.CreateCommidityDao(RepositoryType.ADO);
            IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.ADO);
            // Loads all of the user's resources once. Both the book-keyword matches and the
            // title-keyword matches are then taken from this set.
            IEnumerable<resource> reslist1 = resourceDao.GetResourcesByCriteria(res => res.user_platform_id == userid);
            // A book matches when its subject or grade_level contains the keyword, and every
            // resource in that book is then included, whatever its title.
            IEnumerable<commidity> coms = commidityDao.GetCommiditysByCriteria(comm => comm.user_platform_id == userid && (comm.subject.Contains(keyword) || comm.grade_level.Contains(keyword)));

            IEnumerable<resource> reslist2=new List<resource>();

            foreach(commidity com in coms)
            {
                var reslist = reslist1.Where(res => res.commidity_id == com.id);
                // Books with no resources are skipped. Union merges repeats as judged by the
                // resource type's equality.
                if (reslist.Count()>0)
                    reslist2 = reslist2.Union(reslist);
            }

            reslist1 = reslist1.Where(res => res.user_platform_id==userid && res.title.Contains(keyword));
            // Adds the resources whose own title contains the keyword to the book matches, so a
            // resource is returned if either its book or its title matches.
            reslist2 = reslist2.Union(reslist1);
            return reslist2.ToList();
        }

        /// <summary>
        /// 根据页下标批量查询资源
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="bookid"></param>
        /// <param name="pages"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<resource> QueryResource(string userid, string bookid, int[] pages, string type = "resource")
        {

            IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.ADO);
            List<resource> reslist=null;

            // A single page number selects that one index. Two numbers select the inclusive range
            // pages[0] to pages[1], for example {4, 7} gives 4 to 7. Any other length leaves
            // reslist null, and null is returned.
            if (pages.Count() == 1)
            {
                int startiddex = pages[0];
                var result = resourceDao.GetResourcesByCriteria(res => res.user_platform_id == userid && res.commidity_id == bookid && res.index_id == startiddex && res.res_format==type);
                reslist = result.ToList();
            }
            else if (pages.Count() == 2)
            {
                int startiddex = pages[0];
                int endindex = pages[1];
                var result =resourceDao.GetResourcesByCriteria(res => res.user_platform_id == userid && res.commidity_id == bookid && res.index_id>=startiddex && res.index_id<=endindex && res.res_format == type);
                reslist = result.ToList();
            }


            return reslist;
        }
        #endregion
    }
}
