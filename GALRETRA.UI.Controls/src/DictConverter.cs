/*
 * Turns raw values bound from the trading model into display text for WPF bindings: enum codes
 * become labels, numeric dates become formatted strings, zeros become a dash or blank, and a list
 * of trade reports collapses into one summed row. The converters hold no state and work one way
 * only, since every ConvertBack throws. Where a choice is needed, the binding parameter picks the
 * conversion or the format. BatchPriceType is a bindable holder of the price types one market
 * allows, and it reports each selection through a static event that carries that market.
 */
namespace GALRETRA.UI.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;
    using com.galretra.api;
    using com.galretra.api.impl;
    using com.cytatix.jalratra.common.netcomm.proto;
    using System.Text;
    using GALRETRA.UI.Utility;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Structs;
using ExDestination = com.cytatix.jalratra.common.netcomm.proto.ExDestination;
using Side = com.cytatix.jalratra.common.netcomm.proto.Side;
using Currency = com.cytatix.jalratra.common.netcomm.proto.Currency;

    /// <summary>
    /// Maps enum values to display labels, with the kind of value named by the converter parameter
    /// and matched case-insensitively through ToLower.
    /// </summary>
    public class DictConverter: AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // In the designer the value passes through unchanged, so no enum lookup or logging
            // runs at design time.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                return value;
            }
            // A missing parameter or a null value is returned as it is, not as a string, so every
            // case below works on a non-null value.
            if (parameter == null || value == null) return value;
            string str = "";
            string type = parameter.ToString().ToLower();
            // This is the default result for a parameter that matches no case; for example,
            // "price" just yields value.ToString().
            str = value.ToString();
            switch (type)
            {
                case "side":
                    // The side, currency and destination cases cast directly, so the bound value
                    // must already have that enum type; a mismatched value makes the
                    // InvalidCastException propagate out of Convert.
                    Side side = (Side)value;
                    str = EnumConverter(side);
                    break;
                case "currency":
                    Currency currency = (Currency)value;
                    str = EnumConverter(currency);
                    break;
                case "destination":
                    // Destination values are first mapped from ExDestination to TRXMarket by
                    // Utils.Convert, and the label comes from the TRXMarket description, not from
                    // ExDestination.
                    TRXMarket market = Utils.Convert((ExDestination)value);
                    str = EnumConverter(market);
                    break;
                case "creditpositiontype":
                    // Unlike the enum cases above, this case checks the type first; any other
                    // value type is logged and shown as "-" instead of throwing.
                    if (value is CreditPositionType creditTye)
                    {
                        CreditPositionType creditType = (CreditPositionType)value;
                        try
                        {
                            // Only the normal and special position values get fixed Chinese
                            // labels, and any other CreditPositionType shows as "-".
                            if (creditType == CreditPositionType.NormalPosition)
                            {
                                str = "普通头寸";
                            }
                            else if (creditType == CreditPositionType.SpecialPosition)
                            {
                                str = "专项头寸"; ;
                            }
                            else
                            {
                                str = "-";
                            }
                        }
                        catch (Exception e)
                        {
                            AppLog.ShellLogger.Error("异常的Creditpositiontype "+e);
                            str = "-";
                        }
                    }
                    else {
                        if (value == null) AppLog.ShellLogger.Error("异常的Creditpositiontype value is null");
                        else AppLog.ShellLogger.Error("异常的Creditpositiontype"+value);
                        str = "-";
                    }
                    break;
                case "insstatus":
                    // Each known strategy status gets a fixed Chinese label, and an unlisted value
                    // falls back to its enum name, so new statuses still display.
                    var Status = (StrategyStatusType)value;
                    if(Status== StrategyStatusType.StrategyStatusNormal)
                    {
                        str = "正常";
                    }
                    else if (Status == StrategyStatusType.StrategyStatusPending)
                    {
                        str = "待报";
                    }
                    else if (Status == StrategyStatusType.StrategyStatusSuspended)
                    {
                        str = "暂停";
                    }
                    else if (Status == StrategyStatusType.StrategyStatusRejected)
                    {
                        str = "拒单";
                    }
                    else if (Status == StrategyStatusType.StrategyStatusStopped)
                    {
                        str = "停止";
                    }
                    else if (Status == StrategyStatusType.StrategyStatusComplete)
                    {
                        str = "完成";
                    }
                    else if (Status == StrategyStatusType.StrategyStatusRemoved)
                    {
                        str = "删除";
                    }
                    else
                    {
                        str = Status.ToString();
                    }
                    break;

            }

            // The result here is always a string, or null when EnumToDescription returned null.
            return str;
        }
        
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        
        /// <summary>
        /// Hands the work to a new EnumToDescription converter on each call, passing only the
        /// value; the ?. turns a null result into a null string instead of throwing.
        /// </summary>
        private string EnumConverter(object para)
        {
            var converter = new EnumToDescription();
            return converter.Convert(para,null,null,null)?.ToString();
        }
    }


    /// <summary>
    /// Formats a number that holds a date (eight digits, yyyyMMdd) or a date-time (more than eight
    /// digits) as text.
    /// </summary>
    public class IntToDateConverter: AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {

                // Null and non-numeric input pass through unchanged, so bound text that is already
                // formatted is left alone.
                if (value == null)
                {
                    return value;
                }
                if (!long.TryParse(value.ToString(), out var date))
                {
                    return value;
                }
                // Zero means no date and is returned as the integer 0, not as a string.
                if (date == 0)
                {
                    return 0;
                }

                string format = "yyyy-MM-dd";
                DateTime dateTime = DateTime.Now;
                // 99999999 is the largest eight-digit number, so anything longer is read as a
                // yyyyMMddHHmmssfff timestamp and gets a default format that includes the time.
                if (date > 99999999)
                {
                    dateTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(date);
                    format = "yyyy-MM-dd HH:mm:ss";
                }
                else
                {
                    dateTime = MyIntToDate(date);
                }

                // A binding parameter replaces the format on both paths, so a date-only format can
                // hide the time of a timestamp.
                if (parameter != null)
                {
                    format = parameter.ToString();
                }
                return dateTime.ToString(format);
            }
            catch (Exception e)
            {
                // Bad digits, such as a month of 13 that the DateTime constructor rejects, are
                // logged here and the binding gets null.
                AppLog.ShellLogger.Error(e);
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Splits yyyyMMdd with integer arithmetic: dividing by 10000 leaves the year, the hundreds
        /// of the remainder give the month, and its last two digits give the day.
        /// </summary>
        private DateTime MyIntToDate(long dateInt)
        {
            int year = (int)(dateInt / 10000);
            int month = (int)(dateInt % 10000 / 100);
            int day = (int)(dateInt % 10000 % 100);
            return new DateTime(year, month, day);
        }
    }

    /// <summary>
    /// Hides zero values: with no parameter a zero becomes "-", and with parameter "A" it becomes
    /// an empty string.
    /// </summary>
    public class Num2String : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A zero is recognised only as a string that is exactly "0", a boxed double equal to
            // 0.0 (which -0.0 also matches) or a boxed int; zeros such as "0.00", long or decimal
            // pass through unchanged.
            if (parameter == null)
            {
               
                if (value is string st)
                {
                    string str = (string) value;
                    if (str == "0")
                    {
                        return "-";
                    }
                    else
                    {
                        return value;
                    }
                }
                else if (value is double)
                {
                    double doubleValue =   (double) value;
                    if (0.0 == doubleValue)
                    {
                        return "-";
                    }
                    else
                    {
                        return value;
                    }
                }
                else if (value is int)
                {
                    int intValue = (int) value;
                    if (0 == intValue)
                    {
                        return "-";
                    }
                    else
                    {
                        return value;
                    }
                }
            }
            else if (parameter.ToString() == "A")
            {
                // This branch uses the same zero test as the one without a parameter, and the
                // match on "A" is case-sensitive.
                if (value is string st)
                {
                    string str = (string)value;
                    if (str == "0")
                    {
                        return "";
                    }
                    else
                    {
                        return value;
                    }
                }
                else if (value is double)
                {
                    double doubleValue = (double)value;
                    if (0.0 == doubleValue)
                    {
                        return "";
                    }
                    else
                    {
                        return value;
                    }
                }
                else if (value is int)
                {
                    int intValue = (int)value;
                    if (0 == intValue)
                    {
                        return "";
                    }
                    else
                    {
                        return value;
                    }
                }
            }

            // Other value types, and any parameter other than "A", reach this line and leave the
            // value untouched.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Collapses a bound list of trade reports into a single summary report.
    /// </summary>
    public class TradeReportItemsSumConverter : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be an enumerable of TradeReport objects, because each item is
            // cast and any other element type throws.
            var items = (System.Collections.IEnumerable)value;

            if (!items.IsEmpty())
            {
                var tradeReports = items.ToList()
                    .ConvertAll(i => (TradeReport)i);
                // Fields such as symbol, side, order ID and trade ID are copied from the first
                // report only, so the summary row shows the first report's identity even when the
                // items differ.
                var first = tradeReports.First();
                // TradePrice is the quantity-weighted average; for example, reports of 100 at 10
                // and 300 at 12 give (1000 + 3600) / 400 = 11.5.
                var sumTradeReport = new TradeReport
                {
                    TRXTradeReport = new TRXTradeReport()
                    {
                        TradeUnit = first.TRXTradeReport.TradeUnit,
                        BasketID = first.TRXTradeReport.BasketID,
                        TradeQuantity = tradeReports.Sum(i => i.TRXTradeReport.TradeQuantity),
                        ClientID = first.TRXTradeReport.ClientID,
                        ClientOrderID = first.TRXTradeReport.ClientOrderID,
                        CumQty = tradeReports.Sum(i => i.TRXTradeReport.CumQty),
                        LeavesQty = tradeReports.Sum(i => i.TRXTradeReport.LeavesQty),
                        Market = first.TRXTradeReport.Market,
                        OpenClose = first.TRXTradeReport.OpenClose,
                        OrderID = first.TRXTradeReport.OrderID,
                        Side = first.TRXTradeReport.Side,
                        Symbol = first.TRXTradeReport.Symbol,
                        TotalTradingAmount = tradeReports.Sum(i => i.TRXTradeReport.TotalTradingAmount),
                        TradeAmount = tradeReports.Sum(i => i.TRXTradeReport.TradeAmount),
                        TradeID = first.TRXTradeReport.TradeID,
                        TradeTime = first.TRXTradeReport.TradeTime,
                        TradePrice = tradeReports.Sum(i => i.TRXTradeReport.TradePrice * i.TRXTradeReport.TradeQuantity) / tradeReports.Sum(i => i.TRXTradeReport.TradeQuantity)
                    }
                };

                // AvgPrice is set after the object is built because it needs the summed
                // TotalTradingAmount and CumQty of the new report.
                sumTradeReport.TRXTradeReport.AvgPrice = sumTradeReport.TRXTradeReport.TotalTradingAmount /
                                                        sumTradeReport.TRXTradeReport.CumQty;

                // The summary goes into a one-element list so the result can still be bound as a
                // collection.
                return new List<TradeReport>() { sumTradeReport };
            }

            // An empty input gives null, not an empty list.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Bindable choice of price type for a single market.
    /// </summary>
    public class BatchPriceType : NotifyPropertyChanged
    {
        public static event BatchPriceTypeSelectedChangedHandler BatchPriceTypeSelectedChanged;
        public BatchPriceType(TRXMarket market)
        {
            this.Market = market;
            // Keeps only the PriceType values whose PriceTypeLimitAttribute lists this market, so
            // each instance offers a list for its own market.
            PriceTypeList = this.Enums<PriceType>().Where(i =>
                i.GetAttribute<PriceTypeLimitAttribute>(true).Types.Contains(market)).ToList();
        }
        public TRXMarket Market { get; }
        public List<PriceType> PriceTypeList { get; set; }

        private PriceType selectedPriceType;
        public PriceType SelectedPriceType
        {
            get => selectedPriceType;
            set
            {
                Set(() => SelectedPriceType, ref selectedPriceType, value);
                // The event fires on every assignment after Set, whether or not the value changed;
                // because it is static, handlers get changes from all instances and tell them
                // apart by the market argument.
                BatchPriceTypeSelectedChanged?.Invoke(Market, value);
            }
        }
    }
}
