/*
 * Video objects use the base object action unchanged; this class only adds an empty constructor.
 */
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;

namespace DorlaTo.ModelService.TeachAction.ObjectAction
{
    public class VideoObjectAction : ObjectBaseAction
    {
        public VideoObjectAction()
        {

        }
    }
}
