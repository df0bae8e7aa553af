/*
 * Converts a RuleSymbolControlType to an inverted bool for WPF bindings, so On gives false and Off
 * gives true, and converts a bool back to the matching member.
 */
using System;
using System.Windows.Data;

namespace GALRETRA.UI.Controls
{
    public class CvtRuleSymbolControlTypeToBool : IValueConverter
    {
        public object Convert(object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            bool ret = false;
            GALRETRA.UI.Structs.RuleSymbolControlType retEnum;
            // Parses the value's string form, so either an enum value or its name works. A null
            // value throws here, and text that doesn't parse or any member other than On or Off
            // leaves the result false.
            if (Enum.TryParse<GALRETRA.UI.Structs.RuleSymbolControlType>(value.ToString(), out retEnum))
            {
                switch (retEnum)
                {
                    case GALRETRA.UI.Structs.RuleSymbolControlType.On:
                        {
                            ret = false;
                        } break;
                    case GALRETRA.UI.Structs.RuleSymbolControlType.Off:
                        {
                            ret = true;
                        } break;
                    default:
                        break;
                }
            }
            return ret;
        }

        public object ConvertBack(object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            // The unchecked cast throws on a non-bool value. True maps back to Off and false to
            // On, mirroring Convert.
            if ((bool)value == true)
            {
                return GALRETRA.UI.Structs.RuleSymbolControlType.Off;
            }
            else
            {
                return GALRETRA.UI.Structs.RuleSymbolControlType.On;
            }
        }
    }
}
