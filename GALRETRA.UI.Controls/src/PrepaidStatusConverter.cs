/*
 * Converts an order status to display text for XAML bindings, covering New, Filled, Rejected,
 * Canceled and Expired. Any other status, such as PendingCancel, gives null, and so does a null
 * value. Converting back isn't supported. As a markup extension it can be written inline in XAML,
 * and each use creates a new instance.
 */
namespace GALRETRA.UI.Controls
{
    using com.cytatix.jalratra.common.netcomm.proto;
    using System;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    ///  预埋单转换器
    /// </summary>
    public class PrepaidStatusConverter : System.Windows.Markup.MarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            // The value must be a boxed OrdStatus or its underlying type. Anything else throws
            // InvalidCastException.
            var currentStatus = (OrdStatus)value;

            //新订单
            if (currentStatus == OrdStatus.New)
            {
                return "待执行";
            }

            if (currentStatus == OrdStatus.Filled)
            {
                return "已执行";
            }

            if (currentStatus == OrdStatus.Rejected)
            {
                return "已拒";
            }

            if (currentStatus == OrdStatus.Canceled)
            {
                return "已撤单";
            }

            //已经过期
            if (currentStatus == OrdStatus.Expired)
            {
                return "已过期";
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return new PrepaidStatusConverter();
        }
    }
}
