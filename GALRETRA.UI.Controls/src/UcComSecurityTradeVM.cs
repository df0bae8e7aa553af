/*
 * Keeps two filtered grids for a securities trade panel in step with DataCoach: the standard
 * coupon positions and the day's unfinished orders. Both grids show only rows for the selected
 * fund's trade unit that match an optional symbol filter. Each grid is fed two ways: a list
 * handler rebuilds the whole collection from DataCoach's cached data, sorted by symbol, and a
 * per-item handler updates or appends one row as reports arrive. Changing the selected fund or
 * either filter text triggers a full rebuild. CreateInsertInfo turns the panel's entry fields into
 * an order request.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Controls
{
    public class UcComSecurityTradeVM : BaseTradeVM
    {
        /// <summary>
        /// Field initializers, including userConfig, run before this body, so userConfig is already
        /// loaded when it is checked below.
        /// </summary>
        public UcComSecurityTradeVM()
        {
            RefrushStandardCouponCommand = new RelayCommand(DoRefrushStandardCouponCommand);
            RefrushUnfinishedOrderCommand = new RelayCommand(DoRefrushUnfinishedOrderCommand);

            // Each data type gets both a per-item and a list subscription, and overload resolution
            // picks the handler whose signature matches each subscription's delegate.
            DataCoach.Instance.SubEvent<ClientUnfinishedOrderReport>(OnClientUnfinishedOrderReport);
            DataCoach.Instance.SubEvent<StandardCoupon>(OnStandardCoupon);

            DataCoach.Instance.SubSingleEvent<ClientUnfinishedOrderReport>(OnClientUnfinishedOrderReport);
            DataCoach.Instance.SubSingleEvent<StandardCoupon>(OnStandardCoupon);
            // A rebuild is what assigns the collections, so until one runs the per-item order
            // handler returns early.
            PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(SelectedTraSecFund))
                {
                    OnStandardCoupon(DataCoach.Instance.GetDataList<StandardCoupon>());
                    OnClientUnfinishedOrderReport(DataCoach.Instance.GetDataList<ClientUnfinishedOrderReport>());
                }
            };

            // Seeds ShowBSColor from the user's settings and keeps it following later changes; the
            // check relies on the setting's property name matching this property's name.
            if (userConfig != null)
            {
                ShowBSColor = userConfig.ShowBSColor;
                userConfig.PropertyChanged += (x, y) =>
                {
                    if (y.PropertyName == nameof(ShowBSColor))
                    {
                        ShowBSColor = userConfig.ShowBSColor;
                    }
                };
            }
        }

        private UserConfig userConfig = DataCoach.Instance.GetUserConfig();
        /// <summary>
        /// Buy/sell colouring stays on when no user config is available.
        /// </summary>
        private bool showBSColor = true;

        public bool ShowBSColor
        {
            get { return showBSColor; }
            set { Set(() => ShowBSColor, ref showBSColor, value); }
        }

        /// <summary>
        /// Restricts this panel to stock accounts; a new array is built on each read.
        /// </summary>
        public override AccountType[] AccountType => new AccountType[] { Structs.AccountType.Stock };

        private string filterStandardCoupon;

        public string FilterStandardCoupon
        {
            get { return filterStandardCoupon; }
            set
            {
                // Set runs first so that the rebuild below filters with the new text.
                Set(() => FilterStandardCoupon, ref filterStandardCoupon, value);
                // The collection is replaced rather than edited, so the grid rebinds to a freshly
                // filtered, symbol-sorted list.
                OnStandardCoupon(DataCoach.Instance.GetDataList<StandardCoupon>());
            }
        }

        private string filterUnfinishedOrder;

        public string FilterUnfinishedOrder
        {
            get { return filterUnfinishedOrder; }
            set
            {
                Set(() => FilterUnfinishedOrder, ref filterUnfinishedOrder, value);
                OnClientUnfinishedOrderReport(DataCoach.Instance.GetDataList<ClientUnfinishedOrderReport>());
            }
        }

        public RelayCommand RefrushStandardCouponCommand { get; set; }

        public RelayCommand RefrushUnfinishedOrderCommand { get; set; }

        private DispatcherObservableCollection<StandardCouponModel> standardCouponList;

        public DispatcherObservableCollection<StandardCouponModel> StandardCouponList
        {
            get { return standardCouponList; }
            set { Set(() => StandardCouponList, ref standardCouponList, value); }
        }

        #region 当日未成

        private DispatcherObservableCollection<UnfinishedOrderModel> unfinishedOrderList;

        public DispatcherObservableCollection<UnfinishedOrderModel> UnfinishedOrderList
        {
            get { return unfinishedOrderList; }
            set
            {
                Set(() => UnfinishedOrderList, ref unfinishedOrderList, value);
            }
        }

        #endregion

        /// <summary>
        /// A chosen Stock takes priority over the typed Symbol and Market.
        /// </summary>
        public override com.galretra.api.TRXSingleOrderEx CreateInsertInfo()
        {
            var insertInfo = new com.galretra.api.TRXSingleOrderEx() { TradeUnit = Product.Item2.AccountID, Quantity = EntrustVolume };
            insertInfo.Side = IsBuy ? com.galretra.api.TRXSide.BUY : com.galretra.api.TRXSide.SELL;
            insertInfo.Symbol = Stock != null ? Stock.Symbol : Symbol;
            insertInfo.Price = EntrustPrice;
            // The stock's Destination is converted to TRXMarket by its name; if that or Market is
            // null, GetValueOrDefault falls back to the enum's default value.
            insertInfo.Market = (Stock != null ? Stock.Destination.ToString().ToEnum<com.galretra.api.TRXMarket>() : Market).GetValueOrDefault();
            insertInfo.PriceType = PriceType.GetValueOrDefault();
            // Left null when no shareholder is selected.
            insertInfo.StockAccount = SelectedShareHolder?.StockAccount;
            return insertInfo;
        }

        private void DoRefrushStandardCouponCommand()
        {
            // The toast appears as soon as the query is sent, not when data returns; new positions
            // reach the grid through the StandardCoupon events.
            HttpChannel.QueryStandardSecuritiesPosition(0);
            Toast.Show("刷新成功");
        }

        private void DoRefrushUnfinishedOrderCommand()
        {
            // Clearing the cached table first means a later rebuild from DataCoach holds only
            // orders returned by the new query.
            DataCoach.Instance.ClearTable<ClientUnfinishedOrderReport>();
            HttpChannel.QueryUnfinishedOrder();
            Toast.Show("刷新成功");
        }

        /// <summary>
        /// Applies the same checks as the list rebuild to one report, then updates its row in place
        /// or appends a new one.
        /// </summary>
        private void OnClientUnfinishedOrderReport(ClientUnfinishedOrderReport arg1, Structs.DataOp? arg2)
        {
            // Reports that arrive before the first rebuild are dropped here and picked up by that
            // rebuild from the cache.
            if (UnfinishedOrderList == null)
            {
                return;
            }

            // Substring match: with filter "600", symbol "600519" passes and "000001" is skipped.
            if (!FilterUnfinishedOrder.IsEmpty() && !arg1.Symbol.Contains(FilterUnfinishedOrder))
            {
                return;
            }

            // Only reports with UnknownBusinessType are shown in this grid.
            if (arg1.BusinessType != com.cytatix.jalratra.common.netcomm.proto.BusinessType.UnknownBusinessType)
            {
                return;
            }

            // With no fund selected the right side is null, so reports carrying an account are
            // skipped.
            if (arg1.Account != SelectedTraSecFund?.TRXBalance.TradeUnit)
            {
                return;
            }

            // A row is identified by symbol plus exchange order id; a match has its report
            // replaced rather than duplicated.
            var info = UnfinishedOrderList.FirstOrDefault(i => i.ClientUnfinishedOrderReport.Symbol == arg1.Symbol
                                            && i.ClientUnfinishedOrderReport.ExchangeOrderId == arg1.ExchangeOrderId);

            if (info != null)
            {
                info.ClientUnfinishedOrderReport = arg1;
            }
            else
            {
                // Appended rows go at the end; symbol order is restored only at the next full
                // rebuild.
                UnfinishedOrderList.Add(new UnfinishedOrderModel() { ClientUnfinishedOrderReport = arg1 });
            }
        }

        /// <summary>
        /// Filters the cached reports exactly as the per-item path does, sorts them by symbol and
        /// wraps each in a model.
        /// </summary>
        private void OnClientUnfinishedOrderReport(List<ClientUnfinishedOrderReport> obj)
        {
            UnfinishedOrderList = obj.Where(i =>
            {
                if (!FilterUnfinishedOrder.IsEmpty() && !i.Symbol.Contains(FilterUnfinishedOrder)) return false;
                if (i.BusinessType != com.cytatix.jalratra.common.netcomm.proto.BusinessType.UnknownBusinessType) return false;
                return SelectedTraSecFund?.TRXBalance.TradeUnit == i.Account;
            }).OrderBy(i => i.Symbol).Select(i => new UnfinishedOrderModel() { ClientUnfinishedOrderReport = i }).ToDispatcherObservableCollection();
        }

        /// <summary>
        /// Unlike the order grid, this handler has no business-type check.
        /// </summary>
        private void OnStandardCoupon(StandardCoupon arg1, Structs.DataOp? arg2)
        {
            if (!FilterStandardCoupon.IsEmpty() && !arg1.Symbol.Contains(FilterStandardCoupon)) return;
            if (arg1.TradeUnit != SelectedTraSecFund?.TRXBalance.TradeUnit) return;

            // Here a row is keyed by symbol, market and trade unit together.
            var info = StandardCouponList.FirstOrDefault(i => i.StandardCoupon.Symbol == arg1.Symbol && i.StandardCoupon.Market == arg1.Market && i.StandardCoupon.TradeUnit == arg1.TradeUnit);
            if (info != null)
            {
                info.StandardCoupon = arg1;
            }
            else
            {
                StandardCouponList.Add(new StandardCouponModel() { StandardCoupon = arg1 });
            }
        }

        /// <summary>
        /// Same rebuild as for orders, but without the business-type check.
        /// </summary>
        private void OnStandardCoupon(List<StandardCoupon> obj)
        {
            StandardCouponList = obj.Where(i =>
            {
                if (!FilterStandardCoupon.IsEmpty() && !i.Symbol.Contains(FilterStandardCoupon)) return false;
                return i.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit;
            }).OrderBy(i => i.Symbol).Select(i => new StandardCouponModel() { StandardCoupon = i }).ToDispatcherObservableCollection();
        }
    }
}
