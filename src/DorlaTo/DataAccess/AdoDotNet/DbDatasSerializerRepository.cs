/*
 * Saves and loads a lesson project, made of a commidity, a teach_project, flow nodes, pages,
 * object properties, table extensions, fills and resources, through the DAO layer from
 * MyApp.Facade. SaveProject replaces each entity by deleting and then inserting it, all inside one
 * Trans that is committed at the end or rolled back on any exception. OpenProject loads the
 * commidity, the project and the table extensions at once. For the rest it installs callbacks on
 * the returned DbDatasSerializer, and each call of one of these callbacks runs its own query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Model;
using DorlaTo.Model.TeachModel;
using DorlaTo.ICore.Dao;
using log4net;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.DataAccess.AdoDotNet
{
    public class DbDatasSerializerRepository
    {
        /// <summary>
        /// dbdata must already hold the commidity, the project, at least one flow node list and the
        /// page, object, extension, fill and resource lists, because each of them is read without a
        /// check.
        /// </summary>
        public void SaveProject(DbDatasSerializer dbdata)
        {
            _logger.Debug("备课数据库保存开始");
            // The DAOs are cast to IRepository<T> to reach BulkDelete and BulkInsert, which take
            // the shared transaction.
            var commidityDao = MyApp.Facade.DaoLayer().CreateCommidityDao() as IRepository<commidity>;


            var projectDao = MyApp.Facade.DaoLayer().CreateTeachProjectDao() as IRepository<teach_project>;

            var flowNodeDao = MyApp.Facade.DaoLayer().CreateTeachFlownodeDao() as IRepository<teach_flow_node>;

            var teachPageDao = MyApp.Facade.DaoLayer().CreateTeachPageDao() as IRepository<teach_page>;

            var teachObjectDao = MyApp.Facade.DaoLayer().CreateTeachObjectDao() as IRepository<teach_object_property>;

            var tableExtensionDao = MyApp.Facade.DaoLayer().CreateTableExtensionDao() as IRepository<table_extension>;

            var fillDao = MyApp.Facade.DaoLayer().CreateFillDao() as IRepository<fill>;

            var resourceDao = MyApp.Facade.DaoLayer().CreateResourceDao() as IRepository<resource>;

            // The commidity's sys_version is overwritten with a fixed value before it is saved,
            // whatever the caller set.
            dbdata.commidity.sys_version = "4.0.0.0";
            // Every BulkDelete and BulkInsert below is given this same transaction, so either all
            // of the project is written or, after Rollback, none of it is.
            Trans tran = new Trans();
            try
            {
                    // Each entity is deleted before it is inserted, so a save replaces rows
                    // already stored under the same keys instead of adding duplicates.
                    projectDao.BulkDelete(tran, dbdata.teach_project);
                    projectDao.BulkInsert(tran, dbdata.teach_project);
                    _logger.Debug("insert project");                    
                    commidityDao.BulkDelete(tran, dbdata.commidity);
                    commidityDao.BulkInsert(tran, dbdata.commidity);
                    _logger.Debug("insert commidity");

                    // Only the first entry of teach_flow_nodelist is written; any later entries
                    // are not saved by this method.
                    flowNodeDao.BulkDelete(tran, dbdata.teach_flow_nodelist[0]);
                    flowNodeDao.BulkInsert(tran, dbdata.teach_flow_nodelist[0]);
                    _logger.Debug("insert flownode");

                    foreach (var p in dbdata.teach_pagelist)
                    {
                        teachPageDao.BulkDelete(tran, p);
                        teachPageDao.BulkInsert(tran, p);
                    }
                    _logger.Debug("insert page");

                    foreach (var o in dbdata.teach_object_propertylist)
                    {

                        teachObjectDao.BulkDelete(tran, o);
                        teachObjectDao.BulkInsert(tran, o);

                    }
                    _logger.Debug("insert object");

                    foreach (var t in dbdata.table_extension)
                    {
                        tableExtensionDao.BulkDelete(tran, t);
                        tableExtensionDao.BulkInsert(tran, t);
                    }
                    _logger.Debug("insert extension");

                    foreach (var f in dbdata.filllist)
                    {
                        fillDao.BulkDelete(tran, f);
                        fillDao.BulkInsert(tran, f);
                    }
                    _logger.Debug("insert fill");

                    foreach (var r in dbdata.resourcelist)
                    {
                        resourceDao.BulkDelete(tran, r);
                        resourceDao.BulkInsert(tran, r);
                    }
                    _logger.Debug("insert res");
                    // Commit is reached only after every delete and insert above has succeeded.
                    tran.Commit();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                // Only the message is logged here; the exception is rethrown after rollback so
                // callers see that the save did not complete.
                tran.Rollback();
                throw;
            }
            finally
            {
                // End runs on both paths, after Commit or after Rollback.
                tran.End();
            }

            _logger.Debug("备课数据库保存结束");
        }

        /// <summary>
        /// Returns a serializer in which only commidity, teach_project and table_extension are
        /// filled in directly. The remaining parts are reached through the callbacks set below,
        /// which hold the DAOs created here and query them each time they are called.
        /// </summary>
        public DbDatasSerializer OpenProject(string prjId)
        {
            _logger.Debug("备课数据库读取开始");
            DbDatasSerializer resData = new DbDatasSerializer();
            var commidityDao = MyApp.Facade.DaoLayer().CreateCommidityDao();
            var prjDao = MyApp.Facade.DaoLayer().CreateTeachProjectDao();
            var resourceDao = MyApp.Facade.DaoLayer().CreateResourceDao();
            var teachFlownodeDao = MyApp.Facade.DaoLayer().CreateTeachFlownodeDao();
            var teachPageDao = MyApp.Facade.DaoLayer().CreateTeachPageDao();
            var teachObjectDao = MyApp.Facade.DaoLayer().CreateTeachObjectDao();
            var fillDao = MyApp.Facade.DaoLayer().CreateFillDao();
            var tableExtensionDao = MyApp.Facade.DaoLayer().CreateTableExtensionDao();

            // The project id doubles as the commidity id. If no row matches, the out field is set
            // to null.
            commidityDao.TryGetCommidity(c => c.id == prjId,out resData.commidity);
            prjDao.TryGetProject(p => p.id == prjId, out resData.teach_project);
            // Table extensions are linked to the project through their ext1 column holding the
            // project id.
            resData.table_extension.AddRange(tableExtensionDao.GetTableExtensionByCriteria(t => t.ext1 == prjId));

            // Flow nodes belong to a project by project_id and come back sorted by node_index.
            resData.GetFlowNodeCallback = project =>
            {
                return teachFlownodeDao.GetFlownodesByCriteria(n => n.project_id == project.Teach_project.id).OrderBy(n => n.node_index);
            };

            resData.GetPagesCallback = node =>
            {
                return teachPageDao.GetPagesByCriteria(p => p.flow_node_id == node.NodeId).OrderBy(p => p.page_index);
            };

            // Resources are matched to a page by the node id (chapter_id) and the page index
            // (index_id) together.
            resData.GetResourcesCallback = page =>
            {
                return resourceDao.GetResourcesByCriteria(r => r.chapter_id == page.NodeModelValue.NodeId && r.index_id == page.Index);
            };

            // Only the object property named TeachObjectBase.TabIndexName is fetched for a
            // resource. The callback returns null when none exists.
            resData.GetObjectCallback = res =>
            {
                teach_object_property tp = null;
                teachObjectDao.TryGetObject(o => o.res_id == res.id && o.name == TeachObjectBase.TabIndexName, out tp);
                return tp;
            };

            // The fill and resource callbacks below look up a single row by id and return null
            // when it is missing.
            resData.GetFillCallback = fillid =>
            {
                fill f = null;
                fillDao.TryGetFill(tf => tf.id == fillid, out f);
                return f;
            };

            resData.GetResourceCallback = resId =>
            {
                resource re = null;
                resourceDao.TryGetResource(r => r.id == resId, out re);
                return re;
            };

            _logger.Debug("备课数据库读取结束");
            return resData;
        }

        /// <summary>
        /// Logger for the moduleCore category, shared by both methods.
        /// </summary>
        ILog _logger = log4net.LogManager.GetLogger("moduleCore");
    }
}
