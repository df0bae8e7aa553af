/*
 * Wraps a HistoryNewStockMatchNO record for display, adding the market, the matching IPOSecurity
 * and parsed date values. Every derived property reads NewStockMatchNO, so it must be set before
 * they are read.
 */
using GALRETRA.UI.CSS;
using System;
using System.Text;

namespace GALRETRA.UI.Controls
{
    public class NewStockMatchNOModel : NotifyPropertyChanged
    {
        public com.cytatix.jalratra.common.netcomm.proto.IPOSecurity IPOSecurity
        {
            get
            {
                // Looked up from DataCoach by symbol and destination on every read, with no
                // caching, so it reflects the current DataCoach data.
                var marketData = GALRETRA.UI.Framework.DataCoach.Instance.GetIPOSecurity(NewStockMatchNO.Symbol, NewStockMatchNO.Destintion);

                return marketData;
            }
        }

        public com.galretra.api.TRXMarket Market
        {
            get
            {
                return com.galretra.api.impl.Utils.Convert(NewStockMatchNO.Destintion);
            }
        }
        private com.cytatix.jalratra.common.netcomm.proto.HistoryNewStockMatchNO newStockMatchNO;

        public com.cytatix.jalratra.common.netcomm.proto.HistoryNewStockMatchNO NewStockMatchNO
        {
            get { return newStockMatchNO; }
            set
            {
                Set(() => NewStockMatchNO, ref newStockMatchNO, value);
                // TradeTime and TradingDay are derived from the record, so bindings are told to
                // re-read them when it changes.
                RaisePropertyChanged(() => TradeTime);
                RaisePropertyChanged(() => TradingDay);
            }
        }
        public DateTime TradeTime
        {
            get
            {
                // Converted on each read from the record's TradeTime field by a library helper.
                return com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(NewStockMatchNO.TradeTime);
            }
        }

        public DateTime TradingDay
        {
            get
            {
                // Converted on each read from the record's TradingDay field by a library helper.
                return com.galretra.api.impl.Utils.ToDateTimeFromYYYYMMdd(NewStockMatchNO.TradingDay);
            }
        }
    }
}
