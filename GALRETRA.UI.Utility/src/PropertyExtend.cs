/*
 * Gives extension methods that read properties and fields, and write properties, through delegates
 * built from expression trees. A delegate is compiled the first time a member is used and then
 * kept in one of two concurrent dictionaries keyed by the reflected member. Property and field
 * getters share one cache and one builder, CompileGetter, which is told how to reach the member by
 * being passed Expression.Property or Expression.Field.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// Reads and writes members through delegates compiled once per member, faster than
    /// reflection when called often.
    /// </summary>
    public static class PropertyExtend
    {
        /// <summary>
        /// The cache is keyed by MemberInfo so that PropertyInfo and FieldInfo getters can share
        /// it. Under a race GetOrAdd may run the factory twice for one member, but only one
        /// delegate is kept.
        /// </summary>
        private static readonly ConcurrentDictionary<MemberInfo, Func<object, object>> getters = new ConcurrentDictionary<MemberInfo, Func<object, object>>();
        private static readonly ConcurrentDictionary<PropertyInfo, Action<object, object>> setters = new ConcurrentDictionary<PropertyInfo, Action<object, object>>();

        public static object FastGetValue(this PropertyInfo property, object target)
        {
            return getters.GetOrAdd(property, i => CompileGetter(property, Expression.Property))(target);
        }

        public static object FastGetValue(this FieldInfo field, object target)
        {
            return getters.GetOrAdd(field, i => CompileGetter(field, Expression.Field))(target);
        }

        /// <summary>
        /// Sets the property; the value is converted to the property type as a cast would.
        /// </summary>
        public static void FastSetValue(this PropertyInfo property, object target, object value)
        {
            setters.GetOrAdd(property, i =>
            {
                var targetParameter = Expression.Parameter(typeof(object));
                var valueParameter = Expression.Parameter(typeof(object));
                // The value is converted to the property type with Expression.Convert, which
                // unboxes instead of changing type. A boxed long passed to an int property
                // therefore fails with an InvalidCastException rather than being converted.
                var body = Expression.Assign(
                    Expression.Property(Expression.Convert(targetParameter, property.DeclaringType), property),
                    Expression.Convert(valueParameter, property.PropertyType));
                return Expression.Lambda<Action<object, object>>(body, targetParameter, valueParameter).Compile();
            })(target, value);
        }

        private static Func<object, object> CompileGetter<TMember>(TMember member, Func<Expression, TMember, MemberExpression> access) where TMember : MemberInfo
        {
            var targetParameter = Expression.Parameter(typeof(object));
            // A static member gets a null instance expression, which makes the access static, so
            // the target argument is ignored for it.
            var instance = IsStatic(member) ? null : Expression.Convert(targetParameter, member.DeclaringType);
            // The member's value is converted to object, so a value-type member such as an int
            // comes back boxed.
            var body = Expression.Convert(access(instance, member), typeof(object));
            return Expression.Lambda<Func<object, object>>(body, targetParameter).Compile();
        }

        private static bool IsStatic(MemberInfo member)
        {
            return member is FieldInfo field ? field.IsStatic : ((PropertyInfo)member).GetGetMethod(true).IsStatic;
        }
    }
}
