/*
 * Two JavaScriptSerializer converters, each working in one direction only. DynamicJsonConverter
 * turns a JSON object requested as plain object into a DynamicJsonObject built from the parsed
 * dictionary. DynamicJsonObjectConverter writes a DynamicJsonObject back out by copying its
 * Dictionary entries. The opposite call on either converter throws NotSupportedException, so both
 * must be registered with a serializer for a round trip.
 */
using System.Collections.Generic;
using System;
using System.Web.Script.Serialization;
using System.Web;

namespace DorlaTo.Common.Json
{
    public sealed class DynamicJsonConverter : JavaScriptConverter
    {
        public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
        {
            if (dictionary == null)
                throw new ArgumentNullException("dictionary");

            // Any target type other than object yields null, so this converter only takes effect
            // where the serializer asks for object.
            return type == typeof(object) ? new DynamicJsonObject(dictionary) : null;
        }

        public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override IEnumerable<Type> SupportedTypes
        {
            get
            {
                // Lists only object, which is the type for which the serializer hands parsed
                // dictionaries to Deserialize above.
                return new System.Collections.ObjectModel.ReadOnlyCollection<Type>(new List<Type>(new Type[] { typeof(object) }));
            }
        }
    }

    public sealed class DynamicJsonObjectConverter : JavaScriptConverter
    {
        public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            DynamicJsonObject dyObj = obj as DynamicJsonObject;

            // The returned dictionary is a new one separate from dyObj.Dictionary, though its
            // values are the same objects, so changes the serializer makes to it do not reach the
            // wrapped dictionary.
            foreach (var item in dyObj.Dictionary)
            {
                result.Add(item.Key, item.Value);
            }

            return result;
        }

        public override IEnumerable<Type> SupportedTypes
        {
            get
            {
                return new Type[] { typeof(DynamicJsonObject) };
            }
        }
    }
}
