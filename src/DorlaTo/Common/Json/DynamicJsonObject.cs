using System.Collections.Generic;
using System.Dynamic;
using System.Web.Script.Serialization;

namespace DorlaTo.Common.Json
{
    /// <summary>
    /// A JSON object whose members are set and read as dynamic properties. ToString writes it
    /// out as JSON (nested DynamicJsonObject values included).
    /// </summary>
    public class DynamicJsonObject : DynamicObject
    {
        public IDictionary<string, object> Dictionary { get; private set; }

        public DynamicJsonObject()
            : this(null)
        {
        }

        public DynamicJsonObject(IDictionary<string, object> dictionary)
        {
            Dictionary = dictionary ?? new Dictionary<string, object>();
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            if (!Dictionary.TryGetValue(binder.Name, out result))
                return false;
            // Nested JSON objects read through DynamicJsonConverter come back as dictionaries.
            var dict = result as IDictionary<string, object>;
            if (dict != null)
                result = new DynamicJsonObject(dict);
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            Dictionary[binder.Name] = value;
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return Dictionary.Keys;
        }

        public override string ToString()
        {
            var serializer = new JavaScriptSerializer();
            serializer.RegisterConverters(new JavaScriptConverter[] { new DynamicJsonObjectConverter() });
            return serializer.Serialize(this);
        }
    }
}
