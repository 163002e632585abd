/*
 * Loads, saves and deletes a page background fill record together with the resource it points to.
 * Load reads the fill through the shared DbData serializer on Factory and, when the fill names a
 * resource, loads that resource too. Save and DeletById go to the data access layer directly.
 * Factory must be set before Load is called, which TeachActionFactory does when it hands out this
 * object.
 */
using System.Reflection;
using log4net;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.ModelService.TeachAction.DaoAction
{
    public class FillDao
    {
        private static ILog _logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        public void Save(FillModel f)
        {
            MyApp.Facade.DaoLayer().CreateFillDao().AddOrUpdateFill(f.Fill);      
        }

        public FillModel Load(string fillId)
        {
            FillModel model = new FillModel();
            try
            {
                // When no fill is found, the result is an empty FillModel with no Fill or
                // Resource. Only an exception makes the result null.
                fill f = Factory.DbData.GetFillCallback(fillId);
                if(f!=null)
                { 
                    model.Fill = f;

                    if (!string.IsNullOrEmpty(f.resource_id))
                    {
                        // Resource is set only when resource_id is non-empty, and LoadResource's
                        // result is cast to ResourceModel.
                        model.Resource = (ResourceModel)Factory.GetResourceDao.LoadResource(f.resource_id, "ucl");
                    }
                }
            }
            catch (System.Exception e)
            {
                model = null;
                _logger.Info("装载页面填充失败!" + e.Message);
            }

            return model;
        }

        public void DeletById(string fillId)
        {
            fill f=null;
            var v = MyApp.Facade.DaoLayer().CreateFillDao();
            v.TryGetFill(tf => tf.id == fillId, out f);

            // Nothing is deleted when no fill matches the id.
            if (f == null) return;

            // The linked resource row is deleted before the fill row itself.
            if (!string.IsNullOrEmpty(f.resource_id))
            {
                resource re;
                MyApp.Facade.DaoLayer().CreateResourceDao().TryGetResource(r => r.id == f.resource_id, out re);
                    
                MyApp.Facade.DaoLayer().CreateResourceDao().DeleteResource(re);
            }

            v.DeleteFill(f);
        }

        public TeachActionFactory Factory { get; set; }


    }
}
