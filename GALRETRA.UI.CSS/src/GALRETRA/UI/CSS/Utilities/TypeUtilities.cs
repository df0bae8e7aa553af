/*
 * Reflection helpers for untyped sequences. CreateDynamicallyTypedList uses GetCommonBaseClass to
 * find the closest base class shared by all items, then copies the items into a new List of that
 * type. TryGetList gives an IList for a sequence and copies only when it has no list to hand back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace GALRETRA.UI.CSS.Utilities
{
    public static class TypeUtilities
    {
        public static IEnumerable CreateDynamicallyTypedList(IEnumerable source)
        {
            var nonDiscriminatedType = GetCommonBaseClass(source);
            var listType = typeof(List<>).MakeGenericType(nonDiscriminatedType);
            var addMethod = listType.GetMethod("Add");
            // Add is called through reflection because the element type is known only at run time.
            var listInstance = listType.GetConstructor(Type.EmptyTypes).Invoke(null);

            foreach (var @object in source)
            {
                addMethod.Invoke(listInstance, new[]
                {
                    @object
                });
            }

            return (IEnumerable)listInstance;
        }

        /// <summary>
        /// Every item must be non-null, since GetType is called on each one.
        /// </summary>
        public static Type GetCommonBaseClass(IEnumerable e)
        {
            return GetCommonBaseClass(e.Cast<object>().Select(o => o.GetType()).ToArray());
        }

        /// <summary>
        /// Only the base-class chain is walked, so shared interfaces are ignored. For Button and
        /// CheckBox, ret starts as Button. CheckBox is not a base of Button, so ret climbs to
        /// ButtonBase, from which CheckBox derives, and ButtonBase is returned. An empty array
        /// gives object.
        /// </summary>
        public static Type GetCommonBaseClass(Type[] types)
        {
            if (types.Length == 0)
            {
                return typeof(object);
            }

            var ret = types[0];
            for (var i = 1; i < types.Length; ++i)
            {
                if (types[i].IsAssignableFrom(ret))
                {
                    ret = types[i];
                }
                else
                {
                    // This will always terminate when ret == typeof(object)
                    while (!ret.IsAssignableFrom(types[i]))
                    {
                        ret = ret.BaseType;
                    }
                }
            }

            return ret;
        }

        public static IList TryGetList(this IEnumerable enumerable)
        {
            // For a collection view, its source is returned, or null if that source is not an
            // IList; nothing is copied in that case.
            if (enumerable is ICollectionView collectionView)
            {
                return collectionView.SourceCollection as IList;
            }

            var list = enumerable as IList;
            // Other sequences are copied into a List<object>, so changes to the copy do not reach
            // the source. A null input gives null.
            return list ?? (enumerable == null ? null : enumerable.OfType<object>().ToList());
        }
    }
}
