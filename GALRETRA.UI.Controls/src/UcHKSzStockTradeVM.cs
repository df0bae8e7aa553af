/*
 * View model for Shenzhen–Hong Kong stock orders on top of BaseTradeVM. It limits the panel to
 * stock accounts, the SZ exchange and the SZ_HK market. It offers only price types tagged for
 * SZ_HK. When building an order, it turns the chosen UI price type into an API price type and a
 * board- or odd-lot flag. Before sending, it checks the volume against VolumeStepSize and can ask
 * to round odd lots down. OnStockChanged resets the market to SZ_HK whenever a stock is selected.
 */
using GALRETRA.Plugin.Appoint.Model;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Swifter.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using com.galretra.api.impl;
using com.galretra.api;

namespace GALRETRA.UI.Controls
{
    public class UcHKSzStockTradeVM:BaseTradeVM
    {
        public UcHKSzStockTradeVM()
        {
            // The HK price types are those whose PriceTypeLimit lists SZ_HK.
            HKPriceTypeList = this.Enums<Framework.PriceType>().Where(i => i.GetAttribute<PriceTypeLimitAttribute>(true).Types.Contains(TRXMarket.SZ_HK)).ToList();
            // Defaults to the first qualifying value in enum order. First() throws if no PriceType
            // is tagged for SZ_HK.
            HKPriceType = HKPriceTypeList.First();
        }

        /// <summary>
        /// Only stock accounts are offered; a new array is built on each read.
        /// </summary>
        public override Structs.AccountType[] AccountType
        {
            get
            {
                return new Structs.AccountType[] { Structs.AccountType.Stock};
            }
        }

        public override Structs.Exchange[] ExChangedArray => new[] { Structs.Exchange.SZ };

        private PriceType hkPriceType;
        public PriceType HKPriceType
        {
            get => hkPriceType;
            set
            {
                // While the price is locked, assignments are ignored and no change notification is
                // raised.
                if (IsLockPrice) return;
                Set(()=> HKPriceType, ref hkPriceType,value);
            }
        }

        public IEnumerable<PriceType> HKPriceTypeList { get; set; }

        /// <summary>
        /// Sent as the order's Market; OnStockChanged sets it to SZ_HK.
        /// </summary>
        private TRXMarket marketType;
        public TRXMarket MarketType
        {
            get => marketType;
            set => Set(() => MarketType, ref marketType, value);
        }

        // Set before the base constructor runs, since its order and position filters read MarketTypeArray.
        private TRXMarket[] marketTypeArray = new TRXMarket[] { TRXMarket.SZ_HK };
        public override TRXMarket[] MarketTypeArray => marketTypeArray;

        /// <summary>
        /// 构建插入报单 对象
        /// </summary>
        /// <returns></returns>
        public override TRXSingleOrderEx CreateInsertInfo()
        {
            // Defaults are LIMIT with odd lots. LIMIT stays LIMIT and enhanced limit stays
            // enhanced limit, both with odd lots. Auction limit is sent as LIMIT with BoardLot.
            // Any other value keeps the defaults.
            TRXHKOrderLotType lotType = TRXHKOrderLotType.OddLot;
            TRXPriceType priceType = TRXPriceType.LIMIT;
            switch (HKPriceType)
            {
                case Framework.PriceType.LIMIT:
                    priceType = TRXPriceType.LIMIT;
                    break;
                case Framework.PriceType.HK_ENHANCED_LIMIT:
                    priceType = TRXPriceType.HK_ENHANCED_LIMIT;
                    break;
                case Framework.PriceType.HK_AUCTION_LIMIT:
                    priceType = TRXPriceType.LIMIT;
                    lotType = TRXHKOrderLotType.BoardLot;
                    break;
            }
            // The symbol comes from the resolved Stock when there is one, else from the raw Symbol
            // text. TradeUnit is the account ID of the selected product.
            return new TRXSingleOrderEx()
            {
                TradeUnit = this.Product.Item2.AccountID,
                Quantity = this.EntrustVolume,
                Side = IsBuy ? TRXSide.BUY : TRXSide.SELL,
                Symbol = Stock != null ? Stock.Symbol : Symbol,
                Price = EntrustPrice,
                Market = MarketType,
                PriceType = priceType,
                HKStockLotType = lotType
            };
        }

