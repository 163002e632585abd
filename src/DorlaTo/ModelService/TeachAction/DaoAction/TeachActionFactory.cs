/*
 * Hands out the DAO helpers and actions used to save and load a teaching project. Each getter asks
 * the inherited Get for an instance and passes a delegate that sets that instance's Factory to
 * this factory. That is how the helpers reach one another and the DbData serializer. GeneratePID
 * gives objects without a PID a new one drawn from the table_extension table.
 */
using DorlaTo.Common.Extension;
using DorlaTo.ModelService.BaseAction;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Model;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.ModelService.TeachAction.DaoAction
{
    public class TeachActionFactory : SingleBase
    {
        public ProjectDao GetProjectDao
        {
            get
            {
                return Get<ProjectDao>(p => p.Factory = this);
            }
            
        }
        public PageDao GetPageDao
        {
            get
            {
                return Get<PageDao>(p => p.Factory = this);
            }
        }

        public ObjectBaseDao GetObjectBaseDao
        {
            get
            {
                return Get<ObjectBaseDao>(p => p.Factory = this);
            }
        }


        public FlowNodeDao GetFlowNodeDao
        {
            get
            {
                return Get<FlowNodeDao>(p => p.Factory = this);
            }
        }

        public FillDao GetFillDao
        {
            get
            {
                return Get<FillDao>(p => p.Factory = this);
            }
        }


        public ResourceAction GetResourceDao
        {
            get
            {
                return Get<ResourceAction>(p => p.Factory = this);
            }
        }

        public DbDatasSerializer DbData
        {
            get
            {
                return Get<DbDatasSerializer>();

            }
            set
            {
                // The setter hands the value to the inherited Get overload instead of storing it
                // in a field of this class.
                Get<DbDatasSerializer>(value);

            }
         }

        public ProjectModelAction GetProjectAction
        {
            get
            {
                return Get<ProjectModelAction>();

            }
        }

        /// <summary>
        /// Returns the same object, so callers can pass the result straight to an Add method, as
        /// FlowNodeDao, PageDao and ObjectBaseDao do. The new PID comes from the database tools,
        /// keyed by the table_extension type name.
        /// </summary>
        public T GeneratePID<T>(T dp)where T: DependencyProperty
        {
            //只对没有PID的对象改写PID，为保持本对象先前的记录，不可做过多修改。
            if(string.IsNullOrEmpty(dp.PID))
                dp.PID = MyApp.Facade.DaoLayer().CreateDataBaseTools().GetPid(typeof(table_extension).Name);
            return dp;
        }

    }
}
