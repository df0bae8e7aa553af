/*
 * Turns protocol enum values into Chinese display text for WPF bindings, and is its own markup
 * extension so XAML can create it inline. A static constructor fills four lookup tables once,
 * before any member is used. The From methods look a value up and fall back to "-" when it has no
 * entry, and Convert picks the table from the runtime type of the bound value. Values of any other
 * type are shown through ToString, null stays null, and converting back is refused.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using GALRETRA.APPOINT.Proto;
using GALRETRA.UI.CSS;

namespace GALRETRA.Plugin.Appoint
{
    public class AppointConverter : AutoMarkupExtension, IValueConverter
    {
        /// <summary>
        /// Filled only by the static constructor and only read after that; Dictionary.Add throws on
        /// a duplicate key, so each enum value may be added just once in its Init method.
        /// </summary>
        private static readonly Dictionary<GALRETRA.APPOINT.Proto.OrderStatus, String> orderStatusDicts = new Dictionary<GALRETRA.APPOINT.Proto.OrderStatus, string>();
        private static readonly Dictionary<GALRETRA.APPOINT.Proto.Exchange, String> exchangeDicts = new Dictionary<GALRETRA.APPOINT.Proto.Exchange, string>();
        private static readonly Dictionary<GALRETRA.APPOINT.Proto.ExperiodStatus, String> experiodStatusDicts = new Dictionary<GALRETRA.APPOINT.Proto.ExperiodStatus, string>();
        private static readonly Dictionary<GALRETRA.APPOINT.Proto.ExpireDayType, String> expireDayTypeDicts = new Dictionary<GALRETRA.APPOINT.Proto.ExpireDayType, string>();

        static AppointConverter()
        {
            InitOrderStatus();
            InitExchange();
            InitExperiodStatus();
            InitExpireDayType();
        }

        private static void InitOrderStatus()
        {
            // Any OrderStatus value missing from this list shows as "-" through FromOrderStatus.
            orderStatusDicts.Add(GALRETRA.APPOINT.Proto.OrderStatus.Invalid, "无效订单");
            orderStatusDicts.Add(GALRETRA.APPOINT.Proto.OrderStatus.Init, "初始审核中");
            orderStatusDicts.Add(GALRETRA.APPOINT.Proto.OrderStatus.InitReject, "初始审核拒绝"); 
            orderStatusDicts.Add(GALRETRA.APPOINT.Proto.OrderStatus.Borrow, "借入办理中");
            orderStatusDicts.Add(GALRETRA.APPOINT.Proto.OrderStatus.BorrowReject, "借入匹配失败");
            orderStatusDicts.Add(GALRETRA.APPOINT.Proto.OrderStatus.Transfer, "划拨办理完成");
            orderStatusDicts.Add(GALRETRA.APPOINT.Proto.OrderStatus.TransferReject, "划拨办理失败");
        }

        private static void InitExchange()
        {
            exchangeDicts.Add(GALRETRA.APPOINT.Proto.Exchange.Sh, "上海");
            exchangeDicts.Add(GALRETRA.APPOINT.Proto.Exchange.Sz, "深圳");
        }

        public static string FromOrderStatus(GALRETRA.APPOINT.Proto.OrderStatus orderStatus)
        {
            string value;
            if (orderStatusDicts.TryGetValue(orderStatus, out value) == false)
            {
                return "-";
            }
            return value;
        }

        /// <summary>
        /// Reverse lookup by display text: scans every entry, keeps the last match and returns null
        /// when nothing matches. "划拨办理完成" gives OrderStatus.Transfer, and an unknown string gives
        /// null.
        /// </summary>
        public static GALRETRA.APPOINT.Proto.OrderStatus? ToOrderStatus(string str)
        {
            GALRETRA.APPOINT.Proto.OrderStatus? orderStatus = null;

            foreach (KeyValuePair<GALRETRA.APPOINT.Proto.OrderStatus, string> keyValue in orderStatusDicts.Where(next => next.Value == str))
            {
                orderStatus = keyValue.Key;
            }

            return orderStatus;
        }

        public static string FromExchange(GALRETRA.APPOINT.Proto.Exchange exchange)
        {
            string value;
            if (exchangeDicts.TryGetValue(exchange, out value) == false)
            {
                return "-";
            }
            return value;
        }

        /// <summary>
        /// Public, unlike the order-status and exchange initialisers; calling it again after the
        /// static constructor throws, because Add rejects the keys already present.
        /// </summary>
        public static void InitExpireDayType()
        {
            expireDayTypeDicts.Add(GALRETRA.APPOINT.Proto.ExpireDayType.Today, "仅该日有效"); 
            expireDayTypeDicts.Add(GALRETRA.APPOINT.Proto.ExpireDayType.TodayAndBefore, "该日(含)前有效");
        }

        public static string FromExperiodStatus(GALRETRA.APPOINT.Proto.ExperiodStatus experiodStatus)
        {
            string value;
            if (experiodStatusDicts.TryGetValue(experiodStatus, out value) == false)
            {
                return "-";
            }
            return value;
        }

        /// <summary>
        /// Follows the same rule as InitExpireDayType: a second call throws on the duplicate keys.
        /// </summary>
        public static void InitExperiodStatus()
        {
            experiodStatusDicts.Add(ExperiodStatus.ExperiodInvalid, "无效订单");
            experiodStatusDicts.Add(ExperiodStatus.ExperiodInit, "审核中");
            experiodStatusDicts.Add(ExperiodStatus.ExperiodInitReject, "已拒绝");
            experiodStatusDicts.Add(ExperiodStatus.ExperiodComplete, "已完成");
        }

        public static string FromExpireDayType(GALRETRA.APPOINT.Proto.ExpireDayType expireDayType)
        {
            string value;
            if (expireDayTypeDicts.TryGetValue(expireDayType, out value) == false)
            {
                return "-";
            }
            return value;
        }

        /// <summary>
        /// The four enum types are distinct, so at most one test matches. A boxed enum matches only
        /// its own type: Exchange.Sz returns "深圳", while an int 1 falls through and returns "1".
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value is GALRETRA.APPOINT.Proto.Exchange)
            {
                GALRETRA.APPOINT.Proto.Exchange e = (GALRETRA.APPOINT.Proto.Exchange)value;
                return FromExchange(e);
            }
            if (value is GALRETRA.APPOINT.Proto.OrderStatus)
            {
                GALRETRA.APPOINT.Proto.OrderStatus o = (GALRETRA.APPOINT.Proto.OrderStatus)value;
                return FromOrderStatus(o);
            }
            if (value is GALRETRA.APPOINT.Proto.ExperiodStatus)
            {
                GALRETRA.APPOINT.Proto.ExperiodStatus e = (GALRETRA.APPOINT.Proto.ExperiodStatus)value;
                return FromExperiodStatus(e);
            }
            if (value is GALRETRA.APPOINT.Proto.ExpireDayType)
            {
                GALRETRA.APPOINT.Proto.ExpireDayType e = (GALRETRA.APPOINT.Proto.ExpireDayType)value;
                return FromExpireDayType(e);
            }

            // Null can come after the type tests because an is-test on null is false in each of
            // them.
            if(value == null)
            {
                return null;
            }
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Display only: a two-way binding through this converter fails when it tries to write
            // back.
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Each XAML use gets a new instance, and since the lookup tables are static, all
            // instances share them.
            return new AppointConverter();
        }
    }
}
