/*
 * One row of a product group order: the quantity, side and amount to trade for one trade unit of
 * the group. Cal derives these values from the shared ProductGroupTrade inputs, the unit's balance
 * and holding, and sums taken over every sibling row in ProductGroupDataList. The constructor
 * subscribes to changes on the trade view model, the group trade and the group item, so any input
 * change recomputes the row. A change in one item's proportion recomputes every row. CreateOrder
 * turns the result into one or more TRXSingleOrder, split at HighAmount when auto-split is on.
 * Clear must be called to drop the subscriptions.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 产品组下单明细: one checked trade unit of the selected product group on a trade screen.
    /// </summary>
    public class ProductGroupData : NotifyPropertyChanged
    {
        /// <summary>
        /// The largest quantity for a single order. Check rejects a larger EntrustQty unless
        /// auto-split is on or isAglo is set, and CreateOrder splits the quantity into pieces of at
        /// most this size.
        /// </summary>
        public long HighAmount { get; set; } = 1000000;

        public ProductGroupData(ProductGroupItem productGroupItem, BaseTradeVM baseTrade, ProductGroupTrade productGroupTrade)
        {
            this.ProductGroupItem = productGroupItem;
            this.BaseTrade = baseTrade;
            this.ProductGroupTrade = productGroupTrade;
            this.BaseTrade.PropertyChanged += BaseTrade_PropertyChanged;
            this.ProductGroupTrade.PropertyChanged += ProductGroupTrade_PropertyChanged;
            this.ProductGroupItem.PropertyChanged += ProductGroupItem_PropertyChanged;
            // The row is computed at once; Cal returns early while the trade's
            // ProductGroupDataList is still null.
            this.Cal();
        }

        public BaseTradeVM BaseTrade { get; }

        public ProductGroupTrade ProductGroupTrade { get; }

        public ProductGroupItem ProductGroupItem { get; }

        public int TradeUnit => this.ProductGroupItem.AccountID;

        /// <summary>
        /// The balance is looked up anew on each read, so Cal always uses the unit's current
        /// balance.
        /// </summary>
        public TRXBalance Balance => DataCoach.Instance.GetBalacne(this.TradeUnit);

        private int buyAble;

        /// <summary>
        /// 购买力
        /// </summary>
        public int BuyAble
        {
            get => this.buyAble;
            set => this.Set(() => this.BuyAble, ref this.buyAble, value);
        }

        private double entrustAmount;

        public double EntrustAmount
        {
            get => this.entrustAmount;
            set => this.Set(() => this.EntrustAmount, ref this.entrustAmount, value);
        }

        private long entrustQty;

        public long EntrustQty
        {
            get => this.entrustQty;
            set => this.Set(() => this.EntrustQty, ref this.entrustQty, value);
        }

        private bool isSelected = true;

        public bool IsSelected
        {
            get => this.isSelected;
            set => this.Set(() => this.IsSelected, ref this.isSelected, value);
        }

        public TRXPosition Position
        {
            get
            {
                TRXPosition position = null;
                // Without a market no lookup is made; the lookup only asks for the unit's long,
                // buy-side position in the symbol.
                if (this.BaseTrade.Market.HasValue)
                {
                    // An empty position stands in when no holding is found, so the quantity reads
                    // as zero rather than null.
                    position = DataCoach.Instance.GetPostion(this.BaseTrade.Stock?.Symbol ?? this.BaseTrade.Symbol, this.TradeUnit, this.BaseTrade.Market.Value, TRXSide.BUY, TRXOptionPositionType.LongPosition);
                }
                if (position is null)
                {
                    position = new TRXPosition();
                }
                return position;
            }
        }

        Side productGroupSide;

        public Side ProductGroupSide
        {
            get { return productGroupSide; }
            set { this.Set(() => this.ProductGroupSide, ref productGroupSide, value); }
        }

        /// <summary>
        /// Sets EntrustQty, side, BuyAble and EntrustAmount from the trade's price, ratio and
        /// quantity. The allocation strategies divide by sums over every row in
        /// ProductGroupDataList, so each row's result depends on its siblings.
        /// </summary>
        public void Cal()
        {
            List<ProductGroupData> list = this.ProductGroupTrade.ProductGroupDataList;
            if (list is null)
            {
                return;
            }
            double price = this.ProductGroupTrade.EntrustPrice;
            double ratio = this.ProductGroupTrade.TargetRatio;
            long quantity = this.ProductGroupTrade.EntrustAmount;

            switch (this.ProductGroupTrade.GroupTargetType)
            {
                case GroupTargetType.EntrustAmount:
                    switch (this.ProductGroupTrade.AllocationStrategy)
                    {
                        case AllocationStrategy.Average:
                            // This is integer division: 1000 over 3 rows gives 333 each, which is
                            // later rounded to the step, for example to 300 with a step of 100.
                            this.EntrustQty = quantity / list.Count;
                            break;
                        case AllocationStrategy.Account:
                            // Shares follow total assets: 1000 split over units holding 3,000,000
                            // and 1,000,000 gives 750 and 250.
                            this.EntrustQty = (long)(quantity / list.Sum(i => i.Balance.TotalAsset) * this.Balance.TotalAsset);
                            break;
                        case AllocationStrategy.UserSet:
                            // Shares follow user-set proportions: with 1000 to place, proportions
                            // 2 and 3 give 400 and 600.
                            this.EntrustQty = (long)(quantity / list.Sum(i => i.ProductGroupItem.Proportion) * this.ProductGroupItem.Proportion);
                            break;
                        case AllocationStrategy.Available:
                            this.EntrustQty = (long)(quantity / list.Sum(i => i.Balance.AvailableBalance) * this.Balance.AvailableBalance);
                            break;
                    }
                    break;
                case GroupTargetType.OrderCount:
                    // Every row gets the full quantity rather than a share of it.
                    this.EntrustQty = quantity;
                    break;
                case GroupTargetType.Position:
                    // A percentage of the available holding: 800 available at ratio 25 gives 200.
                    this.EntrustQty = (long)(this.Position.AvailableQty * ratio / 100);
                    break;
                case GroupTargetType.Account:
                    // Shares affordable with the given percentage of total assets: 1,000,000 at
                    // price 20 and ratio 10 gives 1,000,000 / 20 × 10 / 100 = 5,000.
                    this.EntrustQty = (long)(this.Balance.TotalAsset / price * ratio / 100);
                    break;
                case GroupTargetType.AvailableAmount:
                    // This is the same as the Account case, but based on available balance instead
                    // of total assets.
                    this.EntrustQty = (long)(this.Balance.AvailableBalance / price * ratio / 100);
                    break;
                case GroupTargetType.Product:
                    CsrAccount account = DataCoach.Instance.GetAccount(TradeUnit);
                    // The target is based on the assets of every trade unit of this row's product.
                    List<TRXBalance> balances = DataCoach.Instance.GetData<TRXBalance>().Where(i =>
                      {
                          CsrAccount balanceAccount = DataCoach.Instance.GetAccount(i.TradeUnit);
                          // A balance whose unit has no account is skipped.
                          return balanceAccount is not null && balanceAccount.ProductID == account?.ProductID;
                      }).ToList();
                    switch (this.ProductGroupTrade.AllocationStrategy)
                    {
                        case AllocationStrategy.Average:
                            // Example: with product assets of 10,000,000, price 10, four rows and
                            // ratio 50, each row gets 10,000,000 / 10 / 4 × 50 / 100 = 125,000.
                            this.EntrustQty = (long)(balances.Sum(i => i.TotalAsset) / price / list.Count * ratio / 100);
                            break;
                        case AllocationStrategy.Account:
                            // The product's affordable quantity at this percentage is split by
                            // this unit's share of the rows' total assets.
                            this.EntrustQty = (long)(balances.Sum(i => i.TotalAsset) / price / list.Sum(i => i.Balance.TotalAsset) * this.Balance.TotalAsset * ratio / 100);
                            break;
                        case AllocationStrategy.UserSet:
                            this.EntrustQty = (long)(balances.Sum(i => i.TotalAsset) / price / list.Sum(i => i.ProductGroupItem.Proportion) * this.ProductGroupItem.Proportion * ratio / 100);
                            break;
                        case AllocationStrategy.Available:
                            // This uses available balance both for the product total and for this
                            // unit's share of the rows.
                            this.EntrustQty = (long)(balances.Sum(i => i.AvailableBalance) / price / list.Sum(i => i.Balance.AvailableBalance) * this.Balance.AvailableBalance * ratio / 100);
                            break;
                    }
                    break;
            }
            // The affordable quantity is rounded down to the step: 10,050 available at price 10
            // with a step of 100 gives 1,000.
            this.BuyAble = this.Round(this.Balance.AvailableBalance / price);

            // "Set to": the computed quantity is the target holding, the order is the difference.
            if (this.BaseTrade.IsSetTo)
            {
                // A target of 500 with 300 held buys 200, a target of 200 with 300 held sells 100,
                // and equal quantities give 0 with side UNKNOWN. The field is written directly and
                // the change is raised explicitly.
                if (this.EntrustQty > this.Position.LatestQty)
                {
                    this.EntrustQty -= this.Position.LatestQty;
                    this.productGroupSide = Side.BUY;
                    this.RaisePropertyChanged(() => this.ProductGroupSide);
                }
                else if (this.EntrustQty < this.Position.LatestQty)
                {
                    this.EntrustQty = this.Position.LatestQty - this.EntrustQty;
                    this.productGroupSide = Side.SELL;
                    this.RaisePropertyChanged(() => this.ProductGroupSide);
                }
                else
                {
                    this.EntrustQty = 0;
                    this.productGroupSide = Side.UNKNOWN;
                    this.RaisePropertyChanged(() => this.ProductGroupSide);
                }
            }
            else
            {
                // Otherwise the side follows the trade's buy or sell choice.
                this.ProductGroupSide = this.BaseTrade.IsSell ? Side.SELL : Side.BUY;
            }
            // Rounding happens after the set-to difference, so the order quantity, not the target,
            // lands on the step.
            this.EntrustQty = this.Round(this.EntrustQty);

            // The amount is the rounded quantity at the entrust price.
            this.EntrustAmount = this.EntrustQty * price;
        }

        /// <summary>
        /// 用于下单前的最后校验
        /// </summary>
        public bool Check(bool isAglo = false)
        {
            // The cap only applies when orders will not be split and isAglo is false. The message
            // names the unit, side, symbol and cap.
            if (this.ProductGroupTrade.IsAutoSplit == false && this.EntrustQty > this.HighAmount && !isAglo)
            {
                Toast.Show($"交易单元[{this.TradeUnit}] [{this.ProductGroupSide.GetDescription()}] [{this.BaseTrade.Symbol}] 超过最大买入数量 [{this.HighAmount}]");
                return false;
            }
            return true;
        }

        public IEnumerable<TRXSingleOrder> CreateOrder(bool isAglo = false)
        {
            // A zero quantity, as with a balanced set-to, yields no orders.
            if (this.EntrustQty > 0)
            {
                if (this.ProductGroupTrade.IsAutoSplit && !isAglo)
                {
                    long allqty = this.EntrustQty;
                    // With a cap of 1,000,000 and 2,500,000 to place, this yields 1,000,000, then
                    // 1,000,000, then 500,000; allqty then drops below zero and the loop ends.
                    while (allqty > 0)
                    {
                        long qty = allqty;
                        allqty -= this.HighAmount;
                        yield return this.NewOrder(qty > this.HighAmount ? this.HighAmount : qty);
                    }
                }
                else
                {
                    yield return this.NewOrder(this.EntrustQty);
                }
            }
            yield break;
        }

        internal void Clear()
        {
            // Undoes the constructor's subscriptions. Until this is called, the trade objects keep
            // this row alive and keep recomputing it.
            this.BaseTrade.PropertyChanged -= this.BaseTrade_PropertyChanged;
            this.ProductGroupTrade.PropertyChanged -= this.ProductGroupTrade_PropertyChanged;
            this.ProductGroupItem.PropertyChanged -= this.ProductGroupItem_PropertyChanged;
        }

        private TRXSingleOrder NewOrder(long quantity)
        {
            // Any side other than SELL, including UNKNOWN, becomes a buy, and a missing market or
            // price type becomes the enum default.
            return new TRXSingleOrder
            {
                TradeUnit = this.TradeUnit,
                Quantity = quantity,
                Side = this.ProductGroupSide == Side.SELL ? TRXSide.SELL : TRXSide.BUY,
                Symbol = this.BaseTrade.Stock?.Symbol ?? this.BaseTrade.Symbol,
                Price = this.ProductGroupTrade.EntrustPrice,
                Market = this.BaseTrade.Market.GetValueOrDefault(),
                PriceType = this.BaseTrade.PriceType.GetValueOrDefault(),
            };
        }

        private void BaseTrade_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(BaseTradeVM.IsBuy):
                case nameof(BaseTradeVM.IsSell):
                case nameof(BaseTradeVM.IsSetTo):
                    this.Cal();
                    break;
                // Market or Stock changing also changes the symbol used by Position and NewOrder.
                case nameof(BaseTradeVM.Stock):
                case nameof(BaseTradeVM.Market):
                    // A change of symbol or market points to a different holding.
                    this.RaisePropertyChanged(() => this.Position);
                    this.Cal();
                    break;
            }
        }

        private void ProductGroupTrade_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only inputs to Cal trigger a recompute.
                case nameof(this.ProductGroupTrade.EntrustPrice):
                case nameof(this.ProductGroupTrade.EntrustAmount):
                case nameof(this.ProductGroupTrade.TargetRatio):
                case nameof(this.ProductGroupTrade.GroupTargetType):
                case nameof(this.ProductGroupTrade.AllocationStrategy):
                case nameof(this.ProductGroupTrade.ProductGroupDataList):
                    this.Cal();
                    break;
            }
        }

        private void ProductGroupItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only Proportion triggers this, since it is the one item value Cal reads; this row is
            // recomputed in the loop as well.
            if (e.PropertyName == nameof(this.ProductGroupItem.Proportion) && !this.ProductGroupTrade.ProductGroupDataList.IsEmpty())
            {
                // One proportion changes the sum every sibling divides by.
                foreach (var item in this.ProductGroupTrade.ProductGroupDataList)
                {
                    item.Cal();
                }
            }
        }

        private int Round(double count)
        {
            // Truncates to a whole multiple of the step, using 1 when no positive step is set:
            // 1234.5 with a step of 100 gives 1200.
            double step = this.BaseTrade.VolumeStepSize > 0 ? this.BaseTrade.VolumeStepSize : 1;
            return (int)(((int)(count / step)) * step);
        }
    }
}
