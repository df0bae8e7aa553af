/*
 * Backs a view for IPO price-inquiry orders. It lists bookbuilding offerings for the selected
 * trading account and places single or batch IpoQuote limit buy orders through HttpChannel. It
 * also shows and cancels those orders and queries allotment-number and application-result history.
 * Data arrives through DataCoach subscriptions set up in the constructor: account and balance
 * events fill TraSecFundCollection, and the first account is selected when none is. Selecting an
 * account rebuilds IPOList and the order view, and the order and history filters compare against
 * that account's trade unit. Query replies are matched to the request ID stored when the query was
 * sent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Structs;
using com.cytatix.jalratra.common.netcomm.proto;

namespace GALRETRA.UI.Controls
{
    public class UcPublicOfferingInquiryViewModel : BaseViewModel
    {
        /// <summary>
        /// Every IpoQuote OrderInfo received so far, one per OrderID, across all known accounts.
        /// The visible order list is always rebuilt from here by filtering on the selected trade
        /// unit and NormalOrderFilterIndex, so switching account or filter needs no new data.
        /// </summary>
        readonly List<OrderInfo> OrderInfos;
        /// <summary>
        /// ID returned by the latest application-result query; OnApplyingNewStockIPOResult drops
        /// any reply that carries a different ID, so a reply to an earlier query cannot refill the
        /// list after it was cleared.
        /// </summary>
        private long applyingNewIPORequestID;
        private GALRETRA.UI.Utility.DispatcherObservableCollection<ApplyingNewStockIPOResultModel> applyingNewStockIPOResultList;
        private System.DateTime endTime;
        private GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.CSS.SelectorItem<IPO>> ipoList;
        private GALRETRA.UI.Utility.DispatcherObservableCollection<NewStockMatchNOModel> newStockMatchNOModelList;
        /// <summary>
        /// ID returned by the latest match-number query, checked by OnHistoryNewStockMatchNO in the
        /// same way as applyingNewIPORequestID.
        /// </summary>
        private long newStockMatchNORequestID;
        private Structs.OrderFilter normalOrderFilterIndex;
        private GALRETRA.UI.CSS.SelectorItem<GALRETRA.UI.Structs.TraSecFund> selectedTraSecFund;
        private System.DateTime startTime;
        private GALRETRA.UI.Framework.Selectable<GALRETRA.UI.Framework.OrderInfo> traClientOrderComCollection;
        private GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.CSS.SelectorItem<GALRETRA.UI.Structs.TraSecFund>> traSecFundCollection;
        private IPO perIPO;
        private System.Nullable<com.galretra.api.TRXMarket> market;
        private int quantity;
        private double price;
        private string symbol;
        public UcPublicOfferingInquiryViewModel()
        {
            OrderInfos = new List<OrderInfo>();
            applyingNewStockIPOResultList = new GALRETRA.UI.Utility.DispatcherObservableCollection<ApplyingNewStockIPOResultModel>();
            System.DateTime dateTime = System.DateTime.Now;
            // EndTime is today's date at 00:00 and StartTime, set two lines below, is yesterday's
            // date at 00:00. For a view built at 15:30 on the 10th, the range runs from midnight
            // of the 9th to midnight of the 10th.
            endTime = dateTime.Date;
            newStockMatchNOModelList = new GALRETRA.UI.Utility.DispatcherObservableCollection<NewStockMatchNOModel>();
            dateTime = System.DateTime.Now.AddDays(-1);
            startTime = dateTime.Date;
            traClientOrderComCollection = new GALRETRA.UI.Framework.Selectable<GALRETRA.UI.Framework.OrderInfo>();
            traSecFundCollection = new GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.CSS.SelectorItem<Structs.TraSecFund>>();
            // Markets offered for the single-order form; PerIPO also sets Market directly from the
            // offering's Destintion.
            this.Markets = new List<com.galretra.api.TRXMarket>(new com.galretra.api.TRXMarket[4]
            {
                com.galretra.api.TRXMarket.SZ_A,
                com.galretra.api.TRXMarket.SH_A,
                com.galretra.api.TRXMarket.NQ_A,
                com.galretra.api.TRXMarket.HK
            });
            // Account and balance events both lead to OnCsrAccount, which keeps
            // TraSecFundCollection and each fund's balance current.
            GALRETRA.UI.Framework.DataCoach.Instance.SubEvent<GALRETRA.UI.Structs.CsrAccount>(new Action<List<CsrAccount>>(this.OnCsrAccount));
            GALRETRA.UI.Framework.DataCoach.Instance.SubEvent<com.galretra.api.TRXBalance>(new Action<List<com.galretra.api.TRXBalance>>(this.OnTRXBalance));
            // Replies to the queries sent by RequestsNewStockMatch and RequestApplyingNewIPO
            // arrive through these two subscriptions.
            GALRETRA.UI.Framework.DataCoach.Instance.SubSingleEvent<com.cytatix.jalratra.common.netcomm.proto.HistoryNewStockMatchNOList>(new Action<com.cytatix.jalratra.common.netcomm.proto.HistoryNewStockMatchNOList, DataOp?>(this.OnHistoryNewStockMatchNO), false);
            GALRETRA.UI.Framework.DataCoach.Instance.SubSingleEvent<com.cytatix.jalratra.common.netcomm.proto.ApplyingNewStockIPOResultList>(new Action<com.cytatix.jalratra.common.netcomm.proto.ApplyingNewStockIPOResultList, DataOp?>(this.OnApplyingNewStockIPOResult), false);
            // Single order reports arrive at OnTRXOrderReport; whole lists arrive at
            // OnTRXOrderReportList, subscribed further down.
            GALRETRA.UI.Framework.DataCoach.Instance.SubSingleEvent<OrderInfo>(new Action<OrderInfo, DataOp?>(this.OnTRXOrderReport), false);
            GALRETRA.UI.Framework.DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXTradeUnitConnStatusNotice>(new Action<com.galretra.api.TRXTradeUnitConnStatusNotice, DataOp?>(this.OnTRXTradeUnitConnStatusNotice), false);
            this.IPOListCommand = new Utility.RelayCommand(new Action(this.DoIPOListCommand), null, Priority.Normal);
            this.IPOCommand = new Utility.RelayCommand(new Action(this.DoIPOCommand), null, Priority.Normal);
            this.CancelOrderCommand = new Utility.RelayCommand(new Action(this.DoCancelOrderCommand), null, Priority.Normal);
            this.CancelAllOrderCommand = new Utility.RelayCommand(new Action(this.DoCancelAllOrderCommand), null, Priority.Normal);
            this.NewStockMatchCommand = new Utility.RelayCommand(new Action(this.RequestsNewStockMatch), null, Priority.Normal);
            this.ApplyingNewIPOCommand = new Utility.RelayCommand(new Action(this.RequestApplyingNewIPO), null, Priority.Normal);
            DataCoach.Instance.SubEvent<OrderInfo>(new System.Action<System.Collections.Generic.List<OrderInfo>>(OnTRXOrderReportList));
            // The first queries use the default date range. They read SelectedTraSecFund, so
            // they run only when a fund is already selected.
            if (this.SelectedTraSecFund != null)
            {
                this.RequestsNewStockMatch();
                this.RequestApplyingNewIPO();
            }
            GALRETRA.UI.Structs.APIStructs.UserConfig.OnUserConfigChanged += new Action<string>(this.UserConfig_PropertyChanged);
            this.IPOCallBack = new CallBackCommand(new GALRETRA.UI.CSS.CallBackFunc(this.DoIPOCallBack));
            // The single-offering quantity choices leave out Min, while AllQuantityTypes below
            // keeps every value for the batch command.
            this.QuantityTypes = this.Enums<Models.QuantityType>().Where<Models.QuantityType>(i => i != Models.QuantityType.Min).ToList<Models.QuantityType>();
            this.PriceTypeList = Utility.LinqExtend.Enums<Models.OrderPriceType>(this).ToList<Models.OrderPriceType>();
            this.AllQuantityTypes = Utility.LinqExtend.Enums<Models.QuantityType>(this).ToList<Models.QuantityType>();
            // SetQuantity is enabled only once an offering is picked, because DoSetQuantity reads
            // PerIPO; the batch commands need a non-empty IPOList.
            this.SetQuantity = new Utility.RelayCommand<Models.QuantityType>(new Action<Models.QuantityType>(this.DoSetQuantity), i => this.PerIPO != null, Utility.Priority.Normal);
            this.SetAllQuantity = new Utility.RelayCommand<Models.QuantityType>(new Action<Models.QuantityType>(this.DoSetAllQuantity), i => !Utility.LinqExtend.IsEmpty<CSS.SelectorItem<IPO>>(this.IPOList), Utility.Priority.Normal);
            this.SetAllPrice = new Utility.RelayCommand<Models.OrderPriceType>(new Action<Models.OrderPriceType>(this.DoSetAllPrice), i => !Utility.LinqExtend.IsEmpty<CSS.SelectorItem<IPO>>(this.IPOList), Utility.Priority.Normal);
            // Reconnect is offered only for a fund whose ConnectStatus is not Connected;
            // OnTRXTradeUnitConnStatusNotice keeps that status current.
            this.ReConnectCommand = new Utility.RelayCommand<Structs.TraSecFund>(new Action<Structs.TraSecFund>(this.DoReConnectCommand), i => i != null && i.ConnectStatus != TRXTradeUnitConnectStatus.Connected, Utility.Priority.Normal);
        }

        public List<Models.OrderPriceType> PriceTypeList { get; set; }

        public Utility.RelayCommand<Structs.TraSecFund> ReConnectCommand { get; set; }

        public Utility.RelayCommand<Models.QuantityType> SetAllQuantity { get; set; }

        public Utility.RelayCommand<Models.OrderPriceType> SetAllPrice { get; }

        public Utility.RelayCommand<Models.QuantityType> SetQuantity { get; set; }

        public List<Models.QuantityType> QuantityTypes { get; set; }

        public List<Models.QuantityType> AllQuantityTypes { get; }

        public CallBackCommand IPOCallBack { get; set; }

        public Utility.RelayCommand ApplyingNewIPOCommand { get; set; }

        public GALRETRA.UI.Utility.DispatcherObservableCollection<ApplyingNewStockIPOResultModel> ApplyingNewStockIPOResultList
        {
            get => this.applyingNewStockIPOResultList;
            set => this.Set<GALRETRA.UI.Utility.DispatcherObservableCollection<ApplyingNewStockIPOResultModel>>(() => this.ApplyingNewStockIPOResultList, ref this.applyingNewStockIPOResultList, value, false);
        }

        public Utility.RelayCommand CancelAllOrderCommand { get; set; }

        public Utility.RelayCommand CancelOrderCommand { get; set; }

        public System.DateTime EndTime
        {
            get => this.endTime;
            set => this.Set<System.DateTime>(() => this.EndTime, ref this.endTime, value, false);
        }

        public Utility.RelayCommand IPOListCommand { get; set; }

        public Utility.RelayCommand IPOCommand { get; set; }

        public IPO PerIPO
        {
            get => this.perIPO;
            // Picking an offering fills the single-order form with its IpoSymbol, the market
            // converted from Destintion, LowPrice as the price and HighAmount cast to int as the
            // quantity. Setting null stores null but leaves those four values unchanged, which is
            // why DoIPOCommand resets them one by one.
            set
            {
                this.Set<IPO>(() => this.PerIPO, ref this.perIPO, value, false);
                if (value == null)
                    return;
                this.Symbol = value.IPOSecurity.IpoSymbol;
                this.Market = new System.Nullable<com.galretra.api.TRXMarket>(com.galretra.api.impl.Utils.Convert(value.IPOSecurity.Destintion));
                this.Price = value.IPOSecurity.LowPrice;
                this.Quantity = (int)value.IPOSecurity.HighAmount;
            }
        }

        public int Quantity
        {
            get => this.quantity;
            set => this.Set<int>(() => this.Quantity, ref this.quantity, value, false);
        }

        public double Price
        {
            get => this.price;
            set => this.Set<double>(() => this.Price, ref this.price, value, false);
        }

        public GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.CSS.SelectorItem<IPO>> IPOList
        {
            get => this.ipoList;
            set => this.Set<GALRETRA.UI.Utility.DispatcherObservableCollection<CSS.SelectorItem<IPO>>>(() => this.IPOList, ref this.ipoList, value, false);
        }

        public Utility.RelayCommand NewStockMatchCommand { get; set; }

        public GALRETRA.UI.Utility.DispatcherObservableCollection<NewStockMatchNOModel> NewStockMatchNOModelList
        {
            get => this.newStockMatchNOModelList;
            set => this.Set<GALRETRA.UI.Utility.DispatcherObservableCollection<NewStockMatchNOModel>>(() => this.NewStockMatchNOModelList, ref this.newStockMatchNOModelList, value, false);
        }

        public Structs.OrderFilter NormalOrderFilterIndex
        {
            get => this.normalOrderFilterIndex;
            // Changing the status filter rebuilds the visible orders from OrderInfos. Kept are
            // non-parent orders of the selected trade unit that pass CheckOrderFilter, sorted by
            // OrderTime with the newest first.
            set
            {
                this.Set<Structs.OrderFilter>(() => this.NormalOrderFilterIndex, ref this.normalOrderFilterIndex, value, false);
                this.TraClientOrderComCollection.Children = Enumerable.OrderByDescending<OrderInfo, DateTime>(Enumerable.Where<OrderInfo>(this.OrderInfos, new Func<OrderInfo, bool>(TraAccount_Judge)), new Func<OrderInfo, DateTime>(TraAccount_Selector)).ToDispatcherObservableCollection<GALRETRA.UI.Framework.OrderInfo>();
            }
        }

        public GALRETRA.UI.CSS.SelectorItem<GALRETRA.UI.Structs.TraSecFund> SelectedTraSecFund
        {
            get => this.selectedTraSecFund;
            set
            {
                this.Set<GALRETRA.UI.CSS.SelectorItem<GALRETRA.UI.Structs.TraSecFund>>(() => this.SelectedTraSecFund, ref this.selectedTraSecFund, value, false);

                // IPOFilter is a comma separated list of symbol prefixes, and empty entries are
                // dropped. A security whose Symbol starts with any of these prefixes is left out
                // of the list. With no filter, every normal bookbuilding offering is listed.
                IEnumerable<string> sp = UserConfig.IPOFilter?.Split(',').Where(i => i != "");
                List<IPOSecurity> iPOSecuritys = DataCoach.Instance.GetData<IPOSecurity>()?.Where(i =>
                i.Status == "Normal" && (sp.IsEmpty() || sp?.Contains(j => i.Symbol.StartsWith(j)) != true) &&
                i.IssueType == IssueType.BookbuildingIssueTypeBook).ToList();
                // Each offering gets its quota for the selected account's trade unit, and the list
                // is sorted by IpoSymbol. An empty or null source, or no account, leaves an empty
                // list rather than null, so the SetAll commands see "empty" and stay disabled.
                if (!iPOSecuritys.IsEmpty() && value != null)
                    IPOList = iPOSecuritys.Select(i => new CSS.SelectorItem<IPO>
                    {
                        Content = new IPO
                        {
                            IPOSecurity = i,
                            IPOQuota = DataCoach.Instance.GetIPOQuota(i.Destintion, value.Content.TRXBalance.TradeUnit)
                        }
                    }).OrderBy(i => i.Content.IPOSecurity.IpoSymbol).ToDispatcherObservableCollection<GALRETRA.UI.CSS.SelectorItem<IPO>>();
                else
                    IPOList = new GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.CSS.SelectorItem<IPO>>();
                // Rebuilds the order view for the newly selected account from every OrderInfo
                // DataCoach holds, merging any not yet in OrderInfos.
                this.OnTRXOrderReportList(DataCoach.Instance.GetDataList<OrderInfo>());
            }
        }

        public System.DateTime StartTime
        {
            get => this.startTime;
            set => this.Set<System.DateTime>(() => this.StartTime, ref this.startTime, value, false);
        }

        public GALRETRA.UI.Framework.Selectable<GALRETRA.UI.Framework.OrderInfo> TraClientOrderComCollection
        {
            get => this.traClientOrderComCollection;
            set => this.Set<GALRETRA.UI.Framework.Selectable<GALRETRA.UI.Framework.OrderInfo>>(() => this.TraClientOrderComCollection, ref this.traClientOrderComCollection, value, false);
        }

        public GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.CSS.SelectorItem<GALRETRA.UI.Structs.TraSecFund>> TraSecFundCollection
        {
            get => this.traSecFundCollection;
            set => this.Set<GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.CSS.SelectorItem<GALRETRA.UI.Structs.TraSecFund>>>(() => this.TraSecFundCollection, ref this.traSecFundCollection, value, false);
        }

        public GALRETRA.UI.Structs.APIStructs.UserConfig UserConfig
        {
            get => DataCoach.Instance.GetUserConfig();
        }

        public string Symbol
        {
            get => this.symbol;
            set => this.Set<string>(() => this.Symbol, ref this.symbol, value, false);
        }

        public List<com.galretra.api.TRXMarket> Markets { get; }

        public System.Nullable<com.galretra.api.TRXMarket> Market
        {
            get => this.market;
            set => this.Set<System.Nullable<com.galretra.api.TRXMarket>>(() => this.Market, ref this.market, value, false);
        }

        protected virtual void OnTRXOrderReport(GALRETRA.UI.Framework.OrderInfo obj, DataOp? dataOp = null)
        {
            // Only IpoQuote reports are taken. A report whose OrderID is already held is ignored,
            // so the first OrderInfo object for an order is the one that stays.
            if (obj == null || obj.TRXOrderReport?.ExtraTradingType != TRXExtraTradingRequestType.IpoQuote || OrderInfos.Contains<OrderInfo>(i => i.TRXOrderReport.OrderID == obj.TRXOrderReport.OrderID))
                return;
            // Stored even when it belongs to another account, so it appears once that account is
            // selected.
            this.OrderInfos.Add(obj);
            int tradeUnit = obj.TRXOrderReport.TradeUnit;
            System.Nullable<int> selectedTradeUnit = this.selectedTraSecFund?.Content.TRXBalance.TradeUnit;
            // A null selected fund makes the nullable comparison unequal, so nothing is shown
            // until an account is selected.
            if (tradeUnit != selectedTradeUnit || !this.CheckOrderFilter(obj.TRXOrderReport))
                return;
            // Index 0 keeps newest orders on top without a full rebuild, matching the descending
            // OrderTime sort used elsewhere.
            this.TraClientOrderComCollection.Children.Insert(0, obj);
        }

        protected virtual void OnTRXOrderReportList(List<OrderInfo> obj)
        {
            if (obj == null)
                return;
            if (this.TraClientOrderComCollection == null)
                return;
            // With no funds known, no report could pass the trade-unit test below, so the method
            // stops. OnCsrAccount later selects an account, and that setter calls back here with
            // the full list.
            if (this.TraSecFundCollection.IsEmpty<CSS.SelectorItem<GALRETRA.UI.Structs.TraSecFund>>())
                return;

            // Kept are IpoQuote reports outside any basket (BasketID 0) whose trade unit belongs
            // to one of the known funds. ToList fixes the matches before OrderInfos is changed
            // inside the loop.
            foreach (GALRETRA.UI.Framework.OrderInfo incoming in Enumerable.ToList<OrderInfo>(Enumerable.Where<OrderInfo>(obj, i => i?.TRXOrderReport != null && i.TRXOrderReport.ExtraTradingType == TRXExtraTradingRequestType.IpoQuote && i.BasketID == 0 && this.TraSecFundCollection.Contains<CSS.SelectorItem<GALRETRA.UI.Structs.TraSecFund>>(j => j.Content.TRXBalance.TradeUnit == i.TRXOrderReport.TradeUnit))))
            {
                if (!OrderInfos.Contains<OrderInfo>(i => i.TRXOrderReport.OrderID == incoming.TRXOrderReport.OrderID))
                    OrderInfos.Add(incoming);
            }

            // Replaces Children with a new collection instead of editing it, so the view always
            // reflects the selected account and current filter.
            TraClientOrderComCollection.Children = Enumerable.OrderByDescending<OrderInfo, DateTime>(Enumerable.Where<OrderInfo>(this.OrderInfos, new Func<OrderInfo, bool>(TraAccount_Judge)), new Func<OrderInfo, DateTime>(TraAccount_Selector)).ToDispatcherObservableCollection<GALRETRA.UI.Framework.OrderInfo>();
        }

        private bool TraAccount_Judge(OrderInfo i)
        {
            // Parent orders never pass. For other orders, a null selected fund gives a null trade
            // unit, the comparison is false, and the order is left out.
            if (!i.TRXOrderReport.IsParentOrder)
            {
                int tradeUnit = i.TRXOrderReport.TradeUnit;
                System.Nullable<int> selectedTradeUnit = SelectedTraSecFund?.Content.TRXBalance.TradeUnit;
                return tradeUnit == selectedTradeUnit && CheckOrderFilter(i.TRXOrderReport);
            }
            return false;
        }

        private DateTime TraAccount_Selector(OrderInfo i)
        {
            return i.TRXOrderReport.OrderTime;
        }

        private void DoSetAllPrice(Models.OrderPriceType orderPriceType)
        {
            // Applies one price choice to every offering in IPOList: Min uses LowPrice, Max uses
            // HighPrice. Any other OrderPriceType leaves each price as it was.
            foreach (CSS.SelectorItem<IPO> ipo in (Collection<CSS.SelectorItem<IPO>>)this.IPOList)
            {
                switch (orderPriceType)
                {
                    case Models.OrderPriceType.Min:
                        ipo.Content.Price = ipo.Content.IPOSecurity.LowPrice;
                        break;

                    case Models.OrderPriceType.Max:
                        ipo.Content.Price = ipo.Content.IPOSecurity.HighPrice;
                        break;
                }
            }
        }

        private void OnTRXTradeUnitConnStatusNotice(
        com.galretra.api.TRXTradeUnitConnStatusNotice tRXTradeUnitConnStatusNotice,
        DataOp? dataop)
        {
            // A non-empty notice message is shown as a toast even when no fund matches its trade
            // unit.
            if (!tRXTradeUnitConnStatusNotice.Message.IsEmpty<char>())
                GALRETRA.UI.CSS.Toast.Show(tRXTradeUnitConnStatusNotice.Message);
            if (this.TraSecFundCollection.IsEmpty<CSS.SelectorItem<GALRETRA.UI.Structs.TraSecFund>>())
                return;
            // Every fund with the notice's trade unit gets the new Status and ConnectStatus, which
            // also decides whether ReConnectCommand is enabled for it.
            foreach (GALRETRA.UI.CSS.SelectorItem<GALRETRA.UI.Structs.TraSecFund> traSecFund in Enumerable.Where<CSS.SelectorItem<GALRETRA.UI.Structs.TraSecFund>>(this.TraSecFundCollection, i => i.Content.TRXBalance.TradeUnit == tRXTradeUnitConnStatusNotice.TradeUnit))
            {
                traSecFund.Content.Status = tRXTradeUnitConnStatusNotice.Status;
                traSecFund.Content.ConnectStatus = tRXTradeUnitConnStatusNotice.ConnStatus;
            }
        }

        private void DoReConnectCommand(Structs.TraSecFund obj)
        {
            // Asks HttpChannel to reconnect by trade unit; the outcome comes back later as a
            // TRXTradeUnitConnStatusNotice.
            GALRETRA.UI.Net.HttpChannel.ReconnectTradeUnit(obj.TRXBalance.TradeUnit);
        }

        private void DoSetQuantity(Models.QuantityType quantityType)
        {
            // Only called while PerIPO is set, as the SetQuantity command's enable check requires.
            this.Quantity = this.GetQuantity(quantityType, this.PerIPO.IPOSecurity);
        }

        private void DoSetAllQuantity(Models.QuantityType quantityType)
        {
            // Sets each offering's own quantity from its own HighAmount and LowAmount, so the same
            // choice can give different numbers per offering.
            foreach (CSS.SelectorItem<IPO> ipo in (Collection<CSS.SelectorItem<IPO>>)this.IPOList)
                ipo.Content.Quantity = this.GetQuantity(quantityType, ipo.Content.IPOSecurity);
        }

        /// <summary>
        /// Starts from HighAmount, divides it for the fraction types or switches to LowAmount for
        /// Min, then rounds down to a whole multiple of LowAmount with LowAmount as the floor. With
        /// HighAmount 10000, LowAmount 500 and OneThird: 10000/3 = 3333, 3333/500 = 6, 6*500 =
        /// 3000. Any type without a case keeps HighAmount before rounding.
        /// </summary>
        private int GetQuantity(Models.QuantityType quantityType, IPOSecurity iPOSecurity)
        {
            long amout = iPOSecurity.HighAmount;
            switch (quantityType)
            {
                case Models.QuantityType.OneHalf:
                    amout = amout / 2L;
                    break;

                case Models.QuantityType.OneThird:
                    amout /= 3L;
                    break;

                case Models.QuantityType.OneFourth:
                    amout /= 4L;
                    break;

                case Models.QuantityType.OneFifth:
                    amout /= 5L;
                    break;

                case Models.QuantityType.Min:
                    amout = iPOSecurity.LowAmount;
                    break;
            }
            // Integer division drops the remainder, giving the largest multiple of LowAmount not
            // above the amount. With HighAmount 800, LowAmount 500 and OneHalf: 400/500 = 0, so
            // the amount becomes 0 and the check below raises it to 500.
            amout = amout / iPOSecurity.LowAmount * (int)iPOSecurity.LowAmount;
            if (amout < iPOSecurity.LowAmount)
                amout = iPOSecurity.LowAmount;
            return (int)amout;
        }

        /// <summary>
        /// Paged search for the offering picker. The filter is lowered once and matched against
        /// Symbol and IpoSymbol as stored, or against the lowered pinyin initials of Name. pageNum
        /// is zero-based: pageNum 2 with pageSize 10 skips 20 matches and returns up to 10. A null
        /// IPOList returns null.
        /// </summary>
        private IList DoIPOCallBack(string filter, int pageNum, int pageSize)
        {
            filter = filter?.ToLower();
            GALRETRA.UI.Utility.DispatcherObservableCollection<CSS.SelectorItem<IPO>> ipoList = this.IPOList;
            return (ipoList != null ? Enumerable.Select<CSS.SelectorItem<IPO>, IPO>(Enumerable.Take<CSS.SelectorItem<IPO>>(Enumerable.Skip<CSS.SelectorItem<IPO>>(Enumerable.Where<CSS.SelectorItem<IPO>>(ipoList, i => i.Content.IPOSecurity.Symbol.Contains(filter) || i.Content.IPOSecurity.IpoSymbol.Contains(filter) || Chinese2Spell.FirstPY(i.Content.IPOSecurity.Name).ToLower().Contains(filter)), pageNum * pageSize), pageSize), i => i.Content).ToList<IPO>() : (IList)null);
        }

        /// <summary>
        /// OnTheWay keeps only REJECTED reports, Completed keeps FILLED and PARTIALLY_FILLED, and
        /// any other filter value keeps every report.
        /// </summary>
        private bool CheckOrderFilter(TRXOrderReport orderInfo)
        {
            var filterIndex = NormalOrderFilterIndex;
            return filterIndex == Structs.OrderFilter.OnTheWay? orderInfo.OrderStatus == TRXOrderStatus.REJECTED :
                   filterIndex == Structs.OrderFilter.Completed? (orderInfo.OrderStatus == TRXOrderStatus.FILLED || orderInfo.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED) :
                   filterIndex == Structs.OrderFilter.OnTheWay ? (orderInfo.OrderStatus == TRXOrderStatus.CANCELED
                   || orderInfo.OrderStatus == TRXOrderStatus.PENDING_CANCEL
                   || orderInfo.OrderStatus == TRXOrderStatus.NEW
                   || orderInfo.OrderStatus == TRXOrderStatus.EXPIRED) : true;
        }

        private void DoCancelAllOrderCommand()
        {
            // Passes every order now visible, that is, only the selected account's orders that
            // match the current status filter, together with the prompt text.
            BusinessHelper.CancelOrder(TraClientOrderComCollection.Children.ToList(), "撤销全部订单?");
        }

        private void DoCancelOrderCommand()
        {
            // Only rows whose IsSelected is true are passed; a null IsSelected counts as not
            // selected.
            BusinessHelper.CancelOrder(TraClientOrderComCollection.Children.Where(x => x.IsSelected.GetValueOrDefault()).ToList(), "撤销选中订单?");
        }

        private void DoIPOCommand()
        {
            // The symbol error shows when the symbol is empty. Otherwise the checks go on to
            // market, then quantity, then price, and show the first failure.
            if (this.Symbol.IsEmpty<char>())
            {
                Toast.Show("[代码]不能为空");
            }
            else
            {
                if (!this.Market.HasValue)
                {
                    Toast.Show("[市场]不能为空");
                }
                else if (this.Quantity == 0)
                {
                    // The quantity and price checks only catch zero, not negative values.
                    Toast.Show("代码[" + this.Symbol + "]询价数量为[0]");
                }
                else if (this.Price == 0.0)
                {
                    Toast.Show("代码[" + this.Symbol + "]询价价格为[0]");
                }
                else if (!DataCoach.Instance.GetUserConfig().IsTipOrderSure || MessageBoxEx.Show("是否对代码[" + this.Symbol + "]询价?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, () => DataCoach.Instance.GetUserConfig().IsTipOrderSure = false, SizeToContent.Manual) == MessageBoxResult.Yes)
                {
                    // Reached right away when IsTipOrderSure is off, otherwise only after Yes in
                    // the dialog, whose extra callback turns IsTipOrderSure off for later orders.
                    TRXSingleOrderEx order = new TRXSingleOrderEx();
                    order.ExtraTradingType = TRXExtraTradingRequestType.IpoQuote;
                    order.Market = this.Market.GetValueOrDefault();
                    order.PriceType = TRXPriceType.LIMIT;
                    order.Quantity = this.Quantity;
                    order.Side = TRXSide.BUY;
                    order.Symbol = this.Symbol;
                    order.Price = this.Price;
                    // The order is sent for the trade unit of the fund selected at the moment the
                    // command runs.
                    order.TradeUnit = this.SelectedTraSecFund.Content.TRXBalance.TradeUnit;
                    HttpChannel.PlaceExtraOrder(order);
                    // The toast follows the send call directly; the order itself later shows up
                    // through OnTRXOrderReport.
                    Toast.Show("[询价]下单完成");
                    if (DataCoach.Instance.GetUserConfig().IsClearOrderParams)
                    {
                        // PerIPO is cleared first, but its setter ignores null, so Symbol, Market,
                        // Price and Quantity are reset explicitly below.
                        this.PerIPO = null;
                        this.Symbol = null;
                        this.Market = new System.Nullable<com.galretra.api.TRXMarket>();
                        this.Price = 0.0;
                        this.Quantity = 0;
                    }
                }
            }
        }

        private void DoIPOListCommand()
        {
            GALRETRA.UI.Utility.DispatcherObservableCollection<CSS.SelectorItem<IPO>> ipoList = this.IPOList;
            // Only offerings ticked in the list are sent, each with its own Price and Quantity as
            // set by hand or by the SetAll commands.
            List<CSS.SelectorItem<IPO>> ipos = ipoList != null ? Enumerable.ToList<CSS.SelectorItem<IPO>>(Enumerable.Where<CSS.SelectorItem<IPO>>(ipoList, i => i.IsSelected)) : null;
            if (ipos.IsEmpty<CSS.SelectorItem<IPO>>())
                Toast.Show("未选中任何新股进行询价");
            else if (IPOSureView.Show(ipos))
            {
                foreach (CSS.SelectorItem<IPO> selectorItem in ipos)
                {
                    // Stops at the first offering with zero quantity. Offerings before it are
                    // already sent and unticked, later ones are not sent, and no completion toast
                    // appears. With A, B, C ticked and B at zero, only A is sent.
                    if (selectorItem.Content.Quantity == 0L)
                    {
                        Toast.Show("代码[" + selectorItem.Content.IPOSecurity.IpoSymbol + "]询价数量为[0]");
                        return;
                    }
                    HttpChannel.PlaceExtraOrder(new com.galretra.api.TRXSingleOrderEx()
                    {
                        ExtraTradingType = TRXExtraTradingRequestType.IpoQuote,
                        Market = com.galretra.api.impl.Utils.Convert(selectorItem.Content.IPOSecurity.Destintion),
                        PriceType = TRXPriceType.LIMIT,
                        Quantity = selectorItem.Content.Quantity,
                        Side = TRXSide.BUY,
                        Symbol = selectorItem.Content.IPOSecurity.IpoSymbol,
                        Price = selectorItem.Content.Price,
                        TradeUnit = this.SelectedTraSecFund.Content.TRXBalance.TradeUnit
                    });
                    // Unticking each sent offering means a second run after a stop sends only the
                    // offerings still ticked.
                    selectorItem.IsSelected = false;
                }
                Toast.Show("[询价]下单完成");
            }
        }

        private void OnApplyingNewStockIPOResult(
          ApplyingNewStockIPOResultList list,
          DataOp? dataOp)
        {
            // Replies to any request but the latest, and empty replies, are ignored.
            if (list.RequestId != this.applyingNewIPORequestID || list.Messages.IsEmpty<ApplyingNewStockIPOResult>())
                return;
            // Only results for the selected fund's trade unit are kept. Each is matched by Symbol:
            // a known symbol gets its model's result replaced, a new symbol adds a model.
            foreach (ApplyingNewStockIPOResult incoming in list.Messages.Where<ApplyingNewStockIPOResult>(i => i.Account == this.SelectedTraSecFund.Content.TRXBalance.TradeUnit))
            {
                ApplyingNewStockIPOResultModel stockIpoResultModel = Enumerable.FirstOrDefault<ApplyingNewStockIPOResultModel>(this.ApplyingNewStockIPOResultList, i => i.ApplyingNewStockIPOResult.Symbol == incoming.Symbol);
                if (stockIpoResultModel == null)
                    this.ApplyingNewStockIPOResultList.Add(new ApplyingNewStockIPOResultModel(incoming));
                else
                    stockIpoResultModel.ApplyingNewStockIPOResult = incoming;
            }
        }

        private void OnCsrAccount(System.Collections.Generic.List<Structs.CsrAccount> accounts)
        {
            // Updates an existing fund item in place, matched by trade unit, or adds a new one, so
            // repeated account events never create duplicates.
            foreach (Structs.CsrAccount account in accounts)
            {
                TRXTradeUnitConnStatusNotice connStatus = DataCoach.Instance.GetDataList<TRXTradeUnitConnStatusNotice>().FirstOrDefault(j => j.TradeUnit == account.AccountID);
                CSS.SelectorItem<Structs.TraSecFund> traSecFundItem = TraSecFundCollection.FirstOrDefault(i => i.Content.TRXBalance?.TradeUnit == account.AccountID);

                if (traSecFundItem != null)
                {
                    // Without a connection notice for the account, ConnectStatus and Status fall
                    // back to their enum defaults.
                    traSecFundItem.Content.ConnectStatus  = connStatus?.ConnStatus ?? default(TRXTradeUnitConnectStatus);
                    traSecFundItem.Content.Status         = connStatus?.Status ?? default(TRXTradeUnitStatus);
                    // Without a balance for the account, a TRXBalanceEx carrying only TradeUnit
                    // stands in, so later lookups by TradeUnit still work.
                    traSecFundItem.Content.TRXBalance     = DataCoach.Instance.GetDataList<TRXBalance>()
                                                           .FirstOrDefault(j => j.TradeUnit == account.AccountID)??
                                                           new TRXBalanceEx { TradeUnit=account.AccountID};
                }
                else
                {
                    TraSecFundCollection.Add(new CSS.SelectorItem<Structs.TraSecFund>()
                    {
                        Content = new Structs.TraSecFund()
                        {
                            ConnectStatus   = connStatus?.ConnStatus ?? default(TRXTradeUnitConnectStatus),
                            Status          = connStatus?.Status ?? default(TRXTradeUnitStatus),
                            TRXBalance      = DataCoach.Instance.GetDataList<TRXBalance>()
                                          .FirstOrDefault(j => j.TradeUnit == account.AccountID) ?? new TRXBalanceEx
                                          {
                                              TradeUnit = account.AccountID
                                          }
                        }
                    });
                }
            }
            // Keeps an existing selection; otherwise the first fund is selected, and that setter
            // builds IPOList and the order view.
            if (this.SelectedTraSecFund != null)
                return;
            // FirstOrDefault gives null when there are no funds, so the selection stays empty.
            this.SelectedTraSecFund = this.TraSecFundCollection.FirstOrDefault<CSS.SelectorItem<Structs.TraSecFund>>();
        }

        private void OnHistoryNewStockMatchNO(
          HistoryNewStockMatchNOList list,
          DataOp? dataOp)
        {
            // Replies to any request but the latest, and empty replies, are ignored.
            if (list.RequestId != this.newStockMatchNORequestID || list.Messages.IsEmpty<HistoryNewStockMatchNO>())
                return;
            // Only entries for the selected fund's trade unit are kept.
            foreach (HistoryNewStockMatchNO incoming in Enumerable.Where<HistoryNewStockMatchNO>(list.Messages, i => i.Account == this.SelectedTraSecFund.Content.TRXBalance.TradeUnit))
            {
                // An entry is identified by SerialNo and ReportNo together. A known pair replaces
                // its model's data, a new pair adds a model.
                NewStockMatchNOModel stockMatchNoModel = this.NewStockMatchNOModelList.FirstOrDefault<NewStockMatchNOModel>(i =>
                {
                    if (i.NewStockMatchNO.SerialNo == incoming.SerialNo)
                        return i.NewStockMatchNO.ReportNo == incoming.ReportNo;
                    return false;
                });
                if (stockMatchNoModel != null)
                    stockMatchNoModel.NewStockMatchNO = incoming;
                else
                    this.NewStockMatchNOModelList.Add(new NewStockMatchNOModel()
                    {
                        NewStockMatchNO = incoming
                    });
            }
        }

        private void OnTRXBalance(List<com.galretra.api.TRXBalance> obj)
        {
            // The balance list passed in is not read. Every account is reprocessed, and
            // OnCsrAccount reads the latest balances from DataCoach.
            this.OnCsrAccount(DataCoach.Instance.GetDataList<Structs.CsrAccount>());
        }

        private void RequestApplyingNewIPO()
        {
            // Clearing before the query and storing the new request ID means only the reply to
            // this query fills the list.
            this.ApplyingNewStockIPOResultList.Clear();
            // Uses the current StartTime and EndTime and the selected fund's trade unit.
            this.applyingNewIPORequestID = HttpChannel.QueryApplyingNewIPOResultRequest(StartTime, EndTime, SelectedTraSecFund.Content.TRXBalance.TradeUnit, 0);
        }

        private void RequestsNewStockMatch()
        {
            // Cleared before the query so the reply fills the list from scratch; the stored ID
            // rejects replies to earlier queries.
            this.NewStockMatchNOModelList.Clear();
            this.newStockMatchNORequestID = HttpChannel.QueryHistoryNewStockMatchNORequest(this.StartTime, this.EndTime, this.SelectedTraSecFund.Content.TRXBalance.TradeUnit, 0);
        }

        private void UserConfig_PropertyChanged(string propertyName)
        {
            // Only a change of IPOFilter matters here; other settings are ignored.
            if (!(propertyName == "IPOFilter"))
                return;
            // Assigning the selection to itself runs the SelectedTraSecFund setter again, so
            // IPOList is rebuilt with the new IPOFilter and the order view is refreshed.
            this.SelectedTraSecFund = this.SelectedTraSecFund;
        }
    }
}
