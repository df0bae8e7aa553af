/*
 * Handles margin trading for the trade view model: it reloads credit data, validates and sends
 * orders, works out how many shares can be bought and builds repayment rows. When a fund account
 * is selected, a refresh feeds the cached credit asset, borrowable security and liability lists
 * from DataCoach back through their handlers. ViewIn and ViewOut start and stop a timer whose tick
 * clears the borrowable-security table and queries it again over HttpChannel, so polling runs only
 * while the view is shown. DoOrder runs CheckOrder and an optional confirmation, then builds the
 * insert info, may split it into several sends, and finishes with OnOrderSended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using Prism.Mvvm;

namespace GALRETRA.UI.Controls
{
    public partial class UcMarginTradeVM : BaseTradeVM
    {
        public override void RefreshPosition()
        {
            // The base refresh runs first. With ?.ToList(), a handler receives null when DataCoach
            // returns no list.
            base.RefreshPosition();
            if (SelectedTraSecFund != null)
            {
                //重载信用资产
                OnTRXUICreditAsset(DataCoach.Instance.GetDataList<TRXUICreditAsset>()?.ToList());
                //重载可借券证券
                OnTRXBorrowingSecurity(DataCoach.Instance.GetDataList<TRXBorrowingSecurity>()?.ToList());
                //重载可负债
                OnTRXUISecurityLiability(DataCoach.Instance.GetDataList<TRXUISecurityLiability>()?.ToList());
                //重载融资负债
                OnTRXUIFinancingLiability(DataCoach.Instance.GetDataList<TRXUIFinancingLiability>()?.ToList());
            }
        }

        public override void ViewIn()
        {
            base.ViewIn();
            // The timer starts only after the base view setup, so borrowable securities are polled
            // while the view is visible.
            DispatcherTimer.Start();
        }

        public override void ViewOut()
        {
            base.ViewOut();
            // Stopping here ends the polling of borrowable securities once the view is left.
            DispatcherTimer.Stop();
        }

        protected override bool CheckEntrustVolume()
        {
            // A step size of zero or less turns the whole check off, and any volume passes.
            if (VolumeStepSize > 0) //有最小委托单位要求
            {
                // Only these two trade directions are checked against the minimum order unit.
                // Other directions pass whatever the volume.
                if (SelectedMarginTradeType == Side.MarginBuy || SelectedMarginTradeType == Side.ShortSell)
                {
                    // This runs before the remainder test: with a step of 100, a volume of 50 is
                    // refused here, since rounding it down would give zero.
                    if (EntrustVolume < VolumeStepSize)    //委托数量小于最小委托单位
                    {
                        Toast.Show(string.Format("委托数量小于最小委托单位[{0}]", VolumeStepSize));
                        return false;
                    }

                    // For example, a volume of 250 with a step of 100 leaves 50, so the user is
                    // asked whether to drop the odd lot.
                    if (EntrustVolume % VolumeStepSize > 0)    //委托数量不是最小委托单位的整数倍
                    {
                        if (MessageBoxEx.Show("[委托数量]包含[零股],是否继续下单?\r\n是:自动舍弃零股", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                        {
                            // For 250 and 100, the division truncates to 2 and the product is 200.
                            // The method then returns true, so the order goes on with the rounded
                            // volume.
                            EntrustVolume = (long)((long)(EntrustVolume / VolumeStepSize) * VolumeStepSize);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 检查订单状态是否符合条件
        /// </summary>
        /// <param name="orderInfo"></param>
        /// <returns></returns>        
        protected bool CheckOrderFilter(TRXCollateralOrderReport orderInfo)
        {
            // Maps the selected filter tab to a set of order statuses. An unrecognised filter
            // value falls through to default and shows every order.
            switch (CollateralOrderFilterIndex)
            {
                case OrderFilter.OnTheWay:
                    // "OnTheWay" counts accepted and partially filled orders as still active.
                    return orderInfo.OrderStatus == TRXOrderStatus.NEW || orderInfo.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED;

                case OrderFilter.Completed:
                    return orderInfo.OrderStatus == TRXOrderStatus.FILLED;

                case OrderFilter.Cancel:
                    // Expired, rejected and canceled orders all land in the Cancel tab.
                    return orderInfo.OrderStatus == TRXOrderStatus.EXPIRED ||
                        orderInfo.OrderStatus == TRXOrderStatus.REJECTED ||
                        orderInfo.OrderStatus == TRXOrderStatus.EXPIRED ||
                        orderInfo.OrderStatus == TRXOrderStatus.CANCELED;

                case OrderFilter.All:
                default:
                    return true;
            }
        }

        protected override void DoOrder()
        {
            if (CheckOrder(false, true))
            {
                EnumToDescription ett = new EnumToDescription();
                // The prompt appears only when the user config exists and IsTipOrderSure is true.
                // A null config skips the confirmation and sends directly.
                if (DataCoach.Instance.GetUserConfig()?.IsTipOrderSure == true)
                {
                    if (MessageBoxEx.Show($"是否确认下单?\r\n代码[{(Stock != null ? Stock.Symbol : Symbol)}],价格类型[{PriceType.GetDescription()}]{(PriceType == TRXPriceType.LIMIT ? $",委托价[{EntrustPrice}]" : "")},委托数量[{EntrustVolume:N0}],交易方向[{SelectedMarginTradeType.GetDescription()}]",
                        (string)ett.Convert(SelectedMarginTradeType, null, "margin", null), MessageBoxButton.YesNo, MessageBoxImage.None, MessageBoxResult.None, MessageBoxOptions.None,
                        () =>
                        {
                            // If the dialog invokes this callback, IsTipOrderSure is turned off,
                            // so later orders skip the prompt.
                            DataCoach.Instance.GetUserConfig().IsTipOrderSure = false;
                        }) != MessageBoxResult.Yes)
                    {
                        // Any answer but Yes returns to tab 0 and sends nothing.
                        SelectedTabIndex = 0;
                        return;
                    }
                }
                var insertInfo = CreateInsertInfo();
                if (insertInfo != null)
                {
                    // This clears the price for non-limit price types outside the listed HK
                    // markets. The condition tests Limit twice.
                    if (PriceType != TRXPriceType.LIMIT && Market != TRXMarket.SH_HK && Market != TRXMarket.SZ_HK && Market != TRXMarket.SH_HK && Market != TRXMarket.SZ_HK
                        && PriceType != TRXPriceType.LIMIT)
                    {
                        insertInfo.Price = 0;
                    }

                    // Splitting happens only for non-algo orders with auto split on and a chunk
                    // size smaller than the total. Otherwise the order goes out in one send.
                    if (insertInfo.AlgoParameters == null && IsAutoSplitOrder && SplitOrderCount < insertInfo.Quantity)
                    {
                        if (SplitOrderCount <= 0)
                        {
                            // The guard is needed because a zero count would never reduce
                            // leaveQty, and the loop below would never end.
                            Toast.Show("拆单数量不能小于等于0");
                            return;
                        }

                        long leaveQty = insertInfo.Quantity;
                        // Example: a quantity of 1050 with a chunk of 300 sends 300 three times
                        // and leaves 150, which the block below sends. That makes four sends from
                        // one insert info object whose Quantity changes between them.
                        while (leaveQty > 0 && leaveQty >= SplitOrderCount)
                        {
                            insertInfo.Quantity = SplitOrderCount;
                            SendOrder(insertInfo);
                            leaveQty -= SplitOrderCount;
                        }

                        if (leaveQty > 0)
                        {
                            insertInfo.Quantity = leaveQty;
                            SendOrder(insertInfo);
                        }
                    }
                    else
                    {
                        SendOrder(insertInfo);
                    }

                    // Runs once after all chunks have been sent, not once per chunk.
                    OnOrderSended();
                }
                SelectedTabIndex = 0;                
            }

            void SendOrder(TRXSingleOrderEx _insertInfo)
            {
                // ClientOrderID is reset to 0 before every send, including each chunk of a split
                // order.
                _insertInfo.ClientOrderID = 0;
                HttpChannel.NormalOrders(_insertInfo);
                if (AutoCancelManager.Instance.AutoCancelConfig.IsAutoCancel)
                {
                    // Each sent order is registered for automatic cancelling only while the
                    // auto-cancel config is on.
                    AutoCancelManager.Instance.AddOrder(_insertInfo);
                }
            }
        }

        protected override void OnCanBuyQty()
        {
            try
            {
                // Without a selected balance or the credit asset collection, the buyable quantity
                // is reported as 0.
                if(SelectedTraSecFund == null || SelectedTraSecFund.TRXBalance == null || traCreditAssetsCollection == null)
                {
                    CanBuyQty = 0;
                    return;
                }
                // Uses the credit asset whose TradeUnit matches the selected balance. Its
                // AvailableBuyCollateral is the money the purchasable quantity is computed from.
                TraCreditAssets traCreditAssets = traCreditAssetsCollection.FirstOrDefault(x => x.TRXUICreditAsset != null && x.TRXUICreditAsset.TradeUnit == SelectedTraSecFund.TRXBalance.TradeUnit);
                if (traCreditAssets == null)
                {
                    CanBuyQty = 0;
                    return;
                }
                CanBuyQty = BusinessHelper.CalPurchasableQuantity(Stock, EntrustPrice, traCreditAssets.TRXUICreditAsset.AvailableBuyCollateral, 0.001, 0);
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.ErrorFormat("计算可买数量异常:{0}", ex.Message);
                // Any failure in the calculation is logged and shows 0 rather than a stale value.
                CanBuyQty = 0;
            }
        }

        protected override void OnOrderSended()
        {
            // The base handling runs first. After it, CreditPositionType is cleared too, if the
            // config asks for it.
            base.OnOrderSended();

            //设置了清除下单参数时，同时将 CreditPositionType 置空
            if (DataCoach.Instance.GetUserConfig()?.IsClearOrderParams == true)
                CreditPositionType = null;
        }

        /// <summary>
        /// Groups RefApplyCompact records and security liabilities of the selected account by
        /// account, symbol, market and position type, and pairs the groups that share a key.
        /// Liabilities with no matching compact get a row of their own with null compacts. Only
        /// rows with a positive RepayQuantity are kept, sorted by RepayQuantity and then LeaveQty,
        /// both descending. If SelectedTraSecFund is null, the lambdas throw, the catch logs it,
        /// and RefApplyCompactRepayModels is left as it was.
        /// </summary>
        private void CalcRefApplyCompactRepayModel()
        {
            try
            {
                // Destination and CreditPositionType are converted with Utils.Convert so these
                // keys have the same types as the liability keys built below.
                var RefApplyCompacts = DataCoach.Instance.GetDataList<com.cytatix.jalratra.common.netcomm.proto.RefApplyCompact>().Where(i => i.Account == SelectedTraSecFund.Account.AccountID)
                    .Select(i => new { k = new Tuple<int, string, TRXMarket, TRXCreditPositionType>(i.Account, i.Symbol, com.galretra.api.impl.Utils.Convert(i.Destination), com.galretra.api.impl.Utils.Convert(i.CreditPositionType)), v = i })
                    .GroupBy(i => i.k)
                    .ToDictionary(i => i.Key, i => i.Select(j => j.v));

                var SecurityLiabilities = DataCoach.Instance.GetDataList<TRXUISecurityLiability>().Where(i => i.TradeUnit == SelectedTraSecFund.Account.AccountID)
                    .Select(i => new { k = new Tuple<int, string, TRXMarket, TRXCreditPositionType>(i.TradeUnit, i.Symbol, i.Market, i.PositionType), v = i })
                    .GroupBy(i => i.k)
                    .ToDictionary(i => i.Key, i => i.Select(j => j.v));

                List<RefApplyCompactRepayModel> RefApplyCompactRepayModels = new List<RefApplyCompactRepayModel>();
                foreach (KeyValuePair<Tuple<int, string, TRXMarket, TRXCreditPositionType>, IEnumerable<com.cytatix.jalratra.common.netcomm.proto.RefApplyCompact>> item in RefApplyCompacts)
                {
                    var _item = new RefApplyCompactRepayModel(item.Key.Item1, item.Key.Item2, item.Key.Item3, item.Key.Item4, item.Value);
                    RefApplyCompactRepayModels.Add(_item);
                    if (SecurityLiabilities.ContainsKey(item.Key))
                    {
                        _item.SecurityLiabilities = SecurityLiabilities[item.Key].ToList();
                        // Removing matched keys leaves only the unmatched liabilities for the
                        // second loop, so no liability group appears in two rows.
                        SecurityLiabilities.Remove(item.Key);
                    }
                }

                if (!SecurityLiabilities.IsEmpty())
                {
                    foreach (KeyValuePair<Tuple<int, string, TRXMarket, TRXCreditPositionType>, IEnumerable<TRXUISecurityLiability>> item in SecurityLiabilities)
                    {
                        var _item = new RefApplyCompactRepayModel(item.Key.Item1, item.Key.Item2, item.Key.Item3, item.Key.Item4, null);
                        _item.SecurityLiabilities = item.Value.ToList();
                        RefApplyCompactRepayModels.Add(_item);
                    }
                }
                this.RefApplyCompactRepayModels = RefApplyCompactRepayModels.Where(i => i.RepayQuantity > 0).OrderByDescending(i => i.RepayQuantity).ThenByDescending(i => i.LeaveQty).ToList();
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
        }       

        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            // The previous borrowable-security rows are cleared before the fresh query is sent.
            DataCoach.Instance.ClearTable<TRXBorrowingSecurity>();
            HttpChannel.QueryAvailableLoaningSecurity();
        }

        private void DoBatchBondRepayCommand()
        {
            // Only selected debit rows opened before today's date are passed to the dialog. When
            // it returns true, tab 3 is selected.
            if (BatchBondRepayView.Show(TraMarginDebitCollection.Where(i => i.IsSelected && i.Content.TRXUISecurityLiability.OpenDate.Date < DateTime.Now.Date).Select(i => i.Content)))
                SelectedTabIndex = 3;
        }
    }
}
