/*
 * Action for Posti objects; relies entirely on base behavior.
 */
using DorlaTo.Model.TeachModel.Object;

namespace DorlaTo.ModelService.TeachAction.ObjectAction
{
    public class PostiObjectAction : ObjectBaseAction
    {
        public PostiObjectAction()
        { 
        }
    }
}
