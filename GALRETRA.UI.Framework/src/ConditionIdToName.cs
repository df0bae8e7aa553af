/*
 * A WPF converter that maps a boxed int condition id to the value DataCoach.GetCustomizeCondition
 * returns for it. Any other value, null included, passes through unchanged, and converting back
 * throws NotImplementedException.
 */
using GALRETRA.UI.CSS;
using System;
using System.Globalization;
using System.Windows.Data;

namespace GALRETRA.UI.Framework {
    public class ConditionIdToName : AutoMarkupExtension, IValueConverter {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value is Int32) {
                var id = (int)value;
                return DataCoach.Instance.GetCustomizeCondition(id);
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
