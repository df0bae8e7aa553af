/*
 * Maps a RuleStatus to a bool for WPF bindings, Valid to true and NotValid to false, and maps a
 * bool back to the status.
 */
using System;
using System.Windows.Data;

namespace GALRETRA.UI.Controls
{
    public class CvtStatusToBool : IValueConverter
    {
        public object Convert(object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            bool ret = false;
            GALRETRA.UI.Structs.RuleStatus retEnum;
            // Works from the value's string form. A null value throws here, while unparsable text
            // or any other member gives false.
            if (Enum.TryParse<GALRETRA.UI.Structs.RuleStatus>(value.ToString(), out retEnum))
            {
                switch (retEnum)
                {
                    case GALRETRA.UI.Structs.RuleStatus.Valid:
                        {
                            ret = true;
                        } break;
                    case GALRETRA.UI.Structs.RuleStatus.NotValid:
                        {
                            ret = false;
                        } break;
                }
            }
            return ret;
        }

        public object ConvertBack(object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            // Any bool other than false yields Valid, and a non-bool value makes the cast throw.
            if ((bool)value == false)
            {
                return GALRETRA.UI.Structs.RuleStatus.NotValid;
            }
            else
            {
                return GALRETRA.UI.Structs.RuleStatus.Valid;
            }
        }
    }
}
