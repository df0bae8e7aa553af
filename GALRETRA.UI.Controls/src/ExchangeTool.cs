/*
 * Two one-way WPF converters turn a ProcessType, parsed from the bound value's text, into a bool
 * and into a Visibility. Text that doesn't parse falls back to true or Visible, and a null value
 * throws at ToString before parsing. ConvertBack in both throws, so they suit only one-way
 * bindings.
 */
using System;
using System.Windows;
using System.Windows.Data;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
namespace GALRETRA.UI.Controls
{
    public class CvtProcessTypeToBool : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ProcessType processType;
            // Enum.TryParse accepts either a member name or a numeric string, so the bound value
            // may be the enum itself or its text.
            if (Enum.TryParse(value.ToString(), out processType))
            {
                // Only EXPIRED, RELEASE_MANAGEMENT and RELEASE_RISKDEGREE map to true; every other
                // parsed value maps to false.
                if (processType == ProcessType.EXPIRED || processType == ProcessType.RELEASE_MANAGEMENT || processType == ProcessType.RELEASE_RISKDEGREE)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Text that isn't a ProcessType is treated like the true cases.
                return true;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    public class CvtProcessTypeToVisible : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ProcessType processType;
            if (Enum.TryParse(value.ToString(), out processType))
            {
                // EXPIRED, VERIFIED, STANDBY and NORMAL are shown. EXPIRED is also true in
                // CvtProcessTypeToBool.
                if (processType == ProcessType.EXPIRED || processType == ProcessType.VERIFIED || processType == ProcessType.STANDBY || processType == ProcessType.NORMAL)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            else
            {
                // Unparseable text stays visible rather than collapsed.
                return Visibility.Visible;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
