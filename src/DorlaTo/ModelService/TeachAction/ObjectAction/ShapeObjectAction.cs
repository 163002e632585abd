/*
 * When a shape object is created, its InitID is set to the given command id; everything else comes
 * from the base action.
 */
using DorlaTo.Model.TeachModel.Object;

namespace DorlaTo.ModelService.TeachAction.ObjectAction
{
    public class ShapeObjectAction : ObjectBaseAction
    {
        public ShapeObjectAction()
        { 
        }

        public void CreateObject(DorlaTo.Model.TeachModel.TeachObjectBase teachobj, uint cmdid)
        {
            ShapeObject shapeobj = teachobj as ShapeObject;
            shapeobj.InitID = cmdid;
        }

    }
}