        protected override bool CheckEntrustVolume()
        {
            // A step size of zero or less disables every volume check below.
            if (this.VolumeStepSize>0)
            {
                // Auction-limit orders skip the lot checks entirely.
                if(HKPriceType== Framework.PriceType.HK_AUCTION_LIMIT)
                {
                    return true;
                }

                // An order smaller than one lot is rejected with a toast.
                if (this.EntrustVolume < VolumeStepSize)
                {
                    Toast.Show($"委托数量小于最小委托单位[{VolumeStepSize}]");
                    return false;
                }

                if (IsBuy)
                {
                    // A buy that is not a whole number of lots asks the user. Yes rounds down to
                    // whole lots: with step 100, volume 250 becomes 2 × 100 = 200. No cancels the
                    // order.
                    if (this.EntrustVolume % VolumeStepSize > 0)
                    {
                        //提示零股限制
                        if (MessageBoxEx.Show($"[委托数量]包含[零股],是否继续下单?\r\n是:自动舍弃零股", MessageBoxButton.YesNo,
                               MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                        {
                            this.EntrustVolume = (long)((long)(this.EntrustVolume / VolumeStepSize) * VolumeStepSize);
                        }
                        else
                            return false;
                    }
                }
                else
                {
                    // Sells get the same odd-lot prompt and round-down as buys.
                    if(HKPriceType!= Framework.PriceType.HK_AUCTION_LIMIT)
                    {
                        if (this.EntrustVolume % VolumeStepSize > 0)
                        {
                            //提示零股限制
                            if (MessageBoxEx.Show($"[委托数量]包含[零股],是否继续下单?\r\n是:自动舍弃零股", MessageBoxButton.YesNo,
                                   MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                            {
                                this.EntrustVolume = (long)((long)(this.EntrustVolume / VolumeStepSize) * VolumeStepSize);
                            }
                            else
                                return false;
                        }
                    }

                    double value = this.EntrustVolume % VolumeStepSize;
                    if(value>0)
                    {
                        double? availableQty = DataCoach.Instance.GetDataList<TRXPosition>().FirstOrDefault(i => i.Symbol == this.Stock.Symbol && i.Market == this.Stock.Destination)?.AvailableQty;
                        if (availableQty % VolumeStepSize != value)
                        {
                            //提示零股限制
                            if (MessageBoxEx.Show($"[委托数量]包含[零股],与[当前持仓数量] [可用数量] [零股] 不相同,是否继续下单?\r\n是:自动舍弃零股", MessageBoxButton.YesNo,
                                   MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                            {
                                this.EntrustVolume = (long)((long)(this.EntrustVolume / VolumeStepSize) * VolumeStepSize);
                            }
                            else
                                return false;
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// 更新交易方式
        /// </summary>
        protected override void OnStockChanged()
        {
            // A null stock leaves MarketType and MarketTypeArray as they were.
            if (Stock != null)
            {
                // SZ_HK is the only Shenzhen-HK market.
                marketTypeArray = new TRXMarket[] { TRXMarket.SZ_HK };
                // The array field is replaced rather than bound, so listeners are told explicitly
                // that MarketTypeArray changed.
                RaisePropertyChanged(() => this.MarketTypeArray);
                MarketType = TRXMarket.SZ_HK;
            }
        }


        private void bjp()
        {
            try
            {
                foreach (var item in this.TraSecFundCollection)
                {
                    item.Cal();
                }
                System.Threading.Thread.Sleep(10000);
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }

        }
    }
}
