/*
 * Makes XAML uses of each concrete subclass resolve to one cached object per runtime type, not to
 * the extension object the parser created.
 */
using System;
using System.Collections.Generic;
using System.Windows.Markup;

namespace GALRETRA.UI.CSS
{
    public abstract class AutoMarkupExtension : MarkupExtension
    {
        private static readonly Dictionary<Type, object> objectMap = new Dictionary<Type, object>();
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var type = GetType();
            if (!objectMap.ContainsKey(type))
            {
                // The first call builds the shared instance through the type's parameterless
                // constructor; later calls return it from the map.
                objectMap.Add(type, Activator.CreateInstance(type));
            }
            return objectMap[type];
        }
    }
}
