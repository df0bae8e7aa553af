/*
 * Backs a trade panel that pairs a chosen account with one instrument and a matching trade object.
 * Choosing an account builds a NormalTrade, MarginTrade, FutureTrade or OptionTrade from its
 * account type and switches which quote view is visible. The Stock, Future and Option setters push
 * the instrument into the current trade, and the trade's StockChanged event pushes stock changes
 * back. Only members marked JsonProperty are serialized, so the panel state is saved as account
 * text, instrument symbols, the trade's runtime type and the trade as JSON, and restored by
 * looking each up again.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Controls.Component.Trade;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// Pairs an account with its product so a list can show and select them together.
    /// </summary>
    public class ProductAccount
    {
        public ProductAccount(CsrProduct product, CsrAccount account)
        {
            this.Product = product;
            this.Account = account;
        }

        public CsrProduct Product { get; set; }

        public CsrAccount Account { get; set; }

        /// <summary>
        /// Builds a new tuple on every read; this is the form the trade objects take as Product.
        /// </summary>
        public Tuple<CsrProduct, CsrAccount> Tuple
        {
            get
            {
                return new Tuple<CsrProduct, CsrAccount>(Product, Account);
            }
        }

        /// <summary>
        /// Gives "AccountID(ShortName)", for example 1001(Alpha); the Product property parses this
        /// text back.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}({1})", Account.AccountID, Product.ShortName);
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class TradeViewModel : NotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Both quote views start collapsed until the SelectedProduct setter picks one.
        /// </summary>
        Visibility marketDataViewVisibility = Visibility.Collapsed;
        Visibility futureQuoViewVisibility = Visibility.Collapsed;
        private bool isShowMarket = true;
        ProductAccount selectedProduct;
        EX_Stock stock;
        BaseTrade currentTrade;
        EX_Future future;
        EX_Option option;

        #endregion

        #region Constructed

        /// <summary>
        /// Lists every account sorted by AccountID, each paired with the product found by its
        /// ProductID, then selects the first. That selection runs the SelectedProduct setter, which
        /// builds the first trade; with no accounts the selection stays null and nothing is built.
        /// </summary>
        public TradeViewModel()
        {
            this.ProductList = DataCoach.Instance.GetData<CsrAccount>().OrderBy(i => i.AccountID).Select(i => new ProductAccount(DataCoach.Instance.GetProduct(i.ProductID), i)).ToList();
            this.SelectedProduct = this.ProductList.FirstOrDefault();
        }

        #endregion

        #region Properties
        #region 可JSON序列化属性

        [JsonProperty]
        public string Product
        {
            get
            {
                return this.SelectedProduct?.ToString();
            }
            set
            {
                // Restores the selection from the text the getter wrote: the part before '(' is
                // parsed as the account ID, so "1001(Alpha)" gives 1001. The first account with
                // that ID is chosen, or none if no account matches.
                if (value != null)
                {
                    var sp = value.Split('(');
                    this.SelectedProduct = this.ProductList.FirstOrDefault(i => i.Account.AccountID == sp[0].ToInt32(0));
                }
                else this.SelectedProduct = null;
            }
        }

        /// <summary>
        /// 证券代码。commodity+code
        /// </summary>
        [JsonProperty]
        public string StockMdSymbol
        {
            get
            {
                return this.Stock?.MdSymbol;
            }
            set
            {
                // Restores the instrument by looking the symbol up through DataCoach; the Stock
                // setter then also hands it to the current trade.
                this.Stock = DataCoach.Instance.GetStock(value);
            }
        }

        /// <summary>
        /// 期权代码。commodity+code
        /// </summary>
        [JsonProperty]
        public string OptionMdSymbol
        {
            get
            {
                return this.Option?.MdSymbol;
            }
            set
            {
                this.Option = DataCoach.Instance.GetOption(value);
            }
        }

        /// <summary>
        /// 期货代码。commodity+code
        /// </summary>
        [JsonProperty]
        public string FutureMdSymbol
        {
            get
            {
                return this.Future?.MdSymbol;
            }
            set
            {
                this.Future = DataCoach.Instance.GetFuture(value);
            }
        }

        [JsonIgnore]
        public EX_Stock Stock
        {
            get { return this.stock; }
            set
            {
                // Only a differing stock is pushed into the trade, and Value_StockChanged makes
                // the same check the other way, so the two cannot echo back and forth if the trade
                // reports the change through StockChanged.
                this.Set(() => this.Stock, ref this.stock, value);
                if (this.CurrentTrade != null && this.CurrentTrade.Stock != value)
                {
                    this.CurrentTrade.Stock = value;
                }
            }
        }

        [JsonIgnore]
        public EX_Future Future
        {
            get { return future; }
            set
            {
                this.Set(() => this.Future, ref this.future, value);
                if (this.CurrentTrade != null)
                {
                    this.CurrentTrade.Future = value;
                }
            }
        }

        [JsonIgnore]
        public EX_Option Option
        {
            get { return option; }
            set
            {
                this.Set(() => this.Option, ref this.option, value);
                if (this.CurrentTrade != null)
                {
                    this.CurrentTrade.Option = value;
                }
            }
        }

        [JsonIgnore]
        public object CurrentStock
        {
            get
            {
                // Exposes the instrument that suits the selected account's type: Stock for stock
                // and margin accounts, otherwise Future or Option; null with no selection or
                // another type.
                switch (this.SelectedProduct?.Account.AccountType)
                {
                    case AccountType.Stock:
                    case AccountType.Margin:
                        return this.Stock;
                    case AccountType.Future:
                        return this.Future;
                    case AccountType.Option:
                        return this.Option;
                }
                return null;
            }
            set
            {
                // Casts to the instrument type of the selected account, so the value must be of
                // that type or the cast throws. With no account selected nothing is stored, but
                // the change is still raised.
                switch (this.SelectedProduct?.Account.AccountType)
                {
                    case AccountType.Stock:
                    case AccountType.Margin:
                        this.Stock = (EX_Stock)value;
                        break;
                    case AccountType.Future:
                        this.Future = (EX_Future)value;
                        break;
                    case AccountType.Option:
                        this.Option = (EX_Option)value;
                        break;
                }
                this.RaisePropertyChanged(() => this.CurrentStock);
            }
        }

        [JsonIgnore]
        public CallBackCommand CurrentCallBack
        {
            get
            {
                // Picks the trade's callback for the account type, using the same split as
                // CurrentStock; SelectedProduct raises a change for this whenever the account
                // changes.
                switch (this.SelectedProduct?.Account.AccountType)
                {
                    case AccountType.Stock:
                    case AccountType.Margin:
                        return this.CurrentTrade.StockCallBack;
                    case AccountType.Future:
                        return this.CurrentTrade.FutureCallBack;
                    case AccountType.Option:
                        return this.CurrentTrade.OptionCallBack;
                }
                return null;
            }
        }

        /// <summary>
        /// Saved alongside TradeJson so the trade can be deserialized back into its concrete class;
        /// the CurrentTrade setter keeps it in step with the trade's runtime type.
        /// </summary>
        [JsonProperty]
        public Type BaseTradeType { get; set; }

        [JsonProperty]
        public string TradeJson
        {
            get
            {
                var trade = this.CurrentTrade;
                return trade == null ? null : trade.ToJson(Formatting.None);
            }
            set
            {
                // Deserializes into BaseTradeType, so that property must already hold the saved
                // type when this runs. Reassigning CurrentStock to itself then runs its setter,
                // which routes the restored instrument into the new trade and raises CurrentStock.
                this.CurrentTrade = (value.ToObject(BaseTradeType)).As<BaseTrade>();
                Action act =
                () =>
                {
                    this.CurrentStock = this.CurrentStock;
                };
                act();
            }
        }

        public BaseTrade CurrentTrade
        {
            get { return this.currentTrade; }
            set
            {
                this.Set(() => this.CurrentTrade, ref this.currentTrade, value);
                // A null trade leaves BaseTradeType null.
                this.BaseTradeType = value?.GetType();
                if (value != null)
                {
                    // Removing before adding keeps a single handler when the same trade is
                    // assigned more than once.
                    value.StockChanged -= Value_StockChanged;
                    value.StockChanged += Value_StockChanged;
                }
            }
        }
        #endregion
        #region 非JSON序列化属性

        [JsonIgnore]
        public ProductAccount SelectedProduct
        {
            get { return selectedProduct; }
            set
            {
                // Everything below runs only when Set returns true, so the trade is rebuilt only
                // when the selection is actually replaced.
                if (this.Set(() => this.SelectedProduct, ref this.selectedProduct, value))
                {
                    if (value != null)
                    {
                        // Each new trade starts from the instrument already held here and the
                        // account/product tuple, with IsSimplify set; an unhandled account type
                        // leaves no trade.
                        switch (value.Account.AccountType)
                        {
                            case AccountType.Stock:
                                this.CurrentTrade = new NormalTrade() { Stock = this.Stock, Product = this.SelectedProduct.Tuple, IsSimplify = true };
                                break;
                            case AccountType.Margin:
                                this.CurrentTrade = new MarginTrade() { Stock = this.Stock, Product = this.SelectedProduct.Tuple, IsSimplify = true };
                                break;
                            case AccountType.Future:
                                this.CurrentTrade = new FutureTrade() { Future = this.Future, Product = this.SelectedProduct.Tuple, IsSimplify = true };
                                break;
                            case AccountType.Option:
                                this.CurrentTrade = new OptionTrade() { Option = this.Option, Product = this.SelectedProduct.Tuple, IsSimplify = true };
                                break;
                            default: this.CurrentTrade = null; break;
                        }

                        // Futures accounts show the futures quote view; every other account type,
                        // including unhandled ones, shows the market data view.
                        if (value.Account.AccountType == AccountType.Future)
                        {
                            MarketDataViewVisibility = Visibility.Collapsed;
                            FutureQuoViewVisibility = Visibility.Visible;
                        }
                        else
                        {
                            MarketDataViewVisibility = Visibility.Visible;
                            FutureQuoViewVisibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        this.CurrentTrade = null;
                    }
                    // Both depend on the account type, so they are raised after every change of
                    // selection, including a change to null.
                    this.RaisePropertyChanged(() => this.CurrentCallBack);
                    this.RaisePropertyChanged(() => this.CurrentStock);
                }
            }
        }

        [JsonIgnore]
        public List<ProductAccount> ProductList
        {
            get;
            set;
        }

        [JsonProperty]
        public bool IsShowMarket
        {
            get { return this.isShowMarket; }
            set
            {
                this.Set(() => this.IsShowMarket, ref this.isShowMarket, value);
            }
        }

        /// <summary>
        /// 非期货账户
        /// </summary>
        [JsonProperty]
        public Visibility MarketDataViewVisibility
        {
            get { return this.marketDataViewVisibility; }
            set { this.Set(() => this.MarketDataViewVisibility, ref this.marketDataViewVisibility, value); }
        }

        /// <summary>
        /// 期货
        /// </summary>
        public Visibility FutureQuoViewVisibility
        {
            get { return this.futureQuoViewVisibility; }
            set { this.Set(() => this.FutureQuoViewVisibility, ref this.futureQuoViewVisibility, value); }
        }
        #endregion
        #endregion

        #region Methods
        #region 数据处理

        internal bool IsEqual(string mdSymbol)
        {
            // True when the held stock has this symbol; with no stock it is true only for a null
            // symbol.
            return Stock?.MdSymbol == mdSymbol;
        }

        /// <summary>
        /// Handles the current trade's StockChanged by copying the trade's new stock here, skipping
        /// it when already equal so the Stock setter does not push it straight back.
        /// </summary>
        private void Value_StockChanged(EX_Stock stock)
        {
            if (this.Stock != stock)
            {
                this.Stock = stock;
            }
        }
        #endregion
        #endregion
    }
}
