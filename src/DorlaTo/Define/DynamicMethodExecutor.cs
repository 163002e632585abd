using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace DorlaTo.Define
{
    /// <summary>
    /// Calls one method through a delegate compiled from an expression tree: the instance and the
    /// arguments come in as objects and are cast to the method's own types. Static methods ignore
    /// the instance; a void method returns null.
    /// </summary>
    public class DynamicMethodExecutor
    {
        private Func<object, object[], object> _execute;

        public DynamicMethodExecutor(MethodInfo methodInfo)
        {
            _execute = GetExecuteDelegate(methodInfo);
        }

        public object Execute(object instance, object[] parameters)
        {
            return _execute(instance, parameters);
        }

        private static Func<object, object[], object> GetExecuteDelegate(MethodInfo methodInfo)
        {
            ParameterExpression instanceParameter = Expression.Parameter(typeof(object), "instance");
            ParameterExpression parametersParameter = Expression.Parameter(typeof(object[]), "parameters");

            List<Expression> arguments = new List<Expression>();
            ParameterInfo[] paramInfos = methodInfo.GetParameters();
            for (int i = 0; i < paramInfos.Length; i++)
            {
                Type type = paramInfos[i].ParameterType;
                // A ref or out parameter gets a converted copy of its array slot, so a value the
                // method writes back never reaches the array.
                if (type.IsByRef)
                    type = type.GetElementType();
                // The parameters array needs at least one entry per method parameter, and a null
                // in a slot of a value type fails when it is unboxed.
                BinaryExpression value = Expression.ArrayIndex(parametersParameter, Expression.Constant(i));
                arguments.Add(Expression.Convert(value, type));
            }

            Expression instance = methodInfo.IsStatic
                ? null
                : Expression.Convert(instanceParameter, methodInfo.ReflectedType);
            MethodCallExpression call = Expression.Call(instance, methodInfo, arguments);

            // A void call cannot be converted to object, so it is compiled as an action and
            // wrapped to return null.
            if (call.Type == typeof(void))
            {
                Action<object, object[]> action = Expression.Lambda<Action<object, object[]>>(
                    call, instanceParameter, parametersParameter).Compile();
                return (o, p) => { action(o, p); return null; };
            }

            return Expression.Lambda<Func<object, object[], object>>(
                Expression.Convert(call, typeof(object)), instanceParameter, parametersParameter).Compile();
        }
    }
}
