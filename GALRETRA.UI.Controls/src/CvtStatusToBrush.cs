/*
 * Picks a brush for a RuleStatus, OrangeRed for NotValid and White in every other case; the class
 * derives from AutoMarkupExtension as well as implementing IValueConverter.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.CSS;
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace GALRETRA.UI.Controls
{
    public class CvtStatusToBrush : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            GALRETRA.UI.Structs.RuleStatus retEnum;
            // Unparsable text and unlisted members both fall back to White, so only NotValid is
            // highlighted. A null value throws on ToString.
            if (Enum.TryParse<GALRETRA.UI.Structs.RuleStatus>(value.ToString(), out retEnum))
            {
                switch (retEnum)
                {
                    case GALRETRA.UI.Structs.RuleStatus.Valid: { return Brushes.White; }
                    case GALRETRA.UI.Structs.RuleStatus.NotValid: { return Brushes.OrangeRed; }
                    default: { return Brushes.White; }
                }
            }
            else
            {
                return Brushes.White;
            }
        }

        public object ConvertBack(object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns an empty string for every input rather than a status.
            return "";
        }
    }
}
