/*
 * Builds per-product estimated net-value rows for one selected date from historical balances and
 * positions queried over HTTP, whose results come back as DataCoach events. A search clears the
 * cached data and stores one request ID for positions and one for balances. Balance batches that
 * match the balance ID are accumulated until a batch flagged last arrives, and then they are
 * summed per product. Position batches that match RequestID keep only SH_HK and SZ_HK holdings.
 * SetHKBalance runs when either stream completes, so whichever stream finishes second sees the
 * other stream's data when it computes HK values.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public class UcProductEstimateVM : BaseHistoryViewModel<ProductEstimate>
    {
        /// <summary>
        /// ID of the current balance query; balance batches carrying any other ID are neither
        /// cached nor summed.
        /// </summary>
        private long balanceRequestID = 0;

        private readonly List<TRXBalance> TRXBalances = new List<TRXBalance>();

        /// <summary>
        /// Keyed by symbol, trade unit and market joined together; a later batch with the same key
        /// replaces the earlier position.
        /// </summary>
        private readonly Dictionary<string, TRXPosition> TRXPositions = new Dictionary<string, TRXPosition>();

        /// <summary>
        /// Replaced as a whole by OnProduct; while it is empty, the aggregation falls back to
        /// DataCoach's product list.
        /// </summary>
        public List<CsrProduct> Products { get; private set; } = new List<CsrProduct>();
        public UcProductEstimateVM(DataGrid dataGrid) : base(dataGrid)
        {
            // Only the first handler argument, the batch itself, is forwarded to these handlers.
            DataCoach.Instance.SubSingleEvent<TRXBalanceList>((a1, a2) => OnTRXBalanceList(a1), true);
            DataCoach.Instance.SubSingleEvent<TRXPositionList>((a1, a2) => OnPosition(a1), true);
            DataCoach.Instance.SubEvent<CsrProduct>(OnProduct);
        }

        #region 属性
        public override string ExportName { get => "产品预估净值"; }
        /// <summary>
        /// ID of the current position query, compared against each incoming TRXPositionList.
        /// </summary>
        public long RequestID { get; private set; }
        #endregion


        /// <summary>
        /// Rows are identified by product ID.
        /// </summary>
        public override object KeySelector(ProductEstimate arg)
        {
            return arg.Product.ProductID;
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // When a customer with a nonzero ID is selected, only that customer's accounts are
            // kept; otherwise every account passes.
            var accountList = obj.Where(i =>
                                 (SelectedCustomer?.CustomerID ?? 0) != 0 ?
                                 SelectedCustomer?.CustomerID == i?.CustomerID : true).ToList();
            // The "全部" placeholder goes first, gets Collapsed visibility (all others Visible) and
            // becomes the default selection; its AccountID is left unset.
            accountList.Insert(0, new CsrAccount { AccountName = "全部" });
            CsrAccountList = accountList.ConvertAll(i => new KeyValuePair<CsrAccount, System.Windows.Visibility>(i, accountList.IndexOf(i) == 0 ?
                                                      System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible));
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();

        }

        /// <summary>
        /// The caches are cleared before the new request IDs are assigned, so batches from the new
        /// query land in empty collections. The selected date is passed as both the start and the
        /// end of the range. Only the balance request ID decides the return value.
        /// </summary>
        protected override bool DoSearchCommand()
        {
            HttpChannel.GetCsrProduct("", true);
            TRXPositions.Clear();
            TRXBalances.Clear();
            Coach.Clear();
            ItemsSource = new List<ProductEstimate>();
            RequestID = HttpChannel.QueryHistoryPosition(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0);
            balanceRequestID = HttpChannel.QueryHistoryBalance(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0);
            return balanceRequestID > 0;
        }

        /// <summary>
        /// The filter text is not used; rows are rebuilt by replaying cached balance batches with
        /// isRefrush set, so they are not added to Coach a second time.
        /// </summary>
        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            TRXBalances.Clear();
            foreach (TRXBalanceList item in Coach)
            {
                OnTRXBalanceList(item, true);
            }
        }


        private void OnProduct(List<CsrProduct> obj)
        {
            Products = obj;
            foreach (var item in obj)
            {
                // Updates share counts on rows that already exist; products with no row are only
                // stored.
                var p = ItemsSource?.FirstOrDefault(i => i.Product.ProductID == item.ProductID);
                if (p != null)
                    p.ProductShare = item.ProductShare;
            }
        }

        private void OnPosition(TRXPositionList position)
        {
            if (position.RequestID == RequestID)
            {
                foreach (var item in position.Positions)
                {
                    // Only Hong Kong connect positions are kept, because SetHKBalance values
                    // nothing else.
                    if ((item.Market == TRXMarket.SH_HK || item.Market == TRXMarket.SZ_HK))
                    {
                        var key = string.Format("{0}{1}{2}", item.Symbol, item.TradeUnit, item.Market);
                        if (!TRXPositions.ContainsKey(key))
                        {
                            TRXPositions.Add(key, item);
                        }
                        else
                        {
                            TRXPositions[key] = item;
                        }
                    }
                }

                if (position.IsLast)
                {
                    SetHKBalance();
                }

            }
        }

        private void OnTRXBalanceList(TRXBalanceList obj, bool isRefrush = false)
        {
            // Only live arrivals are cached; replayed batches are already in Coach.
            if (!isRefrush && obj.RequestID == this.balanceRequestID)
            {
                base.Coach.Add(obj);
            }
            if ((obj.Balances != null) && (obj.RequestID == this.balanceRequestID))
            {
                this.TRXBalances.AddRange(obj.Balances);
            }
            if (obj.IsLast)
            {
                   var prods = Products;
                   if (prods.IsEmpty()) prods = DataCoach.Instance.GetDataList<CsrProduct>();

                   // Balances join to accounts through TradeUnit = AccountID, then to products,
                   // and are summed per product. For example, two accounts of product 7 with
                   // TotalAsset 100 and 50 give one row with TotalAsset 150. A balance with no
                   // matching account, or an account whose product is absent from prods,
                   // contributes nothing. HKMarketValue and Margin require the balances to be
                   // TRXBalanceEx instances.
                   this.ItemsSource = (from b in this.TRXBalances
                                join a in DataCoach.Instance.GetDataList<CsrAccount>() on b.TradeUnit equals a.AccountID
                                join p in prods on a.ProductID equals p.ProductID
                                group new { Balance = b, Account = a, Product = p } by p into i
                                select new ProductEstimate
                                {
                                    // Product-level figures come from DataCoach's product data and
                                    // default to 0 when none exists.
                                    AssetExposure = DataCoach.Instance.GetProductData(i.Key.ProductID)?.AssetExposure ?? 0,
                                    AvailableBalance = i.Sum(j => j.Balance.AvailableBalance),
                                    ExtraDebt = DataCoach.Instance.GetProductData(i.Key.ProductID)?.ExtraDebt ?? 0,
                                    FrozenBalance = i.Sum(j => j.Balance.FrozenBalance),
                                    FutureNetAsset = DataCoach.Instance.GetProductData(i.Key.ProductID)?.FutureNetAsset ?? 0,
                                    FutureTotalAsset = DataCoach.Instance.GetProductData(i.Key.ProductID)?.FutureTotalAsset ?? 0,
                                    HKAvailableBalance = i.Sum(j => j.Balance.HKAvailableBalance),
                                    HKMarketValue = i.Sum(j => ((TRXBalanceEx)j.Balance).HKMarketValue),
                                    InitialBalance = i.Sum(j => j.Balance.InitialBalance),
                                    InitialTotalAsset = DataCoach.Instance.GetProductData(i.Key.ProductID)?.InitialTotalAsset ?? 0,
                                    Margin = i.Sum(j => ((TRXBalanceEx)j.Balance).CurrentMargin),
                                    MarketValue = i.Sum(j => j.Balance.MarketValue),
                                    Product = i.Key,
                                    ProductShare = i.Key.ProductShare,
                                    TotalAsset = i.Sum(j => j.Balance.TotalAsset),
                                    NetAsset = i.Sum(j => j.Balance.NetAsset),
                                    WithdrawableBalance = i.Sum(j => j.Balance.WithdrawableBalance),
                                }).OrderBy(i => i.Product.ProductID)?.ToList();


                // Applies the HK adjustment once the rows exist, then releases the loading
                // indicator keyed "SearchCommand".
                this.SetHKBalance();
                LoadingView.Release("SearchCommand");
            }
        }

        private void SetHKBalance()
        {
            // With no HK positions, the rows keep their summed NetAsset unchanged.
            if (!this.TRXPositions.IsEmpty())
            {
                double rate = 0;

                var exchangeRate = DataCoach.Instance.GetDataList<EX_ExchangeRate>()?.FirstOrDefault(i => i.TradingDay.Date == SelectedDate.Date && i.Currency == Currency.HKD);
                if (exchangeRate != null)
                {
                    // The rate is the midpoint of the HKD ask and bid reference rates for the
                    // selected trading day; for example, 0.92 and 0.90 give 0.91. With no matching
                    // rate it stays 0, so every HK value becomes 0.
                    rate = (exchangeRate.AskRefRate + exchangeRate.BidRefRate) / 2;
                }
                
                foreach (var item in ItemsSource)
                {
                    // Positions are matched to a row through the product of the account named by
                    // their trade unit.
                    var hkPosition = TRXPositions.Select(i => i.Value).Where(i => (DataCoach.Instance.GetAccount(i.TradeUnit)?.ProductID == item.Product.ProductID) && (i.Market == TRXMarket.SH_HK || i.Market == TRXMarket.SZ_HK)).ToList();

                    // For example, LastPrice 10 × LatestQty 1000 × rate 0.91 gives 9100.
                    item.HKMarketValue = hkPosition.Sum(i => i.LastPrice * i.LatestQty * rate);
                    
                    // A zero value despite existing positions, as happens when the rate is
                    // missing, is logged with the positions and the rate.
                    if (item.HKMarketValue == 0 && hkPosition.Count > 0)
                    {
                        AppLog.ShellLogger.Warn($"hkPosition's count:[{hkPosition.Count}],Rate:[{rate}],hkPosition:[{JsonHelper.SwifterToJson(hkPosition, Swifter.Json.JsonFormatterOptions.MultiReferencingNull)}])");
                    }

                    // Replaces the summed NetAsset with TotalAsset plus the recomputed HK market
                    // value.
                    item.NetAsset = item.TotalAsset + item.HKMarketValue;
                }

                // The rows were changed in place, so the change notification is raised explicitly.
                this.RaisePropertyChanged(() => ItemsSource);
                AppLog.ShellLogger.Warn("BalanceHK:\r\n" + JsonHelper.ToJson(this.TRXPositions, Formatting.None) + "\r\n" + JsonHelper.ToJson(this.ItemsSource, Formatting.None));
            }
        }
    }
}
