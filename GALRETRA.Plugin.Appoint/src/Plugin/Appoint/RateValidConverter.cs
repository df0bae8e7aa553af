/*
 * Returns a red brush when an order's rate is below the lower bound of its stock's rate range, and
 * ForegroundDefault otherwise. Stocks are read from AppointCenter on each call and matched by
 * symbol and exchange; errors are logged and give the default brush.
 */
using GALRETRA.APPOINT.Proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using AppLog = GALRETRA.UI.Utility.AppLog;

namespace GALRETRA.Plugin.Appoint
{
    public class RateValidConverter : AutoMarkupExtension,IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // 比例低于警戒， 则变红
            Brush foreground = (SolidColorBrush)Application.Current.TryFindResource("ForegroundDefault");
            try
            {
                NewOrderRequest item = value as NewOrderRequest;
                var allSource = AppointCenter.Instance.Get<AppointStockEx>();
                if (item != null && !allSource.IsNullOrEmpty())
                {
                    AppointStockEx sType = allSource.FirstOrDefault(x => x.Item.Symbol == item.Symbol && x.Item.Exchange == item.Exchange);
                    if(sType!=null)
                    {
                        // Strips the percent sign and the 以上 suffix, then splits on the dash:
                        // 5%-8% becomes 5 and 8, and 10%以上 becomes 10; only the first number is
                        // used as the threshold.
                        string[] rates = sType.Item.Rate.Replace("%", "").Replace("以上", "").Split('-');
                        if (rates.Length>0 && double.TryParse(rates[0], out double alarm))
                        {
                            // The threshold is in percent while the order rate is a fraction: with
                            // a bound of 5, a rate of 0.04 is below 0.05 and turns red.
                            if (item.Rate < (alarm / 100))
                            {
                                foreground = Brushes.Red;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                foreground = (SolidColorBrush)Application.Current.TryFindResource("ForegroundDefault");
                AppLog.ShellLogger.Error(ex);
            }
            return foreground;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
