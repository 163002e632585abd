/*
 * Adds thumbnail-file handling to the base object action for this object type. Deleting an object
 * also deletes its thumbnail file, and cloning copies the thumbnail to the clone's thumbnail path.
 * Load and Save only defer to the base class.
 */
using System.Reflection;
using log4net;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.TeachModel;
using DorlaTo.Model.TeachModel.Object;

namespace DorlaTo.ModelService.TeachAction.ObjectAction
{
    public class JhztObjectAction : ObjectBaseAction
    {
        private static ILog _logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        public JhztObjectAction()
        {
       
        }

        public override void Load(TeachObjectBase obj)
        {
            base.Load(obj);
        }

        public override void Save(TeachObjectBase obj)
        {
            base.Save(obj);
        }

        public override void DeleteObject(TeachObjectBase obj)
        {
            // The thumbnail file is removed before the base deletion runs.
            FileHelper.DeleteFile(obj.GetThumbnailFileName());
            base.DeleteObject(obj);
        }

        public override TeachObjectBase CloneObject(TeachObjectBase obj, PageModel pageModel)
        {
            TeachObjectBase t=base.CloneObject(obj, pageModel);
            // The copy targets the clone's own thumbnail file name, so it can only happen after
            // the base CloneObject has produced t.
            FileHelper.CopyFile(obj.GetThumbnailFileName(), t.GetThumbnailFileName());

            return t;
        }
    }
}
