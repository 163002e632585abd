/*
 * Reads property values through compiled delegates. FastGetValue fetches or builds one delegate
 * per PropertyInfo in a process-wide concurrent cache, then calls it on the instance, so the build
 * cost is paid once per property.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;

namespace DorlaTo.Common.FastReflectionLib
{
    /// <summary>
    /// 快速读取属性值：每个属性编译一次取值委托并缓存。
    /// </summary>
    public static class PropertyExtensions
    {
        private static readonly ConcurrentDictionary<PropertyInfo, Func<object, object>> _getters =
            new ConcurrentDictionary<PropertyInfo, Func<object, object>>();

        public static object FastGetValue(this PropertyInfo propertyInfo, object instance)
        {
            Func<object, object> getter = _getters.GetOrAdd(propertyInfo, CreateGetter);
            return getter(instance);
        }

        private static Func<object, object> CreateGetter(PropertyInfo property)
        {
            ParameterExpression instance = Expression.Parameter(typeof(object), "instance");
            MethodInfo get = property.GetGetMethod(true);
            // Static getters take no target. Otherwise the object is cast to the declaring type,
            // and an object of another type throws InvalidCastException.
            Expression target = get.IsStatic ? null : Expression.Convert(instance, property.DeclaringType);
            // Boxing to object lets value-type properties fit the shared delegate type.
            Expression body = Expression.Convert(Expression.Property(target, property), typeof(object));
            return Expression.Lambda<Func<object, object>>(body, instance).Compile();
        }
    }
}
