/*
 * A Json.NET converter for Int64 and Nullable<Int64> fields that also accepts text or booleans on
 * read. Integer tokens pass through, numeric text is parsed, "true" in any case becomes 1, and any
 * other text becomes 0. Writing emits the value unchanged.
 */
using Newtonsoft.Json;
using System;
using DorlaTo.Common;

namespace DorlaTo.Platform.Core.App
{
    public class BooleanConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            Type t = Nullable.GetUnderlyingType(objectType) ?? objectType;

             if (t == typeof(Int64))
            {

                return true;
            }
            else
            {
                return false;
            }

        }

        

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {

            writer.WriteValue(value);
        }


        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            bool IsNullable = objectType.IsGenericType && objectType.GetGenericTypeDefinition() == typeof(Nullable<>);
            Type t = IsNullable ? Nullable.GetUnderlyingType(objectType) : objectType;

           
            if (reader.TokenType == JsonToken.Integer)
            {
                // Integer tokens are returned exactly as the reader supplies them, without
                // parsing.
                return reader.Value;
            }
            if (reader.Value == null)
            {
                return null;
            }
            var value = reader.Value.ToString();

            // Empty text gives null only for a nullable target. For a plain long it falls through,
            // fails TryParse, is not "true", and so becomes 0.
            if (string.IsNullOrEmpty(value) && IsNullable)
            { return null; }
            else
            {
                Int64 result=-1;
                if (Int64 .TryParse (value,out result))
                {
                    return result;
                }else
                    return (value.ToLower()=="true")?1L:0L;
            }  
        }
    }
}
