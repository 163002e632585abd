// Stand-in: a small working replacement of NetSerializer's static Serializer (Serialize/Deserialize of
// [Serializable] object graphs: primitives, strings, enums, DateTime, arrays, lists and the instance fields of classes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

namespace NetSerializer
{
    public static class Serializer
    {
        public static void Serialize(Stream stream, object ob)
        {
            var writer = new BinaryWriter(stream, Encoding.UTF8);
            WriteValue(writer, ob);
            writer.Flush();
        }

        public static object Deserialize(Stream stream)
        {
            var reader = new BinaryReader(stream, Encoding.UTF8);
            return ReadValue(reader);
        }

        static void WriteValue(BinaryWriter w, object value)
        {
            if (value == null) { w.Write(""); return; }
            Type t = value.GetType();
            w.Write(t.AssemblyQualifiedName);
            if (t.IsEnum) { w.Write(Convert.ToInt64(value)); return; }
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: w.Write((bool)value); return;
                case TypeCode.Char: w.Write((char)value); return;
                case TypeCode.SByte: w.Write((sbyte)value); return;
                case TypeCode.Byte: w.Write((byte)value); return;
                case TypeCode.Int16: w.Write((short)value); return;
                case TypeCode.UInt16: w.Write((ushort)value); return;
                case TypeCode.Int32: w.Write((int)value); return;
                case TypeCode.UInt32: w.Write((uint)value); return;
                case TypeCode.Int64: w.Write((long)value); return;
                case TypeCode.UInt64: w.Write((ulong)value); return;
                case TypeCode.Single: w.Write((float)value); return;
                case TypeCode.Double: w.Write((double)value); return;
                case TypeCode.Decimal: w.Write((decimal)value); return;
                case TypeCode.DateTime: w.Write(((DateTime)value).ToBinary()); return;
                case TypeCode.String: w.Write((string)value); return;
            }
            if (value is byte[] bytes)
            {
                w.Write(bytes.Length);
                w.Write(bytes);
                return;
            }
            if (t.IsArray)
            {
                var arr = (Array)value;
                w.Write(arr.Length);
                foreach (var item in arr) WriteValue(w, item);
                return;
            }
            if (value is IList list && t.IsGenericType)
            {
                w.Write(list.Count);
                foreach (var item in list) WriteValue(w, item);
                return;
            }
            if (value is IDictionary dic && t.IsGenericType)
            {
                w.Write(dic.Count);
                foreach (DictionaryEntry e in dic) { WriteValue(w, e.Key); WriteValue(w, e.Value); }
                return;
            }
            if (!t.IsSerializable)
                throw new NotSupportedException("Type is not serializable: " + t.FullName);
            foreach (var f in Fields(t)) WriteValue(w, f.GetValue(value));
        }

        static object ReadValue(BinaryReader r)
        {
            string typeName = r.ReadString();
            if (typeName.Length == 0) return null;
            Type t = Type.GetType(typeName, true);
            if (t.IsEnum) return Enum.ToObject(t, r.ReadInt64());
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: return r.ReadBoolean();
                case TypeCode.Char: return r.ReadChar();
                case TypeCode.SByte: return r.ReadSByte();
                case TypeCode.Byte: return r.ReadByte();
                case TypeCode.Int16: return r.ReadInt16();
                case TypeCode.UInt16: return r.ReadUInt16();
                case TypeCode.Int32: return r.ReadInt32();
                case TypeCode.UInt32: return r.ReadUInt32();
                case TypeCode.Int64: return r.ReadInt64();
                case TypeCode.UInt64: return r.ReadUInt64();
                case TypeCode.Single: return r.ReadSingle();
                case TypeCode.Double: return r.ReadDouble();
                case TypeCode.Decimal: return r.ReadDecimal();
                case TypeCode.DateTime: return DateTime.FromBinary(r.ReadInt64());
                case TypeCode.String: return r.ReadString();
            }
            if (t == typeof(byte[]))
                return r.ReadBytes(r.ReadInt32());
            if (t.IsArray)
            {
                var arr = Array.CreateInstance(t.GetElementType(), r.ReadInt32());
                for (int i = 0; i < arr.Length; i++) arr.SetValue(ReadValue(r), i);
                return arr;
            }
            if (typeof(IList).IsAssignableFrom(t) && t.IsGenericType)
            {
                var list = (IList)Activator.CreateInstance(t);
                int n = r.ReadInt32();
                for (int i = 0; i < n; i++) list.Add(ReadValue(r));
                return list;
            }
            if (typeof(IDictionary).IsAssignableFrom(t) && t.IsGenericType)
            {
                var dic = (IDictionary)Activator.CreateInstance(t);
                int n = r.ReadInt32();
                for (int i = 0; i < n; i++) { var k = ReadValue(r); dic[k] = ReadValue(r); }
                return dic;
            }
            object ob = FormatterServices.GetUninitializedObject(t);
            foreach (var f in Fields(t)) f.SetValue(ob, ReadValue(r));
            return ob;
        }

        /// <summary>
        /// All instance fields of the type and its bases (public and private), in a stable order, less [NonSerialized] ones.
        /// </summary>
        static IEnumerable<FieldInfo> Fields(Type t)
        {
            var result = new List<FieldInfo>();
            for (var bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
                result.AddRange(bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(f => !f.IsNotSerialized).OrderBy(f => f.Name, StringComparer.Ordinal));
            return result;
        }
    }
}
