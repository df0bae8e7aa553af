/*
 * Drives group trading for one account type by picking a product group and turning its checked
 * items into ProductGroupData rows. The orders from those rows are sent either directly or after
 * an algorithm-parameter dialog. Choosing a side on the linked BaseTradeVM rebuilds the allowed
 * GroupTargetType list. The chosen target type decides which input fields are visible and which
 * AllocationStrategy values are offered. Position and balance events from DataCoach, and edits
 * made through ModifyProductGroup, make rows re-raise their data and call Cal, and Order runs
 * Check before anything is sent.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using com.galretra.api;

namespace GALRETRA.UI.Controls
{
    public class ProductGroupTrade : NotifyPropertyChanged
    {
        /// <summary>
        /// Order matters here. BaseTrade is set before SelectedProductGroup because every
        /// ProductGroupData row is built with it. CreateGroupTargetType(Side.BUY) runs the
        /// GroupTargetType setter, which sets the field visibilities and rebuilds the allocation
        /// strategies for that target type.
        /// </summary>
        public ProductGroupTrade(AccountType accountType, BaseTradeVM baseTrade)
        {
            AccountType = accountType;

            BaseTrade = baseTrade;

            // Groups are looked up by account type and copied with ToList; the first one becomes
            // selected, or null when there is none.
            ProductGroupList = ProductGroupManager.Instance[AccountType].ToList();

            SelectedProductGroup = ProductGroupList.FirstOrDefault();

            CreateAllocationStrategyList();

            CreateGroupTargetType(Side.BUY);

            // From here on, side and price changes on BaseTrade are mirrored into this object.
            BaseTrade.PropertyChanged += BaseTrade_PropertyChanged;
            

            UserConfig = DataCoach.Instance.GetUserConfig();

            ModifyProductGroupCommand = new RelayCommand(DoModifyProductGroupCommand);

            DataCoach.Instance.SubSingleEvent<TRXPosition>(OnPosition, false);

            DataCoach.Instance.SubSingleEvent<TRXBalance>(OnBalance, false);

        }


        public AccountType AccountType { get; }

        public AllocationStrategy AllocationStrategy
        {
            get
            {
                return allocationStrategy;
            }
            set
            {
                Set(() => AllocationStrategy, ref allocationStrategy, value);

                // EntrustAcount is the sum of the rows' amounts, so it is re-notified after a
                // strategy change.
                RaisePropertyChanged(() => EntrustAcount);
            }
        }

        public List<AllocationStrategy> AllocationStrategyList
        {
            get
            {
                return allocationStrategyList;
            }
            set
            {
                Set(() => AllocationStrategyList, ref allocationStrategyList, value);

                // Assigning an item that differs from the current value, then the first item,
                // moves AllocationStrategy through a change even when the first item was already
                // current. This makes its setter and the EntrustAcount notification run again.
                if (!value.IsEmpty())
                {
                    AllocationStrategy = value.FirstOrDefault(i => i != AllocationStrategy);

                    AllocationStrategy = value.FirstOrDefault();
                }
            }
        }
        public Visibility AllocationStrategyVisibility
        {
            get
            {
                return allocationStrategyVisibility;
            }
            set
            {
                Set(() => AllocationStrategyVisibility, ref allocationStrategyVisibility, value);
            }
        }

        public BaseTradeVM BaseTrade { get; }

        public double EntrustAcount
        {
            get
            {
                // Sums EntrustAmount over all rows and gives 0 when no group is selected and the
                // list is null. For example, rows of 10000 and 2500 give 12500.
                return ProductGroupDataList?.Sum(i => i.EntrustAmount) ?? 0;
            }
        }
        public int EntrustAmount
        {
            get
            {
                return entrustAmount;
            }
            set
            {
                Set(() => EntrustAmount, ref entrustAmount, value);

                RaisePropertyChanged(() => EntrustAcount);
            }
        }
        public Visibility EntrustAmountVisibility
        {
            get
            {
                return entrustAmountVisibility;
            }
            set
            {
                Set(() => EntrustAmountVisibility, ref entrustAmountVisibility, value);
            }
        }

        public double EntrustPrice
        {
            get
            {
                return entrustPrice;
            }
            set
            {
                Set(() => EntrustPrice, ref entrustPrice, value);

                RaisePropertyChanged(() => EntrustAcount);
            }
        }

        public GroupTargetType GroupTargetType
        {
            get
            {
                return groupTargetType;
            }
            set
            {
                Set(() => GroupTargetType, ref groupTargetType, value);


                // All four fields are collapsed first, and the switch below reopens only those the
                // chosen target type uses; a target type without a case leaves all of them
                // collapsed.
                EntrustAmountVisibility = Visibility.Collapsed;

                OrderCountVisibility = Visibility.Collapsed;

                AllocationStrategyVisibility = Visibility.Collapsed;

                TargetRatioVisibility = Visibility.Collapsed;


                switch (value)
                {
                    case GroupTargetType.EntrustAmount:

                        EntrustAmountVisibility = Visibility.Visible;

                        // SetAllocationStrategyVisibility reads the GroupTargetType property,
                        // which already holds value at this point, and makes the strategy selector
                        // visible for EntrustAmount and Product.
                        SetAllocationStrategyVisibility();

                        break;
                    case GroupTargetType.OrderCount:

                        OrderCountVisibility = Visibility.Visible;

                        break;

                    case GroupTargetType.Position:

                        TargetRatioVisibility = Visibility.Visible;

                        break;
                    case GroupTargetType.Account:

                        TargetRatioVisibility = Visibility.Visible;

                        break;
                    case GroupTargetType.AvailableAmount:

                        TargetRatioVisibility = Visibility.Visible;
                        break;
                    case GroupTargetType.Product:

                        TargetRatioVisibility = Visibility.Visible;

                        SetAllocationStrategyVisibility();

                        break;
                    default:
                        break;
                }

                // Allowed strategies depend on the target type, so the list and the current
                // AllocationStrategy are rebuilt after every target type change.
                CreateAllocationStrategyList();
            }
        }
        public List<GroupTargetType> GroupTargetTypeList
        {
            get
            {
                return groupTargetTypeList;
            }
            set
            {
                Set(() => GroupTargetTypeList, ref groupTargetTypeList, value);
            }
        }

        public bool IsAutoSplit
        {
            get
            {
                // With no user config the switch reads as off. The setter writes straight into
                // UserConfig and saves it to the durable SQLite store on each change.
                return UserConfig?.IsAutoSplit ?? false;
            }
            set
            {
                UserConfig.IsAutoSplit = value;

                RaisePropertyChanged(() => IsAutoSplit);

                SqliteHelper.Instance(DBFileType.Durable).Update(UserConfig);
            }
        }


        public RelayCommand ModifyProductGroupCommand { get; set; }

        public Visibility OrderCountVisibility
        {
            get
            {
                return orderCountVisibility;
            }
            set
            {
                Set(() => OrderCountVisibility, ref orderCountVisibility, value);
            }
        }

        public List<ProductGroupData> ProductGroupDataList
        {
            get
            {
                return productGroupDataList;
            }
            set
            {
                // Calls Clear on every row of the outgoing list before replacing it; this also
                // happens when the new list is null.
                if (!productGroupDataList.IsEmpty())
                {
                    foreach (var item in productGroupDataList)
                    {
                        item.Clear();
                    }
                }

                Set(() => ProductGroupDataList, ref productGroupDataList, value);
            }
        }
        public List<ProductGroup> ProductGroupList
        {
            get
            {
                return productGroupList;
            }
            set
            {
                Set(() => ProductGroupList, ref productGroupList, value);
            }
        }
        public ProductGroup SelectedProductGroup
        {
            get
            {
                return selectedProductGroup;
            }
            set
            {
                Set(() => SelectedProductGroup, ref selectedProductGroup, value);

                if (value == null)
                {
                    ProductGroupDataList = null;
                }
                else
                {
                    // Only checked items become rows, in ascending Sort order. For example,
                    // checked items with Sort 2 and 1 give rows 1 then 2, and an unchecked item
                    // gets no row. Each row receives BaseTrade and this object so it can read the
                    // shared trade inputs.
                    ProductGroupDataList = value.ProductGroupItemList.Where(i => i.IsChecked).OrderBy(i => i.Sort).Select(i => new ProductGroupData(i, BaseTrade, this)).ToList();
                }
            }
        }
        public double TargetRatio
        {
            get
            {
                return targetRatio;
            }
            set
            {
                Set(() => TargetRatio, ref targetRatio, value);
            }
        }

        public Visibility TargetRatioVisibility
        {
            get
            {
                return targetRatioVisibility;
            }
            set
            {
                Set(() => TargetRatioVisibility, ref targetRatioVisibility, value);
            }
        }

        public UserConfig UserConfig { get; }

        /// <summary>
        /// Returns false when there are no rows and stops at the first row whose Check fails; it
        /// returns true only when all rows pass. isAglo is passed through to each row.
        /// </summary>
        public bool Check(bool isAglo = false)
        {
            if (!ProductGroupDataList.IsEmpty())
            {
                foreach (var item in ProductGroupDataList)
                {
                    if (!item.Check(isAglo))
                    {
                        return false;
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }
        public void Clear()
        {
            TargetRatio = 0;

            // Setting the group to null also sets ProductGroupDataList to null, which clears the
            // old rows.
            SelectedProductGroup = null;

            EntrustAmount = 0;
        }


        public bool Order(bool isAglo = false)
        {
            if (Check(isAglo))
            {
                // Only rows marked IsSelected create orders; the orders are collected here only in
                // algorithm mode.
                var groups = ProductGroupDataList.Where(i => i.IsSelected);

                var aglotiths = new List<TRXSingleOrder>();


                // This zero check sums EntrustQty over all rows, selected or not.
                if (ProductGroupDataList.Sum(i => i.EntrustQty) == 0)
                {
                    Toast.Show("无可下单记录");

                    return false;
                }

                if (!groups.IsEmpty())
                {
                    foreach (var group in groups)
                    {
                        foreach (var singlerOrder in group.CreateOrder(isAglo))
                        {
                            // 股票下单方式
                            if (singlerOrder.Market == TRXMarket.Unknown_Destination)
                            {
                                // An order whose market is still Unknown_Destination takes the
                                // market from BaseTrade when BaseTrade is a UcHKSzStockTradeVM;
                                // otherwise it keeps its market.
                                var stockModel = this.BaseTrade as UcHKSzStockTradeVM;

                                if (stockModel != null)
                                {
                                    singlerOrder.Market = stockModel.MarketType;
                                }
                            }

                            // Without algorithm mode each order is sent as soon as its row creates
                            // it; with it, orders are held until the dialog below is confirmed.
                            if (!isAglo)
                            {

                                HttpChannel.NormalOrders(singlerOrder);
                            }
                            else
                            {

                                aglotiths.Add(singlerOrder);
                            }
                        }
                    }

                    if (isAglo)
                    {
                        if (!aglotiths.IsEmpty())
                        {
                            // One TRXAlgoParameters instance is filled by the dialog and shared by
                            // all collected orders.
                            var parameter = new TRXAlgoParameters();

                            // The dialog gets the account of the first order's TradeUnit and one
                            // template per order, each using BaseTrade.Stock. A null result counts
                            // as not confirmed, so nothing is sent.
                            if (UcAlgorithmOrder.Show(parameter, DataCoach.Instance.GetAccount(aglotiths.FirstOrDefault().TradeUnit), aglotiths.Select(i => new BasketLegTemplate
                            {
                                Price = i.Price,

                                Quantity = i.Quantity,

                                AccountID = i.TradeUnit,

                                Symbol = i.Symbol,

                                PriceTypeName = i.PriceType.GetDescription(),

                                Stock = BaseTrade.Stock,

                                MarketType = i.Market,

                                TRXSide = i.Side,

                            })) ?? false)
                            {
                                // Runs only after confirmation. Each order gets the shared
                                // parameters and is sent, and when auto-cancel is on it is also
                                // registered with AutoCancelManager.
                                foreach (var item in aglotiths)
                                {
                                    item.AlgoParameters = parameter;

                                    HttpChannel.NormalOrders(item);

                                    // 提交算法单        添加到飞单管理里面
                                    if (AutoCancelManager.Instance.AutoCancelConfig.IsAutoCancel)
                                    {
                                        AutoCancelManager.Instance.AddOrder(item);
                                    }
                                }
                            }
                        }
                        else
                        {
                            Toast.Show("无可下单记录");
                        }
                    }


                    // Returns true once selected rows existed, whether or not the algorithm dialog
                    // was confirmed.
                    return true;
                }
                else
                {
                    Toast.Show("产品组未勾选任何可下单记录");
                }

            }

            return false;
        }

        /// <summary>
        /// A side flag rebuilds the target-type list only when it turns true, so clearing a flag
        /// changes nothing. IsSetTo maps to Side.UNKNOWN. The entrust price is copied across, which
        /// also re-notifies EntrustAcount.
        /// </summary>
        private void BaseTrade_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(BaseTrade.IsSell):

                    if (BaseTrade.IsSell)
                    {
                        CreateGroupTargetType(Side.SELL);
                    }

                    break;

                case nameof(BaseTrade.IsBuy):

                    if (BaseTrade.IsBuy)
                    {
                        CreateGroupTargetType(Side.BUY);
                    }

                    break;

                case nameof(BaseTrade.IsSetTo):

                    if (BaseTrade.IsSetTo)
                    {
                        CreateGroupTargetType(Side.UNKNOWN);
                    }

                    break;

                case nameof(BaseTrade.EntrustPrice):

                    EntrustPrice = BaseTrade.EntrustPrice;

                    break;

            }

        }

        private void CreateAllocationStrategyList()
        {
            // Keeps only the AllocationStrategy values whose GroupTargetTypeAttribute lists the
            // current target type. The list setter already picks the first one, and the next line
            // assigns it again.
            AllocationStrategyList = LinqExtend.Enums<AllocationStrategy>(this).Where(i => i.GetAttribute<GroupTargetTypeAttribute>().GroupTargetTypes.Contains(this.GroupTargetType)).ToList();

            AllocationStrategy = AllocationStrategyList.FirstOrDefault();
        }
        private void CreateGroupTargetType(Side side)
        {
            // Keeps the target types whose attribute lists the side. Assigning the first one runs
            // the GroupTargetType setter, which resets visibilities and strategies. With an empty
            // list, FirstOrDefault gives the enum's default value.
            GroupTargetTypeList = LinqExtend.Enums<GroupTargetType>(this).Where(i => i.GetAttribute<GroupTargetTypeAttribute>().Sides.Contains(side)).ToList();

            GroupTargetType = GroupTargetTypeList.FirstOrDefault();
        }

        private void DoModifyProductGroupCommand()
        {
            ModifyProductGroup.Show(AccountType);

            // The ID is read after ModifyProductGroup.Show returns and is used to reselect the
            // same group in the reloaded list. When that group is gone, the first group is
            // selected, or null if the list is empty.
            var productGroupID = SelectedProductGroup?.ID;

            ProductGroupList = ProductGroupManager.Instance[AccountType].ToList();

            SelectedProductGroup = ProductGroupList.FirstOrDefault(i => i.ID == productGroupID);

            if(SelectedProductGroup == null)
            {
                SelectedProductGroup = ProductGroupList.FirstOrDefault();
            }

            // Reassigning SelectedProductGroup has already rebuilt the rows; each row is then told
            // to re-read Position and recalculate.
            if (!ProductGroupDataList.IsEmpty())
            {
                foreach (var item in ProductGroupDataList)
                {
                    item.RaisePropertyChanged(() => item.Position);
                    item.Cal();
                }
            }

        }
        private void OnBalance(TRXBalance balance, DataOp? arg2)
        {
            // Only balances for the account of the trade's current product affect the rows; each
            // row re-raises Balance and recalculates.
            if(balance.TradeUnit == BaseTrade.Product?.Item2.AccountID)
            {
                if (!ProductGroupDataList.IsEmpty())
                {
                    foreach (var item in ProductGroupDataList)
                    {
                        item.RaisePropertyChanged(() => item.Balance);

                        item.Cal();
                    }
                }
            }
        }
        private void OnPosition(TRXPosition position, DataOp? arg2)
        {
            // A position counts when its symbol matches either the selected stock's symbol or
            // BaseTrade.Symbol; each row then re-raises Position and recalculates.
            if(position.Symbol == BaseTrade.Stock?.Symbol || position.Symbol == BaseTrade.Symbol)
            {
                if (!ProductGroupDataList.IsEmpty())
                {
                    foreach (var item in ProductGroupDataList)
                    {
                        item.RaisePropertyChanged(() => item.Position);

                        item.Cal();
                    }
                }
            }
        }

        private void SetAllocationStrategyVisibility()
        {
            // Called only for EntrustAmount and Product, after the GroupTargetType setter has
            // collapsed every field. AvailableAmount and unknown values leave the selector as it
            // was.
            switch (GroupTargetType)
            {
                case GroupTargetType.EntrustAmount:
                case GroupTargetType.Product:

                    AllocationStrategyVisibility = Visibility.Visible;
                    break;

                case GroupTargetType.OrderCount:
                case GroupTargetType.Position:
                case GroupTargetType.Account:

                    AllocationStrategyVisibility = Visibility.Collapsed;
                    break;

                case GroupTargetType.AvailableAmount:
                    break;

                default:
                    break;

            }
        }



        #region Privates

        /// <summary>
        /// Backing fields for the properties above. Several property setters also re-notify
        /// EntrustAcount or rebuild dependent lists, so write them through their properties.
        /// </summary>
        private AllocationStrategy allocationStrategy;
        private List<AllocationStrategy> allocationStrategyList;
        private Visibility allocationStrategyVisibility;
        private int entrustAmount;
        private Visibility entrustAmountVisibility;
        private double entrustPrice;
        private GroupTargetType groupTargetType;
        private List<GroupTargetType> groupTargetTypeList;
        private Visibility orderCountVisibility;
        private List<ProductGroupData> productGroupDataList;
        private List<ProductGroup> productGroupList;
        private ProductGroup selectedProductGroup;

        private double targetRatio;
        private Visibility targetRatioVisibility; 


        #endregion
    }
}
