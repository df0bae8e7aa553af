/*
 * Coordinates the option trading screen by lazily creating one child view model per panel and
 * keeping them all on the same product. The panels are order entry, exercise, combinations,
 * covered stock locking, positions, and trade and order reports. Choosing a fund through
 * SelectedItem resolves the option product; the Product setter pushes it into every order form,
 * finds the matching stock product, and then the list panels are refreshed. Several list panels
 * filter rows by comparing an account field with Product's account ID at the moment the filter
 * runs. Order forms report success through OnOrderAfter callbacks that switch SelectedIndex, and
 * double-clicking a position prefills the matching order form.
 */
using System;
using System.Text;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Controls.ViewModel
{
    public class UcOptionTradeViewModel : BaseViewModel
    {
        private CombinedConfirmViewModel combinedConfirmViewModel;
        private CombinedExerciseReportViewModel combinedExerciseReportViewModel;
        private CombinedExerciseViewModel combinedExerciseViewModel;
        private CombinedOptionOrderViewModel combinedOptionOrderViewModel;
        private CombinedOptionPositionViewModel combinedOptionPositionViewModel;
        private CoveredSecuritiesFrozenReportViewModel coveredSecuritiesFrozenReportViewModel;
        private CoveredSecuritiesViewModel coveredSecuritiesViewModel;
        private ExerciseOrderViewModel exerciseOrderViewModel;
        private OptionOrderViewModel optionOrderViewModel;
        private OrderInfoViewModel orderInfoViewModel;
        private PositionViewModel positionViewModel;
        private ProductListItem product;
        private int selectedIndex;
        private TraSecFund selectedItem;
        private StockLockViewModel stockLockViewModel;
        private ProductListItem stockProduct;
        private TradeReportViewModel tradeReportViewModel;
        public UcOptionTradeViewModel()
        {

        }

        public CombinedConfirmViewModel CombinedConfirmViewModel
        {
            get
            {
                // Each child view model is created on first read. A value assigned through the
                // setter replaces it, and lazy creation runs again only if null is assigned.
                if (combinedConfirmViewModel == null)
                {
                    combinedConfirmViewModel = new CombinedConfirmViewModel()
                    {
                        Filter = x =>
                        {
                            // Rows are hidden while no product is chosen and shown only when their
                            // Account equals the product's option account ID. Product is read each
                            // time the filter runs, not when the filter is created.
                            if (Product == null || x == null)
                            {
                                return false;
                            }
                            if (x.Account != Product.Account.AccountID)
                            {
                                return false;
                            }
                            return true;
                        }
                    };
                }
                return combinedConfirmViewModel;
            }
            set
            {
                Set(() => CombinedConfirmViewModel, ref combinedConfirmViewModel, value);
            }
        }


        public CombinedExerciseReportViewModel CombinedExerciseReportViewModel
        {
            get
            {
                if (combinedExerciseReportViewModel == null)
                {
                    combinedExerciseReportViewModel = new CombinedExerciseReportViewModel()
                    {
                        Filter = x =>
                        {
                            // Exercise reports use the same account rule as the confirmation list.
                            if (Product == null || x == null)
                            {
                                return false;
                            }
                            if (x.Account != Product.Account.AccountID)
                            {
                                return false;
                            }
                            return true;
                        }
                    };
                }
                return combinedExerciseReportViewModel;
            }
            set
            {
                Set(() => CombinedExerciseReportViewModel, ref combinedExerciseReportViewModel, value);
            }
        }

        public CombinedExerciseViewModel CombinedExerciseViewModel
        {
            get
            {
                if (combinedExerciseViewModel == null)
                {
                    // Index 3 is the panel this form hands over to. For comparison, the
                    // combination order form uses 2, stock locking uses 1, and single option and
                    // exercise orders use 0.
                    combinedExerciseViewModel = new CombinedExerciseViewModel()
                    {
                        OnOrderAfter = () =>
                        {
                            //下单后跳到成功返回成功界面
                            SelectedIndex = 3;
                        }
                    };
                }
                return combinedExerciseViewModel;
            }
            set
            {
                Set(() => CombinedExerciseViewModel, ref combinedExerciseViewModel, value);
            }
        }

        public CombinedOptionOrderViewModel CombinedOptionOrderViewModel
        {
            get
            {
                if (combinedOptionOrderViewModel == null)
                {
                    combinedOptionOrderViewModel = new CombinedOptionOrderViewModel()
                    {
                        OnOrderAfter = () =>
                        {
                            //下单后跳到成功返回成功界面
                            SelectedIndex = 2;
                        }
                    };
                }
                return combinedOptionOrderViewModel;
            }
            set
            {
                Set(() => CombinedOptionOrderViewModel, ref combinedOptionOrderViewModel, value);
            }
        }

        public CombinedOptionPositionViewModel CombinedOptionPositionViewModel
        {
            get
            {
                if (combinedOptionPositionViewModel == null)
                {
                    // Double-clicking a combination position goes to
                    // OnCombinedOptionPositionDoubleClick, which prefills the combination order
                    // form from it.
                    combinedOptionPositionViewModel = new CombinedOptionPositionViewModel()
                    {
                        Filter = x =>
                        {
                            if (Product == null || x == null)
                            {
                                return false;
                            }
                            // Combination positions carry the account inside Content, so the check
                            // reads x.Content.Account.
                            if (x.Content.Account != Product.Account.AccountID)
                            {
                                return false;
                            }
                            return true;
                        },
                        OnDoubleClick = OnCombinedOptionPositionDoubleClick
                    };
                }
                return combinedOptionPositionViewModel;
            }
            set
            {
                Set(() => CombinedOptionPositionViewModel, ref combinedOptionPositionViewModel, value);
            }
        }

        public CoveredSecuritiesFrozenReportViewModel CoveredSecuritiesFrozenReportViewModel
        {
            get
            {
                if (coveredSecuritiesFrozenReportViewModel == null)
                {
                    coveredSecuritiesFrozenReportViewModel = new CoveredSecuritiesFrozenReportViewModel()
                    {
                        Filter = x =>
                        {
                            if (Product == null || x == null)
                            {
                                return false;
                            }
                            // Frozen-stock reports are matched on their option account, not the
                            // stock account, so they follow the same product as the other lists.
                            if (x.OptionAccount != Product.Account.AccountID)
                            {
                                return false;
                            }
                            return true;
                        }
                    };
                }
                return coveredSecuritiesFrozenReportViewModel;
            }
            set
            {
                Set(() => CoveredSecuritiesFrozenReportViewModel, ref coveredSecuritiesFrozenReportViewModel, value);
            }
        }

        public CoveredSecuritiesViewModel CoveredSecuritiesViewModel
        {
            get
            {
                if (coveredSecuritiesViewModel == null)
                {
                    coveredSecuritiesViewModel = new CoveredSecuritiesViewModel();
                }
                return coveredSecuritiesViewModel;
            }
            set
            {
                Set(() => CoveredSecuritiesViewModel, ref coveredSecuritiesViewModel, value);
            }
        }

        public ExerciseOrderViewModel ExerciseOrderViewModel
        {
            get
            {
                if (exerciseOrderViewModel == null)
                {
                    exerciseOrderViewModel = new ExerciseOrderViewModel()
                    {
                        OnOrderAfter = () => { this.SelectedIndex = 0; }
                    };
                }
                return exerciseOrderViewModel;
            }
            set
            {
                Set(() => ExerciseOrderViewModel, ref exerciseOrderViewModel, value);
            }
        }

        public OptionOrderViewModel OptionOrderViewModel
        {
            get
            {
                if (optionOrderViewModel == null)
                {
                    optionOrderViewModel = new OptionOrderViewModel();
                    // The handlers are attached once, right after lazy creation; an instance
                    // assigned through the setter gets none of them.
                    optionOrderViewModel.OnOrderAfter += () =>
                    {
                        SelectedIndex = 0;
                    };
                    // When the order form changes product, the fund for that account becomes
                    // SelectedItem, which in turn sets Product and refreshes the lists. The
                    // inequality checks in SelectedItem and Product stop a repeated assignment of
                    // the same instance from running these steps again.
                    optionOrderViewModel.ActionProductChanged += (p) =>
                    {
                        SelectedItem = TradeProxy.Instance.GetTraSecFundByAccountID(p.Account.AccountID);
                    };
                }
                return optionOrderViewModel;
            }
            set
            {
                Set(() => OptionOrderViewModel, ref optionOrderViewModel, value);
            }
        }

        public OrderInfoViewModel OrderInfoViewModel
        {
            get
            {
                if (orderInfoViewModel == null)
                {
                    // The order list reuses the order form's own filter, so the list and the form
                    // follow the same selection. Reading OptionOrderViewModel here creates that
                    // form if it does not exist yet.
                    orderInfoViewModel = new OrderInfoViewModel(
                        x => (this.OptionOrderViewModel != null) ? this.OptionOrderViewModel.FilterOrderInfo(x) : false)
                    {
                        OrderPanelVisibility = Visibility.Visible,
                        AccountType = AccountType.Option
                    };
                }
                return orderInfoViewModel;
            }
            set
            {
                Set(() => OrderInfoViewModel, ref orderInfoViewModel, value);
            }
        }

        public PositionViewModel PositionViewModel
        {
            get
            {
                if (positionViewModel == null)
                {
                    // isRefreshPosition is false, so the position list relies on RefreshPosition calls when
                    // the selected fund changes.
                    positionViewModel = new PositionViewModel(x => { return OptionOrderViewModel.FilterTRXPosition(x as TRXPosition); }
                    , isRefreshPosition: false)
                    {
                        OnDoubleClick = p =>
                        {
                            if (p == null)
                                return;

                            // Opens the single option order tab and prefills it from the
                            // double-clicked position. A long position becomes a sell and other
                            // position types a buy. The order is set to close, the quantity is the
                            // available quantity, and covered is set only for covered positions.
                            OrderTabIndex = 0;
                            SelectedIndex = 0;//订单操作页面
                            OptionOrderViewModel.SetProductByAccount(p.TradeUnit);
                            OptionOrderViewModel.Option = DataCoach.Instance.GetOption(p.Symbol, p.Market);
                            OptionOrderViewModel.EntrustQty = (int)p.AvailableQty;
                            OptionOrderViewModel.IsBuy = p.OptionPositionType != TRXOptionPositionType.LongPosition;
                            OptionOrderViewModel.OpenClose = TRXOpenClose.CLOSE;
                            OptionOrderViewModel.IsCovered = (p.OptionPositionType == TRXOptionPositionType.CoveredPosition);
                        }
                    };
                }
                return positionViewModel;
            }
            set
            {
                Set(() => PositionViewModel, ref positionViewModel, value);
            }
        }

        private int orderTabIndex;
            public int OrderTabIndex
        {
            get
            {
                return orderTabIndex;
            }
            set
            {
                Set(() => OrderTabIndex, ref orderTabIndex, value);
            }
        }

        public ProductListItem Product
        {
            get { return product; }
            set
            {
                // The equality check skips propagation when the same instance is assigned again.
                // Null is propagated like any other change, which also clears StockProduct.
                if (product != value)
                {
                    Set(() => Product, ref product, value);
                    //设置期权产品
                    SetOptionProduct();
                    //设置证券产品
                    SetStockProduct();
                }
            }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                Set(() => SelectedIndex, ref selectedIndex, value);
            }
        }

        public TraSecFund SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                // A null selection is stored but causes no product change and no refresh.
                if (selectedItem != value)
                {
                    Set(() => SelectedItem, ref selectedItem, value);
                    if (selectedItem != null)
                    {
                        if (selectedItem.CsrProduct != null)
                        {
                            // The option-type product with the fund's product ID becomes Product.
                            // If the fund has no CsrProduct, the error is logged and the previous
                            // Product stays, yet the lists below are still refreshed.
                            Product = TradeProxy.Instance.GetProduct(selectedItem.CsrProduct.ProductID, AccountType.Option);
                        }
                        else
                        {
                            AppLog.ShellLogger.Error("CsrProduct is null");
                        }
                        // The refreshes run after Product is set, so the account filters see the
                        // new product.
                        this.PositionViewModel.RefreshPosition();
                        this.TradeReportViewModel.Refresh();
                        this.CombinedExerciseReportViewModel.Refresh();
                        this.CoveredSecuritiesFrozenReportViewModel.Refresh();
                        this.CombinedConfirmViewModel.Refresh();
                        if (this.OrderInfoViewModel != null)
                        {
                            this.OrderInfoViewModel.Refresh();
                            // The order list's approval status follows the newly selected fund.
                            this.OrderInfoViewModel.ApprovalStatus = SelectedItem.ApprovalVisibility;
                        }
                    }
                }
            }
        }

        public StockLockViewModel StockLockViewModel
        {
            get
            {
                if (stockLockViewModel == null)
                {
                    stockLockViewModel = new StockLockViewModel()
                    {
                        OnOrderAfter = () =>
                        {
                            // After a stock lock or unlock order, the screen switches to panel 1.
                            SelectedIndex = 1;
                        }
                    };
                }
                return stockLockViewModel;
            }
            set
            {
                Set(() => StockLockViewModel, ref stockLockViewModel, value);
            }
        }

        public ProductListItem StockProduct
        {
            get { return stockProduct; }
            set { Set(() => StockProduct, ref stockProduct, value); }
        }

        public TradeReportViewModel TradeReportViewModel
        {
            get
            {
                if (tradeReportViewModel == null)
                {
                    // Trade reports are filtered through the option order form's filter, like the
                    // order list.
                    tradeReportViewModel = new TradeReportViewModel(x => OptionOrderViewModel.FilterTradeReport(x))
                    {
                        AccountType = AccountType.Option

                    };
                }
                return tradeReportViewModel;
            }
            set
            {
                Set(() => TradeReportViewModel, ref tradeReportViewModel, value);
            }
        }
        /// <summary>
        /// 设置左侧界面的控件索引
        /// </summary>
        /// <param name="index"></param>
        internal void SetIndex(int index)
        {
            // Lets the owning view switch the left-hand panel; the index is passed through as
            // given.
            SelectedIndex = index;
        }

        /// <summary>
        /// 设置左侧界面的期权产品信息
        /// </summary>
        /// <param name="x"></param>
        internal void SetOrder(EX_Option x)
        {
            // A null option is ignored. Otherwise the order form is reset to open a new, uncovered
            // buy of x, with price and quantity set to 0.
            if (x == null)
            {
                return;
            }
            OptionOrderViewModel.EntrustPrice = 0;
            OptionOrderViewModel.EntrustQty = 0;
            OptionOrderViewModel.Option = x;
            OptionOrderViewModel.IsBuy = true;
            OptionOrderViewModel.OpenClose = TRXOpenClose.OPEN;
            OptionOrderViewModel.IsCovered = false;
        }

        /// <summary>
        /// Every order form is given the same product. An exception from any assignment is logged
        /// and skips the remaining ones, so forms later in the list can keep the previous product.
        /// </summary>
        void SetOptionProduct()
        {
            try
            {
                //设置所有可能使用产品的情景
                this.OptionOrderViewModel.Product = Product;
                this.StockLockViewModel.Product = Product;
                this.ExerciseOrderViewModel.Product = Product;
                this.CombinedOptionOrderViewModel.Product = Product;
                this.CombinedExerciseViewModel.Product = Product;
            }
            catch (Exception e)
            {
                AppLog.ShellLogger.Error(e);
            }
        }

        void SetStockProduct()
        {
            // Cleared first so that a null Product leaves no stale stock product; otherwise the
            // stock-type product with the same product ID is looked up.
            StockProduct = null;
            if (Product == null)
                return;

            this.StockProduct = TradeProxy.Instance.GetProduct(Product.Product.ProductID, AccountType.Stock);
        }

        void OnCombinedOptionPositionDoubleClick(OptionCombinationPositionEx x)
        {
            if (null == x)
                return;

            // Opens combination tab 3 and prefills a sell from the double-clicked combination. It
            // copies the strategy type and ID, resolves both leg options from their symbols and
            // the position's market, and copies both leg position types and the available
            // quantity.
            OrderTabIndex = 3;
            SelectedIndex = 3;//订单操作页面
            CombinedOptionOrderViewModel.IsBuy = false;

            CombinedOptionOrderViewModel.SelectedCombCode = (com.galretra.api.impl.TRXOptionStrategyType)x.Content.CombStrategyCode;
            CombinedOptionOrderViewModel.PositionComCode = x.Content.CombStrategyId;
            CombinedOptionOrderViewModel.Option1 = DataCoach.Instance.GetOption(x.Content.Leg1Symbol, com.galretra.api.impl.Utils.Convert(x.Content.Destination));
            CombinedOptionOrderViewModel.Option2 = DataCoach.Instance.GetOption(x.Content.Leg2Symbol, com.galretra.api.impl.Utils.Convert(x.Content.Destination));
            CombinedOptionOrderViewModel.HoldType1 = com.galretra.api.impl.Utils.Convert(x.Content.Leg1PositionType);
            CombinedOptionOrderViewModel.HoldType2 = com.galretra.api.impl.Utils.Convert(x.Content.Leg2PositionType);
            CombinedOptionOrderViewModel.EntrustQty = (int)x.Content.AvailableQty;
        }

    }
}
