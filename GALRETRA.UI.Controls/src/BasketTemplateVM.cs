/*
 * Backs a basket-trading view. It loads the user's basket templates and their legs from a durable
 * SQLite store, and lets the user build, import, convert from an ETF, edit and delete them. It
 * sends the checked legs as basket orders, algorithm orders or instruction baskets. The selected
 * basket is the hub of shared state: its setter moves market subscriptions and save handlers
 * between baskets, and the batch price-type, share-holder and description values are derived from
 * its legs. Edits reach the store through per-object delayed saves, while heavy work runs in
 * LoadingView delegates that post collection changes back to the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Controls.ETF.Structs;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using com.cytatix.jalratra.common.netcomm.proto;
using Chloe.SQLite;
using Prism.Events;
using AccountType = GALRETRA.UI.Structs.AccountType;
namespace GALRETRA.UI.Controls
{
    public partial class BasketTemplateVM : BaseViewModel, IVewAsync
    {
        /// <summary>
        /// Owner of the tab strip. Sent direct or algorithm orders switch it to index 1, and a
        /// basket received through the message hub switches it to index 0.
        /// </summary>
        private readonly ITabIndex tabIndex;
        /// <summary>
        /// True while the selected basket's legs hold the market subscriptions made by the
        /// SelectedBasket setter. ViewOut clears it, and ViewIn re-runs the setter only when it is
        /// false, so returning to the view subscribes once.
        /// </summary>
        private bool hasSubMarket;
        /// <summary>
        /// Holds at most one pending delayed save per changed object, keyed by the object itself.
        /// DelaySave adds the entry on the first change and the save callback removes it after
        /// writing, so a burst of changes to one leg ends in one Update call.
        /// </summary>
        private readonly ConcurrentDictionary<object, DelayNotification<object>> TempateChangedDelayNotificationMap = new ConcurrentDictionary<object, DelayNotification<object>>();
        /// <summary>
        /// 初始化
        /// </summary>
        public BasketTemplateVM(ITabIndex tabIndex)
        {
            this.tabIndex = tabIndex;
            // This handler acts only when the product change comes from the new-order form. Every
            // leg of the selected basket then takes the same product, and the legs are written to
            // the store on a worker task with errors logged. The share-holder lists are rebuilt
            // for the product's account ID, or 0 when the product has no account.
            BasketLegTemplate.ProductChanged += (all, product) =>
            {
                if (SelectedBasket != null && product != null && all == NewOrderTemplate)
                {
                    SelectedBasket.Children.ForEach(leg =>
                    {
                        leg.SetProduct(product);
                    });
                    Task.Run(() =>
                    {
                        try
                        {
                            SqliteHelper.Instance(DBFileType.Durable).UpdateList(SelectedBasket.Children);
                        }
                        catch (Exception ex)
                        {
                            AppLog.ShellLogger.Error(ex);
                        }
                    });
                    SetBatchStockAccountList(product?.Item2?.AccountID ?? 0);
                }
            };
            // This second handler refreshes the selected basket's share-holder visibility for any
            // product change, whichever object raised it.
            BasketLegTemplate.ProductChanged += (all, visibility) =>
            {
                if (SelectedBasket != null)
                {
                    SelectedBasket.RaiseShareHolderVisibility();
                }
            };
            // Batch choices made for one market are applied to the matching legs by the two
            // handlers further down.
            BatchPriceType.BatchPriceTypeSelectedChanged += BatchPriceType_BatchPriceTypeSelectedChanged;
            BatchStockAccount.BatchBatchStockAccountSelectedChanged += BatchStockAccount_BatchBatchStockAccountSelectedChanged;
            // Baskets sent from other views arrive through the message hub; OnSendBasket builds,
            // stores and selects them.
            MessageHub.SubAppMsg<Controls.ETF.Structs.SendBasket>(OnSendBasket);
            // A worker loop recomputes CurrentDescription about once a second from the selected
            // basket, per side, scaled by Copies and rounded down to whole lots. Example: Quantity
            // 1050, Copies 1.5, LotSize 100 and Price 10 give 1575, then 1575 / 100 * 100 = 1500,
            // then 15000 for that leg. With LotSize 0 the rounding is skipped and the leg adds
            // 15750. Any exception is logged and ends the loop.
            Task.Run(() =>
            {
                try
                {
                    while (true)
                    {
                        if (SelectedBasket != null)
                        {

                            CurrentDescription = string.Join("  ", SelectedBasket.Children.GroupBy(i => i.TRXSide).Select(i => $"{ i.Key.GetDescription()}: [{i.Sum(j => j.LotSize > 0 ? (long)(j.Quantity * Copies) / j.LotSize * j.LotSize * j.Price : (long)(j.Quantity * Copies) * j.Price):N2}]"));
                        }
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(ex);
                }
            });
            // Each DataCoach render raises a change of Description, whose estimate for unpriced
            // legs reads LastPrice.
            DataCoach.Instance.OnRender += () =>
            {
                RaisePropertyChanged(nameof(Description), false);
            };
            // InitProperty builds the product lists and starts loading stored templates.
            // InitCommand then wires the commands, whose can-execute checks read that state.
            InitProperty();
            InitCommand();
        }
        public event Action ViewCompleted;
        /// <summary>
        /// Raised after an instruction basket is sent by either instruction command.
        /// </summary>
        public event Action PlaceOrderComplated;
        /// <summary>
        /// Holds every TRXInstructionPriceType value except UnknownInstructionPriceType. The first
        /// one seeds the new-order form in InitProperty.
        /// </summary>
        public List<TRXInstructionPriceType> InstructionPriceTypes { get; set; } = LinqExtend.Enums<TRXInstructionPriceType>(null).Where(i => i != TRXInstructionPriceType.UnknownInstructionPriceType).ToList();
        private AccountType accountType = AccountType.Stock;
        public AccountType AccountType
        {
            get
            {
                return accountType;
            }
            set
            {

                Set(() => AccountType, ref accountType, value);
                // A cash account trades buy and sell; a margin account also its credit sides.
                TRXSideList = value == AccountType.Margin
                    ? new[] { TRXSide.BUY, TRXSide.SELL, TRXSide.MarginBuy, TRXSide.ShortSell, TRXSide.BuyRepay, TRXSide.SellRepay }
                    : new[] { TRXSide.BUY, TRXSide.SELL };
                // This filter keeps pairs of the chosen account type whose account ID has the
                // Trade permission. CreateProductList filters differently, on trade-unit status.
                // Assigning ProductList also runs its own setter.
                ProductList = (ProductListSource?.Where(i =>
            i.Item2.AccountType == AccountType &&
            LoginInfo.AccountPermission.Where(j => j.Value.Contains(Permission.Trade)).Contains(j => j.Key == i.Item2.AccountID)));

                // If the form's product is missing from the new list, the form takes the first
                // entry, or null when the list is empty.
                if (NewOrderTemplate.Product == null || !ProductList.Contains(NewOrderTemplate.Product))
                {
                    NewOrderTemplate.Product = ProductList.FirstOrDefault();
                }
            }
        }

        private IEnumerable<AccountType> accountTypeList;
        public IEnumerable<AccountType> AccountTypeList
        {
            get
            {
                return accountTypeList;
            }
            set
            {
                Set(() => AccountTypeList, ref accountTypeList, value);
            }
        }
        public RelayCommand AddOrderTemplateCommand { get; set; }

        public RelayCommand AddTemplateCommand { get; set; }


        public RelayCommand AlgorithmOrderCommand { get; set; }

        private AskBidPriceType askBidType;

        public AskBidPriceType AskBidType
        {
            get
            {
                return askBidType;
            }
            set
            {
                // The field is written without a change notification. AskBidType and HeelPlate are
                // then both pushed onto every leg of the selected basket, so the two settings
                // travel together.
                askBidType = value;
                if (SelectedBasket != null)
                {
                    foreach (BasketLegTemplate item in SelectedBasket.Children)
                    {
                        item.AskBidType = AskBidType;
                        item.HeelPlate = HeelPlate;
                    }
                }
            }
        }

        private IEnumerable<AskBidPriceType> askBidTypeList;

        public IEnumerable<AskBidPriceType> AskBidTypeList
        {
            get
            {
                return askBidTypeList;
            }
            set
            {
                Set(() => AskBidTypeList, ref askBidTypeList, value);
            }
        }

        /// <summary>
        /// InitProperty replaces this with a fresh collection that has
        /// BasketTemplateList_CollectionChanged attached. Name-uniqueness checks, the search filter
        /// and clearing all work on this list.
        /// </summary>
        private DispatcherObservableCollection<BasketTemplate> basketTemplateList = new DispatcherObservableCollection<BasketTemplate>();

        public DispatcherObservableCollection<BasketTemplate> BasketTemplateList
        {
            get
            {
                return basketTemplateList;
            }
            set
            {
                Set(() => BasketTemplateList, ref basketTemplateList, value);
            }
        }

        /// <summary>
        /// A filtered view of BasketTemplateList. FilteBasketTemplateList rebuilds it on every
        /// search change and on every Add or Remove in the list.
        /// </summary>
        private List<BasketTemplate> basketTemplateResult;
        public List<BasketTemplate> BasketTemplateResult
        {
            get
            {
                return basketTemplateResult;
            }
            set
            {
                Set(() => BasketTemplateResult, ref basketTemplateResult, value);
            }
        }

        private IEnumerable<BasketTemplateType> basketTemplateTypeList;

        public IEnumerable<BasketTemplateType> BasketTemplateTypeList
        {
            get
            {
                return basketTemplateTypeList;
            }
            set
            {
                Set(() => BasketTemplateTypeList, ref basketTemplateTypeList, value);
            }
        }

        private List<BatchPriceType> batchPriceTypeList;
        public List<BatchPriceType> BatchPriceTypeList
        {
            get
            {
                return batchPriceTypeList;
            }
            set
            {
                Set(() => BatchPriceTypeList, ref batchPriceTypeList, value);
            }
        }

        private List<BatchStockAccount> batchStockAccountList;
        public List<BatchStockAccount> BatchStockAccountList
        {
            get
            {
                return batchStockAccountList;
            }
            set
            {
                Set(() => BatchStockAccountList, ref batchStockAccountList, value);
            }
        }

        /// <summary>
        /// Visible only when some market of the selected basket offers more than one share holder;
        /// SetBatchStockAccountList sets it.
        /// </summary>
        private Visibility shareHolderVisibility = Visibility.Collapsed;
        public Visibility ShareHolderVisibility
        {
            get
            {
                return shareHolderVisibility;
            }
            set
            {
                Set(() => ShareHolderVisibility, ref shareHolderVisibility, value);
            }
        }

        public RelayCommand<DataGrid> ChangeCheckCommand { get; set; }

        public RelayCommand ClearTemplateCommand { get; set; }

        private BasketTemplate currentTemplate;

        public BasketTemplate CurrentTemplate
        {
            get
            {
                return currentTemplate;
            }
            set
            {
                Set(() => CurrentTemplate, ref currentTemplate, value);
                // The basket editor is enabled whenever a template is current, whether it is
                // stored or new.
                IsEnableEditorBasket = value != null;
            }
        }

        public RelayCommand DeleteOrderTemplateCommand { get; set; }

        public RelayCommand<BasketTemplate> DeleteTemplateCommand { get; set; }

        private InstructionUser dispatcher;

        public InstructionUser Dispatcher
        {
            get
            {
                return dispatcher;
            }
            set
            {
                Set(() => Dispatcher, ref dispatcher, value);
            }
        }

        /// <summary>
        /// Holds a time of day only. Instruction baskets combine it with today's date, so the
        /// default 15:00 is sent as 15:00:00 on the day of sending.
        /// </summary>
        private TimeSpan endTime = new TimeSpan(15, 0, 0);
        public TimeSpan EndTime
        {
            get
            {
                return endTime;
            }
            set
            {
                Set(() => EndTime, ref endTime, value);
            }
        }

        public RelayCommand ETFToBasketCommand { get; set; }

        public RelayCommand ExportAllCommand { get; set; }

        public RelayCommand ExportCommand { get; set; }

        public RelayCommand ExportTemplateCommand { get; set; }

        private int heelPlate;

        public int HeelPlate
        {
            get
            {
                return heelPlate;
            }
            set
            {
                // This is the same push as in AskBidType: the pair is copied to every leg of the
                // selected basket.
                heelPlate = value;
                if (SelectedBasket != null)
                {
                    foreach (BasketLegTemplate item in SelectedBasket.Children)
                    {
                        item.AskBidType = AskBidType;
                        item.HeelPlate = HeelPlate;
                    }
                }
            }
        }
        public RelayCommand ImportCommand { get; set; }

        public RelayCommand InstructionOrderCommand { get; set; }
        public RelayCommand AlgoInstructionOrderCommand { get; set; }

        public string Description
        {
            get
            {
                // Returns an empty string when no basket is selected. Otherwise it counts the legs
                // and sums quantity times price per side. A leg with Price 0 or below uses its
                // last market price instead, so Quantity 200 with LastPrice 12.5 adds 2500. A leg
                // with neither price adds nothing, because Sum skips null values.
                if (SelectedBasket?.Children == null)
                {
                    return "";
                }
                else
                {
                    return $@"合计:[{SelectedBasket.Children.Count():N0}]笔  {string.Join("  ", SelectedBasket.Children.GroupBy(i => i.TRXSide).Select(i => $"{ i.Key.GetDescription()}金额:[{i.Sum(j => { double quantity = j.Quantity; double? price = j.Price > 0 ? j.Price : j.MarketData?.LastPrice; return price == null ? null : (quantity * price); }):N2}]元"))}(市价单按最新价格进行预估)";
                }
            }
        }
        private bool isEnableEditorBasket;
        public bool IsEnableEditorBasket
        {
            get
            {
                return isEnableEditorBasket;
            }
            set
            {
                Set(() => IsEnableEditorBasket, ref isEnableEditorBasket, value);
            }
        }

        private bool isLock;

        public bool IsLock
        {
            get
            {
                return isLock;
            }
            set
            {
                // Notifies, then copies the lock flag to every leg of the selected basket. The
                // SelectedBasket setter writes the field directly instead, so loading a basket
                // leaves its legs' flags as stored.
                Set(() => IsLock, ref isLock, value);
                if (SelectedBasket != null)
                {
                    foreach (BasketLegTemplate item in SelectedBasket.Children)
                    {
                        item.IsLock = value;
                    }
                }
            }
        }
        /// <summary>
        /// The form for the next leg. DoAddOrderTemplateCommand adds this object itself to the
        /// basket and then replaces it with a clone.
        /// </summary>
        private BasketLegTemplate newOrderTemplate = new BasketLegTemplate();


        public BasketLegTemplate NewOrderTemplate
        {
            get
            {
                return newOrderTemplate;
            }
            set
            {
                // The save handler moves from the old form to the new one. Removing it before
                // adding keeps it attached once, even when the same object is assigned again. The
                // form is tied to CurrentTemplate.
                if (newOrderTemplate != null)
                {
                    newOrderTemplate.PropertyChanged -= Order_PropertyChanged;
                }
                Set(() => NewOrderTemplate, ref newOrderTemplate, value);
                if (value != null)
                {
                    value.BasketTemplate = CurrentTemplate;
                    value.PropertyChanged -= Order_PropertyChanged;
                    value.PropertyChanged += Order_PropertyChanged;
                }
            }
        }

        private string newTemplateName = string.Empty;

        public string NewTemplateName
        {
            get
            {
                return newTemplateName;
            }
            set
            {
                Set(() => NewTemplateName, ref newTemplateName, value);
            }
        }

        public RelayCommand<Popup> OpenPopupCommand { get; set; }

        public RelayCommand OrderCommand { get; set; }

        private TRXCreditPositionType positionType;

        public TRXCreditPositionType PositionType
        {
            get
            {
                return positionType;
            }
            set
            {
                // Copied to every leg of the selected basket after the change notification.
                Set(() => PositionType, ref positionType, value);
                if (SelectedBasket != null)
                {
                    foreach (BasketLegTemplate item in SelectedBasket.Children)
                    {
                        item.PositionType = value;
                    }
                }
            }
        }
        public List<TRXCreditPositionType> PositionTypes { get; set; } = new List<TRXCreditPositionType>();

        private IEnumerable<Tuple<CsrProduct, CsrAccount>> productList;
        public IEnumerable<Tuple<CsrProduct, CsrAccount>> ProductList
        {
            get
            {
                return productList;
            }
            set
            {
                Set(() => ProductList, ref productList, value);
                // When the new list is not empty, the form gets the entry whose account ID equals
                // its current AccountID, or null when none matches.
                if (!value.IsEmpty())
                {
                    NewOrderTemplate.SetProduct(value.FirstOrDefault(i => i.Item2.AccountID == NewOrderTemplate.AccountID));
                }
            }
        }
        /// <summary>
        /// Pairs every account with its product by ProductID, before any filtering; a pair's
        /// product is null when no product matches. Legs look up their product here by AccountID.
        /// </summary>
        public IEnumerable<Tuple<CsrProduct, CsrAccount>> ProductListSource { get; private set; }
        private string searchBasketTemplate;

        public string SearchBasketTemplate
        {
            get
            {
                return searchBasketTemplate;
            }
            set
            {
                Set(() => SearchBasketTemplate, ref searchBasketTemplate, value);
                // Every edit of the search text refilters BasketTemplateResult.
                FilteBasketTemplateList();
            }
        }

        private BasketTemplate selectedBasket;

        public BasketTemplate SelectedBasket
        {
            get
            {
                return selectedBasket;
            }
            set
            {
                // Switching baskets first releases the old basket's legs: their own market
                // subscriptions, their save handlers, and their symbols registered with
                // HttpChannel.
                var oldBasket = selectedBasket;
                if (oldBasket != null && !oldBasket.Children.IsEmpty())
                {
                    Action unSubLegs = () =>
                    {
                        foreach (var item in oldBasket.Children)
                        {
                            item.UnSubMarket();
                            item.PropertyChanged -= Order_PropertyChanged;
                        }
                    };
                    // Re-selecting the same basket unsubscribes at once, so a late background pass
                    // cannot undo the subscription below.
                    if (oldBasket == value)
                    {
                        unSubLegs();
                    }
                    else
                    {
                        Task.Run(unSubLegs);
                    }
                    HttpChannel.UnSubStock(oldBasket.Children.Select(i => i.MdSymbol).ToList());
                }
                if (value != null)
                {
                    // Selecting a basket clears any half-typed new template name.
                    NewTemplateName = string.Empty;
                }
                Set(() => SelectedBasket, ref selectedBasket, value, true);
                if (value != null)
                {
                    if (!value.Children.IsEmpty())
                    {
                        // IsLock is set through its field, so the setter's loop does not overwrite
                        // the legs. The basket counts as locked when any leg is locked.
                        Set(() => IsLock, ref isLock, value.Children.Any(i => i.IsLock), false);
                        // Each leg subscribes to market data and borrows the form's product when
                        // it has none. It also gets the save handler exactly once.
                        foreach (BasketLegTemplate item in value.Children)
                        {
                            item.SubMarket();
                            if (item.Product == null)
                            {
                                item.Product = NewOrderTemplate.Product;
                            }
                            item.PropertyChanged -= Order_PropertyChanged;
                            item.PropertyChanged += Order_PropertyChanged;
                        }
                        // The symbols are registered in one HttpChannel call, and hasSubMarket
                        // records that subscriptions are live.
                        HttpChannel.SubStock(value.Children.Select(i => i.MdSymbol).ToList());
                        hasSubMarket = true;
                    }
                    // The form is pointed at the selected basket through ForeignID; a fresh form
                    // is created only if none exists.
                    if (NewOrderTemplate == null)
                    {
                        NewOrderTemplate = new BasketLegTemplate() { ForeignID = value.ID, IsInit = true };
                    }
                    else
                    {
                        NewOrderTemplate.ForeignID = value.ID;
                    }
                    CurrentTemplate = value;
                    // AskBidType and HeelPlate are read from the first leg, falling back to
                    // default and 0 for an empty basket. They are written through their fields, so
                    // the setters do not push them back onto the legs.
                    Set(() => AskBidType, ref askBidType, value.Children.FirstOrDefault()?.AskBidType ?? default(AskBidPriceType));
                    Set(() => HeelPlate, ref heelPlate, value.Children.FirstOrDefault()?.HeelPlate ?? 0);
                    // The batch price types and share holders are rebuilt from the new legs. The
                    // share holders use the first leg's account ID, or 0.
                    SetBatchPriceType();
                    SetBatchStockAccountList((SelectedBasket?.Children.FirstOrDefault())?.AccountID ?? 0);
                }
                else if (oldBasket != null)
                {
                    // Clearing the selection keeps the old basket's settings but starts a new,
                    // unnamed template with a fresh GUID. DoAddTemplateCommand later names and
                    // adds it, and TemplateNameFocus uses this path.
                    var newBasket = new BasketTemplate
                    {
                        Amount = oldBasket.Amount,
                        BasketSwitchTotalType = oldBasket.BasketSwitchTotalType,
                        BasketTemplateType = oldBasket.BasketTemplateType,
                        IsAmount = oldBasket.IsAmount,
                        IsCount = oldBasket.IsCount,
                        IsSelected = oldBasket.IsSelected,
                        IsTotal = oldBasket.IsTotal,
                        IsWeight = oldBasket.IsWeight,
                        Quantity = oldBasket.Quantity,
                        UserName = oldBasket.UserName,
                        ID = Guid.NewGuid().ToString()
                    };
                    CurrentTemplate = newBasket;
                }
                if (NewOrderTemplate != null)
                {
                    NewOrderTemplate.BasketTemplate = value;
                    if (value != null)
                    {
                        // The account type of the first leg's product switches the view's
                        // AccountType when it differs. A result of 0 means the basket gives no
                        // account type, and AccountType is left as it is.
                        Structs.AccountType accountType = value.Children.FirstOrDefault()?.Product?.Item2?.AccountType ?? 0;
                        if (accountType != 0 && accountType != AccountType)
                        {
                            AccountType = accountType;
                        }
                        var product = value.Children.FirstOrDefault()?.Product;
                        if (product != null)
                        {
                            NewOrderTemplate.SetProduct(product);
                        }
                    }
                }
                // After this setter CurrentTemplate is never null, so later commands can read its
                // Children and Name.
                if (CurrentTemplate == null)
                {
                    CurrentTemplate = new BasketTemplate();
                }
            }
        }
        public RelayCommand SwitchTotalCommand { get; set; }

        public InstructionUser Trader
        {
            get
            {
                return trader;
            }
            set
            {
                Set(() => Trader, ref trader, value);
            }
        }
        private TRXSide side;
        public TRXSide Side
        {
            get
            {
                return side;
            }
            set
            {
                // Written without notification, then copied to every leg of the selected basket as
                // TRXSide.
                side = value;
                if (SelectedBasket != null)
                {
                    foreach (BasketLegTemplate item in SelectedBasket.Children)
                    {
                        item.TRXSide = value;
                    }
                }
            }
        }
        private bool skipDownLimit;

        public bool SkipDownLimit
        {
            get
            {
                return skipDownLimit;
            }
            set
            {
                Set(() => SkipDownLimit, ref skipDownLimit, value);
            }
        }
        private bool skipSuspension;

        public bool SkipSuspension
        {
            get
            {
                return skipSuspension;
            }
            set
            {
                Set(() => SkipSuspension, ref skipSuspension, value);
            }
        }
        private bool skipUpLimit;

        public bool SkipUpLimit
        {
            get
            {
                return skipUpLimit;
            }
            set
            {
                Set(() => SkipUpLimit, ref skipUpLimit, value);
            }
        }
        private TimeSpan startTime = new TimeSpan(9, 0, 0);
        public TimeSpan StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                Set(() => StartTime, ref startTime, value);
            }
        }

        public CallBackCommand StockCallBack { get; set; }

        private IEnumerable<EX_Stock> stockList;
        public IEnumerable<EX_Stock> StockList
        {
            get
            {
                return stockList;
            }
            set
            {
                Set(() => StockList, ref stockList, value);
            }
        }

        /// <summary>
        /// Starts with the sides of the default cash account type; the AccountType setter
        /// replaces it.
        /// </summary>
        private IEnumerable<TRXSide> tRXSideList = new[] { TRXSide.BUY, TRXSide.SELL };
        private InstructionUser trader;
        private string currentDescription;
        /// <summary>
        /// Serves one page of the stock search. It keeps stocks whose MdSymbol or PinYin contains
        /// the filter, or all stocks when the filter is empty, and drops SH_WARRANT and SZ_WARRANT
        /// securities. Results are ordered by Symbol length, then by where the filter first appears
        /// in MdSymbol and PinYin, then by MdSymbol. Pages start at 0, so pageNum 2 with pageSize
        /// 20 skips 40 entries and returns up to 20.
        /// </summary>
        private IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            return DataCoach.Instance.GetData<EX_Stock>().Where(i => filter.IsEmpty() || i.MdSymbol.Contains(filter) || i.PinYin.Contains(filter)).Where(i => i.SecurityTypeCode != StockType.SH_WARRANT && i.SecurityTypeCode != StockType.SZ_WARRANT).OrderBy(i => i.Symbol.Length).ThenBy(i => i.MdSymbol.IndexOf(filter)).ThenBy(i => i.PinYin.IndexOf(filter)).ThenBy(i => i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }
        /// <summary>
        /// The multiplier applied to each checked leg's quantity when orders are built, and to the
        /// running total in CurrentDescription. A value of 1 leaves quantities unchanged.
        /// </summary>
        private double copies = 1;

        public double Copies
        {
            get
            {
                return copies;
            }
            set
            {
                Set(() => Copies, ref copies, value);
            }
        }

        public IEnumerable<TRXSide> TRXSideList
        {
            get
            {
                return tRXSideList;
            }
            set
            {
                Set(() => TRXSideList, ref tRXSideList, value);
            }
        }

        public string CurrentDescription
        {
            get
            {
                return currentDescription;
            }
            set
            {
                Set(() => CurrentDescription, ref currentDescription, value);
            }
        }
        public void DoImportCommand(string path = null)
        {
            // With no path the user picks an Excel file; cancelling the dialog leaves path null,
            // and nothing happens.
            if (path == null)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.DefaultExt = "*.xlsx";
                openFileDialog.AddExtension = true;
                openFileDialog.Filter = "Microsoft Excel 文件|*.xlsx|Excel 模板|*.xltx|Excel 启用宏的模板|*.xltm";
                openFileDialog.CheckPathExists = true;
                if (openFileDialog.ShowDialog() == true)
                {
                    path = openFileDialog.FileName;
                }
            }
            if (path != null)
            {


                // The first LoadingView delegate parses the file into a basket name and its legs;
                // the second validates and stores them.
                LoadingView.Show(
                    changTitle =>
                    {
                        changTitle("模板解析");
                        return ExcelHelper.ImportBasket(this, path, ms => DataCoach.Instance.GetStock(ms));
                    },
                    import =>
                    {

                        // A null parse result is ignored. Any leg whose market and symbol match no
                        // stock aborts the import with a message listing each one.
                        if (import != null)
                        {
                            var messages = import.Item2.Where(i => i.Stock == null).Select(i => $"市场:[{i.MarketType.GetDescription()}],代码:[{i.Symbol}]不存在");
                            if (!messages.IsEmpty())
                            {
                                MessageBoxEx.Show($"模板中存在异常数据，具体信息如下\r\n{string.Join("\r\n", messages.ToArray())}\r\n请修改模板!", "模板错误", MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None);
                                return;
                            }
                            var orders = import.Item2;
                            // All legs must share one AccountID; two distinct IDs stop the import.
                            var accounts = orders.Select(i => i.AccountID).Distinct();
                            if (accounts.Count() > 1)
                            {
                                Toast.Show("[交易单元]不唯一,导入失败");
                                return;
                            }
                            var index = 1;
                            if (!orders.IsEmpty())
                            {
                                var name = import.Item1;
                                var isReplace = false;
                                // A name that is already used gets a counter suffix: if Basket and
                                // Basket(1) both exist, the new template is named Basket(2).
                                while (BasketTemplateList.Contains(i => i.Name == name))
                                {
                                    name = $"{import.Item1}({index++})";
                                }

                                // The first leg decides the template type: Quantity 0 makes a
                                // weight basket, and any positive quantity makes a count basket.
                                var basket = new BasketTemplate
                                {
                                    Name = name,
                                    UserName = LoginInfo.UserName,
                                    IsWeight = orders.First().Quantity == 0,
                                    IsCount = orders.First().Quantity > 0,
                                    BasketTemplateType = orders.First().Quantity > 0 ? BasketTemplateType.Count : BasketTemplateType.Weight
                                };
                                // A current template must exist and the user must confirm;
                                // otherwise nothing is stored. The form's product is read before
                                // the template is added and written back afterwards, and the
                                // template is written on a worker task.
                                if (CurrentTemplate != null && MessageBoxEx.Show($"是否导入篮子?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                                {
                                    var product = NewOrderTemplate.Product;
                                    BasketTemplateList.Add(basket);
                                    NewOrderTemplate.Product = product;
                                    Task.Run(() =>
                                    {
                                        SqliteHelper.Instance(DBFileType.Durable).Add(basket);
                                    });
                                }
                                else
                                {
                                    return;
                                }
                                // The second pass stamps each leg with the user, the new
                                // template's ID and the form's product. A leg whose MdSymbol
                                // already exists in the template is either replaced or skipped, as
                                // isReplace decides; replacing removes the older legs from the UI
                                // and the store.
                                LoadingView.Show(
                                    changeTitle =>
                                    {
                                        var skipped = new List<BasketLegTemplate>();
                                        foreach (var item in orders)
                                        {
                                            var legs = basket.Children.Where(i => i.MdSymbol == item.MdSymbol).ToList();
                                            if (!legs.IsEmpty())
                                            {
                                                if (isReplace)
                                                {
                                                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                                                    {
                                                        basket.Children.RemoveRange(legs);
                                                    });
                                                    Task.Run(() =>
                                                    {
                                                        SqliteHelper.Instance(DBFileType.Durable).DeleteList(legs);
                                                    });
                                                }
                                                else
                                                {
                                                    skipped.Add(item);
                                                    continue;
                                                }
                                            }
                                            item.UserName = LoginInfo.UserName;
                                            item.ForeignID = basket.ID;
                                            item.Product = NewOrderTemplate.Product;
                                        }
                                        if (!isReplace)
                                        {
                                            orders = orders.RemoveRange(skipped);
                                        }
                                        // The remaining legs are stored on a worker task and
                                        // appended to the template on the UI thread. The template
                                        // then gets its save handler and becomes the selected
                                        // basket, which subscribes its legs.
                                        Task.Run(() =>
                                        {
                                            SqliteHelper.Instance(DBFileType.Durable).AddList(orders);
                                        });
                                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                                        {
                                            basket.Children.AddRange(orders);
                                            orders.ForEach(i => i.BasketTemplate = basket);
                                            Toast.Show($"导入成功:[{orders.Count()}]条记录");
                                            basket.PropertyChanged += Basket_PropertyChanged;
                                            SelectedBasket = basket;
                                        });
                                    }, "正在导入");
                            }
                        }
                    }, "正在加载");
            }
        }

        public override void ViewIn()
        {
            base.ViewIn();
            // Assigning SelectedBasket to itself re-runs its setter, which releases and then
            // subscribes the legs again. This happens only after ViewOut has cleared hasSubMarket.
            if (!hasSubMarket)
            {
                SelectedBasket = SelectedBasket;
            }
        }

        public override void ViewOut()
        {
            base.ViewOut();
            // Each leg's symbol is unregistered from HttpChannel one by one, and hasSubMarket is
            // cleared so that ViewIn subscribes again.
            if (SelectedBasket != null && !SelectedBasket.Children.IsEmpty())
            {
                foreach (var item in SelectedBasket.Children)
                {
                    HttpChannel.UnSubStock(item.MdSymbol);
                }
            }
            hasSubMarket = false;
        }

        internal void TemplateNameFocus()
        {
            // Clearing the selection makes CurrentTemplate a new unnamed template copied from the
            // previous basket, ready for a name to be typed.
            SelectedBasket = null;
        }

        private void Basket_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var template = sender as BasketTemplate;
            // Only the selected basket is saved, and Description changes never trigger a save.
            if (template != null && template == SelectedBasket && e.PropertyName != nameof(Description))
            {
                this.DelaySave<BasketTemplate>(sender);
            }
        }

        /// <summary>
        /// A changed leg of the selected basket is saved; the new-order form is not a stored leg.
        /// </summary>
        private void Order_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var leg = sender as BasketLegTemplate;
            if (leg != null && leg != NewOrderTemplate && leg.BasketTemplate == SelectedBasket)
            {
                this.DelaySave<BasketLegTemplate>(sender);
            }
        }

        private void BasketTemplateChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            var template = sender as BasketLegTemplate;
            // Saves through DelaySave when sender is a BasketLegTemplate that belongs to the
            // selected basket.
            if (template != null && template.BasketTemplate == SelectedBasket)
            {
                this.DelaySave<BasketLegTemplate>(sender);
            }
        }

        private void BasketTemplateList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {

            // Keeps the Children collection handlers in step with the template list. Each added
            // template gets Legs_CollectionChanged and BasketTemplateChanged attached once, and
            // removal detaches both. Every change also refilters the search result.
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    {
                        foreach (BasketTemplate item in e.NewItems)
                        {
                            item.Children.As<DispatcherObservableCollection<BasketLegTemplate>>().CollectionChanged -= Legs_CollectionChanged;
                            item.Children.As<DispatcherObservableCollection<BasketLegTemplate>>().CollectionChanged += Legs_CollectionChanged;
                            item.Children.As<DispatcherObservableCollection<BasketLegTemplate>>().CollectionChanged -= BasketTemplateChanged;
                            item.Children.As<DispatcherObservableCollection<BasketLegTemplate>>().CollectionChanged += BasketTemplateChanged;
                        }
                        break;
                    }
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    {
                        if (e.OldItems != null)
                        {
                            foreach (BasketTemplate item in e.OldItems)
                            {
                                item.Children.As<DispatcherObservableCollection<BasketLegTemplate>>().CollectionChanged -= Legs_CollectionChanged;
                                item.Children.As<DispatcherObservableCollection<BasketLegTemplate>>().CollectionChanged -= BasketTemplateChanged;
                            }
                        }
                        break;
                    }
            }
            FilteBasketTemplateList();
        }

        /// <summary>
        ///批量操作 价格类型改变
        /// </summary>
        /// <param name="market"></param>
        /// <param name="selectedPriceType"></param>
        private void BatchPriceType_BatchPriceTypeSelectedChanged(TRXMarket market, PriceType selectedPriceType)
        {
            // Only legs in the given market take the chosen price type; legs of other markets keep
            // theirs.
            if (SelectedBasket != null)
            {
                foreach (var leg in SelectedBasket.Children)
                {
                    if (leg.MarketType == market)
                    {
                        leg.PriceType = selectedPriceType;
                    }
                }
            }
        }

        /// <summary>
        ///批量操作 股东账户改变
        /// </summary>
        /// <param name="market"></param>
        /// <param name="selectedCsrShareHolder"></param>
        private void BatchStockAccount_BatchBatchStockAccountSelectedChanged(TRXMarket market, CsrShareHolder selectedCsrShareHolder)
        {
            if (SelectedBasket != null)
            {
                foreach (var leg in SelectedBasket.Children)
                {
                    if (leg.MarketType == market)
                    {
                        // Each leg of that market takes the first entry in its own share-holder
                        // list whose StockAccount equals the chosen one's; when nothing matches,
                        // the result is null.
                        leg.SelectedShareHolder = leg.ShareHolderList.FirstOrDefault(i => i.StockAccount == selectedCsrShareHolder?.StockAccount);
                    }
                }
            }
        }

        /// <summary>
        /// 检查篮子信息完整性
        /// </summary>
        /// <param name="legs"></param>
        private bool CheckBasket(List<BasketLegTemplate> legs)
        {
            // A null list fails without a message. The rules are checked in order, and the first
            // failure shows one toast: a duplicate MdSymbol across legs, a missing product, a
            // margin leg with an Unknown position type, a side outside TRXSideList, a priced leg
            // with zero quantity, or a missing price type.
            if (legs == null) return false;
            var dunplate = legs.GetDuplicate(i => i.MdSymbol);
            if (dunplate != null)
            {
                Toast.Show($"重复代码[{dunplate.Symbol}]");
                return false;
            }
            foreach (var leg in legs)
            {
                if (leg.Product == null)
                {
                    Toast.Show("[产品]不能为空");
                    return false;
                }
                if (leg.Product.Item2.AccountType == Structs.AccountType.Margin && leg.PositionType == TRXCreditPositionType.Unknown)
                {
                    Toast.Show($"名称:[{leg.Stock.ShortName}],头寸类型不能为[{leg.PositionType.GetDescription()}]!");
                    return false;
                }

                // TRXSideList follows AccountType, so a margin side such as ShortSell fails while
                // AccountType is Stock.
                if (!TRXSideList.Contains(leg.TRXSide))
                {
                    Toast.Show($"产品[{leg.Product.Item1.ShortName}],不允许进行方向:[{leg.TRXSide.GetDescription()}]交易!");
                    return false;
                }

                // Zero quantity fails only when a positive price is set; a zero-quantity leg with
                // no price passes here.
                if (leg.Quantity == 0 && leg.Price > 0)
                {
                    Toast.Show($"名称:[{leg.Stock.ShortName}],代码:[{leg.Stock.Symbol}],方向:[{leg.TRXSide.GetDescription()}],委托数量:[0],不能下单!");
                    return false;
                }
                if (leg.PriceType == null)
                {
                    Toast.Show($"[{leg.Stock.ShortName}]报价方式不能为空");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查订单是否可以下达
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool CheckOrder(out string message)
        {
            // Checks the form before it is added: it needs a stock, a product, no leg in
            // CurrentTemplate with the same MdSymbol, and a price type. On success message is
            // empty.
            if (NewOrderTemplate.Stock == null)
            {
                message = "请选择[代码]";
                return false;
            }
            if (NewOrderTemplate.Product == null)
            {
                message = "请选择[产品]";
                return false;
            }

            if (CurrentTemplate.Children.Contains(i => i.MdSymbol == NewOrderTemplate.MdSymbol))
            {
                message = $"[{NewOrderTemplate.Stock.ShortName}]重复加入";
                return false;
            }
            if (NewOrderTemplate.PriceType == null)
            {
                message = "[报价方式]不能为空";
                return false;
            }

            message = string.Empty;
            return true;
        }
        /// <summary>
        /// 创建订单
        /// </summary>
        /// <param name="isAlgo">指定订单是否是算法单</param>
        /// <returns></returns>
        private List<BasketLegTemplate> CreateLegs(bool isAlgo)
        {
            // Works on the checked legs of CurrentTemplate. Each one is copied property by
            // property into a new BasketLegTemplate, so the quantity, price and price-type changes
            // below are made on copies.
            var legs = CurrentTemplate.Children.Where(i => i.IsSelected == true).ToList();
            var sl = legs.Select(i =>
              {
                  var nl = new BasketLegTemplate();
                  foreach (var item in typeof(BasketLegTemplate).GetProperties().Where(j => j.CanWrite && j.CanWrite))
                  {
                      item.FastSetValue(nl, item.FastGetValue(i));
                  }
                  nl.IsAlgo = isAlgo;
                  return nl;
              }).ToList();
            var isAlgoChange = false;
            if (isAlgo)
            {
                // For algorithm orders with any LIMIT leg, the user may choose to convert; a yes
                // sets isAlgoChange.
                var hasLimitOrder = sl.Any(i => i.PriceType == PriceType.LIMIT);
                if (hasLimitOrder && MessageBoxEx.Show("您当前算法下单\r\n订单中含有[限价单]\r\n是否将价格类型[限价单]转为[市价单]？", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    isAlgoChange = true;
                }
            }
            //使用当前页面的价格覆盖模板默认的下单价格
            foreach (var item in sl)
            {
                var original = legs.FirstOrDefault(i => i.ID == item.ID);
                item.Quantity = original.Quantity;
                item.Price = original.Price;
                item.PriceType = original.PriceType;
                // With isAlgoChange set, every copy is sent as BEST5_OR_CANCEL, whatever its price
                // type was.
                if (isAlgoChange)
                {
                    item.PriceType = PriceType.BEST5_OR_CANCEL;
                }
            }
            //份数设置
            if (Copies != 1)
            {
                // Scales quantities and rounds them down to whole lots: Quantity 300 with Copies
                // 1.5 and LotSize 100 gives 450, then 400. With LotSize 0 the quantity stays 450.
                sl.ForEach(i =>
                {
                    i.Quantity = (long)(Copies * i.Quantity);
                    if (i.LotSize > 0)
                    {
                        i.Quantity = (i.Quantity / i.LotSize) * i.LotSize;
                    }
                });
            }
            // Each skip option removes legs in that status and records how many were removed. The
            // counts come from the checked stored legs, and one toast lists every status that
            // removed something.
            var skippedByStatus = new Dictionary<StockStatus, int>();
            var skipCount = 0;
            if (SkipSuspension)
            {
                sl = sl.Where(i => i.StockStatus != StockStatus.Stop).ToList();
                skipCount = legs.Count(i => i.StockStatus == StockStatus.Stop);
                if (skipCount > 0)
                {
                    skippedByStatus.Add(StockStatus.Stop, skipCount);
                }
            }
            if (SkipUpLimit)
            {
                sl = sl.Where(i => i.StockStatus != StockStatus.UpLimit).ToList();
                skipCount = legs.Count(i => i.StockStatus == StockStatus.UpLimit);
                if (skipCount > 0)
                {
                    skippedByStatus.Add(StockStatus.UpLimit, skipCount);
                }
            }
            if (SkipDownLimit)
            {
                sl = sl.Where(i => i.StockStatus != StockStatus.DownLimit).ToList();
                skipCount = legs.Count(i => i.StockStatus == StockStatus.DownLimit);
                if (skipCount > 0)
                {
                    skippedByStatus.Add(StockStatus.DownLimit, skipCount);
                }
            }
            if (skippedByStatus.Any())
            {
                Toast.Show(string.Join(" ", skippedByStatus.Select(i => $"剔除[{i.Key.GetDescription()} [{i.Value}]条]")));
            }
            //检查是否存在零下单
            if (sl.Any(i => i.Quantity == 0))
            {
                // On yes, zero-quantity legs are dropped, and if nothing remains the method shows
                // a toast and returns null. On no, sl is set to null.
                if (MessageBoxEx.Show("订单中包含[委托数量]为[0]的订单\r\n是否自动跳过?\r\n否则停止下单", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    sl = sl.Where(i => i.Quantity > 0).ToList();
                    if (sl.IsEmpty())
                    {
                        Toast.Show("无可下订单");
                        return null;
                    }
                }
                else
                {
                    sl = null;
                }
            }
            // Limit legs priced 0 get the same choice. A yes keeps the legs that have a positive
            // price or a non-limit type.
            if (sl.Contains(i => i.PriceType == PriceType.LIMIT && i.Price == 0))
            {
                if (MessageBoxEx.Show("订单中包含[价格]为[0]的订单\r\n是否自动跳过?\r\n否则停止下单", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    sl = sl.Where(i =>
                    {
                        if (i.Price > 0 || i.PriceType != PriceType.LIMIT)
                        {
                            return true;
                        }
                        return false;
                    }).ToList();
                    if (sl.IsEmpty())
                    {
                        Toast.Show("无可下订单");
                        return null;
                    }
                }
                else
                {
                    sl = null;
                }
            }
            // A null result means the user stopped or nothing was left; both order commands stop
            // on it.
            return sl;
        }

        /// <summary>
        /// 创建算账户列表
        /// </summary>
        private void CreateProductList()
        {
            // ProductListSource pairs each account with its product. ProductList keeps only pairs
            // of the current AccountType whose trade unit has a status notice that is neither
            // Frozen nor Unknown. This runs at start-up and again on every trade-unit status
            // notice.
            var products = DataCoach.Instance.GetDataList<CsrProduct>();
            ProductListSource = DataCoach.Instance.GetDataList<CsrAccount>().Select(i => new Tuple<CsrProduct, CsrAccount>(products.FirstOrDefault(j => i?.ProductID == j?.ProductID), i));
            ProductList = ProductListSource?.Where(i =>
            {
                var tradeUnit = DataCoach.Instance.GetDataList<TRXTradeUnitConnStatusNotice>().FirstOrDefault(j => j.TradeUnit == i.Item2.AccountID);
                return i.Item2?.AccountType == AccountType && tradeUnit != null && tradeUnit.Status != TRXTradeUnitStatus.Frozen && tradeUnit.Status != TRXTradeUnitStatus.Unknown;
            });
            // Every leg of every template then takes the pair that matches its AccountID; a leg
            // with no match keeps its product.
            if (!BasketTemplateList.IsEmpty())
            {
                foreach (var item in BasketTemplateList)
                {
                    foreach (var _item in item.Children)
                    {
                        var account = ProductListSource.FirstOrDefault(i => i.Item2?.AccountID == _item.AccountID);
                        if (account != null)
                        {
                            _item.SetProduct(account);
                        }
                    }
                }
            }
        }

        private void DelaySave<T>(object sender)
        {
            // Coalesces saves per object. The first change creates a DelayNotification whose
            // callback writes the value with Update when it is a T, then removes the map entry.
            // Every change, including the first, sets Value to the sender, and T decides which
            // type the callback writes.
            if (!TempateChangedDelayNotificationMap.ContainsKey(sender))
            {
                TempateChangedDelayNotificationMap.TryAdd(sender, new DelayNotification<object>(
                    value =>
                    {
                        if (value is T)
                        {
                            DelayNotification<object> delayNotification;
                            var o = (T)value;
                            SqliteHelper.Instance(DBFileType.Durable).Update(o);
                            TempateChangedDelayNotificationMap.TryRemove(value, out delayNotification);
                        }
                    }, false, 1000, false));
            }
            if (TempateChangedDelayNotificationMap.TryGetValue(sender, out DelayNotification<object> delayNotification1))
            {
                delayNotification1.Value = sender;
            }
        }

        private void DoAddOrderTemplateCommand()
        {
            string message;
            if (!CheckOrder(out message))
            {
                Toast.Show(message);
                return;
            }
            // In a weight basket the new weight may not exceed what is left of 100%: with
            // LeftWeight 0.3, a weight of 0.35 is rejected.
            if (NewOrderTemplate.Weight > CurrentTemplate.LeftWeight && CurrentTemplate.BasketTemplateType == BasketTemplateType.Weight)
            {
                Toast.Show($"总权重不得大于[100%],剩余权重[{CurrentTemplate.LeftWeight:P2}]");
                return;
            }
            // With no basket selected, the typed name creates one first. If that fails, for
            // example on a duplicate name, nothing is added.
            if (SelectedBasket == null)
            {
                if (NewTemplateName.IsEmpty() && SelectedBasket == null)
                {
                    Toast.Show("[新模板名称]不能为空");
                    return;
                }
                DoAddTemplateCommand();
                if (SelectedBasket == null)
                {
                    return;
                }
            }
            // In a weight basket the leg's Amount is the basket amount times its weight, so 100000
            // and 0.2 give 20000. In an average basket the amount is split evenly over the
            // existing legs plus the new one, and every existing leg is rewritten: 100000 over 3
            // legs plus this one gives 25000 each.
            switch (CurrentTemplate.BasketTemplateType)
            {
                case BasketTemplateType.Weight:
                    NewOrderTemplate.Amount = CurrentTemplate.Amount * NewOrderTemplate.Weight;
                    break;
                case BasketTemplateType.Average:
                    var count = CurrentTemplate.Children.Count + 1;
                    NewOrderTemplate.Amount = (long)(CurrentTemplate.Amount / count);
                    CurrentTemplate.Children.ForEach(i =>
                    {
                        i.Amount = (long)(CurrentTemplate.Amount / count);
                    });
                    break;
            }
            // The form derives its price, renews its market subscription and rounds. It is then
            // checked again in this final state before it is added.
            NewOrderTemplate.CreatePrice();
            NewOrderTemplate.PropertyChanged -= Order_PropertyChanged;
            NewOrderTemplate.PropertyChanged += Order_PropertyChanged;
            NewOrderTemplate.UnSubMarket();
            NewOrderTemplate.SubMarket();
            NewOrderTemplate.Round();
            if (!CheckOrder(out message))
            {
                Toast.Show(message);
                return;
            }
            // The form object itself becomes the stored leg and is written on the calling thread.
            // The form is then replaced by a JSON deep clone with a new ID, so the next leg starts
            // from the same settings under its own identity.
            CurrentTemplate.Children.Add(NewOrderTemplate);

            SqliteHelper.Instance(DBFileType.Durable).Add(NewOrderTemplate);

            NewOrderTemplate = NewOrderTemplate.DeepCloneJson();
            NewOrderTemplate.ID = Guid.NewGuid().ToString();
            NewOrderTemplate.BasketTemplate = CurrentTemplate;
            HttpChannel.SubStock(NewOrderTemplate.MdSymbol);
        }

        private void DoAddTemplateCommand()
        {
            // The trimmed name must be unique among all templates. The current template, which the
            // SelectedBasket setter prepared as a new one, is named, hooked for saves, added and
            // selected. It is then written on a worker task with errors logged.
            NewTemplateName = NewTemplateName.Trim();
            if (BasketTemplateList.Contains(i => i.Name == NewTemplateName))
            {
                Toast.Show($"模板名称[{NewTemplateName}]已存在");
                return;
            }
            CurrentTemplate.Name = NewTemplateName;
            CurrentTemplate.UserName = LoginInfo.UserName;
            CurrentTemplate.PropertyChanged += Basket_PropertyChanged;
            BasketTemplateList.Add(CurrentTemplate);
            SelectedBasket = CurrentTemplate;
            Task.Run(() =>
            {
                try
                {
                    SqliteHelper.Instance(DBFileType.Durable).Add(CurrentTemplate);
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(ex);
                }
            });
            NewTemplateName = "";
        }

        /// <summary>
        /// 篮子算法下单
        /// </summary>
        private void DoAlgorithmOrderCommand()
        {
            // Builds algorithm legs, validates them, and has the algorithm dialog fill p; only a
            // confirmed dialog sends the basket.
            var legs = CreateLegs(isAlgo: true);
            if (CheckBasket(legs))
            {
                if (legs == null)
                {
                    return;
                }
                if (legs.IsEmpty())
                {
                    Toast.Show("[未选中]任何订单");
                    return;
                }
                var p = new TRXAlgoParameters();
                if (UcAlgorithmOrder.Show(p, DataCoach.Instance.GetAccount(NewOrderTemplate.AccountID), legs, false) == true)
                {
                    var source = HttpChannel.BasketOrders(new TRXBasketOrder
                    {
                        TradeUnit = NewOrderTemplate.AccountID,
                        Legs = legs.Select(i =>
                       {
                           // Margin products send their position type; other products send
                           // Unknown.
                           var creditPositionType = i.Product.Item2.AccountType == Structs.AccountType.Margin ? i.PositionType : TRXCreditPositionType.Unknown;
                           if (i.TRXSide is TRXSide.BuyRepay)
                           {
                               //券商不允许指定清仓/平仓的方向头寸
                               creditPositionType = TRXCreditPositionType.Unknown;
                           }
                           return new TRXBasketLeg
                           {
                               Market = i.MarketType,
                               Symbol = i.Stock.Symbol,
                               Price = i.Price,
                               PriceType = i.GetPriceType(),
                               Quantity = i.Quantity,
                               Side = i.TRXSide,
                               HKStockLotType = i.GetOrderLotType(),
                               CreditPositionType = creditPositionType,
                               StockAccount = i.StockAccount
                           };
                       }).ToList(),
                        AlgoParameters = p
                    });
                    // A non-null result holds the new basket ID and the per-leg order IDs. The
                    // order tab is selected and history is recorded: one entry for the basket, and
                    // one per order ID paired with legs by position, so the second ID belongs to
                    // legs[1].
                    if (source != null)
                    {
                        ImplementationVM.UserNewBasketID = source.Item1;
                        tabIndex.TabSelectedIndex = 1;
                        DataCoach.Instance.Add(new BasketOrderHistory
                        {
                            BasketID = source.Item1,
                            BasketName = CurrentTemplate.Name
                        });
                        foreach (var orderID in source.Item2)
                        {
                            DataCoach.Instance.Add(new BasketOrderHistory
                            {
                                BasketID = orderID,
                                BasketName = CurrentTemplate.Name,
                                BasketLegTemplateID = legs[source.Item2.IndexOf(orderID)].ID
                            });

                        }
                    }
                }
            }
        }

        private void DoChangeCheckCommand(DataGrid obj)
        {
            // Every selected row takes the inverse of the focused row's check state. If the
            // focused row is checked, all selected rows become unchecked; a null state is copied
            // as null.
            var boolx = ((BasketLegTemplate)obj.SelectedItem).IsSelected;
            foreach (var item in obj.SelectedItems)
            {
                ((BasketLegTemplate)item).IsSelected = boolx == null ? null : !boolx.Value;
            }
        }

        private void DoClearTemplateCommand()
        {
            if (MessageBoxEx.Show("是否清空篮子模板?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                LoadingView.Show(
                   changeTitle =>
                   {
                       // Templates are removed from last to first. In the loading delegate each
                       // one is disposed and its legs and then itself are deleted from the store,
                       // while unsubscription and removal from the list are posted to the UI
                       // thread.
                       for (int i = BasketTemplateList.Count; i > 0; i--)
                       {
                           var item = BasketTemplateList[i - 1];
                           item.Dispose();
                           if (!item.Children.IsEmpty())
                           {
                               SqliteHelper.Instance(DBFileType.Durable).DeleteList(item.Children);
                           }
                           SqliteHelper.Instance(DBFileType.Durable).Delete(item);
                           DispatcherHelper.CheckBeginInvokeOnUI(() =>
                           {
                               if (!item.Children.IsEmpty())
                               {
                                   HttpChannel.UnSubStock(item.Children.Select(x => x.MdSymbol).ToList());
                               }
                               BasketTemplateList.Remove(item);
                           });
                       }
                   }, "清空篮子模板");
            }
        }

        private void DoDeleteOrderTemplateCommand()
        {
            // selectedItems is a deferred query over the selected basket's checked legs.
            var selectedItems = SelectedBasket.Children.Where(i => i.IsSelected == true);
            if (!selectedItems.IsEmpty())
            {
                if (MessageBoxEx.Show("是否删除选中的模板内容?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    LoadingView.Show(
                    changeTitle =>
                    {
                        // The store delete runs in the loading delegate; disposing, unsubscribing
                        // and removal from the basket run on the UI thread.
                        SqliteHelper.Instance(DBFileType.Durable).DeleteList(selectedItems);
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            selectedItems.ForEach(i => i.Dispose());
                            HttpChannel.UnSubStock(selectedItems.Select(i => i.MdSymbol).ToList());
                            SelectedBasket.Children.RemoveRange(selectedItems);
                        });
                    }, "正在删除");
                }
            }
        }

        private void DoDeleteTemplateCommand(BasketTemplate item)
        {
            // After confirmation the template is disposed, and its legs are deleted from the store
            // before the template itself. On the UI thread its symbols are then unregistered and
            // it leaves the list.
            if (MessageBoxEx.Show($"是否删除模板:[{item.Name}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                LoadingView.Show(
                    changeTitle =>
                    {
                        item.Dispose();
                        if (!item.Children.IsEmpty())
                        {
                            SqliteHelper.Instance(DBFileType.Durable).DeleteList(item.Children);
                        }
                        SqliteHelper.Instance(DBFileType.Durable).Delete(item);
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            if (!item.Children.IsEmpty())
                            {
                                HttpChannel.UnSubStock(item.Children.Select(x => x.MdSymbol).ToList());
                            }
                            BasketTemplateList.Remove(item);
                        });
                    }, $"删除[{item.Name}]");
            }
        }

        private void DoETFToBasketCommand()
        {

            var etf = ETFToBasket.Show();
            // A null result leaves everything unchanged.
            if (etf != null)
            {
                //创建篮子
                var etfName = $"{etf.ETFSecurity.Stock.ShortName}[{etf.ETFSecurity.Symbol}]";
                var basket = new BasketTemplate
                {
                    UserName = LoginInfo.UserName,
                    Name = etfName,
                    BasketTemplateType = BasketTemplateType.Count
                };
                var j = 1;
                // The name is the ETF's short name with its symbol in brackets. A taken name gets
                // a counter, so a second copy becomes that name followed by (1).
                while (BasketTemplateList.Contains(x => x.Name == basket.Name))
                {
                    basket.Name = $"{etfName}({j})";
                    j++;
                }
                // Cash-only replacement legs are kept only when IsMustCast is set, and with
                // IsSingleMarket only legs in the ETF's own Destination remain. Each leg takes the
                // ETF quantity, its stock, the lot size of its trading rule (or 0), and the form's
                // product.
                basket.Children = etf.ETFSecurity.Legs.Where(x => etf.IsMustCast || x.ReplaceFlag != GALRETRA.UI.Structs.ETFReplaceFlag.OnlyCashReplace).Where(x => !etf.IsSingleMarket || x.Destination == etf.ETFSecurity.Destination).Select(x =>
                 {
                     var stock = DataCoach.Instance.GetStock(x.MdSymbol);
                     var leg = new BasketLegTemplate
                     {
                         UserName = LoginInfo.UserName,
                         IsInit = true,
                         MarketType = x.Destination,
                         Quantity = x.Quantity,
                         Symbol = x.Symbol,
                         Stock = stock,
                         LotSize = DataCoach.Instance.GetTradingRule(stock?.TradingRuleCode ?? default(TradeRuleType))?.LotSize ?? 0,
                         Product = NewOrderTemplate.Product,
                         ForeignID = basket.ID,
                         BasketTemplate = basket
                     };
                     return leg;
                 }).ToDispatcherObservableCollection();
                // The template is selected before it and its legs are written to the store on the
                // calling thread.
                BasketTemplateList.Add(basket);
                SelectedBasket = basket;
                SqliteHelper.Instance(DBFileType.Durable).Add(basket);
                SqliteHelper.Instance(DBFileType.Durable).AddList(basket.Children);
            }
        }

        private void DoExportAllCommand()
        {
            // Exports every leg of the current template; the file name joins the template name
            // with a yyyyMMddHHmmss timestamp.
            ExcelHelper.ExportBasket(CurrentTemplate.Children, $"篮子导出-{CurrentTemplate.Name}{DateTime.Now:yyyyMMddHHmmss}");
        }

        private void DoExportCommand()
        {
            // Same export, limited to checked legs.
            ExcelHelper.ExportBasket(CurrentTemplate.Children.Where(i => i.IsSelected == true), $"篮子导出-{CurrentTemplate.Name}{DateTime.Now:yyyyMMddHHmmss}");
        }

        private void DoExportTemplateCommand()
        {
            ExcelHelper.ExportTemplate(ExportDataType.Basket);
        }

        private void DoInstructionOrderCommand()
        {
            // Needs a selected basket with at least one checked leg. The product of the form's
            // account decides who must be chosen: a trader under ManageModel.Trader, a dispatcher
            // under Instruction_Dispatcher. Other models need neither.
            if (SelectedBasket == null)
            {
                Toast.Show("未选中任何篮子");
                return;
            }
            if (SelectedBasket.Children.Where(i => i.IsSelected == true).IsEmpty())
            {
                Toast.Show("未选中任何订单");
                return;
            }
            switch (DataCoach.Instance.GetProductByTradeUnit(NewOrderTemplate.AccountID)?.ManageModel)
            {
                case ManageModel.Trader:
                    if (Trader == null)
                    {
                        Toast.Show("交易员不能为空");
                        return;
                    }
                    break;
                case ManageModel.Instruction_Dispatcher:
                    if (Dispatcher == null)
                    {
                        Toast.Show("分派员不能为空");
                        return;
                    }
                    break;
            }

            // A missing trader or dispatcher is sent as ID 0. Start and end are today's date with
            // the chosen times, so a StartTime of 09:30 gives today at 09:30:00. Each checked leg
            // becomes an instruction whose amount is Quantity times Price, so 1000 at 12.5 gives
            // 12500.
            var source = new TRXInstructionBasket
            {
                BasketName = SelectedBasket.Name,
                DispatcherId = Dispatcher?.UserID ?? 0,
                InstructionStatus = TRXInstructionStatus.InstructionCreation,
                Text = "",
                TraderId = Trader?.UserID ?? 0,
                TradeUnit = NewOrderTemplate.AccountID,
                StartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StartTime.Hours, StartTime.Minutes, StartTime.Seconds),
                EndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, EndTime.Hours, EndTime.Minutes, EndTime.Seconds),
                Legs = SelectedBasket.Children.Where(i => i.IsSelected == true).Select(i => new TRXInstructionOrder
                {
                    DispatcherId = Dispatcher?.UserID ?? 0,
                    TraderId = Trader?.UserID ?? 0,
                    InstructionQty = i.Quantity,
                    InstructionAmount = i.Quantity * i.Price,
                    HKStockLotType = i.TRXHKOrderLotType ?? 0,
                    IsBasketOrder = true,
                    InstructionPrice = i.Price,
                    Market = i.MarketType,
                    Symbol = i.Symbol,
                    CreditPositionType = i.Product.Item2.AccountType == Structs.AccountType.Margin ? i.PositionType : TRXCreditPositionType.Unknown,
                    Side = i.TRXSide,
                    InstructionStatus = TRXInstructionStatus.InstructionCreation,
                    TradeUnit = i.Product.Item2.AccountID,
                    QtyType = TRXInstructionQtyType.InstructionQty,
                    StartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StartTime.Hours, StartTime.Minutes, StartTime.Seconds),
                    EndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, EndTime.Hours, EndTime.Minutes, EndTime.Seconds),
                    PriceType = i.TRXInstructionPrice,
                    OrdType = i.PriceType.GetValueOrDefault().To(),
                    Text = ""
                }).ToList()
            };
            HttpChannel.PlaceInstructionBasketOrder(source);
            Toast.Show("篮子指令已下达");
            PlaceOrderComplated?.Invoke();
        }
        private void DoAlgoInstructionOrderCommand()
        {
            // Runs the same checks and builds the same instruction as DoInstructionOrderCommand.
            // The algorithm dialog must be confirmed first, and its parameters travel with the
            // basket.
            if (SelectedBasket == null)
            {
                Toast.Show("未选中任何篮子");
                return;
            }
            if (SelectedBasket.Children.Where(i => i.IsSelected == true).IsEmpty())
            {
                Toast.Show("未选中任何订单");
                return;
            }
            switch (DataCoach.Instance.GetProductByTradeUnit(NewOrderTemplate.AccountID)?.ManageModel)
            {
                case ManageModel.Trader:
                    if (Trader == null)
                    {
                        Toast.Show("交易员不能为空");
                        return;
                    }
                    break;
                case ManageModel.Instruction_Dispatcher:
                    if (Dispatcher == null)
                    {
                        Toast.Show("分派员不能为空");
                        return;
                    }
                    break;
            }

            var p = new TRXAlgoParameters();
            if (UcAlgorithmOrder.Show(p, null, null, false) == true)
            {
                var source = new TRXInstructionBasket
                {
                    BasketName = SelectedBasket.Name,
                    DispatcherId = Dispatcher?.UserID ?? 0,
                    InstructionStatus = TRXInstructionStatus.InstructionCreation,
                    Text = "",
                    TraderId = Trader?.UserID ?? 0,
                    TradeUnit = NewOrderTemplate.AccountID,
                    StartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StartTime.Hours, StartTime.Minutes, StartTime.Seconds),
                    EndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, EndTime.Hours, EndTime.Minutes, EndTime.Seconds),
                    AlgoParameters = p,
                    Legs = SelectedBasket.Children.Where(i => i.IsSelected == true).Select(i => new TRXInstructionOrder
                    {
                        DispatcherId = Dispatcher?.UserID ?? 0,
                        TraderId = Trader?.UserID ?? 0,
                        InstructionQty = i.Quantity,
                        InstructionAmount = i.Quantity * i.Price,
                        HKStockLotType = i.TRXHKOrderLotType ?? 0,
                        IsBasketOrder = true,
                        InstructionPrice = i.Price,
                        Market = i.MarketType,
                        Symbol = i.Symbol,
                        CreditPositionType = i.Product.Item2.AccountType == Structs.AccountType.Margin ? i.PositionType : TRXCreditPositionType.Unknown,
                        Side = i.TRXSide,
                        InstructionStatus = TRXInstructionStatus.InstructionCreation,
                        TradeUnit = i.Product.Item2.AccountID,
                        QtyType = TRXInstructionQtyType.InstructionQty,
                        StartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StartTime.Hours, StartTime.Minutes, StartTime.Seconds),
                        EndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, EndTime.Hours, EndTime.Minutes, EndTime.Seconds),
                        PriceType = i.TRXInstructionPrice,
                        OrdType = i.PriceType.GetValueOrDefault().To(),
                        Text = ""
                    }).ToList()
                };
                HttpChannel.PlaceInstructionBasketOrder(source);
                Toast.Show("篮子指令已下达");
                PlaceOrderComplated?.Invoke();
            }
        }

        private void DoOpenPopupCommand(Popup obj)
        {
            // Opens the popup only when it is closed; a null popup is ignored.
            if (obj != null && !obj.IsOpen)
            {
                obj.IsOpen = true;
            }
        }

        private void DoOrderCommand()
        {
            var legs = CreateLegs(isAlgo: false);

            // A null list means CreateLegs has already shown a toast or the user declined; an
            // empty list means nothing was checked.
            if (legs == null)
            {
                return;
            }
            if (legs.IsEmpty())
            {
                Toast.Show("[未选中]任何订单");
                return;
            }
            if (CheckBasket(legs))
            {
                // When the user config asks for confirmation, the order dialog must return true
                // for the order to proceed.
                if (DataCoach.Instance.GetUserConfig()?.IsTipOrderSure == true)
                {
                    var isCancel = UcDirectOrder.Show(legs);
                    if (isCancel != true)
                    {
                        return;
                    }
                }
                var order = new TRXBasketOrder
                {
                    TradeUnit = NewOrderTemplate.AccountID,
                    Legs = legs.Select(i =>
                    {
                        // Only margin products carry a position type.
                        var creditPositionType = i.Product.Item2.AccountType == Structs.AccountType.Margin ? i.PositionType : TRXCreditPositionType.Unknown;
                        if (i.TRXSide is TRXSide.BuyRepay)
                        {
                            //券商不允许指定清仓/平仓的方向头寸
                            creditPositionType = TRXCreditPositionType.Unknown;
                        }
                        return new TRXBasketLeg
                        {
                            Market = i.MarketType,
                            Symbol = i.Stock.Symbol,
                            Price = i.Price,
                            PriceType = i.GetPriceType(),
                            Quantity = i.Quantity,
                            Side = i.TRXSide,
                            HKStockLotType = i.GetOrderLotType(),
                            CreditPositionType = creditPositionType,
                            StockAccount = i.StockAccount
                        };
                    }).ToList()
                };
                var source = HttpChannel.BasketOrders(order);
                // The order is handed to AutoCancelManager whether or not the send returned a
                // result.
                AutoCancelManager.Instance.AddBasket(order);

                if (source != null)
                {
                    ImplementationVM.UserNewBasketID = source.Item1;
                    tabIndex.TabSelectedIndex = 1;
                    DataCoach.Instance.Add(new BasketOrderHistory
                    {
                        BasketID = source.Item1,
                        BasketName = CurrentTemplate.Name
                    });
                    foreach (var orderID in source.Item2)
                    {
                        DataCoach.Instance.Add(new BasketOrderHistory
                        {
                            BasketID = orderID,
                            BasketName = CurrentTemplate.Name,
                            BasketLegTemplateID = legs[source.Item2.IndexOf(orderID)].ID
                        });

                    }
                }
            }
        }

        private void DoSwitchTotalCommand()
        {
            // Toggles between BaskeyAmount and BasketTotal; any other value becomes BaskeyAmount.
            CurrentTemplate.BasketSwitchTotalType = CurrentTemplate.BasketSwitchTotalType == BasketSwitchTotalType.BaskeyAmount ? BasketSwitchTotalType.BasketTotal : BasketSwitchTotalType.BaskeyAmount;
        }

        private void FilteBasketTemplateList()
        {
            // Matching is case-insensitive through ToUpper on both sides, against the name or its
            // Chinese2Spell.FirstPY form. An empty filter keeps all templates.
            var filter = SearchBasketTemplate?.ToUpper();
            BasketTemplateResult = BasketTemplateList.Where(i => filter.IsEmpty() || i.Name.ToUpper().Contains(filter) || Chinese2Spell.FirstPY(i.Name).ToUpper().Contains(filter)).ToList();
        }

        /// <summary>
        /// 初始化命令
        /// </summary>
        private void InitCommand()
        {
            // Can-execute checks: adding a template needs a name, deleting legs needs a checked
            // leg, and exporting needs legs, with ExportCommand also needing a checked one.
            // Clearing needs at least one template.
            AddOrderTemplateCommand = new RelayCommand(DoAddOrderTemplateCommand);

            AddTemplateCommand = new RelayCommand(DoAddTemplateCommand, () => !NewTemplateName.IsEmpty());


            AlgorithmOrderCommand = new RelayCommand(DoAlgorithmOrderCommand);

            ChangeCheckCommand = new RelayCommand<DataGrid>(DoChangeCheckCommand);

            DeleteOrderTemplateCommand = new RelayCommand(DoDeleteOrderTemplateCommand, () => SelectedBasket != null && SelectedBasket.Children.Count(i => i.IsSelected == true) > 0);

            DeleteTemplateCommand = new RelayCommand<BasketTemplate>(DoDeleteTemplateCommand);

            ExportAllCommand = new RelayCommand(DoExportAllCommand, () => SelectedBasket != null && !SelectedBasket.Children.IsEmpty());

            ExportTemplateCommand = new RelayCommand(DoExportTemplateCommand);

            ExportCommand = new RelayCommand(DoExportCommand, () => SelectedBasket != null && !SelectedBasket.Children.IsEmpty() && SelectedBasket.Children.Any(i => i.IsSelected == true));

            ImportCommand = new RelayCommand(() => DoImportCommand());
            OrderCommand = new RelayCommand(DoOrderCommand);

            StockCallBack = new CallBackCommand(DoStockCallBack);

            SwitchTotalCommand = new RelayCommand(DoSwitchTotalCommand);
            OpenPopupCommand = new RelayCommand<Popup>(DoOpenPopupCommand);

            ETFToBasketCommand = new RelayCommand(DoETFToBasketCommand);

            InstructionOrderCommand = new RelayCommand(DoInstructionOrderCommand);
            AlgoInstructionOrderCommand = new RelayCommand(DoAlgoInstructionOrderCommand);

            ClearTemplateCommand = new RelayCommand(DoClearTemplateCommand, () => BasketTemplateList.Count > 0);
        }

        /// <summary>
        /// 初始化属性
        /// </summary>
        private void InitProperty()
        {
            // The product lists are built before templates load. Stock and trade-unit notices are
            // subscribed to keep lot rounding and products current.
            CreateProductList();
            DataCoach.Instance.SubEvent<EX_Stock>(OnStock);
            DataCoach.Instance.SubEvent<TRXTradeUnitConnStatusNotice>(OnTRXTradeUnitConnStatusNotice);
            LoadingView.Show(
                changTile =>
                {

                    // Tables are created and the user's templates and legs are queried inside the
                    // loading delegate. Everything that touches bound collections is posted to the
                    // UI thread.
                    SqliteHelper.Instance(DBFileType.Durable).CreateTable<BasketTemplate>();
                    SqliteHelper.Instance(DBFileType.Durable).CreateTable<BasketLegTemplate>();
                    SqliteHelper.Instance(DBFileType.Durable).CreateTable<BasketOrderHistory>();

                    var ts = SqliteHelper.Instance(DBFileType.Durable).QueryList<BasketTemplate>(i => i.UserName == LoginInfo.UserName);
                    var orderTemplateList = SqliteHelper.Instance(DBFileType.Durable).QueryList<BasketLegTemplate>(i => i.UserName == LoginInfo.UserName);
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        // The form is rebuilt with the first instruction price type and points at
                        // CurrentTemplate, which may still be null at this point.
                        NewOrderTemplate = new BasketLegTemplate() { ForeignID = CurrentTemplate?.ID, UserName = LoginInfo.UserName, IsInit = true, TRXInstructionPrice = InstructionPriceTypes.FirstOrDefault() };
                        AccountTypeList = new Structs.AccountType[] { Structs.AccountType.Stock, Structs.AccountType.Margin };
                        AskBidTypeList = this.Enums<AskBidPriceType>();
                        BasketTemplateTypeList = this.Enums<BasketTemplateType>();
                        BasketTemplateList = new DispatcherObservableCollection<BasketTemplate>();
                        // The collection handler is attached before AddRange, so every loaded
                        // template gets its leg handlers.
                        BasketTemplateList.CollectionChanged += BasketTemplateList_CollectionChanged;
                        BasketTemplateList.AddRange(ts);
                        BasketTemplateList.ForEach(i =>
                        {
                            i.PropertyChanged -= Basket_PropertyChanged;
                            i.PropertyChanged += Basket_PropertyChanged;
                        });
                        //加载模板
                        if (orderTemplateList != null)
                        {
                            foreach (var item in BasketTemplateList)
                            {
                                // Legs join the template whose ID equals their ForeignID. The
                                // first template is then selected, which subscribes its legs.
                                item.Children.AddRange(orderTemplateList.Where(i => i.ForeignID == item.ID).ToDispatcherObservableCollection());
                                item.Children.ForEach(i => i.BasketTemplate = item);
                            }
                            SelectedBasket = BasketTemplateList.FirstOrDefault();
                        }
                        if (!BasketTemplateList.IsEmpty())
                        {
                            foreach (var basketTemplate in BasketTemplateList)
                            {
                                // Each template's BasketTemplateType is assigned to itself, which
                                // re-runs that setter now that the legs are in place.
                                basketTemplate.BasketTemplateType = basketTemplate.BasketTemplateType;
                            }
                        }
                        ViewCompleted?.Invoke();
                    });
                }, "加载模板");
        }

        /// <summary>
        /// 篮子肢体变化
        /// </summary>
        private void Legs_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Added legs get the save handler once and removed legs lose it. The batch price-type
            // and share-holder lists are then rebuilt from the selected basket, even when the
            // change happened in another template.
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    {
                        foreach (BasketLegTemplate item in e.NewItems)
                        {
                            item.PropertyChanged -= Order_PropertyChanged;
                            item.PropertyChanged += Order_PropertyChanged;
                        }
                        break;
                    }
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    {
                        if (e.OldItems != null)
                        {
                            foreach (BasketLegTemplate item in e.OldItems)
                            {
                                item.PropertyChanged -= Order_PropertyChanged;
                            }
                        }
                        break;
                    }
            }
            SetBatchPriceType();
            SetBatchStockAccountList((SelectedBasket?.Children.FirstOrDefault())?.AccountID ?? 0);
        }
        private void OnSendBasket(SendBasket obj)
        {
            // Builds a template from a sent basket, taking its name, type and product.
            var basket = new BasketTemplate()
            {
                Name = obj.BasketName,
                UserName = LoginInfo.UserName,
                BasketSwitchTotalType = BasketSwitchTotalType.BaskeyAmount,
                IsAmount = false,
                IsWeight = false,
                IsCount = true,
                BasketTemplateType = obj.BasketTemplateType
            };
            var legs = obj.SendBasketItems.Select(i =>
            {
                var leg = new BasketLegTemplate
                {
                    BasketTemplate = basket,
                    ForeignID = basket.ID,
                    LotSize = DataCoach.Instance.GetTradingRule(i.Stock?.TradingRuleCode ?? default(TradeRuleType))?.LotSize ?? 0,
                    MarketType = i.Market,
                    Product = obj.Product,
                    Stock = i.Stock,
                    Symbol = i.Symbol,
                    TRXSide = i.Side,
                    UserName = LoginInfo.UserName,
                    PositionType = i.CreditPositionType
                };
                // For a weight basket the sent Quantity is stored as the leg's Weight. Otherwise
                // it is truncated to a long quantity, so 150.7 becomes 150.
                if (obj.BasketTemplateType == BasketTemplateType.Weight)
                {
                    leg.Weight = i.Quantity;
                }
                else
                {
                    leg.Quantity = (long)i.Quantity;
                }
                return leg;
            }).ToList();

            // The template and legs are stored and the template is selected. The view then
            // switches to the product's account type and product, and tab 0 is shown.
            SqliteHelper.Instance(DBFileType.Durable).Add(basket);
            BasketTemplateList.Add(basket);
            basket.Children.AddRange(legs);
            SqliteHelper.Instance(DBFileType.Durable).AddList(legs);
            SelectedBasket = basket;
            CurrentTemplate = SelectedBasket;
            AccountType = obj.Product.Item2.AccountType;
            NewOrderTemplate.Product = obj.Product;
            tabIndex.TabSelectedIndex = 0;
        }
        private void OnStock(List<EX_Stock> obj)
        {
            // Updated stocks replace the Stock of every leg with the same MdSymbol, and its
            // quantity is rounded down to the lot size of its trading rule, so 1050 with a lot of
            // 100 becomes 1000. A missing rule or a lot of 0 leaves the quantity unchanged.
            if (!BasketTemplateList.IsEmpty())
            {
                foreach (var basketTemplate in BasketTemplateList)
                {
                    foreach (var _item in basketTemplate.Children)
                    {
                        var stock = obj.FirstOrDefault(i => i.MdSymbol == _item.MdSymbol);
                        if (stock != null)
                        {
                            _item.Stock = stock;
                            var tradingRule = DataCoach.Instance.GetTradingRule(_item.Stock.TradingRuleCode);
                            if (tradingRule != null && tradingRule.LotSize != 0)
                            {
                                _item.Quantity = _item.Quantity / tradingRule.LotSize * tradingRule.LotSize;
                            }
                        }
                    }
                }
            }
        }
        private void OnTRXTradeUnitConnStatusNotice(List<TRXTradeUnitConnStatusNotice> obj)
        {
            // Any trade-unit status notice rebuilds the product lists.
            CreateProductList();
        }

        /// <summary>
        /// Created on first use in SetBatchPriceType.
        /// </summary>
        DelayNotification<bool> DelaySetBatchPriceType;
        private void SetBatchPriceType()
        {
            if (DelaySetBatchPriceType == null)
            {
                // The rebuild lists one BatchPriceType per distinct market of the selected basket,
                // sorted by market.
                DelaySetBatchPriceType = new DelayNotification<bool>(value =>
                {
                    if (SelectedBasket != null)
                    {
                        BatchPriceTypeList = SelectedBasket.Children.Select(i => i.MarketType).Distinct().OrderBy(i => i).Select(i => new BatchPriceType(i)).ToList();
                    }
                }, false, 300, true);
            }
            // Value is toggled rather than set, so each call gives it a value different from the
            // last one.
            DelaySetBatchPriceType.Value = !DelaySetBatchPriceType.Value;
        }

        private void SetBatchStockAccountList(int account)
        {
            // Builds one BatchStockAccount per distinct market of the selected basket, sorted,
            // each loaded with the share holders of account. The share-holder column shows only
            // when some market offers more than one holder, and it stays hidden when no basket is
            // selected.
            if (SelectedBasket != null)
            {
                BatchStockAccountList = SelectedBasket.Children.Select(i => i.MarketType).Distinct().OrderBy(i => i).Select(i => new BatchStockAccount(i)).ToList();
                BatchStockAccountList.ForEach(i => i.SetShareHolderList(account));
                ShareHolderVisibility = BatchStockAccountList.Any(i => i.ShareHolderList.Count > 1) ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                ShareHolderVisibility = Visibility.Collapsed;
            }
        }
    }
}
