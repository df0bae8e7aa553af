/*
 * Base for the algorithm extension settings, converting between the runtime type's public
 * properties and a flat string map. The constructor copies each property whose name appears as a
 * key, converting the text to the property's type. ToString writes every public property back as
 * compact JSON of name-to-string pairs, with enums as their integer value and bools as 1 or 0.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Reflection;

namespace GALRETRA.UI.Framework.DataStructs
{
    public class BaseExtend : NotifyPropertyChanged
    {
        public BaseExtend(IReadOnlyDictionary<string, string> valuePairs)
        {
            // A null map leaves every property at its field default; the derived parameterless
            // constructors rely on this.
            if (valuePairs == null)
            { return; }
            // GetType() is the runtime type, so the derived class's properties are filled, and
            // keys with no matching property are ignored.
            foreach (var item in GetType().GetProperties())
            {
                if (valuePairs.ContainsKey(item.Name))
                {
                    item.SetValue(this, valuePairs[item.Name].ConvertType(item.PropertyType));
                }
            }
        }
        public override string ToString()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (PropertyInfo item in GetType().GetProperties())
            {
                var value = item.GetValue(this);
                if (item.PropertyType.IsEnum)
                {
                    // Example: an enum member whose value is 2 is stored as "2" rather than as its
                    // name.
                    value = (int)value;
                }
                else if (value is bool)
                {
                    bool b = (bool)value;
                    value = b == true ? 1 : 0;
                }
                dict.Add(item.Name, value.ToString());
            }
            return dict.ToJson(Formatting.None);
        }
    }
}
