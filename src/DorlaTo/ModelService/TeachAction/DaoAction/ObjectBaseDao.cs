/*
 * Persists and restores the objects placed on teaching pages. Each object is backed by a resource
 * row plus a teach_object_property row that carries its tab index. Save copies project, page,
 * position, size and media type data into the resource row, fills the tab-index property, and lets
 * the type-specific object action write its own file. It then queues the resource and, if
 * accepted, the property on DbData. Load walks the page's resources, builds each object through
 * TeachBus, restores tab index, PID and extra properties, then calls the action's Load.
 * DeletByNode removes a chapter's resource rows and their tab-index properties directly.
 */
using System.Linq;
using DorlaTo.Common.FileHelper;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.ModelService.TeachAction.DaoAction
{
    public class ObjectBaseDao
    {
        public void Save(TeachObjectBase obj)
        {
            SaveResource(obj);
            SaveExtProperty(obj);
            // The action is chosen by ObjTypeID, so each object type writes its own resource file.
            var actObject = MyApp.Facade.BusLayer().TeachBus.CreateObjectModelAction(obj.ObjTypeID);
            //保存资源文件
            actObject.Save(obj);

            var isSave=Factory.DbData.Addresource(obj.ResourceModel);
            // The property row is queued only when Addresource reports the resource as added.
            // GeneratePID gives the object a PID only if it has none.
            if (isSave)
            {
                Factory.DbData.Addteach_object_property(Factory.GeneratePID(obj));
            } 
        }

        private void SaveResource(TeachObjectBase obj)
        {
            // Copies project and chapter context into the resource row. The row can then be found
            // by project through commidity_id and by chapter through chapter_id, which is the
            // lookup DeletByNode uses.
            var res = obj.ResourceModel.res;

            res.commidity_id = obj.ProjectModelValue.Teach_project.id;
            res.commidity_platform_id = obj.ProjectModelValue.commidity.platform_id;
            res.book_name = obj.ProjectModelValue.commidity.com_name;

            res.index_id = obj.PageIndex;
            res.chapter_id= obj.PageModel.NodeModelValue.NodeId;
            res.chapter_name = obj.PageModel.NodeModelValue.NodeName;

            res.title = obj.Name;
            // The size is read from the file on disk at ResourceModel.GetFullFileName.
            res.size = FileHelper.GetFileSize(obj.ResourceModel.GetFullFileName());
            res.x = obj.Location.X;
            res.y = obj.Location.Y;
            res.width = obj.Size.Width;
            res.height = obj.Size.Height;

            res.res_media_type = obj.TeachControlMetaValue.TypeID;
            res.res_media_type_name = obj.TeachControlMetaValue.DisplayName;
        }

        private void SaveExtProperty(TeachObjectBase obj)
        {
            //保存自定义扩展属性
            if (obj.ObjProptrey == null)
            {
                // A property row is created once, with a newly generated key. Later saves reuse
                // that row and only overwrite its fields.
                obj.ObjProptrey = new teach_object_property();
                obj.ObjProptrey.id = MyApp.Facade.DaoLayer().CreateDataBaseTools().GenerateEncKey();
            }

            obj.ObjProptrey.res_id = obj.ResourceModel.res.id;
            obj.ObjProptrey.name = TeachObjectBase.TabIndexName;
            // The tab index is stored as text under the fixed name TabIndexName. Load parses it
            // back with Convert.ToInt32.
            obj.ObjProptrey.the_value= obj.TabIndex.ToString();

        }

        public TeachObjectBase[] Load(PageModel page)
        {
            var s = Factory.DbData.GetResourcesCallback(page);
            TeachObjectBase[] TeachObjectBases = new TeachObjectBase[s.Count()];

            ResourceAction resourceDao = new ResourceAction();

             ITeachObjectDao dbObjectProperty = MyApp.Facade.DaoLayer().CreateTeachObjectDao();

            int i = 0;
              foreach (var item in s)
              {
                  // Each resource is reloaded through ResourceAction. The row's res_media_type
                  // decides which object type CreateObjectModel builds.
                  ResourceModel resourceModel=(ResourceModel)Factory.GetResourceDao.LoadResource(item.id, "ucl");
                  TeachObjectBase teachObjectBase =
                      MyApp.Facade.BusLayer().TeachBus.CreateObjectModel(item.res_media_type, resourceModel, page);

                  //加载自定义属性
                  var getValue = Factory.DbData.GetObjectCallback(item);
                  // When no property row exists, the object keeps its default TabIndex and PID and
                  // gets no extra properties. It is still loaded and returned.
                  if (getValue!=null)
                  {
                      teachObjectBase.TabIndex = System.Convert.ToInt32(getValue.the_value);
                      teachObjectBase.ObjProptrey = getValue;
                      // The table_extension entry matched by type name and resource id supplies
                      // the PID and the ext0 string of extra properties.
                      var tableObject = Factory.DbData.FindTableExtension(t => t.tableName == item.GetType().Name && t.tableValue == item.id);
                      teachObjectBase.PID = tableObject.id;

                      this.Factory.DbData.ObjectPropertyFromString(teachObjectBase, tableObject.ext0);
                  }
                teachObjectBase.PageModel = page;

                  // The type-specific Load runs last, after PageModel, TabIndex and the extra
                  // properties have been set.
                  var actObject = MyApp.Facade.BusLayer().TeachBus.CreateObjectModelAction(teachObjectBase.ObjTypeID);
                  actObject.Load(teachObjectBase);

                  TeachObjectBases[i++] = teachObjectBase;
              }

            return TeachObjectBases;
        }

        public void DeletByNode(teach_flow_node node)
        {
            var resourceDao = MyApp.Facade.DaoLayer().CreateResourceDao();
            var resources = resourceDao.GetResourcesByCriteria(r => r.chapter_id == node.id);
           
            var o = MyApp.Facade.DaoLayer().CreateTeachObjectDao();
            teach_object_property v;

            foreach (var item in resources)
            {

                // Only the resource's tab-index property row is looked up and removed. The
                // resource row itself is deleted whether or not one was found.
                if (o.TryGetObject(t => t.res_id == item.id && t.name == TeachObjectBase.TabIndexName, out v))
                {
                    o.DeleteObject(v);
                }
                
                resourceDao.DeleteResource(item);

            }
        }

        public TeachActionFactory Factory { get; set; }
    }
}
