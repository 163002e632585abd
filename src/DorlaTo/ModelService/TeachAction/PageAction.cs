/*
 * Removes teaching objects from a page and deletes each one through the action chosen by its type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.ICore.Bus;
using DorlaTo.ICore.ITeach;

namespace DorlaTo.ModelService.TeachAction
{
    public class PageAction
    {
        public PageAction()
        { 
            
        }

        public void RemoveObjectRange(PageModel page,params TeachObjectBase[] objs)
        {
            IObjectBaseAction objAction;
            foreach (var item in objs)
            {
                // Each object is taken off the page before its data is deleted.
                page.Objects.Remove(item);
                objAction = MyApp.Facade.BusLayer().TeachBus.CreateObjectModelAction(item.ObjTypeID);
                objAction.DeleteObject(item);
            }
            
        }

        public void RemoveAllObjects(PageModel page)
        {
            var objs = page.Objects;
            // The objects are first copied into an array because RemoveObjectRange removes them
            // from page.Objects, which would otherwise change the collection while it is being
            // enumerated.
            TeachObjectBase[] temp=new TeachObjectBase[objs.Count()];
            int index = 0;
            foreach (var item in objs)
            {
                temp[index++] = item;
            }
            RemoveObjectRange(page, temp);
        }
    }
}
