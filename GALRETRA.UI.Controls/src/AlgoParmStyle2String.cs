/*
 * Maps an integer style code to one of three display labels for a WPF binding.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class AlgoParmStyle2String : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing needs a boxed int, so null or other types throw; 0 and 1 get their own
            // labels, and anything else, such as 2 or -1, gets the third.
            switch ((int) value)
            {
                case 0:
                    return "正常";
                case 1:
                    return "松";
                default:
                    return "紧";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
