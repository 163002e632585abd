/*
 * Entity of string fields id, res_id, name, description and the_value, with a Copy method that
 * overwrites this instance from another through EmitMapper.
 */
using EmitMapper;

namespace DorlaTo.Model.Database
{
    public class teach_object_property : IEntity
    {
        // Methods
        public void Copy(teach_object_property obj)
        {
            // GetMapper on the shared DefaultInstance returns a mapper for this type pair, and
            // Map(obj, this) copies obj's members onto this existing instance instead of creating
            // a new one.
            EmitMapper.ObjectsMapper<teach_object_property, teach_object_property> mapper = EmitMapper.ObjectMapperManager.DefaultInstance.GetMapper<teach_object_property, teach_object_property>();
            mapper.Map(obj, this);
        }

        // Properties
        public string description
        {
            get;
            set;
        }

        public string id
        {
            get;
            set;
        }

        public string name
        {
            get;
            set;
        }

        public string res_id
        {
            get;
            set;
        }

        public string the_value
        {
            get;
            set;
        }
    }
}
