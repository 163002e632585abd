using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Reflection;

namespace DorlaTo.Common.Extension
{
    public static class ExpressionExtensions
    {
        /// <summary>
        /// Sets the image field or property that the lambda names (t => t.Image) and disposes
        /// the image it held before, so that replaced bitmaps do not pile up. A null image only
        /// releases the old one.
        /// </summary>
        public static void SetImage<T>(this T target, Expression<Func<T, Image>> member, Image image)
        {
            if (target == null) return;
            MemberInfo info = GetMember(member.Body);
            Image old = null;
            var field = info as FieldInfo;
            var property = info as PropertyInfo;
            if (field != null)
            {
                old = field.GetValue(target) as Image;
                field.SetValue(target, image);
            }
            else if (property != null)
            {
                old = property.GetValue(target, null) as Image;
                property.SetValue(target, image, null);
            }
            if (old != null && !ReferenceEquals(old, image))
                old.Dispose();
        }

        /// <summary>
        /// Raises PropertyChanged for the member that the lambda reads (() => this.Name): the
        /// sender is the object that holds it. When the member holds a lambda itself (a property
        /// expression handed on by the caller), that lambda's member is the one reported.
        /// </summary>
        public static void Notify<T>(this PropertyChangedEventHandler handler, Expression<Func<T>> property)
        {
            if (handler == null || property == null) return;
            LambdaExpression lambda = property;
            MemberExpression member = GetMemberExpression(lambda.Body);
            object value = member == null ? null : Evaluate(member);
            var inner = value as LambdaExpression;
            if (inner != null && inner.Parameters.Count == 0)
            {
                lambda = inner;
                member = GetMemberExpression(lambda.Body);
            }
            if (member == null) return;
            object sender = member.Expression == null ? null : Evaluate(member.Expression);
            handler(sender, new PropertyChangedEventArgs(member.Member.Name));
        }

        private static object Evaluate(Expression expression)
        {
            return Expression.Lambda<Func<object>>(Expression.Convert(expression, typeof(object))).Compile()();
        }

        private static MemberExpression GetMemberExpression(Expression body)
        {
            var unary = body as UnaryExpression;
            if (unary != null && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
                body = unary.Operand;
            return body as MemberExpression;
        }

        private static MemberInfo GetMember(Expression body)
        {
            MemberExpression member = GetMemberExpression(body);
            if (member == null)
                throw new ArgumentException("The expression does not name a field or property", "member");
            return member.Member;
        }
    }
}
