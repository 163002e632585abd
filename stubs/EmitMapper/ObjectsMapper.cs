// Stand-in: a small working replacement of EmitMapper's ObjectsMapper (reflection instead of emitted code).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using EmitMapper.MappingConfiguration;

namespace EmitMapper
{
    /// <summary>
    /// Copies the public fields and properties of a TFrom onto the members of a TTo that have the same name.
    /// Values whose types differ are converted (numbers, enums, nullable) or mapped member by member.
    /// </summary>
    public class ObjectsMapper<TFrom, TTo>
    {
        private readonly IMappingConfigurator _config;

        public ObjectsMapper(IMappingConfigurator config)
        {
            _config = config ?? new DefaultMapConfig();
        }

        /// <summary>Creates a new TTo and copies the members of from onto it (members of class type are shared).</summary>
        public TTo Map(TFrom from)
        {
            if (from == null)
                return default(TTo);
            Delegate converter = _config.GetConverter(typeof(TFrom), typeof(TTo));
            if (converter != null)
                return (TTo)converter.DynamicInvoke(from);
            object to = Activator.CreateInstance(typeof(TTo), true);
            CopyMembers(from, to, typeof(TTo));
            return (TTo)to;
        }

        /// <summary>Copies the members of from onto to and returns to.</summary>
        public TTo Map(TFrom from, TTo to)
        {
            if (from == null)
                return to;
            Delegate converter = _config.GetConverter(typeof(TFrom), typeof(TTo));
            if (converter != null)
                return (TTo)converter.DynamicInvoke(from);
            if (to == null)
                return Map(from);
            CopyMembers(from, to, typeof(TTo));
            return to;
        }

        private object MapValue(object value, Type fromType, Type toType)
        {
            if (value == null)
                return null;
            Delegate converter = _config.GetConverter(fromType, toType);
            if (converter != null)
                return converter.DynamicInvoke(value);
            Type target = Nullable.GetUnderlyingType(toType) ?? toType;
            if (toType.IsAssignableFrom(value.GetType()))
                return value;
            if (target.IsEnum)
                return value is string ? Enum.Parse(target, (string)value, true) : Enum.ToObject(target, value);
            if (value is IConvertible && (target.IsPrimitive || target == typeof(string) || target == typeof(decimal) || target == typeof(DateTime)))
                return Convert.ChangeType(value, target);
            if (target == typeof(string))
                return value.ToString();
            if (typeof(IEnumerable).IsAssignableFrom(target) && value is IEnumerable)
                return MapList((IEnumerable)value, target);
            object to = Activator.CreateInstance(target, true);
            CopyMembers(value, to, target);
            return to;
        }

        private object MapList(IEnumerable source, Type target)
        {
            Type itemType = target.IsArray ? target.GetElementType()
                : target.IsGenericType ? target.GetGenericArguments()[0] : typeof(object);
            var items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
            foreach (object item in source)
                items.Add(item == null ? null : MapValue(item, item.GetType(), itemType));
            if (target.IsArray)
            {
                Array array = Array.CreateInstance(itemType, items.Count);
                items.CopyTo(array, 0);
                return array;
            }
            if (target.IsInterface || target.IsAssignableFrom(items.GetType()))
                return items;
            var list = (IList)Activator.CreateInstance(target);
            foreach (object item in items)
                list.Add(item);
            return list;
        }

        private void CopyMembers(object from, object to, Type toType)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            Type fromType = from.GetType();
            // Each call looks up the destination's public members and their sources by reflection,
            // so this cost is paid on every Map, whereas EmitMapper builds the mapping code once
            // per type pair.
            foreach (MemberInfo dest in toType.GetMembers(flags))
            {
                if (_config.IsIgnored(dest.Name))
                    continue;
                Type destType;
                PropertyInfo destProp = dest as PropertyInfo;
                FieldInfo destField = dest as FieldInfo;
                if (destProp != null)
                {
                    if (destProp.GetIndexParameters().Length > 0 || destProp.GetSetMethod(true) == null)
                        continue;
                    destType = destProp.PropertyType;
                }
                else if (destField != null)
                {
                    if (destField.IsInitOnly || destField.IsLiteral)
                        continue;
                    destType = destField.FieldType;
                }
                else
                    continue;

                object value;
                Type valueType;
                PropertyInfo srcProp = fromType.GetProperty(dest.Name, flags);
                FieldInfo srcField = srcProp == null ? fromType.GetField(dest.Name, flags) : null;
                if (srcProp != null && srcProp.GetGetMethod() != null && srcProp.GetIndexParameters().Length == 0)
                {
                    value = srcProp.GetValue(from, null);
                    valueType = srcProp.PropertyType;
                }
                else if (srcField != null)
                {
                    value = srcField.GetValue(from);
                    valueType = srcField.FieldType;
                }
                else
                    continue;

                object mapped = MapValue(value, valueType, destType);
                if (destProp != null)
                    destProp.SetValue(to, mapped, null);
                else
                    destField.SetValue(to, mapped);
            }
        }
    }
}
