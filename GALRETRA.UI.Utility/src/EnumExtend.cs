using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace GALRETRA.UI.Utility
{
    public static class EnumExtend
    {
        /// <summary>
        /// The Description text of an enum value (of any other value, of its type); without one,
        /// defaultValue, or else the value as text. truncate drops a bracketed note at the end,
        /// "指令模式(到交易员)" giving "指令模式".
        /// </summary>
        public static string GetDescription<T>(this T value, string defaultValue = null, bool truncate = false)
        {
            if (value == null)
            {
                return defaultValue;
            }
            var description = value.GetAttribute<DescriptionAttribute>()?.Description;
            if (description == null)
            {
                return defaultValue ?? value.ToString();
            }
            if (truncate)
            {
                var index = description.IndexOfAny(new[] { '(', '（' });
                if (index > 0)
                {
                    description = description.Substring(0, index);
                }
            }
            return description;
        }

        /// <summary>
        /// The Description text of an enum value, or its name.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            return value.GetDescription();
        }

        /// <summary>
        /// All values of the enum T, in declaration order of their numbers.
        /// </summary>
        public static List<T> GetEnumValues<T>()
        {
            return LinqExtend.Enums<T>(null).ToList<T>();
        }

        /// <summary>
        /// The member of T whose Description (or, without one, whose name) is the text; null when
        /// none is.
        /// </summary>
        public static T? DescriptionToEnum<T>(this string description) where T : struct
        {
            if (description == null)
            {
                return null;
            }
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var text = field.GetCustomAttribute<DescriptionAttribute>()?.Description ?? field.Name;
                if (text == description.Trim())
                {
                    return (T)field.GetValue(null);
                }
            }
            return null;
        }
    }

    public static class AttributeExtend
    {
        /// <summary>
        /// The first attribute TAttr on an enum value's member, on a Type or other member, or on
        /// the type of any other object; null when there is none.
        /// </summary>
        public static TAttr GetAttribute<TAttr>(this object obj, bool inherit = false) where TAttr : Attribute
        {
            MemberInfo member;
            switch (obj)
            {
                case null:
                    return null;
                case Enum value:
                    member = value.GetType().GetField(value.ToString());
                    break;
                case MemberInfo info:
                    member = info;
                    break;
                default:
                    member = obj.GetType();
                    break;
            }
            // A combination of flags has no field of its own.
            return member == null ? null : Attribute.GetCustomAttributes(member, typeof(TAttr), inherit).OfType<TAttr>().FirstOrDefault();
        }
    }
}
