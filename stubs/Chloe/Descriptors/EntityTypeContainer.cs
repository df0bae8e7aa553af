// Stands in for Chloe.Descriptors of the Chloe ORM: how an entity class maps to a table.
// Table = class name; columns = public read/write properties of a mappable type (primitives, string, decimal,
// DateTime, Guid, enums, byte[] and their nullables) not marked [NotMapped]; [Column("x")] renames a column;
// [Column(IsPrimaryKey = true)] marks the key (one or more columns).
using Chloe.Annotations;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Chloe.Descriptors
{
    public static class EntityTypeContainer
    {
        static readonly ConcurrentDictionary<Type, TypeDescriptor> descriptors = new ConcurrentDictionary<Type, TypeDescriptor>();

        public static TypeDescriptor GetDescriptor(Type type)
        {
            return descriptors.GetOrAdd(type, t => new TypeDescriptor(t));
        }
    }

    public class TypeDescriptor
    {
        public TypeDescriptor(Type type)
        {
            TableName = type.Name;
            PrimitivePropertyDescriptors = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                            && p.GetSetMethod() != null && p.GetGetMethod() != null
                            && !p.IsDefined(typeof(NotMappedAttribute), true)
                            && PrimitivePropertyDescriptor.IsMappingType(p.PropertyType))
                .Select(p => new PrimitivePropertyDescriptor(p))
                .ToList();
            PrimaryKeys = PrimitivePropertyDescriptors.Where(p => p.IsPrimaryKey).ToList();
        }

        public string TableName { get; }
        public List<PrimitivePropertyDescriptor> PrimitivePropertyDescriptors { get; }
        public List<PrimitivePropertyDescriptor> PrimaryKeys { get; }
    }

    public class PrimitivePropertyDescriptor
    {
        public PrimitivePropertyDescriptor(PropertyInfo property)
        {
            Property = property;
            var column = (ColumnAttribute)property.GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault();
            ColumnName = string.IsNullOrEmpty(column?.Name) ? property.Name : column.Name;
            IsPrimaryKey = column?.IsPrimaryKey ?? false;
        }

        public PropertyInfo Property { get; }
        public Type PropertyType => Property.PropertyType;
        public string ColumnName { get; }
        public bool IsPrimaryKey { get; }

        /// <summary>
        /// The value as it goes into a command parameter: enums as numbers, null as DBNull.
        /// </summary>
        public object GetDbValue(object entity)
        {
            var value = Property.GetValue(entity);
            if (value == null)
                return DBNull.Value;
            if (value is Enum)
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            return value;
        }

        /// <summary>
        /// Sets the property from a value read from the database.
        /// </summary>
        public void SetDbValue(object entity, object value)
        {
            Property.SetValue(entity, ConvertFromDb(value, PropertyType));
        }

        public static object ConvertFromDb(object value, Type type)
        {
            if (value == null || value is DBNull)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
                return value;
            if (target.IsEnum)
                return Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (target == typeof(DateTime) && value is string text)
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            if (target == typeof(Guid))
                return value is byte[] bytes ? new Guid(bytes) : Guid.Parse(value.ToString());
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        public static bool IsMappingType(Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            return target.IsPrimitive || target.IsEnum || target == typeof(string) || target == typeof(decimal)
                   || target == typeof(DateTime) || target == typeof(Guid) || target == typeof(byte[]);
        }
    }
}
