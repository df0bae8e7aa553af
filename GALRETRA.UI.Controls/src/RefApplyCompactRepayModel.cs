/*
 * Holds one repay row built from an account, symbol, market, credit position type and its
 * refinancing compacts, looking up the stock and the position from DataCoach once at construction.
 * RepayQuantity and LeaveQty are computed on each read from the liabilities and compacts lists.
 * Between Sub and UnSub, each market data push is stored and Price is re-read from the MarketData
 * property whose name equals the chosen AskBidPriceType. Until the first push arrives, Price stays
 * 0.
 */
using System.Collections.Generic;
using System.Linq;
using com.cytatix.jalratra.common.netcomm.proto;
using com.dalbevan.galretra.mdapi;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// One repay row: the refinancing compacts and security liabilities of one account, symbol,
    /// market and credit position type. Price follows market data at AskBidPriceType between Sub
    /// and UnSub.
    /// </summary>
    public class RefApplyCompactRepayModel : NotifyPropertyChanged
    {
        private bool isSelected;
        private long quantity;
        private double price;
        /// <summary>
        /// Starts at LastPrice, so UpdatePrice reads the MarketData property of that name until
        /// another type is chosen.
        /// </summary>
        private AskBidPriceType askBidPriceType = AskBidPriceType.LastPrice;
        private List<TRXUISecurityLiability> securityLiabilities;
        /// <summary>
        /// Keeps the last snapshot, so a change of AskBidPriceType can reprice without waiting for
        /// the next push.
        /// </summary>
        private MarketData marketData;

        public RefApplyCompactRepayModel(int account, string symbol, TRXMarket market, TRXCreditPositionType creditPositionType, IEnumerable<RefApplyCompact> compacts)
        {
            AccountID = account;
            Symbol = symbol;
            Market = market;
            CreditPositionType = creditPositionType;
            // A null compacts sequence becomes an empty list, so LeaveQty sums to 0 instead of
            // failing.
            RefApplyCompactList = compacts?.ToList() ?? new List<RefApplyCompact>();
            // Stock and Position are looked up once here. A null Stock makes Sub do nothing.
            Stock = DataCoach.Instance.GetStock(symbol, market);
            Position = DataCoach.Instance.GetPostion(symbol, account, market);
        }

        public int AccountID { get; }

        public string Symbol { get; }

        public TRXMarket Market { get; }

        public TRXCreditPositionType CreditPositionType { get; }

        public EX_Stock Stock { get; }

        public TRXPosition Position { get; }

        public List<RefApplyCompact> RefApplyCompactList { get; }

        public List<TRXUISecurityLiability> SecurityLiabilities
        {
            get => securityLiabilities;
            set
            {
                Set(ref securityLiabilities, value);
                // RepayQuantity is derived from this list, so its change is raised too. For
                // example, liabilities of 300 and 200 give 500, and a null list gives 0.
                RaisePropertyChanged(nameof(RepayQuantity));
            }
        }

        /// <summary>
        /// 待归还数量: the contract quantity still owed on the liabilities.
        /// </summary>
        public long RepayQuantity => SecurityLiabilities?.Sum(i => i.ContractDayQty) ?? 0;

        /// <summary>
        /// 合约剩余数量: the compact quantity not yet returned.
        /// </summary>
        public long LeaveQty => RefApplyCompactList.Sum(i => i.CompactAmount - i.ReturnAmount);

        public bool IsSelected
        {
            get => isSelected;
            set => Set(ref isSelected, value);
        }

        public long Quantity
        {
            get => quantity;
            set => Set(ref quantity, value);
        }

        public double Price
        {
            get => price;
            set => Set(ref price, value);
        }

        public AskBidPriceType AskBidPriceType
        {
            get => askBidPriceType;
            set
            {
                Set(ref askBidPriceType, value);
                // Reprices from the stored snapshot. Before the first push, Price is left
                // unchanged.
                UpdatePrice();
            }
        }

        public void Sub()
        {
            if (Stock == null)
                return;
            // Sub subscribes on the server and registers the local handler. UnSub undoes both
            // steps.
            HttpChannel.SubStock(Stock.MdSymbol);
            DataCoach.Instance.SubMarketData(() => Stock?.MdSymbol, OnMarketData);
        }

        public void UnSub()
        {
            DataCoach.Instance.UnSubMarketData(OnMarketData);
            // The handler is removed even without a Stock, but the server unsubscription needs
            // Stock.MdSymbol.
            if (Stock != null)
                HttpChannel.UnSubStock(Stock.MdSymbol);
        }

        private void OnMarketData(MarketData data)
        {
            if (data == null)
                return;
            // Stored before repricing, so a later AskBidPriceType change uses this snapshot.
            marketData = data;
            UpdatePrice();
        }

        private void UpdatePrice()
        {
            if (marketData == null)
                return;
            // The AskBidPriceType name matches a property on MarketData, as in T0TradeItem.
            Price = marketData.GetType().GetProperty(AskBidPriceType.ToString()).FastGetValue(marketData).As<double>();
        }
    }
}
