/*
 * Edits a futures rule that can also carry a stock symbol set, alongside its futures set,
 * direction and hedge flag. The constructor subscribes OnSymBolSetStock to pushed RskSymbolSet
 * changes, and Win_Closed unsubscribes it. For a saved rule (nonzero RuleID), adding a stock only
 * sends a request through HttpChannel, and the Stocks list grows when the push arrives. For an
 * unsaved rule the list is edited directly. SetSymbolSets turns stored symbol sets into view
 * state, and SetModelSymbolSets rebuilds them from that state.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class WinCFRiskTypeVM : BaseFutureRiskTypeVM
    {
        /// <summary>
        /// The stock side's own Category/Symbols choice, kept apart from the base futures choice
        /// (SelectedRuleSetValueType); it starts at Category.
        /// </summary>
        protected RuleSetValueType selectedStockRuleSetValueType = RuleSetValueType.Category;

        /// <summary>
        /// The stock highlighted in the stock list; delete actions act on this one.
        /// </summary>
        private EX_Stock selectedStock;
        /// <summary>
        /// The stock chosen in the search box; add actions act on this one.
        /// </summary>
        private EX_Stock stock;
        private RiskDirectionType futurePositionType;

        private readonly Dictionary<RiskDirectionType, string> futurePositionTypeList =
            new Dictionary<RiskDirectionType, string>();
        public List<RuleSetValueType> StockRuleSetValueTypeList { get; set; } = new List<RuleSetValueType>();
        /// <summary>
        /// Stock security types with selection flags; rebuilt on every InitModelToView and read by
        /// SetStockSymbolSet when the stock set is by category.
        /// </summary>
        public List<SelectorItem<CommonSecurityType>> CommonStockSecurityTypeList { get; set; } = new List<SelectorItem<CommonSecurityType>>();


        public WinCFRiskTypeVM(RskRule rskRule, WindowBase win,
            RskRuleEditorType rskRuleEditorType)
            : base(rskRule, win, rskRuleEditorType)
        {
            Title = "期货持仓市值控制";
            AddStockSymbolCommand = new DelegateCommand<object>(OnAddStockSymbol);
            DeleteStockSymbolCommand = new DelegateCommand<object>(OnDeleteStockSymbol);
            // Supplies paged search results for the stock picker through DoStockCallBack.
            StockCallBack = new CallBackCommand(DoStockCallBack);

            futurePositionTypeList.Add(RiskDirectionType.All, "全部");
            futurePositionTypeList.Add(RiskDirectionType.Buy, "多仓");
            futurePositionTypeList.Add(RiskDirectionType.Sell, "空仓");
            // The matching unsubscribe is in Win_Closed, which also removes the base OnSymBolSet
            // handler.
            DataCoach.Instance.SubSingleEvent<RskSymbolSet>(OnSymBolSetStock);
            win.Closed += Win_Closed;
        }

        public EX_Stock SelectedStock
        {
            get { return selectedStock; }
            set
            {
                this.Set(() => SelectedStock, ref selectedStock, value);
            }
        }

        public EX_Stock Stock
        {
            get { return stock; }
            set
            {
                this.Set(() => Stock, ref stock, value);
            }
        }
        public CallBackCommand StockCallBack { get; set; }
        public RuleSetValueType SelectedStockRuleSetValueType
        {
            get { return selectedStockRuleSetValueType; }
            set
            {
                // Assigning the current value does nothing. Values other than Category and Symbols
                // are ignored.
                if (this.selectedStockRuleSetValueType != value)
                {
                    if (value == RuleSetValueType.Category)
                    {
                        // Switching to Category with stocks present needs confirmation, because it
                        // discards the chosen stocks both locally and in the stored symbol sets.
                        if (this.RskRule.Stocks.Count > 0)
                        {
                            if (MessageBoxEx.Show("当前集合不为空,是否确认切换,切换后当前集合清空？", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) == MessageBoxResult.OK)
                            {
                                this.Set(() => SelectedStockRuleSetValueType, ref selectedStockRuleSetValueType, value);

                                foreach (var item in this.RskRule.Stocks)
                                {
                                    // Finds the stored set for this symbol, rule and customer,
                                    // excluding White sets, and takes the first match.
                                    var set = DataCoach.Instance.GetDataList<RskSymbolSet>().Distinct().FirstOrDefault(i => i.MdSymbol == item.MdSymbol && i.RuleID == this.RskRule.RuleID && i.CustomerID == this.RskRule.CustomerID && i.SetType != RuleSetType.White);
                                    if (set != null)
                                    {
                                        HttpChannel.DeleteRskSymbolSet(set);
                                    }
                                }
                                this.RskRule.Stocks.Clear();
                            }
                            else
                            {
                                // On cancel the field keeps its old value; the notification is
                                // queued on the UI dispatcher so that it runs after the current
                                // binding update, making the selector re-read and show the old
                                // value.
                                DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
                                {
                                    this.RaisePropertyChanged("SelectedStockRuleSetValueType");
                                }));
                            }
                        }
                        else
                        {
                            this.Set(() => SelectedStockRuleSetValueType, ref selectedStockRuleSetValueType, value);
                        }
                    }
                    else if (value == RuleSetValueType.Symbols)
                    {
                        // Switching to Symbols is unconditional; any category selections stay in
                        // CommonStockSecurityTypeList.
                        this.Set(() => SelectedStockRuleSetValueType, ref selectedStockRuleSetValueType, value);
                    }
                }
            }
        }

        public RiskDirectionType FuturePositionType
        {
            get { return futurePositionType; }
            set
            {
                this.Set(() => FuturePositionType, ref futurePositionType, value);
            }
        }

        public Dictionary<RiskDirectionType, string> FuturePositionTypeList
        {
            get { return futurePositionTypeList; }
        }

        public override RuleSetType RuleSetType
        {
            get { return RuleSetType.Normal; }
        }
        #region Command 
        public System.Windows.Input.ICommand AddStockSymbolCommand { get; private set; }
        public System.Windows.Input.ICommand DeleteStockSymbolCommand { get; private set; }
        #endregion
        /// <summary>
        /// Handles a pushed symbol set. Notices whose symbol is not a known stock are ignored.
        /// Add adds the currently chosen Stock, and Delete removes the currently SelectedStock,
        /// rather than the stock named in the notice.
        /// </summary>
        public void OnSymBolSetStock(RskSymbolSet obj, DataOp? oper)
        {
            if (obj == null)
            {
                return;
            }
            var item = DataCoach.Instance.GetStock(obj.MdSymbol);
            if (item == null)
            {
                return;
            }
            // Normal sets update Stocks and White sets update StocksOther; any other set type, or
            // an operation other than ADD or DEL, changes nothing.
            switch (obj.SetType)
            {
                case RuleSetType.Normal:
                    if (oper == DataOp.ADD)
                    {
                        RskRule.Stocks.Add(Stock);
                    }
                    else if (oper == DataOp.DEL)
                    {
                        RskRule.Stocks.Remove(SelectedStock);
                    }
                    break;
                case RuleSetType.White:
                    if (oper == DataOp.ADD)
                    {
                        RskRule.StocksOther.Add(Stock);
                    }
                    else if (oper == DataOp.DEL)
                    {
                        RskRule.StocksOther.Remove(SelectedStock);
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Returns the first failing message or null; the same two checks are used as in the other
        /// future view models.
        /// </summary>
        public override string CheckData(RskRule rskRule)
        {
            if (rskRule.RuleName.IsEmpty())
            {
                return "请输入[风控名称]";
            }
            if (rskRule.RskTemplate == null)
            {
                return "请输入[控制指标]";
            }
            return null;
        }

        public override void InitModelToView()
        {
            // SetSymbolSets marks entries of CommonStockSecurityTypeList as selected, so this list
            // must be rebuilt before any call to it; rebuilding it afterwards would drop those
            // marks.
            StockRuleSetValueTypeList = this.Enums<RuleSetValueType>().ToList();
            CommonStockSecurityTypeList = BaseSecurityRiskTypeVM.GetCommonSecurityTypeList(RskRule);
            base.InitModelToView();
            if (string.IsNullOrWhiteSpace(RskRule.SpecialProperty))
            {
                // A rule without stored properties defaults to Sell here, not All, with the hedge
                // flag at All.
                FuturePositionType = RiskDirectionType.Sell;
                RiskHedgeFlag = RiskHedgeFlag.All;
            }
            else
            {
                // Keys that are absent keep the current property values.
                var _specialProperty = RskRule.SpecialProperty.ToObject<Dictionary<string, string>>();
                string side;
                if (_specialProperty.TryGetValue("Side", out side))
                {
                    FuturePositionType = RiskHelper.GetRiskDirectionTypeByString(side);
                }
                string hedgeFlag;
                if (_specialProperty.TryGetValue("HedgeFlag", out hedgeFlag))
                {
                    RiskHedgeFlag = RiskHelper.GetRiskHedgeFlagByString(hedgeFlag);
                }
            }
        }

        public override void InitProperty()
        {
            base.InitProperty();
        }
    
        public override void ViewToModel()
        {
            base.ViewToModel();
            Dictionary<string, object> _dictionary = new Dictionary<string, object>();
            _dictionary.Add("Side", FuturePositionType.ToString());
            _dictionary.Add("HedgeFlag", RiskHedgeFlag.ToString());
            // Writes compact JSON, for example {"Side":"Sell","HedgeFlag":"All"}, replacing any
            // previous SpecialProperty.
            RskRule.SpecialProperty = _dictionary.ToJson(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Only Normal sets are read. The future set restores the futures choice and refills
        /// Futures, and the stock set does the same for the stock choice and Stocks. Both symbol
        /// branches walk the same RskSymbolSetList, and each branch keeps only symbols found in its
        /// own list, ExFutureList or the EX_Stock data.
        /// </summary>
        protected override void SetSymbolSets()
        {
            foreach (var item in RskRule.SymbolSets)
            {
                if (item.SetType == RuleSetType.Normal)
                {
                    if (item.AccountType == RuleSymbolSetType.Future)
                    {
                        // Writes the field through Set directly rather than through the property.
                        this.Set(() => SelectedRuleSetValueType, ref ruleSetValueType, item.ValueType);
                        RskRule.Futures.Clear();
                        if (item.ValueType == RuleSetValueType.Category)
                        {
                            foreach (var itemType in item.SecurityTypes)
                            {
                                // Type codes with no matching entry are skipped; matching entries
                                // are only ever set to selected here, never cleared.
                                var v = CommonSecurityTypeList.FirstOrDefault(i => itemType.TypeCode == i.Content.Code);
                                if (v != null)
                                {
                                    v.IsSelected = true;
                                }
                            }
                        }
                        else
                        {
                            foreach (var set in RskSymbolSetList)
                            {
                                var future = ExFutureList.FirstOrDefault(i => i.MdSymbol == set.MdSymbol);
                                if (future != null)
                                {
                                    RskRule.Futures.Add(future);
                                }
                            }
                        }
                    }
                    else if (item.AccountType == RuleSymbolSetType.Stock)
                    {
                        // Going through Set instead of the property skips the confirmation prompt
                        // and server deletions in the SelectedStockRuleSetValueType setter, which
                        // are not wanted while loading.
                        this.Set(() => SelectedStockRuleSetValueType, ref selectedStockRuleSetValueType, item.ValueType);
                        RskRule.Stocks.Clear();
                        if (item.ValueType == RuleSetValueType.Category)
                        {
                            foreach (var itemType in item.SecurityTypes)
                            {
                                var v = CommonStockSecurityTypeList.FirstOrDefault(i => itemType.TypeCode == i.Content.Code);
                                if (v != null)
                                {
                                    v.IsSelected = true;
                                }
                            }
                        }
                        else
                        {
                            foreach (var set in RskSymbolSetList)
                            {
                                // Symbols not found in the stock data, such as futures, are
                                // skipped.
                                var stock = DataCoach.Instance.GetDataList<EX_Stock>().FirstOrDefault(i => i.MdSymbol == set.MdSymbol);
                                if (stock != null)
                                {
                                    RskRule.Stocks.Add(stock);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always writes the futures set first; the stock set is added only for one template code,
        /// so other templates store a single set.
        /// </summary>
        protected override void SetModelSymbolSets()
        {
            RskRule.SymbolSets.Clear();
            SetFutureSymbolSet();
            SetStockSymbolSet();
        }
        private void SetStockSymbolSet()
        {
            // For any other TemplateCode no stock set is stored at all, whatever the stock choice.
            if (RskRule.TemplateCode == "CF8")
            {
                SymbolSet set = new SymbolSet()
                {
                    SetType = RuleSetType.Normal,
                    AccountType = RuleSymbolSetType.Stock,
                    ValueType = this.SelectedStockRuleSetValueType
                };
                // In Category mode the selected type codes define the set, and Stocks is cleared
                // so that explicit symbols are not kept beside them. In Symbols mode the set has
                // no types, and the symbols stay in Stocks.
                if (set.ValueType == RuleSetValueType.Category)
                {
                    foreach (var item in CommonStockSecurityTypeList)
                    {
                        if (item.IsSelected)
                        {
                            set.SecurityTypes.Add(new RskSecurityType()
                            {
                                TypeCode = item.Content.Code,
                                Source = item.Content.SecurityTypeSource
                            });
                        }
                    }
                    this.RskRule.Stocks.Clear();
                }
                RskRule.SymbolSets.Add(set);
            }
        }
        private void SetFutureSymbolSet()
        {
            SymbolSet set = new SymbolSet()
            {
                SetType = RuleSetType.Normal,
                AccountType = RuleSymbolSetType.Future,
                ValueType = this.SelectedRuleSetValueType
            };
            // Same rule as the stock set: categories replace explicit futures, which are cleared
            // from Futures.
            if (set.ValueType == RuleSetValueType.Category)
            {
                foreach (var item in CommonSecurityTypeList)
                {
                    if (item.IsSelected)
                    {
                        set.SecurityTypes.Add(new RskSecurityType()
                        {
                            TypeCode = item.Content.Code,
                            Source = item.Content.SecurityTypeSource
                        });
                    }
                }
                this.RskRule.Futures.Clear();
            }
            RskRule.SymbolSets.Add(set);
        }


        #region Method

        /// <summary>
        /// Removes both the base OnSymBolSet handler and the OnSymBolSetStock handler that the
        /// constructor subscribed.
        /// </summary>
        private void Win_Closed(object sender, EventArgs e)
        {
            GALRETRA.UI.Framework.DataCoach.Instance.UnSubSingleEvent<RskSymbolSet>(OnSymBolSet);
            GALRETRA.UI.Framework.DataCoach.Instance.UnSubSingleEvent<RskSymbolSet>(OnSymBolSetStock);
        }
        /// <summary>
        /// An empty filter keeps every stock; IndexOf("") is 0, so those are ordered by MdSymbol
        /// alone. With filter "60", a stock matching only by PinYin has MdSymbol index -1, which
        /// sorts before "600000" at index 0. Paging is zero-based: pageNum 2 with pageSize 20 skips
        /// 40 items.
        /// </summary>
        private IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            //先用index 进行排序，然后使用 文字 进行排序
            return DataCoach.Instance.GetDataList<EX_Stock>().Where(i => filter.IsEmpty() || i.MdSymbol.Contains(filter) || i.PinYin.Contains(filter))
                  .OrderBy(i => i.MdSymbol.IndexOf(filter)).ThenBy(i => i.PinYin.IndexOf(filter)).ThenBy(i => i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }


        private void OnAddStockSymbol(object o)
        {
            if (Stock == null || RskRule == null)
            {
                return;
            }
            // Duplicates are detected by MdSymbol, not by object identity.
            if (RskRule.Stocks.Any(i => i.MdSymbol == Stock.MdSymbol))
            {
                Toast.Show("已经添加相同[证券标的],添加失败!");
            }
            else
            {
                // A saved rule only sends the request. Stocks gains the entry when the pushed ADD
                // reaches OnSymBolSetStock, which adds the current Stock.
                if (RskRule.RuleID != 0)
                {
                    HttpChannel.AddRskSymbolSet(new RskSymbolSet()
                    {
                        CustomerID = RskRule.CustomerID,
                        RuleID = RskRule.RuleID,
                        SetType = RuleSetType.Normal,
                        MdSymbol = Stock.MdSymbol
                    });
                }
                else
                {
                    // An unsaved rule has no stored sets yet, so the stock is kept locally until
                    // the rule is saved.
                    RskRule.Stocks.Add(Stock);
                }
            }
        }

        private void OnDeleteStockSymbol(object o)
        {
            if (SelectedStock == null)
            {
                return;
            }
            // Looks the stock up by symbol so that the instance held in Stocks is the one removed,
            // even if SelectedStock is a different object.
            var item = RskRule.Stocks.FirstOrDefault(i => i.MdSymbol == SelectedStock.MdSymbol);
            RskRule.Stocks.Remove(item);
            // Server deletion happens only for a saved rule and a stock that was actually in the
            // list; it targets the Normal set for this symbol, rule and customer.
            if (RskRule.RuleID != 0 && item != null)
            {
                var set = DataCoach.Instance.GetDataList<RskSymbolSet>().Distinct().ToList().FirstOrDefault(i =>
                    i.MdSymbol == item.MdSymbol && i.RuleID == RskRule.RuleID && i.CustomerID == RskRule.CustomerID &&
                    i.SetType == RuleSetType.Normal);
                if (set != null)
                {
                    HttpChannel.DeleteRskSymbolSet(set);
                }
            }
        }
        #endregion
    }
}
