/*
 * Keeps the collection passed to Copy and, on each Past, builds a new collection of clones, so one
 * copy can be pasted many times.
 */
using DorlaTo.Platform.Core.Service;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.ICore.Bus;
using DorlaTo.ICore.ITeach;
using DorlaTo.ICore.Dao;
using DorlaTo.ICore;

namespace DorlaTo.ModelService.TeachAction
{
    public class CopyPastAction
    {
        private ObjCollection copiedObjs;

        public ObjCollection CopiedObjs
        {
            get { return copiedObjs; }
            set { copiedObjs = value; }
        }

        public void Copy(ObjCollection objs)
        {
            copiedObjs = objs;
        }

        public ObjCollection Past()
        {
            ObjCollection objs = new ObjCollection();
            IObjectBaseAction objectAction;
            TeachObjectBase obj;
            foreach (TeachObjectBase item in copiedObjs)
            {
                // The action is picked by ObjTypeID, so each kind of object clones itself in its
                // own way; each clone is placed on its source item's page.
                objectAction = MyApp.ServiceLocator.GetInstance<IBusFacade>("bus").TeachBus.CreateObjectModelAction(item.ObjTypeID);
                obj = objectAction.CloneObject(item,item.PageModel);
                objs.Add(obj);
            }
            return objs;
        }
    }
}
