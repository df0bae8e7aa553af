// The positions the trading server stand-in starts with (Position records): shares a trade unit
// holds before any order, such as the rights of a rights offering.
using com.cytatix.jalratra.common.netcomm.proto;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// Books each Position record on its trade unit as held since before today, at its cost
        /// price; records of trade units the server does not keep are skipped.
        /// </summary>
        private void SeedPositions()
        {
            foreach (var r in jsonTables.Records("Position").Where(r => tradeUnits.ContainsKey((int?)r["Account"] ?? 0)))
            {
                var position = PositionOf(tradeUnits[(int)r["Account"]], Text(r["Symbol"]), Destination(r));
                double price = (double?)r["CostPrice"] ?? 0;
                long qty = (long?)r["Qty"] ?? 0;
                position.Qty += qty;
                position.Cost += qty * price;
                position.LastPx = price;
                position.StockPositionType = Named<StockPositionType>(r["StockPositionType"]);
            }
        }
    }
}
