/*
 * Base class for all per-type teaching object actions. Save and Load do nothing unless a subclass
 * overrides them. DeleteObject removes an object's resource and then its database row, and
 * CloneObject copies an object under newly fetched ids onto a target page.
 */
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.ModelService.ResAction;
using DorlaTo.ICore;
using DorlaTo.Model.ResModel;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.Database;

namespace DorlaTo.ModelService.TeachAction
{
    public abstract class ObjectBaseAction : IObjectBaseAction
    {
        public ObjectBaseAction()
        {
        }

        public TeachObjectBase ObjectBase { get; set; }
        #region IObjectBaseAction 成员


        public virtual void Save(TeachObjectBase obj)
        {

        }

        public virtual void Load(TeachObjectBase obj)
        {


        }

        public virtual void DeleteObject(TeachObjectBase obj)
        {
            // The resource is deleted before the table row, and both steps read obj.ResourceModel,
            // so it must be set.
            ResourceAction resAct = new ResourceAction();
            resAct.DeleteResource(obj.ResourceModel);
            ITeachObjectDao teachDao = MyApp.Facade.DaoLayer().CreateTeachObjectDao();
            teachDao.DeleteObject(obj.ResourceModel.res.id, TeachObjectBase.TabIndexName);
        }

        public virtual TeachObjectBase CloneObject(TeachObjectBase obj,PageModel pageModel)
        {            
            // pid and respid come from two separate GetPid calls for the resource table and are
            // both passed to Clone.
            string pid = MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPid(typeof(resource).Name);
            string respid = MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPid(typeof(resource).Name);
            TeachObjectBase newObj = obj.Clone(pid, respid);
            newObj.PageModel = pageModel;

            return newObj;
        }
        #endregion
    }
}
