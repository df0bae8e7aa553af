// The convertible bonds of the trading server stand-in: 转股及回售, declared on a bond's
// conversion code (SH_FJY_CV) or put-back code (SH_FJY_CR), whose ExStock record names the bond
// (UnderlyingSymbol) and carries the conversion or put price (NotradePrice); the bond's record
// names its stock (UnderlyingSymbol).
using com.cytatix.jalratra.common.netcomm.proto;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// A convertible bond's face value, on which its conversion price is counted.
        /// </summary>
        private const double BondFaceValue = 100;

        private static bool IsConversion(NewOrderSingle request)
        {
            return request.ExtraTradingType == ExtraTradingRequestType.Convert || request.ExtraTradingType == ExtraTradingRequestType.PutBack;
        }

        /// <summary>
        /// A put-back fills at its code's put price, a conversion at the bonds' face value; an
        /// order on a code the records lack at 0.
        /// </summary>
        private double ConversionPrice(NewOrderSingle request)
        {
            var code = StockRecord(request.Symbol, request.ExDestination);
            if (code == null)
            {
                return 0;
            }
            return request.ExtraTradingType == ExtraTradingRequestType.PutBack ? (double?)code["NotradePrice"] ?? 0 : BondFaceValue;
        }

        /// <summary>
        /// The bonds leave the position. A put-back pays for them in cash; a conversion brings in
        /// as many shares of the bond's stock as their face value buys at the conversion price, at
        /// that price, and pays the rest in cash. The trade unit is told that the bond and the
        /// stock changed.
        /// </summary>
        private void BookConversion(TradeUnit unit, Order order)
        {
            var request = order.Request;
            var code = StockRecord(request.Symbol, request.ExDestination);
            double price = (double?)code?["NotradePrice"] ?? 0;
            if (price <= 0)
            {
                return;
            }
            string bond = Text(code["UnderlyingSymbol"]);
            Move(PositionOf(unit, bond, request.ExDestination), null, request.OrderQty);
            Send(tradingSocket, order.Identity, new AccountChangingMsg { Account = request.Account, Symbol = bond });
            if (request.ExtraTradingType == ExtraTradingRequestType.PutBack)
            {
                unit.Cash += request.OrderQty * price;
                return;
            }
            string symbol = Text(StockRecord(bond, request.ExDestination)?["UnderlyingSymbol"]);
            var stock = PositionOf(unit, symbol, request.ExDestination);
            long shares = (long)(request.OrderQty * BondFaceValue / price);
            unit.Cash += request.OrderQty * BondFaceValue - shares * price;
            stock.Cost += shares * price;
            stock.Qty += shares;
            stock.TodayQty += shares;
            stock.LastPx = ClosePrice(symbol, request.ExDestination);
            Send(tradingSocket, order.Identity, new AccountChangingMsg { Account = request.Account, Symbol = symbol });
        }

        private JObject StockRecord(string symbol, ExDestination destination)
        {
            return jsonTables.Records("ExStock").FirstOrDefault(r => Text(r["Symbol"]) == symbol && Destination(r) == destination);
        }
    }
}
