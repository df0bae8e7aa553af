/*
 * Holds the ETF arbitrage models and their storage. ETFBasket tracks one ETF for a product, stores
 * its key columns in a table, and updates premium, discount and estimated prices from arbitrage
 * market data pushed by DataCoach. Every ETFConfig setter raises one static event, and the
 * singleton ETFConfigManager handles it by writing its single stored config back to the durable
 * SQLite database. ETFLockManager keeps locked symbol-and-side pairs in a dictionary mirrored in a
 * table, and ETFLockManagerConverter exposes those locks to XAML bindings. ETFTableItemData wraps
 * an ArbBasket as a tab item whose header follows the selected ETF and stock updates.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;
using System.Collections.Generic;
using System.Linq.Expressions;
using com.galretra.api;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// Rows are keyed by the three primary-key columns MdETFSymbol, OptionalType and ProductID,
    /// while NotMapped members are live values that are not stored.
    /// </summary>
    [Chloe.Annotations.Table]
    public class ETFBasket : NotifyPropertyChanged
    {
        private double discountProfit;
        private Brush discountProfitBrush = Brushes.White;

        private double dopv;
        private bool enableOrder;
        private double estimatedBuyPrice;
        private double estimatedSellPrice;
        private EX_ETFSecurity eTFSecurity;
        private double opacity;

        private double premiumProfit;
        private Brush premiumProfitBrush = Brushes.White;

        private CsrProductCharge productCharge;

        /// <summary>
        /// Both subscriptions are made on construction. The arbitrage handler checks ProductID
        /// itself and the stock handler only re-raises Stock, so neither depends on ETFSecurity
        /// being set yet.
        /// </summary>
        public ETFBasket()
        {
            DataCoach.Instance.SubETFArbMarketData(()=>ETFSecurity, OnETFArbMarketData);

            DataCoach.Instance.SubSingleEvent<GALRETRA.UI.Structs.EX_Stock>(OnStock);
        }

        [Chloe.Annotations.NotMapped]
        public double DiscountProfit
        {
            get => discountProfit;
            set
            {
                Set(() => DiscountProfit, ref discountProfit, value);
                // The colour follows the sign: 0 gives White, a positive value such as 0.3 gives
                // Red, and a negative value gives LimeGreen. PremiumProfit uses the same rule.
                DiscountProfitBrush = value == 0 ? Brushes.White : value > 0 ? Brushes.Red : Brushes.LimeGreen;
            }
        }

        [Chloe.Annotations.NotMapped]
        public Brush DiscountProfitBrush
        {
            get => discountProfitBrush;
            set => Set(() => DiscountProfitBrush, ref discountProfitBrush, value);
        }

        [Chloe.Annotations.NotMapped]
        public double Dopv
        {
            get => dopv;
            set => Set(() => Dopv, ref dopv, value);
        }

        public bool EnableOrder
        {
            get => enableOrder;
            set => Set(() => EnableOrder, ref enableOrder, value);
        }

        public double EstimatedBuyPrice
        {
            get => estimatedBuyPrice;
            set => Set(() => EstimatedBuyPrice, ref estimatedBuyPrice, value);
        }

        public double EstimatedSellPrice
        {
            get => estimatedSellPrice;
            set => Set(() => EstimatedSellPrice, ref estimatedSellPrice, value);
        }

        [Chloe.Annotations.NotMapped]
        public EX_ETFSecurity ETFSecurity
        {
            get => eTFSecurity;
            set
            {
                // The value is stored directly rather than through Set. The order state below
                // changes only for a non-null value, so assigning null keeps the previous
                // EnableOrder and Opacity.
                eTFSecurity = value;
                if (value != null)
                {
                    // Compares date parts against the local clock. A security whose TradingDay is
                    // today enables ordering at full opacity, and any other day disables it and
                    // dims the row to 0.5.
                    if (value.TradingDay.Date == DateTime.Now.Date)
                    {
                        EnableOrder = true;
                        Opacity = 1;
                    }
                    else
                    {
                        EnableOrder = false;
                        Opacity = 0.5;
                    }
                }
            }
        }

        [Chloe.Annotations.Column(IsPrimaryKey = true)]
        public string MdETFSymbol
        {
            // Needs ETFSecurity to be non-null, since it is dereferenced directly.
            get => ETFSecurity.MdETFSymbol;
            // Resolving the symbol through DataCoach also runs the ETFSecurity setter, so setting
            // this key column restores EnableOrder and Opacity as well.
            set => ETFSecurity = DataCoach.Instance.GetETFSecurity(value);
        }

        public double Opacity
        {
            get => opacity;
            set => Set(() => Opacity, ref opacity, value);
        }

        [Chloe.Annotations.Column(IsPrimaryKey = true)]
        public OptionalType OptionalType { get; set; }

        [Chloe.Annotations.NotMapped]
        public double PremiumProfit
        {
            get => premiumProfit;
            set
            {
                Set(() => PremiumProfit, ref premiumProfit, value);
                PremiumProfitBrush = value == 0 ? Brushes.White : value > 0 ? Brushes.Red : Brushes.LimeGreen;
            }
        }

        [Chloe.Annotations.NotMapped]
        public Brush PremiumProfitBrush
        {
            get => premiumProfitBrush;
            set => Set(() => PremiumProfitBrush, ref premiumProfitBrush, value);
        }

        [Chloe.Annotations.NotMapped]
        public CsrProductCharge ProductCharge
        {
            get => productCharge;
            set => productCharge = value;
        }

        [Chloe.Annotations.Column(IsPrimaryKey = true)]
        public int ProductID { get; set; }

        public int Sort { get; set; }

        /// <summary>
        /// Recomputed by GetETFSecurity on every read. OnStock re-raises it so bound views read it
        /// again when stock data changes.
        /// </summary>
        [Chloe.Annotations.NotMapped]
        public EX_Stock Stock => GetETFSecurity();

        /// <summary>
        /// Returns null until any ETF securities are loaded, and while ETFSecurity is null. If the
        /// symbol has no stock entry, or that entry has an empty ShortName, the symbol is treated
        /// as a fund ID and mapped to the listed symbol of the ETF whose MdFundID matches.
        /// </summary>
        private EX_Stock GetETFSecurity()
        {
            var list = DataCoach.Instance.GetDataList<EX_ETFSecurity>();
            if (list.IsEmpty() || ETFSecurity == null)
            {
                return null;
            }
            var stock = DataCoach.Instance.GetStock(ETFSecurity.MdETFSymbol);
            if (stock == null || stock.ShortName.IsEmpty())
            {
                // Suppose the symbol finds no stock that has a short name. The ETF whose MdFundID
                // equals that symbol is then looked up and its MdETFSymbol is used, and when none
                // matches, GetStock receives null.
                var etf = list.FirstOrDefault(x => x.MdFundID == ETFSecurity.MdETFSymbol);
                stock = DataCoach.Instance.GetStock(etf?.MdETFSymbol);
            }
            return stock;
        }

        private void OnETFArbMarketData(com.dalbevan.galretra.mdapi.ETFArbMarketData obj)
        {
            // The second underscore-separated segment of the symbol is read as the product number,
            // so a symbol like A_12 matches ProductID 12. A symbol without an underscore leaves
            // index 1 out of range, which throws.
            if (obj.Symbol.Split('_')[1].ToInt32(0) == ProductID)
            {
                PremiumProfit = obj.Premium;
                DiscountProfit = obj.Discount;
                
                EstimatedBuyPrice = obj.EstimatedBuyETF;
                EstimatedSellPrice = obj.EstimatedSellETF;

                // When premium and discount sum to more than zero, the values, the message and the
                // time of day are logged as a warning.
                if (PremiumProfit + DiscountProfit > 0)
                {
                    AppLog.ShellLogger.Warn(new {PremiumProfit,DiscountProfit,obj, time = DateTime.Now.TimeOfDay}.ToJson(Newtonsoft.Json.Formatting.None));
                }
            }
            // Assigned for every message, outside the ProductID check, so Dopv reflects the latest
            // message whatever its product.
            Dopv = obj.Dopv;
        }

        //更新涨跌幅
        private void OnStock(GALRETRA.UI.Structs.EX_Stock arg1, GALRETRA.UI.Structs.DataOp? arg2)
        {
            // Any stock event refreshes Stock, because its getter derives it afresh on each read.
            RaisePropertyChanged(() => Stock);
        }
    }

    public class ETFBasketList : DispatcherObservableCollection<ETFBasket>
    {
        /// <summary>
        /// Drag and drop is offered for every list type except OptionalType.All.
        /// </summary>
        public bool EnableDragDrop => OptionalType != OptionalType.All;

        public OptionalType OptionalType { get; set; }


    }

    /// <summary>
    /// Each new instance gets a fresh GUID as its ID. ETFConfigManager keeps the one row it loads,
    /// or the one it first inserts.
    /// </summary>
    [Chloe.Annotations.Table]
    public class ETFConfig
    {
        [Chloe.Annotations.Column(IsPrimaryKey = true)]
        public string ID { get; set; } = Guid.NewGuid().ToString();

        private bool autoCreationRedemption;
        private AskBidPriceType buyAskBidPriceType;

        private AskBidPriceType cancelOrderBuyPriceType;

        private AskBidPriceType cancelOrderSellPriceType;
        private bool dontBuyOnLimit;

        private bool dontSellOnLimit;
        private bool isOrderConfirm;

        private bool isOrderControl;
        private bool isSellByUsableQty;
        private bool isUsePosition;
        private bool isVerifyGEM;
        private AskBidPriceType sellAskBidPriceType;

        /// <summary>
        /// The default of 2 matches the column default declared on WaveRange.
        /// </summary>
        private double waveRange = 2;

        /// <summary>
        /// The event is static, so a change on any ETFConfig instance reaches every handler.
        /// Handlers receive only the property name, not the instance.
        /// </summary>
        public static event ValueChangedEventHandler ValueChangedEvent;

        public bool AutoCreationRedemption
        {
            get => autoCreationRedemption;
            set
            {
                autoCreationRedemption = value;
                // Each setter stores the value first and then raises the event, so a handler that
                // saves sees the new value. The event fires even when the value is unchanged.
                ValueChangedEvent?.Invoke(nameof(AutoCreationRedemption));
            }
        }

        public AskBidPriceType BuyAskBidPriceType
        {
            get => buyAskBidPriceType;
            set
            {
                buyAskBidPriceType = value;
                ValueChangedEvent?.Invoke(nameof(BuyAskBidPriceType));
            }
        }

        public AskBidPriceType CancelOrderBuyPriceType
        {
            get => cancelOrderBuyPriceType;
            set
            {
                cancelOrderBuyPriceType = value;
                ValueChangedEvent?.Invoke(nameof(CancelOrderBuyPriceType));
            }
        }

        public AskBidPriceType CancelOrderSellPriceType
        {
            get => cancelOrderSellPriceType;
            set
            {
                cancelOrderSellPriceType = value;
                ValueChangedEvent?.Invoke(nameof(CancelOrderSellPriceType));
            }
        }

        public bool DontBuyOnLimit
        {
            get => dontBuyOnLimit;
            set
            {
                dontBuyOnLimit = value;
                ValueChangedEvent?.Invoke(nameof(DontBuyOnLimit));
            }
        }

        public bool DontSellOnLimit
        {
            get => dontSellOnLimit;
            set
            {
                dontSellOnLimit = value;
                ValueChangedEvent?.Invoke(nameof(DontSellOnLimit));
            }
        }

        public bool IsOrderConfirm
        {
            get => isOrderConfirm;
            set
            {
                isOrderConfirm = value;
                ValueChangedEvent?.Invoke(nameof(IsOrderConfirm));
            }
        }

        public bool IsOrderControl
        {
            get => isOrderControl;
            set
            {
                isOrderControl = value;
                ValueChangedEvent?.Invoke(nameof(IsOrderControl));
            }
        }

        public bool IsSellByUsableQty
        {
            get => isSellByUsableQty;
            set
            {
                isSellByUsableQty = value;
                ValueChangedEvent?.Invoke(nameof(IsSellByUsableQty));
            }
        }

        public bool IsUsePosition
        {
            get => isUsePosition;
            set
            {
                isUsePosition = value;
                ValueChangedEvent?.Invoke(nameof(IsUsePosition));
            }
        }

        public bool IsVerifyGEM
        {
            get => isVerifyGEM;
            set
            {
                isVerifyGEM = value;
                ValueChangedEvent?.Invoke(nameof(IsVerifyGEM));
            }
        }

        public AskBidPriceType SellAskBidPriceType
        {
            get => sellAskBidPriceType;
            set
            {
                sellAskBidPriceType = value;
                ValueChangedEvent?.Invoke(nameof(SellAskBidPriceType));
            }
        }

        [ColumnDefaultValue(2)]
        public double WaveRange
        {
            get => waveRange;
            set
            {
                waveRange = value;
                ValueChangedEvent?.Invoke(nameof(WaveRange));
            }
        }
    }

    public class ETFConfigManager
    {
        private static ETFConfigManager instance;

        /// <summary>
        /// Runs once before the type is first used, so the table exists before the instance
        /// constructor queries it.
        /// </summary>
        static ETFConfigManager()
        {
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<ETFConfig>();
        }

        private ETFConfigManager()
        {
            // A null result means no row is stored yet. In that case a new config with default
            // values is inserted.
            ETFConfig = SqliteHelper.Instance(DBFileType.Durable).Query<ETFConfig>();
            if (ETFConfig == null)
            {
                ETFConfig = new ETFConfig();
                SqliteHelper.Instance(DBFileType.Durable).Add(ETFConfig, false);
            }
            // Listens to the static event, so changes made through any ETFConfig instance save
            // this manager's ETFConfig.
            Controls.ETFConfig.ValueChangedEvent += ETFConfig_ValueChangedEvent;
        }

        /// <summary>
        /// Created lazily on first access.
        /// </summary>
        public static ETFConfigManager Instance => instance ?? (instance = new ETFConfigManager());

        public ETFConfig ETFConfig { get; private set; }

        private void ETFConfig_ValueChangedEvent(string propertyName)
        {
            Save();
        }

        private void Save()
        {
            // Each change queues a separate update on the thread pool, so setters return without
            // waiting for the write.
            System.Threading.Tasks.Task.Run(() =>
            {
                SqliteHelper.Instance(DBFileType.Durable).Update(ETFConfig, false);
            });
        }
    }

    [Chloe.Annotations.Table]
    public class ETFLockLeg
    {
        [Chloe.Annotations.Column(IsPrimaryKey = true)]
        public string MdSymbol { get; set; }

        [Chloe.Annotations.Column(IsPrimaryKey = true)]
        public TRXSide Side { get; set; }
    }

    /// <summary>
    /// Locks are toggled per symbol and side, and LockCommand keeps the dictionary and the table in
    /// step.
    /// </summary>
    public class ETFLockManager : NotifyPropertyChanged
    {
        private static ETFLockManager instance;
        public event Action<string, TRXSide> LockChangedEvent;

		/// <summary>
		/// 锁定的ETF买卖方向
		/// </summary>
		private readonly Dictionary<string, ETFLockLeg> LockMap = new Dictionary<string, ETFLockLeg>();
		public ETFLockManager()
		{
			// Creates the table if needed, then rebuilds LockMap from it, replacing the empty
			// field initializer. Keys take the form symbol, underscore, side name, and
			// ToDictionary throws if two rows share both symbol and side.
			SqliteHelper.Instance(DBFileType.Durable).CreateTable<ETFLockLeg>();

			LockMap = SqliteHelper.Instance(DBFileType.Durable).QueryList<ETFLockLeg>().ToDictionary(i => $"{i.MdSymbol}_{i.Side}", i => i);
		}

        public static ETFLockManager Instance => instance ?? (instance = new ETFLockManager());
        /// <summary>
        /// Builds the same symbol_side key as LockCommand, so callers can check a lock without
        /// formatting the key themselves.
        /// </summary>
        public bool this[string mdSymbol, TRXSide side] => LockMap.ContainsKey(mdSymbol + "_" + side);

		public bool this[string mdSymbolWithSide]
		{
			get
			{
				// An empty key, or one without an underscore, is rejected before the lookup and
				// reads as unlocked.
				if(!mdSymbolWithSide.IsEmpty() && mdSymbolWithSide.Contains("_") && LockMap.ContainsKey(mdSymbolWithSide))
				{
					return true;
				}
				return false;
			}
		}

        public void LockCommand(string mdSymbol, TRXSide side)
        {
            if(!mdSymbol.IsEmpty())
            {
                var key = $"{mdSymbol}_{side}";
                // Toggles the lock. An absent key is added to the map and inserted into the table,
                // and a present key is deleted from the table and removed from the map.
                if (LockMap.ContainsKey(key) == false)
                {
					var lockleg = new ETFLockLeg() { MdSymbol = mdSymbol, Side = side };
					LockMap.Add(key, lockleg);

					SqliteHelper.Instance(DBFileType.Durable).Add(lockleg, false);
                }
                else
                {
					var lockleg = LockMap[key];
					SqliteHelper.Instance(DBFileType.Durable).Delete(lockleg);
                    LockMap.Remove(key);
                }
                // Raised after both adding and removing. An empty symbol returns earlier with no
                // change and no event.
                LockChangedEvent?.Invoke(mdSymbol, side);
            }
        }
    }

    public class ETFLockManagerConverter : GALRETRA.UI.CSS.AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value supplies the symbol and the converter parameter supplies the side,
            // joined with an underscore. A null value becomes an empty symbol part.
            return ETFLockManager.Instance[value + "_" + parameter];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way conversion is supported.
            throw new NotImplementedException();
        }
    }

    public class ETFTableItemData : TableItemData<ArbBasket>, IDisposable
    {
        public ETFTableItemData(ArbBasket arbBasket)
        {
            Content = arbBasket;
            // The header depends on SelectedETF, so only a change to that property re-raises it.
            Content.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "SelectedETF")
                {
                    RaisePropertyChanged(() => this.Header);
                }
            };

            DataCoach.Instance.SubSingleEvent<EX_Stock>(OnStock);
        }

        public override string Header
        {
            get
            {
                // With an ETF selected, the header is its symbol, a space and the stock short
                // name, which is empty when no stock is found. Otherwise it reads as a new order.
                var header = Content.SelectedETF != null
                    ? Content.SelectedETF.Symbol + " " + Content.ETFBasket.Stock?.ShortName
                    : "新订单";
                // The cross-market suffix is appended only when SelectedETF is set and its
                // CrossMarket is true.
                if (Content.SelectedETF?.CrossMarket == true)
                {
                    header += "(跨市场)";
                }

                return header;
            }
        }

        public void Dispose()
        {
            // Disposes and releases the basket, then unsubscribes from stock events. Any exception
            // along the way is logged rather than rethrown.
            try
            {
                Content?.Dispose();
                Content = null;

                DataCoach.Instance.UnSubSingleEvent<GALRETRA.UI.Structs.EX_Stock>(OnStock);
            }
            catch (Exception e)
            {
                AppLog.ShellLogger.Error(e);
            }
        }

        //更新跨市场标题
        private void OnStock(GALRETRA.UI.Structs.EX_Stock arg1, GALRETRA.UI.Structs.DataOp? arg2)
        {
            // A stock event can change the short name shown in the header, so the header is
            // re-raised.
            RaisePropertyChanged(() => Header);
        }
    }
}
