using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace GALRETRA.UI.Utility
{
    public static class ObjectHelpers
    {
        /// <summary>
        /// Follows a property path ("A.B" split on the dots) from obj. A null on the way gives
        /// null. A name that is no property of the object reached throws, or with autodepth gives
        /// null. With a binding that has a converter, the value found is converted as the binding
        /// shows it.
        /// </summary>
        public static object GetObj(this object obj, List<string> path, Binding binding = null, bool autodepth = false)
        {
            var value = obj;
            foreach (var name in path)
            {
                if (value == null)
                {
                    break;
                }
                if (string.IsNullOrEmpty(name))
                {
                    continue;
                }
                var property = value.GetType().GetProperty(name);
                if (property == null)
                {
                    if (autodepth)
                    {
                        return null;
                    }
                    throw new ArgumentException($"{value.GetType().Name} has no property {name}", nameof(path));
                }
                value = property.FastGetValue(value);
            }
            if (binding?.Converter != null)
            {
                value = binding.Converter.Convert(value, typeof(object), binding.ConverterParameter, binding.ConverterCulture ?? CultureInfo.CurrentCulture);
            }
            return value;
        }

        public static T ConvertType<T>(string value)
        {
            return (T)value.ConvertType(typeof(T));
        }

        /// <summary>
        /// Text as the given type: enums by name or number, nullable types as their underlying
        /// type (empty text giving null), everything else by Convert.ChangeType.
        /// </summary>
        public static object ConvertType(this string value, Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
            {
                if (string.IsNullOrEmpty(value))
                {
                    return null;
                }
                type = underlying;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, value, true);
            }
            return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
        }
    }
}
