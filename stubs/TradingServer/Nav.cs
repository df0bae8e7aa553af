// The real NAV of the trading server stand-in (实时资产走势): a product's assets now, from the
// balances of its trade units.
using com.cytatix.jalratra.common.netcomm.proto;
using System.Linq;

namespace TradingServer
{
    public partial class Server
    {
        /// <summary>
        /// The cash and market value of the product's trade units (CsrAccount's ProductID) that
        /// the asking user covers, as one point at the present time; no point when it covers none.
        /// </summary>
        private void QueryRealNav(byte[] identity, QueryRealNavRequest request)
        {
            var list = Finish(request, new RealNavInfoList());
            var units = Accounts(request.SessionToken, request.ClientId, 0, request.CustomerId)
                .Where(account => (string)jsonTables.Find("CsrAccount", "AccountID", account.ToString())?["ProductID"] == request.ProductId.ToString())
                .Select(account => tradeUnits[account]).ToList();
            if (units.Count > 0)
            {
                list.Proposals.Add(new RealNavInfo
                {
                    NavTime = Now(),
                    Nav = units.Sum(unit => unit.Cash + unit.Positions.Values.Sum(p => p.Qty * p.LastPx))
                });
            }
            Send(querySocket, identity, list);
        }
    }
}
