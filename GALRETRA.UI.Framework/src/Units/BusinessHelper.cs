/*
 * Static trading helpers for the order screens. They size buy and repo orders from cash or from a
 * position, and send cancel requests for orders and their child orders. They also resolve an
 * instrument and its display name from a market and code, and list connected trade accounts with
 * their products or balances. Other helpers list the price types a market allows and read a quote
 * price by reflection. Most methods read cached reference and status data through
 * DataCoach.Instance, so results depend on what that cache holds at call time. CancelOrder filters
 * with CheckCancelOrderInfo, and GetOrderObject names its result with GetNameByOrderObject.
 */
using com.dalbevan.galretra.mdapi;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace GALRETRA.UI.Framework.Units
{
    /// <summary>
    /// 业务帮助类
    /// </summary>
    public class BusinessHelper
    {
        /// <summary>
        /// 计算可买入数量
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="price"></param>
		/// <param name="availableBalance">可用资金,当接收回报计算预付时,传入订单冻结资金</param>
        /// <param name="rate"></param>
		/// <param name="tradeUnit"></param>
        /// <returns></returns>
        public static long CalPurchasableQuantity(EX_Stock stock, double price, double availableBalance, double rate = 0.001, long tradeUnit = 0)
        {
            // Any exception is logged and turned into 0, so a caller sees a failure the same way
            // as a genuine zero quantity.
            try
            {
                // A zero price or balance returns 0 at once, which also keeps the division by
                // price below away from zero.
                if (stock == null || price == 0 || availableBalance == 0) return 0;
                // Reverse repos of either exchange always give 0 here; repo sizing is done by
                // CalRepoSellQuantity.
                if (stock.SecurityTypeCode == StockType.SZ_REPO || stock.SecurityTypeCode == StockType.SH_REPO) return 0;//逆回购
                // The default lot of 100 stays in effect whenever no non-zero lot size is found;
                // the warnings below are logged but the calculation goes on.
                long lotSize = 100;
                // Hong Kong instruments carry their own lot size; every other market takes it from
                // the trading rule looked up by the stock's rule code.
                if (stock.Exchange == Exchange.HK)
                {
                    if (stock.LotSize == 0)
                    {
                        AppLog.TradeLogger.WarnFormat("{0}的LotSize为0", stock.Symbol);
                    }
                    else
                        lotSize = stock.LotSize;
                }
                else
                {
                    var rule = DataCoach.Instance.GetTradingRule(stock.TradingRuleCode);
                    if (rule == null || rule.LotSize == 0)
                    {
                        AppLog.TradeLogger.WarnFormat("{0}的LotSize为0", stock.Symbol);
                    }
                    else
                        lotSize = rule.LotSize;
                }

                // For ETFs and LOFs the cash argument is discarded and replaced by the available
                // position quantity, so the result is a position-based quantity and price and rate
                // play no part.
                if (stock.SecurityTypeCode == StockType.SH_FUND_EBS || stock.SecurityTypeCode == StockType.SZ_FUND_EBS || stock.SecurityTypeCode == StockType.SH_FUND_LOF || stock.SecurityTypeCode == StockType.SZ_FUND_LOF)
                {//处理卖出ETF，LOF
                    var thePosition = DataCoach.Instance.GetPostion(stock.Symbol, tradeUnit, stock.Destination.GetValueOrDefault());
                    availableBalance = thePosition?.AvailableQty ?? 0;
                    // The quotient is cut to an integer before multiplying by lotSize, so the
                    // result rounds down to a whole lot; e.g. 250 with lot 100 gives 200.
                    return (long)(availableBalance / lotSize) * lotSize;
                }
                // Worked example: price 10 and rate 0.001 give 10.01 per share; a balance of 5000
                // / 10.01 = 499.5, truncated to 499 shares.
                double future = price * (1 + rate);//保险起见，仍使用金额
                long buyableQty = (long)(availableBalance / future);
                // Integer division rounds down to a whole lot: 499 / 100 * 100 = 400, and anything
                // below one lot becomes 0.
                return buyableQty / lotSize * lotSize;
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.ErrorFormat("计算可买入数量异常:{0}", ex.Message);
                return 0;
            }
        }

		/// <summary>
        /// 计算可卖出数量
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="availableBalance">可用资金</param>
		/// <param name="tradeUnit"></param>
        /// <returns></returns>
        public static long CalRepoSellQuantity(EX_Stock stock, double availableBalance, long tradeUnit = 0)
        {
            try
            {
                // A null stock or zero balance returns 0 before any lookup.
                if (stock == null || availableBalance == 0) return 0;
                //逆回购最小交易数量1000或10张
                long lotSize = stock.Exchange == Exchange.SH ? 1000 : 10;
                // A non-zero lot size from the trading rule overrides the exchange default set
                // above.
                var rule = DataCoach.Instance.GetTradingRule(stock.TradingRuleCode);
                if (rule == null || rule.LotSize == 0)
                {
                    AppLog.TradeLogger.WarnFormat("{0}的LotSize为0", stock.Symbol);
                }
                else
                    lotSize = rule.LotSize;
                // Same ETF/LOF branch as in CalPurchasableQuantity: the balance is replaced by the
                // available position quantity of the stock in the given trade unit.
                if (stock.SecurityTypeCode == StockType.SH_FUND_EBS || stock.SecurityTypeCode == StockType.SZ_FUND_EBS || stock.SecurityTypeCode == StockType.SH_FUND_LOF || stock.SecurityTypeCode == StockType.SZ_FUND_LOF)
                {//处理卖出ETF，LOF
                    var position = DataCoach.Instance.GetPostion(stock.Symbol, tradeUnit, stock.Destination.GetValueOrDefault());
                    availableBalance = position?.AvailableQty ?? 0;
                    // The quotient is cut to an integer before multiplying by lotSize, so the
                    // position quantity is rounded down to whole lots.
                    return (long)(availableBalance / lotSize) * lotSize;
                }

                // Each unit is costed at 100.01; e.g. a balance of 150000 gives 1499 units, and
                // with a lot of 1000 the result is 1000.
                long buyableQty = (long)(availableBalance / 100.01);//保险起见，仍使用金额
                return buyableQty / lotSize * lotSize;
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.ErrorFormat("计算逆回购可卖出数量异常:{0}", ex.Message);
                return 0;
            }
        }


        /// <summary>
        /// 撤单操作,无需判断非叶子订单
        /// </summary>
        /// <param name="orderInfos"></param>
        /// <param name="msg">操作确认提示，默认撤销订单？</param>
        public static void CancelOrder(List<OrderInfo> orderInfos, string msg)
        {
            // Collects every cancellable order plus, for parent orders, their cancellable
            // children; a parent's children are added even when the parent itself is not
            // cancellable.
            List<OrderInfo> orderList = new List<OrderInfo>();

            foreach (var o in orderInfos)
            {
                if (CheckCancelOrderInfo(o))
                    orderList.Add(o);
                // There is no de-duplication, so a child passed in orderInfos directly and also
                // reached through its parent is added twice and gets two cancel requests.
                if (o.TRXOrderReport.IsParentOrder)
                {
                    orderList.AddRange(o.Children.Where(CheckCancelOrderInfo));
                }
            }
            if (!orderList.IsEmpty())
            {
                if (string.IsNullOrWhiteSpace(msg)) msg = $"撤销订单?";
                // The confirmation dialog appears only when the user config exists and has
                // IsTipOnCancelOrder set; otherwise the requests go out without asking.
                bool going = DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder ?? false;
                if (going)
                {
                    // When the dialog invokes the callback, the tip setting is switched off in the
                    // user config so later calls skip the confirmation; any answer other than Yes
                    // returns without sending anything.
                    if (MessageBoxEx.Show(msg, MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, () =>
                     {
                         DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false;
                     }) != MessageBoxResult.Yes)
                    {
                        return;
                    }
                }
                foreach (var o in orderList)
                {
                    // One request per collected order, keyed by its trade unit and order ID; the
                    // toast reports the number of requests sent, not orders confirmed cancelled.
                    HttpChannel.CancelOrder(new TRXOrderCancelRequest()
                    {
                        TradeUnit = o.TRXOrderReport.TradeUnit,
                        OrderID = o.OrderID,
                    });
                }
                Toast.Show($"撤销指令发送完成,共发出[{orderList.Count}]条撤单请求");
            }
            else
            {
                Toast.Show("无可撤销订单");
            }
        }

        /// <summary>
        /// 是否存在可撤的订单
        /// </summary>
        /// <returns></returns>
        public static bool CheckCancelOrderInfo(OrderInfo orderInfo)
        {
            // Only REJECTED, FILLED, EXPIRED and CANCELED count as not cancellable; every other
            // status, including New, can be cancelled.
            return orderInfo.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED &&
                   orderInfo.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED &&
                   orderInfo.TRXOrderReport.OrderStatus != TRXOrderStatus.EXPIRED &&
                   orderInfo.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED;
        }

        /// <summary>
        /// 状态流转是否合法
        /// </summary>
        /// <param name="currentStatus"></param>
        /// <param name="newStatus"></param>
        /// <returns></returns>
        public static bool CheckStatus(TRXOrderStatus currentStatus, TRXOrderStatus newStatus)
        {
            // Any move out of NEW is allowed, NEW to NEW included; otherwise a move back to NEW is
            // refused and REJECTED is final. Example: FILLED to CANCELED gives true, REJECTED to
            // FILLED gives false.
            if (currentStatus == TRXOrderStatus.NEW) { return true; }
            if (newStatus == TRXOrderStatus.NEW) { return false; }
            if (currentStatus == TRXOrderStatus.REJECTED)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据合约类型获取对象名称
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static string GetNameByOrderObject(object stock)
        {
            // Returns an empty string for null or for any type other than the three checked;
            // options use their contract symbol rather than a full name.
            string name = string.Empty;
            EX_Stock exStock = stock as EX_Stock;
            if (exStock != null)
            {
                name = exStock.FullName;
            }
            else
            {
                EX_Future exFuture = stock as EX_Future;
                if (exFuture != null)
                {
                    name = exFuture.FullName;
                }
                else
                {
                    EX_Option exOption = stock as EX_Option;
                    if (exOption != null)
                        name = exOption.ContractSymbol;
                }
            }
            return name;
        }

        /// <summary>
        /// 根据市场和名称获取相应合约
        /// </summary>
        /// <param name="market">市场</param>
        /// <param name="symbol">证券代码</param>
        /// <returns></returns>
        public static Tuple<object, string> GetOrderObject(TRXMarket market, string symbol)
        {
            // The lookup key is the code, a dot, then the market name from GetMarketName.
            string symbolfullname = $"{symbol}.{market.GetMarketName()}";
            object stock;
            // CFFEX and SHFE go to the future cache, the two option markets to the option cache,
            // everything else to stocks; the object may be null, and then the name is empty.
            if (market == TRXMarket.CFFEX || market == TRXMarket.SHFE)
            {
                stock = DataCoach.Instance.GetFuture(symbolfullname);
            }
            else if (market == TRXMarket.SH_OPTION || market == TRXMarket.SZ_OPTION)
            {
                stock = DataCoach.Instance.GetOption(symbolfullname);
            }
            else
            {
                stock = DataCoach.Instance.GetStock(symbolfullname);
                // When the code is not found as a stock, it is tried as a fund ID in the ETF
                // security list for the same market, and that entry's own Symbol is looked up
                // instead.
                if (stock == null)
                {
                    var etfSecurity = DataCoach.Instance.GetDataList<EX_ETFSecurity>();
                    if (!etfSecurity.IsEmpty())
                    {
                        var stockInfo = etfSecurity.FirstOrDefault(x => x.FundID == symbol && x.Destination == market);
                        if (stockInfo != null)
                        {
                            // This key uses GetMarketName, like the first lookup.
                            stock = DataCoach.Instance.GetStock($"{stockInfo.Symbol}.{market.GetMarketName()}");
                        }
                    }
                }
            }
            string name = GetNameByOrderObject(stock);
            return new Tuple<object, string>(stock, name);
        }

        /// <summary>
        /// 获取交易通道
        /// </summary>
        /// <returns></returns>
        public static List<Tuple<CsrProduct, CsrAccount>> GetProductList(AccountType accountType = AccountType.Stock)
        {
            // An empty list, never null, is returned when products or accounts of the requested
            // type are missing.
            List<Tuple<CsrProduct, CsrAccount>> list = new List<Tuple<CsrProduct, CsrAccount>>();
            var products = DataCoach.Instance.GetDataList<CsrProduct>();
            // Accounts are filtered to the requested type and sorted by AccountID, which fixes the
            // order of the result.
            var accounts = DataCoach.Instance.GetDataList<CsrAccount>().Where(x => x.AccountType == accountType).OrderBy(x => x.AccountID).ToList();
            var statuss = DataCoach.Instance.GetDataList<TRXTradeUnitConnStatusNotice>();
            if (products.IsEmpty() || accounts.IsEmpty())
            {
                return list;
            }
            // An account is kept only if its status notice exists and is Normal and Connected, and
            // its ProductID matches a loaded product; only the first matching notice and product
            // are used.
            list.AddRange((from next in accounts
                           select new
                           {
                               next,
                               status = statuss.FirstOrDefault(x => x.TradeUnit == next.AccountID)
                           }
                              into t
                              where t.status != null && t.status.Status == TRXTradeUnitStatus.Normal && t.status.ConnStatus == TRXTradeUnitConnectStatus.Connected
                              select new { t.next, product = products.FirstOrDefault(x => x.ProductID == t.next.ProductID) }
                                  into t
                                  where t.product != null
                                  select new Tuple<CsrProduct, CsrAccount>(t.product, t.next)));
            return list;
        }

        /// <summary>
        /// 获取证券账户资金信息
        /// </summary>
        /// <param name="accountType"></param>
        /// <returns></returns>
        public static List<TraSecFund> GetTraSecFund(AccountType accountType = AccountType.Stock)
        {
            var products = DataCoach.Instance.GetDataList<CsrProduct>();
            var accounts = DataCoach.Instance.GetDataList<CsrAccount>().Where(x => x.AccountType == accountType).OrderBy(x => x.AccountID).ToList();
            var statuss = DataCoach.Instance.GetDataList<TRXTradeUnitConnStatusNotice>();
            var funds = DataCoach.Instance.GetDataList<TRXBalance>();
            // Unlike GetProductList this returns null, not an empty list, when products or
            // accounts are missing; products are used only for this check.
            if (products.IsEmpty() || accounts.IsEmpty())
            {
                return null;
            }
            var list = new List<TraSecFund>();
            foreach (var next in accounts)
            {
                var status = statuss.FirstOrDefault(j => j.TradeUnit == next.AccountID);
                // Accounts with any status notice are included whatever their connection state; a
                // missing balance is replaced by an empty TRXBalanceEx holding only the trade
                // unit.
                if (status != null)
                {
                    var fund = funds.FirstOrDefault(x => x.TradeUnit == next.AccountID);
                    if (fund == null)
                        fund = new TRXBalanceEx() { TradeUnit = next.AccountID };
                    list.Add(new TraSecFund
                    {
                        ConnectStatus = status.ConnStatus,
                        Status = status.Status,
                        TRXBalance = fund,
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// 获取证券对应报单类型
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static IEnumerable<TRXPriceType> GetTRXPriceTypes(EX_Stock stock)
        {
            List<TRXPriceType> priceTypes = new List<TRXPriceType>();
            // Without a stock only LIMIT is offered.
            if (stock == null)
            {
                priceTypes.Add(TRXPriceType.LIMIT);
                return priceTypes;
            }
            // Each price type lists the markets it may be used on in its PriceTypeLimit attribute.
            priceTypes.AddRange(LinqExtend.Enums<TRXPriceType>(null).Where(i => i.GetAttribute<PriceTypeLimitAttribute>()?.Types.Contains(stock.Destination.GetValueOrDefault()) == true));
            return priceTypes;
        }

        /// <summary>
        /// 根据价格类型获取最优价格
        /// </summary>
        /// <param name="askBidPriceType"></param>
        /// <param name="marketData"></param>
        /// <param name="price"></param>
        /// <returns></returns>
        public static bool TryGetPrice(AskBidPriceType askBidPriceType, MarketData marketData, out double price)
        {
            price = 0;
            if (marketData == null) return false;

            // The price type's AskBidDirect attribute, through GetAskBid(true), gives a value
            // whose text is the name of the MarketData property to read.
            var askBidDirectValue = askBidPriceType.GetAttribute<AskBidDirectAttribute>().GetAskBid(true);
            var propertyInfo = marketData.GetType().GetProperty(askBidDirectValue.ToString());
            // Returns false, with price left at 0, when MarketData has no property of that name.
            if (propertyInfo == null) return false;
            price = (double)propertyInfo.FastGetValue(marketData);//设置最优市价报单价格
            // The fallback finds the LastPrice property the same way; the method returns true even
            // if that price is also 0.
            if (price == 0)//对手方最优价=0时应用最新价
            {
                var lastPriceValueValue = AskBidPriceType.LastPrice.GetAttribute<AskBidDirectAttribute>().GetAskBid(true);
                var lastPropertyInfo = marketData.GetType().GetProperty(lastPriceValueValue.ToString());
                price = (double)lastPropertyInfo.FastGetValue(marketData);
            }
            return true;
        }

        /// <summary>
        /// 是否同一期货品种
        /// </summary>
        /// <param name="symbol1"></param>
        /// <param name="symbol2"></param>
        /// <returns></returns>
        public static bool IsSameFutureProduct(string symbol1, string symbol2)
        {
            // Codes shorter than two characters never match, and a null argument throws. Only the
            // first two characters are compared, so "AB123" and "AB456" match while "AB123" and
            // "AC123" do not.
            if (symbol1.Length < 2 || symbol2.Length < 2)
            {
                return false;
            }
            else
            {
                string prefix1 = symbol1.Substring(0, 2);
                string prefix2 = symbol2.Substring(0, 2);
                return prefix1 == prefix2;
            }
        }
    }
}
