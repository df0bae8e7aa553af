/*
 * Turns an organisation ID from a binding into a display label. The value's ToString() is parsed
 * as an int: -1 and 0 each map to a fixed label, while null, non-numeric text and any other number
 * give an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GALRETRA.UI.Controls {
    public class OrgIDToOrgNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return "";
            }
            else
            {
                var orgID = 0;
                // Parsing the text form accepts both an int and a string such as "-1". Input like
                // "abc" fails the parse and yields the empty result, as does 5.
                var result = int.TryParse(value.ToString(), out orgID);

                if (result)
                {
                    if (orgID == -1)
                    {
                        return "所属券商";
                    }
                    else if (orgID == 0)
                    {
                        return "所属公司";
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The reverse direction throws, so bindings using this converter can only go from
            // source to view.
            throw new NotImplementedException();
        }
    }
}
