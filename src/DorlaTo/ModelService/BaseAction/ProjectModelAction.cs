/*
 * Handles the project kind of commodity. It keeps project models in the shared commodity queue,
 * writes and removes their database rows, and moves a project in and out of an encrypted package
 * file. Export gathers the project's nodes, pages, fills, resources and object properties into one
 * DbDatasSerializer. It writes that data as XML, with a version file, into a database folder under
 * the commodity's resource directory, then packs and encrypts the whole directory. Import checks
 * the version, gives every imported row a new key, moves resource files into the user's resource
 * folder, saves, and then queues the project.
 */
using System.Xml.Linq;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DorlaTo.BookPack.Dao;
using DorlaTo.BookPack.Do;
using DorlaTo.BookPack.Service;
using DorlaTo.BookPack.Service.CustmBuild;
using DorlaTo.BookPack.Service.Crypt;
using DorlaTo.Common;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.DataAccess.AdoDotNet;
using DorlaTo.ICore;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.ModelService.BaseAction
{
    /// <summary>
    /// Handler for project commodities. A project's teach_project row shares its id with its
    /// commodity (see CreateInstance), and that is how FindCommidityEx, DeleteFromDB and SaveDbData
    /// find it.
    /// </summary>
    public class ProjectModelAction : CommidityAction
    {
        private ILog _logger = LogManager.GetLogger("ProjectModelAction");


        public override void DeleteFromQueue(BookModel model)
        { 
            // Removes this model from the project list held by the queue singleton; ImportData is
            // what adds to that list.
            CommidityQueueImp.CommidityQueue.Instance.ProjectModelList.Remove(model as ProjectModel);
        }

        public override void DeleteFromDB(BookModel model)
        {
            // The delete is a no-op when no project row exists for the id. The project's nodes,
            // pages and objects go with it (found from its stored row: a listed project's model
            // doesn't load it), so that a project imported again under its id holds only the
            // package's.
            teach_project teach_project = FindCommidityEx(model.commidity.id) as teach_project;
            if (teach_project != null)
            {
                DeletProjectRes(new ProjectModel { commidity = model.commidity, Teach_project = teach_project });
                // The project row goes last, after the rows that hang off it.
                MyApp.Facade.DaoLayer().CreateTeachProjectDao().DeleteProject(teach_project.id);
            }
        }

        /// <summary>
        /// Deletes children before the rows that own them: each node's objects and pages first,
        /// then every node of the project, then the project's default page fill. The node DAO gets
        /// its data from Open, so Load can list the nodes stored for this project.
        /// </summary>
        private void DeletProjectRes(ProjectModel model)
        {
            ModelService.TeachAction.DaoAction.FlowNodeDao nodeDao = new TeachAction.DaoAction.FlowNodeDao();
            nodeDao.Factory = new TeachAction.DaoAction.TeachActionFactory { DbData = Open(model.commidity.id) };
            ModelService.TeachAction.DaoAction.FillDao fillDao = new TeachAction.DaoAction.FillDao();
            ModelService.TeachAction.DaoAction.PageDao pageDao = new TeachAction.DaoAction.PageDao();
            ModelService.TeachAction.DaoAction.ObjectBaseDao objectBaseDao = new TeachAction.DaoAction.ObjectBaseDao();

            var nodes = nodeDao.Load(model);

            foreach (var node in nodes)
            {
                objectBaseDao.DeletByNode(node.Teach_flow_node);
                pageDao.DeletByNode(node.Teach_flow_node);
            }

            nodeDao.DeleByProject(model.commidity.id);
            // The default fill is found through the project row's def_page_fill_id.
            fillDao.DeletById(model.Teach_project.def_page_fill_id);
        }

        public override void ImportData(BookModel model)
        {
            ProjectModel projectModel = model as ProjectModel;
            // A project is queued at most once per commodity id. A second model with an id already
            // in the list is dropped, and the first one stays.
            var query = from item in CommidityQueueImp.CommidityQueue.Instance.ProjectModelList where item.commidity.id == model.commidity.id select item;
            if (query.Count() == 0)
            {
                CommidityQueueImp.CommidityQueue.Instance.ProjectModelList.Add(projectModel);
            }
        }

        public override void DeleteReleativeCommidity(BookModel model)
        {
        }
        public override void DeleteReleativeMemory(BookModel model)
        {
        }

        public override bool ShouldShow()
        {
            return false;
        }

        public override void OpenCommidity(BookModel model)
        {
            // Opening is left to the teaching bus, which is given only the commodity id; that id
            // is also the project's id.
            MyApp.Facade.BusLayer().TeachBus.OpenProject(model.commidity.id);
        }

        public override object FindCommidityEx(string id)
        {
            Facade facade = MyApp.Facade;
            teach_project teach_project = null;
            // The DAO fills the out parameter. DeleteFromDB treats a null result as meaning no
            // project is stored.
            facade.DaoLayer().CreateTeachProjectDao().TryGetProject(p => p.id == id, out teach_project);
            return teach_project;
        }



        public override bool CanOpenCommity(BookModel model)
        {
            // A project can't be opened while it is being downloaded again.
            return !model.ReDownLoading;
        }

        public override void AddDB(BookModel model)
        {
            // The base class writes the shared commodity data first; only then is the project row
            // added from the model's Teach_project.
            base.AddDB(model);

            ProjectModel projectModel = model as ProjectModel;
            MyApp.Facade.DaoLayer().CreateTeachProjectDao().AddProject(projectModel.Teach_project);
        }

        public override void UpdateDB(BookModel model)
        {
            // As in AddDB, the commodity data is updated before the project row.
            base.UpdateDB(model);

            ProjectModel projectModel = model as ProjectModel;
            MyApp.Facade.DaoLayer().CreateTeachProjectDao().UpdateProject(projectModel.Teach_project);
        }

        public override void SetCurrentCommidity(CurrentCommidity com, BookModel model)
        {
            ProjectModel projectModel = model as ProjectModel;
        }

        public override BookModel CreateInstance(string com_name)
        {
            ProjectModel projectModel = new ProjectModel();
            projectModel.commidity = new commidity();
            // CreateCommidity is given the model as well, and its result replaces the empty
            // commodity set just above.
            projectModel.commidity = CreateCommidity(com_name, projectModel);

            projectModel.Teach_project = new teach_project();
            // The project row takes the commodity's id, keeping the one-to-one link that the
            // lookups rely on.
            projectModel.Teach_project.id = projectModel.commidity.id;
            return projectModel;
        }

        public void Save(DbDatasSerializer projectModel)
        {
            DbDatasSerializerRepository dbRepository = new DbDatasSerializerRepository();
            // Stamps the modification time in the sortable "s" pattern (yyyy-MM-ddTHH:mm:ss, local
            // time, no zone) before saving.
            projectModel.commidity.modified_time = System.DateTime.Now.ToString("s");
            dbRepository.SaveProject(projectModel);
        }

        public DbDatasSerializer Open(string prjID)
        {
            DbDatasSerializerRepository dbRepository = new DbDatasSerializerRepository();
            return dbRepository.OpenProject(prjID);
        }

        public override void ExportData(BookModel bmodel, string fileName, object readProgress)
        {
            // Package data is staged in a database folder inside the commodity's resource
            // directory, so the later BuildPath over that directory packs it along with the
            // resources. A folder left over from an earlier export is deleted first. If that
            // delete fails, the error is ignored and the export goes on.
            string tempDir = bmodel.GetResurceCommidityIDDir() + "\\database";
            try
            {
                if (Directory.Exists(tempDir))
                {
                    Directory.Delete(tempDir, true);
                }
            }
            catch
            {
            }
            Directory.CreateDirectory(tempDir);

            ProjectModel model = bmodel as ProjectModel;
            PubRVariant packer = new PubRVariant();
            //Dodge Commidity:xml
            new CommidityXml().ToXml(model.commidity, tempDir + "\\commidity.xml");

            //Dodge SuperBook:xml
            new BuildProjectEx().BuildCommidityEx(model, tempDir + "\\commidity_book.xml");

            //Dodge ProjectModelSerilizable:Xml
            DbDatasSerializer projectSer = this.GetProjectSer(model);

            // GetProjectSer throws if a referenced resource file is missing, which ends the export
            // before projectdb.xml is written.
            string path = tempDir + "\\projectdb.xml";
            try
            {
                // Serializes the gathered rows to projectdb.xml. On failure, the outer exception
                // and the first inner exception are logged through DumpException, and the
                // exception is thrown again.
                XmlSerializer serializer = new XmlSerializer(typeof(DbDatasSerializer));
                FileStream fileStream = new FileStream(path, FileMode.Create);
                serializer.Serialize(fileStream, projectSer);
                fileStream.Close();
            }
            catch (Exception ex)
            {
                DumpException(ex);
                throw ex;
            }


            // The version file holds only the serializer's ProjectVersion, as the text of a
            // ProjectVersion element. ImportFromPath compares this value before it reads
            // projectdb.xml.
            var version = new System.Xml.Linq.XElement("ProjectVersion", projectSer.ProjectVersion);
            path = tempDir + "\\projectdbVersion.xml";
            version.Save(path);

            //Zip the Res
            EPubDiscripFileBuilder builder = new EPubDiscripFileBuilder();

            string tempPath = Environment.GetEnvironmentVariable("TEMP");
            string ubookpath = Path.Combine(tempPath, "ubook");
            if (!System.IO.Directory.Exists(ubookpath))
            {
                System.IO.Directory.CreateDirectory(ubookpath);
            }
            string tmpfileName = $"{ubookpath}\\{Guid.NewGuid().ToString()}.tmp";
            builder.BuildPath(bmodel.GetResurceCommidityIDDir(), tmpfileName, readProgress);
            bool result = new EncryptService().Excute(tmpfileName, fileName, bmodel);

            try
            {
                // The staging folder is removed whether or not encryption worked, and delete
                // errors are ignored. The encryption failure is raised only after this cleanup.
                Directory.Delete(tempDir, true);
            }
            catch
            {

            }

            if (!result)
            {
                throw new Exception("导出文件加密失败！");
            }
        }
        /// <summary>
        /// Logs the exception and at most one level of inner exception; deeper inner exceptions are
        /// not written.
        /// </summary>
        public void DumpException(Exception ex)
        {
            //Write Outer Exception Data
            _logger.Error("--------- Outer Exception Data ---------");
            this.WriteExceptionInfo(ex);
            ex = ex.InnerException;

            if (ex != null)
            {
                //Write Inner Exception Data
                _logger.Error("--------- Inner Exception Data ---------");
                this.WriteExceptionInfo(ex);
                ex = ex.InnerException;
            }

        }

        /// <summary>
        /// Writes one error line each for the message, full type name, source, stack trace and
        /// target method.
        /// </summary>
        public void WriteExceptionInfo(Exception ex)
        {
            _logger.ErrorFormat("Message: {0}", ex.Message);
            _logger.ErrorFormat("Exception Type: {0}", ex.GetType().FullName);
            _logger.ErrorFormat("Source: {0}", ex.Source);

            _logger.ErrorFormat("StrackTrace: {0}", ex.StackTrace);
            _logger.ErrorFormat("TargetSite: {0}", ex.TargetSite);
        }

        /// <summary>
        /// Builds the export data by walking the model: the project and its default fill, then for
        /// each flow node its pages, each page's fill and background resource, and each page
        /// object's resource. It also writes into the model itself. The project's def_page_fill_id
        /// and each page's back_fill_id are set from the current fill ids, and GeneratePID gives
        /// keys to nodes, pages and objects that have none.
        /// </summary>
        private DbDatasSerializer GetProjectSer(ProjectModel model)
        {
            DbDatasSerializer projectModel = new DbDatasSerializer();

            projectModel.commidity = model.commidity;
            projectModel.teach_project = model.Teach_project;
            projectModel.teach_project.def_page_fill_id = model.DefaultFillModel.Fill.id;
            projectModel.Addfill(model.DefaultFillModel);

            foreach (var node in model.FlowImpl.NodeList)
            {
                projectModel.Addteach_flow_node(GeneratePID<NodeModel>(node));
                foreach (PageModel page in node.PageImpl.PageList)
                {
                    page.Teach_page.back_fill_id = page.FillModel.Fill.id;
                    projectModel.Addteach_page(GeneratePID<PageModel>(page));
                    projectModel.Addfill(page.FillModel);
                    this.FileExist(page.FillModel.Resource);
                    projectModel.Addresource(page.FillModel.Resource);
                    foreach (var obj in page.Objects)
                    {
                        this.FileExist(obj.ResourceModel);
                        // An object's property row is added only when Addresource returns true for
                        // that object's resource.
                        bool result = projectModel.Addresource(obj.ResourceModel);
                        if (result)
                        {
                            projectModel.Addteach_object_property(GeneratePID<TeachObjectBase>(obj));
                        }
                    }
                }

            }

            return projectModel;
        }

        /// <summary>
        /// A null resource passes. Otherwise the resolved file must exist, or the export stops with
        /// an exception that names the path.
        /// </summary>
        private void FileExist(ResourceModel resourceModel)
        {
            if (resourceModel == null)
                return;

            string fullPath = resourceModel.GetFullFileName();
            if (!File.Exists(fullPath))
            {
                throw new Exception(string.Format("文件:{0}不存在!", fullPath));
            }
        }

        /// <summary>
        /// A key is created only when PID is empty, so exporting the same model again keeps the
        /// keys given on the first export.
        /// </summary>
        private T GeneratePID<T>(T dp) where T : Common.Extension.DependencyProperty
        {
            if (string.IsNullOrEmpty(dp.PID)) dp.PID = MyApp.Facade.DaoLayer().CreateDataBaseTools().GenerateEncKey();
            return dp;
        }

        public override void ImportFromPath(PubRVariant rVariant)
        {
            string tempDir = rVariant.BookModel.GetResurceCommidityIDDir();

            // Package files are read from the folder the package was unpacked into.
            string unUseTmpPath = rVariant.TempUserPackingDatabaseDir;

            var versionXDoc = System.Xml.Linq.XElement.Load(unUseTmpPath + "\\projectdbVersion.xml");
            string version = versionXDoc.Value;

            DbDatasSerializer projectModelSerilizableNew = new DbDatasSerializer();
            // Only an exact string match with the current serializer's ProjectVersion is accepted;
            // any other value throws.
            if (version == projectModelSerilizableNew.ProjectVersion)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(DbDatasSerializer));

                string path = unUseTmpPath + "\\projectdb.xml";
                try
                {
                    DbDatasSerializer projectModelSerilizable = new DbDatasSerializer();
                    FileStream fileStream = new FileStream(path, FileMode.Open);
                    Object obj = serializer.Deserialize(fileStream);
                    projectModelSerilizable = obj as DbDatasSerializer;
                    fileStream.Close();
                    // SaveDbData rewrites every key and saves before the project is queued. The
                    // queued model therefore carries the receiving commodity and a project whose
                    // id equals that commodity's id.
                    this.SaveDbData(projectModelSerilizable, rVariant);
                    ProjectModel projectModel = new ProjectModel();
                    projectModel.commidity = projectModelSerilizable.commidity;
                    projectModel.Teach_project = projectModelSerilizable.teach_project;
                    this.ImportData(projectModel);
                }
                catch (Exception ex)
                {
                    DumpException(ex);
                    throw ex;
                }
            }
            else
            {
                throw new Exception("未知版本！");
            }
        }

        /// <summary>
        /// Rewrites the imported rows so they belong to the receiving commodity and get fresh keys.
        /// Every node, page, fill, resource, property and extension row gets a new key, and each
        /// reference to an old key is pointed at the new one: page to node, resource to node,
        /// property to resource, fill to resource, project to default fill, and extension value.
        /// Resource files are moved from the unpacked resource folder into
        /// ucl_&lt;platform_id&gt;\resource\ under the user resource folder, each named by its new
        /// key.
        /// </summary>
        private void SaveDbData(DbDatasSerializer dbdata, PubRVariant rVariant)
        {
            //获取最新主键
            IDataBaseTools dbTools = MyApp.Facade.DaoLayer().CreateDataBaseTools();
            var resourceTable = typeof(resource).Name;

            var model = rVariant.BookModel;

            //获取资源路径
            var dir = GlobalVariant.Instance.UserDir + "resource\\";
            // A relative path built from the commodity's platform id. It is stored in each
            // resource's path field, and joined with dir it gives the folder that files are moved
            // into.
            var resPath = string.Format("ucl_{1}\\resource\\", model.commidity.id, model.commidity.platform_id);
            var fullPath = string.Format("{0}{1}", dir, resPath);
            if (!Directory.Exists(fullPath))
            {
                Directory.CreateDirectory(fullPath);
            }


            // The package's commodity is replaced by the receiving model's commodity, and the
            // project takes that commodity's id.
            dbdata.commidity = model.commidity;
            dbdata.teach_project.id = model.commidity.id;

            var tableExtensionList = dbdata.table_extension;
            //修改Project对象中涉及到的Page/Node/Type ID

            //更改项目配置的封皮ID
            var fills = from item in dbdata.filllist where item.id == dbdata.teach_project.def_page_fill_id select item;
            if (fills.Count() > 0)
            {
                var pagefill = fills.First();
                pagefill.id = GetGuidStr();
                dbdata.teach_project.def_page_fill_id = pagefill.id;

            }

            {
                //更改所有节点ID
                foreach (teach_flow_node teach_flow_nodeitem in dbdata.teach_flow_nodelist)
                {
                    //更新节点ID
                    string newParentflow_node_id = GetGuidStr();
                    //更新所属项目ID
                    teach_flow_nodeitem.project_id = model.commidity.id;

                    // Pages, and below them resources, are matched on the node's old id. This is
                    // why the node's own id is replaced only at the end of this loop.
                    var teach_pages = (from item in dbdata.teach_pagelist where item.flow_node_id == teach_flow_nodeitem.id select item).ToArray();
                    //更改所有页ID
                    foreach (teach_page page in teach_pages)
                    {
                        //更新页ID
                        string newpage_id = GetGuidStr();
                        //更新所属节点
                        page.flow_node_id = newParentflow_node_id;

                        //更新页面封面
                        var fills2 = from item in dbdata.filllist where item.id == page.back_fill_id select item;
                        // A page whose fill is not in the list keeps its back_fill_id, and its
                        // background resource is neither renamed nor moved.
                        if (fills2.Count() > 0)
                        {
                            var pagefill = fills2.First();
                            if (pagefill != null)
                            {
                                pagefill.id = GetGuidStr();
                                page.back_fill_id = pagefill.id;
                                var pageResources = from item in dbdata.resourcelist where item.id == pagefill.resource_id select item;
                                if (pageResources.Count() > 0)
                                {
                                    var resitem2 = pageResources.First();

                                    // Resource keys come from GetPid on the resource table of the
                                    // "DBTools" service, not from GenerateEncKey like the other
                                    // keys.
                                    var newresPid = MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPid(typeof(resource).Name);
                                    resitem2.id = newresPid;
                                    resitem2.commidity_id = dbdata.commidity.id;
                                    resitem2.commidity_platform_id = dbdata.commidity.platform_id;
                                    resitem2.user_platform_id = dbdata.commidity.user_platform_id;

                                    pagefill.resource_id = newresPid;

                                    // Example: with filename bg.jpg and new key K, the file moves
                                    // from <unpacked>\bg.jpg to
                                    // <dir>ucl_<platform>\resource\K.jpg. The move happens only
                                    // when the source is inside the unpacked folder, exists, and
                                    // differs from the target. Otherwise an error is logged and
                                    // the import goes on.
                                    var respath = $"{rVariant.TempUserPackingResourceDir}\\{resitem2.filename}";
                                    var tmpPath = new FileInfo(respath);
                                    var tmpPath2 = $"{dir}{resPath}{newresPid}{tmpPath.Extension}";
                                    if (respath != tmpPath2 && IsInsideDir(rVariant.TempUserPackingResourceDir, respath) && File.Exists(respath))
                                    {
                                        File.Move(respath, tmpPath2);
                                    }
                                    else
                                    {
                                        _logger.ErrorFormat("导入页的资源文件不存在:{0}-{1}", respath, tmpPath2);
                                    }
                                    // Filename and path are set from the new key even when the
                                    // move was skipped.
                                    resitem2.filename = string.Format("{0}{1}", newresPid, tmpPath.Extension);
                                    resitem2.path = string.Format("{0}{1}{2}", resPath, newresPid, tmpPath.Extension);
                                }
                            }
                        }
                        //更新tableExtension的对象
                        UpdateTableExtension(tableExtensionList, page.GetType().Name, page.id, newpage_id, dbdata.teach_project.id);
                        //更改Page的ID
                        page.id = newpage_id;
                    }

                    // This node's resources are found by their chapter_id, which still holds the
                    // old node id. Each extension row is updated with an old id before that id is
                    // replaced.
                    var resources = (from item in dbdata.resourcelist where item.chapter_id == teach_flow_nodeitem.id select item).ToArray();
                    //更改节点下RES的ID
                    foreach (resource teach_resourceitem in resources)
                    {
                        //更新ResID
                        var newresPid = DorlaTo.Platform.Core.App.MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPid(typeof(resource).Name);
                        //更新属性props
                        var props = from item in dbdata.teach_object_propertylist where item.res_id == teach_resourceitem.id select item;
                        // The resource's property rows get the new resource key and a fresh key of
                        // their own.
                        foreach (var propItem in props.ToArray())
                        {
                            propItem.res_id = newresPid;
                            propItem.id = GetGuidStr();
                        }

                        //更改资源的项目ID
                        teach_resourceitem.commidity_id = dbdata.commidity.id;
                        teach_resourceitem.commidity_platform_id = dbdata.commidity.platform_id;
                        teach_resourceitem.user_platform_id = dbdata.commidity.user_platform_id;
                        teach_resourceitem.chapter_id = newParentflow_node_id;

                        //更新tableExtension的对象
                        UpdateTableExtension(tableExtensionList, teach_resourceitem.GetType().Name, teach_resourceitem.id, newresPid, dbdata.teach_project.id);
                        teach_resourceitem.id = newresPid;

                        string respath = $"{rVariant.TempUserPackingResourceDir}\\{teach_resourceitem.filename}";
                        var tmpPath = new FileInfo(respath);
                        var tmpPath2 = $"{dir}{resPath}{newresPid}{tmpPath.Extension}";
                        // Uses the same move rule as page backgrounds. In addition, a .png with
                        // the same base name beside the source, if present, is moved beside the
                        // target under the new key. For example, clip.mp4 with clip.png becomes
                        // K.mp4 and K.png.
                        if (respath != tmpPath2 && IsInsideDir(rVariant.TempUserPackingResourceDir, respath) && File.Exists(respath))
                        {
                            File.Move(respath, tmpPath2);
                            var respath1 = System.IO.Path.ChangeExtension(respath, ".png");
                            if (DorlaTo.Common.FileHelper.FileHelper.IsFileExist(respath1))
                            {
                                var tmpPath3 = System.IO.Path.ChangeExtension(tmpPath2, ".png");
                                File.Move(respath1, tmpPath3);
                            }
                        }
                        else
                        {
                            _logger.ErrorFormat("导入对象的资源文件不存在:{0}-{1}", respath, tmpPath2);
                        }

                        teach_resourceitem.filename = string.Format("{0}{1}", newresPid, tmpPath.Extension);
                        teach_resourceitem.path = $"{resPath}{newresPid}{tmpPath.Extension}";
                    }
                    //更改节点IDe
                    UpdateTableExtension(tableExtensionList, teach_flow_nodeitem.GetType().Name, teach_flow_nodeitem.id, newParentflow_node_id, dbdata.teach_project.id);
                    // project_id was already set at the top of the loop; here it is set again from
                    // the project id, which equals the commodity id assigned earlier.
                    teach_flow_nodeitem.project_id = dbdata.teach_project.id;
                    teach_flow_nodeitem.id = newParentflow_node_id;
                }
            }

            // Extension rows keep their rewritten tableValue, and every one of them also gets a
            // new row key.
            foreach (var item in tableExtensionList)
            {
                item.id = GetGuidStr();
            }

            // Logs the save's start time, end time and elapsed time at debug level.
            DateTime st = DateTime.Now;
            _logger.Debug(st);
            var databaseInstance = new DbDatasSerializerRepository();
            databaseInstance.SaveProject(dbdata);
            _logger.Debug(DateTime.Now);
            _logger.Debug(DateTime.Now - st);
        }

        /// <summary>
        /// Only the first extension row that matches both the table name and the old key is
        /// changed: its value becomes the new key and ext1 the project id. Example: a row
        /// ("teach_page", "P1") becomes ("teach_page", "P2"), while a second row with the same pair
        /// keeps "P1".
        /// </summary>
        private void UpdateTableExtension(List<table_extension> extensions, string tableName, string oldValue, string newValue, string prjID)
        {
            var oldtable_extension = extensions.FirstOrDefault(t => t.tableName == tableName && t.tableValue == oldValue);
            if (oldtable_extension != null)
            {
                oldtable_extension.tableValue = newValue;
                oldtable_extension.ext1 = prjID;
            }
        }

        private string GetGuidStr()
        {
            // Every key other than a resource key comes from the database tools' GenerateEncKey.
            return MyApp.Facade.DaoLayer().CreateDataBaseTools().GenerateEncKey();
        }

        /// <summary>
        /// Resolves both paths to full form and checks that the path lies under the base folder.
        /// The base gets exactly one trailing separator, so a sibling like C:\tmp\res2 isn't
        /// counted as inside C:\tmp\res. An empty base means the current directory, and the
        /// comparison ignores case. Example: C:\tmp\res\..\x.png resolves to C:\tmp\x.png, which is
        /// outside C:\tmp\res.
        /// </summary>
        private static bool IsInsideDir(string baseDir, string path)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        

    }
}
