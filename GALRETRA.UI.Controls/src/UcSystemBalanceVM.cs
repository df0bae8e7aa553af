/*
 * View model for a query of fund balances on one date. A search sends two history requests for the
 * selected account, date and customer: one for positions and one for balances. It keeps both
 * request IDs, and the handlers drop any page carrying a different ID. Balance pages are cached in
 * Coach so that a filter change can rebuild the rows. Positions in the SH_HK and SZ_HK markets are
 * gathered in TRXPositions. SetHKBalance runs after each balance page and after the last position
 * page, so the HK market value is filled in whichever reply arrives last.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public class UcSystemBalanceVM : BaseSysQueryViewModel<TraSecFund>
    {
        private long balanceRequestID;
        /// <summary>
        /// Key is Symbol, TradeUnit and Market joined together, holding HK-market positions of the
        /// current position request only.
        /// </summary>
        private Dictionary<string, com.galretra.api.TRXPosition> TRXPositions = new Dictionary<string, com.galretra.api.TRXPosition>();


        public UcSystemBalanceVM()
        {
            // Both handlers stay subscribed for the life of the view model. They compare request
            // IDs themselves, so replies to earlier searches are ignored.
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXBalanceList>((args, b) => OnTRXBalanceList(args), true);
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXPositionList>((args, b) => OnPosition(args), true);
        }

        public override string ExportName
        {
            get { return "资金"; }
        }


        public long RequestID
        {
            get;
            private set;
        }

        public override object KeySelector(TraSecFund arg)
        {
            return arg.TRXBalance.TradeUnit;
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // A selected customer with a nonzero ID keeps only that customer's accounts; no
            // customer or ID 0 keeps them all. A new account named "全部" goes first, collapsed in
            // the list, and becomes the default selection.
            var lst = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            lst.Insert(0, new CsrAccount() { AccountName = "全部" });
            CsrAccountList = lst.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, lst.IndexOf(i) == 0 ? Visibility.Collapsed : Visibility.Visible)).ToList();
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }


        protected override bool DoSearchCommand()
        {
            TRXPositions.Clear();
            Coach.Clear();
            ItemsSource = new List<TraSecFund>();
            TRXPositions = new Dictionary<string, com.galretra.api.TRXPosition>();
            // The position request ID goes into RequestID for OnPosition. Only the balance request
            // decides the return value below.
            RequestID = HttpChannel.QueryHistoryPosition(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID??0);


            balanceRequestID = HttpChannel.QueryHistoryBalance(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0);

            AppLog.ShellLogger.Warn("BalanceHK_Clear:\r\n" + TRXPositions.ToJson(0) + "\r\n" + ItemsSource.ToJson(0));
            return balanceRequestID > 0;
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            // Cached pages are replayed with isRefrush true, so they rebuild the filtered rows
            // without being added to Coach a second time.
            foreach (com.galretra.api.TRXBalanceList item in Coach.Cast<com.galretra.api.TRXBalanceList>())
            {
                OnTRXBalanceList(item, true);
            }
        }

        private void OnTRXBalanceList(com.galretra.api.TRXBalanceList obj, bool isRefrush = false)
        {
            // Only fresh pages of the current balance request are cached, so a later filter change
            // can replay them.
            if (!isRefrush && obj.RequestID == balanceRequestID)
            {
                Coach.Add(obj);
            }
            if (obj.Balances != null && obj.RequestID == balanceRequestID)
            {
                // The filter matches any trade unit whose text contains it. The starting
                // TotalAssetWithHK uses the HK value the balance already carries, or 0 when it is
                // not a TRXBalanceEx.
                ItemsSource.AddRange(obj.Balances.Where(i => i.TradeUnit.ToString().Contains(this.Filter)).Select(i => new TraSecFund() { TRXBalance = i, TotalAssetWithHK = i.TotalAsset + ((i as com.galretra.api.TRXBalanceEx)?.HKMarketValue ?? 0) }));
                SetHKBalance();
            }
            if (obj.IsLast)
            {
                // A new list after the last page lets the view pick up the whole result.
                ItemsSource = ItemsSource.ToList();
                LoadingView.Release("SearchCommand");
            }
        }
        private void SetHKBalance()
        {
            if (!TRXPositions.IsEmpty())
            {
                double rate = 0;
                // Only the HKD rate whose trading day equals the selected date counts. Without
                // one, rate stays 0 and every HK value comes out 0.
                EX_ExchangeRate hkExchangerRate = DataCoach.Instance.GetDataList<EX_ExchangeRate>().FirstOrDefault(i => i.TradingDay.Date == SelectedDate.Date && i.Currency == Currency.HKD);
                if (hkExchangerRate != null)
                {
                    // Midpoint of ask and bid; for example, ask 0.92 and bid 0.90 give 0.91.
                    rate = (hkExchangerRate.AskRefRate + hkExchangerRate.BidRefRate) / 2;
                }
                // Each row's HK value sums LastPrice × LatestQty × rate over that trade unit's HK
                // positions. For example, 1000 shares at 10.0 with rate 0.91 give 9100.
                foreach (TraSecFund item in ItemsSource)
                {
                    (item.TRXBalance as com.galretra.api.TRXBalanceEx).HKMarketValue = TRXPositions.Where(i => i.Value.TradeUnit == item.TRXBalance.TradeUnit && (i.Value.Market == com.galretra.api.TRXMarket.SH_HK || i.Value.Market == com.galretra.api.TRXMarket.SZ_HK)).Sum(i => i.Value.LastPrice * i.Value.LatestQty * rate);

                    item.TotalAssetWithHK = item.TRXBalance.TotalAsset + (item.TRXBalance as com.galretra.api.TRXBalanceEx)?.HKMarketValue ?? 0;
                }


                AppLog.ShellLogger.Warn("BalanceHK:\r\n" + TRXPositions.ToJson(0) + "\r\n" + ItemsSource.ToJson(0));
            }
        }

        private void OnPosition(com.galretra.api.TRXPositionList position)
        {
            if (position.RequestID == RequestID)
            {
                foreach (var item in position.Positions)
                {
                    if (item.Market == com.galretra.api.TRXMarket.SH_HK || item.Market == com.galretra.api.TRXMarket.SZ_HK)
                    {
                        // A later page with the same symbol, trade unit and market replaces the
                        // earlier position instead of adding to it.
                        string key = string.Format("{0}{1}{2}", item.Symbol, item.TradeUnit, item.Market);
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
                // HK values are recomputed once, after the last position page, not on every page.
                if (position.IsLast)
                {
                    SetHKBalance();
                }
            }
        }
    }
}
