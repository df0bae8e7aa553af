/*
 * Shows T0 strategy instructions and the orders placed for a selected strategy leg. The view model
 * merges StrategyInstruction messages into one row per StrategyId, keeping a lookup dictionary
 * alongside the bound collection. Those messages come from an initial DataCoach snapshot, from
 * live instruction events and from instruction reports. Choosing a leg posts a refresh of an order
 * list filtered to high-frequency quant orders on that leg's symbol. Supplier choices are built
 * once into static lists, and each leg item tracks its matching position from DataCoach until it
 * is disposed.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls.T0
{
    public partial class T0RevenueView : UserControl
    {
        public T0RevenueView()
        {
            this.InitializeComponent();
            // Each control instance creates its own view model, so each instance registers its own
            // DataCoach handlers.
            this.DataContext = new T0RevenueViewModel();
        }
    }

    public class T0RevenueViewModel : BaseViewModel
    {
        private DispatcherObservableCollection<StrategyInstructionEx> dataSource;

        private OrderInfoViewModel orderInfoViewModel;
        private StrategyInstructionEx selectedItem;
        private StrategyInstructionLegEx selectedLeg;
        /// <summary>
        /// Keyed by StrategyId, it finds the existing row for an incoming instruction, so an update
        /// changes that row in place instead of adding a second row to DataSource.
        /// </summary>
        readonly ConcurrentDictionary<long, StrategyInstructionEx> dicts = new ConcurrentDictionary<long, StrategyInstructionEx>();

        public T0RevenueViewModel()
        {

            // Handlers are registered before the snapshot is read, and an instruction that arrives
            // both ways is merged by StrategyId, so it shows only once.
            DataCoach.Instance.SubSingleEvent<com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction>(OnStrategyInstruction);
            DataCoach.Instance.SubSingleEvent<com.cytatix.jalratra.common.netcomm.proto.StrategyInstructionReport>(OnStrategyTemplate);
            var enumerable = DataCoach.Instance.GetData<com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction>();
            // With no snapshot the view starts empty and fills only from events.
            if (enumerable == null) return;

            // Snapshot items go through the same merge path as live events.
            enumerable.ForEach(x => OnStrategyInstruction(x, DataOp.ADD));
        }

        /// <summary>
        /// A known id is updated through Set, and an unknown id is wrapped and appended. The DataOp
        /// argument is not read, so every call is treated as add-or-update, whatever its value.
        /// </summary>
        void OnStrategyInstruction(com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction inst, DataOp? arg2)
        {
            if (dicts.ContainsKey(inst.StrategyId))
            {
                dicts[inst.StrategyId].Set(inst);
                return;
            }

            var item = new StrategyInstructionEx(inst);

            // TryAdd guards the append. If another call stored the same id between the check above
            // and here, it returns false and this new item is neither stored nor shown.
            if (dicts.TryAdd(inst.StrategyId, item))
            {
                DataSource.Add(item);
            }
        }

        public DispatcherObservableCollection<StrategyInstructionEx> DataSource
        {
            get
            {
                // Created on first read, so the constructor's replay can append before any binding
                // reads the property.
                if (dataSource == null)
                {
                    dataSource = new DispatcherObservableCollection<StrategyInstructionEx>();
                }
                return dataSource;
            }
            set
            {
                Set(() => DataSource, ref dataSource, value);
            }
        }

        public OrderInfoViewModel OrderInfoViewModel
        {
            get
            {
                if (orderInfoViewModel == null)
                {
                    // Built on first read with Filter as its predicate, a margin account type and
                    // a collapsed order panel.
                    orderInfoViewModel = new OrderInfoViewModel(Filter);
                    orderInfoViewModel.AccountType = AccountType.Margin;
                    orderInfoViewModel.OrderPanelVisibility = System.Windows.Visibility.Collapsed;
                }
                return orderInfoViewModel;
            }
            set
            {
                Set(() => OrderInfoViewModel, ref orderInfoViewModel, value);
            }
        }

        public StrategyInstructionEx SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                Set(() => SelectedItem, ref selectedItem, value);
            }
        }

        public StrategyInstructionLegEx SelectedLeg
        {
            get
            {
                return selectedLeg;
            }
            set
            {
                Set(() => SelectedLeg, ref selectedLeg, value);
                // The refresh is posted with BeginInvoke rather than called inline, so it runs on
                // the UI dispatcher after this setter finishes. It is posted on every assignment,
                // even one that repeats the current value.
                DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() => { this.OnSelectedLegChanged(); }));
            }
        }

        /// <summary>
        /// An order passes only if a strategy and a leg are both selected, the order has a
        /// TRXOrderReport, its strategy type is HighFrequencyQuant and its symbol equals the leg
        /// stock's symbol. For example, with a leg on symbol X, an HFQ order on X passes, while the
        /// same order on Y or a non-HFQ order on X is hidden. With no leg selected, nothing passes.
        /// </summary>
        bool Filter(OrderInfo orderInfo)
        {
            if (orderInfo == null || SelectedItem == null || SelectedLeg == null) return false;
            if (orderInfo.TRXOrderReport == null || SelectedLeg.Stock == null) return false;
            if (orderInfo.TRXOrderReport.StrategyType != com.galretra.api.impl.TRXStrategyType.HighFrequencyQuant) return false;
            if (orderInfo.TRXOrderReport.Symbol != SelectedLeg.Stock.Symbol) return false;
            return true;
        }

        private void OnSelectedLegChanged()
        {
            OrderInfoViewModel.Refresh();
        }

        /// <summary>
        /// A failed report only shows its text as a toast. A successful one that carries an
        /// instruction goes through the same merge as live instructions, so its row is added or
        /// updated.
        /// </summary>
        private void OnStrategyTemplate(com.cytatix.jalratra.common.netcomm.proto.StrategyInstructionReport report, DataOp? arg2)
        {
            if (!report.IsSuccess)
            {
                Toast.Show(report.Text);
                return;
            }
            
            if (report.Instruction != null)
            {
                OnStrategyInstruction(report.Instruction, arg2);
            }
        }
    }

    public class StrategySupplierEx : BaseViewModel
    {
        /// <summary>
        /// Static field initializers run before this body, so both lists already exist here. The T0
        /// list gets one entry and the high-frequency list gets two, and both are shared by every
        /// user of the type and filled once.
        /// </summary>
        static StrategySupplierEx()
        {
            StrategySupplierEx strategySupplier = new StrategySupplierEx();
            strategySupplier.ID = com.cytatix.jalratra.common.netcomm.proto.StrategySupplier.ThirdPartyGalretra;
            strategySupplier.Name = "GALRETRA-T0策略";
            T0StrategyInfoList.Add(strategySupplier);
            
            strategySupplier = new StrategySupplierEx();
            strategySupplier.ID = com.cytatix.jalratra.common.netcomm.proto.StrategySupplier.ThirdPartyKepler;
            strategySupplier.Name = "Kepler高频策略";
            HighFrequencyQuantList.Add(strategySupplier);

            strategySupplier = new StrategySupplierEx();
            strategySupplier.ID = com.cytatix.jalratra.common.netcomm.proto.StrategySupplier.LightningTrader;
            strategySupplier.Name = "LightningTrader";
            HighFrequencyQuantList.Add(strategySupplier);

        }


        public static readonly ObservableCollection<StrategySupplierEx> T0StrategyInfoList = new ObservableCollection<StrategySupplierEx>();
        public static readonly ObservableCollection<StrategySupplierEx> HighFrequencyQuantList = new ObservableCollection<StrategySupplierEx>();

        private com.cytatix.jalratra.common.netcomm.proto.StrategySupplier id;

        private string name;

        /// <summary>
        /// 策略提供方ID
        /// </summary>
        public com.cytatix.jalratra.common.netcomm.proto.StrategySupplier ID
        {
            get
            {
                return id;
            }
            set
            {
                Set(() => ID, ref id, value);
            }
        }
        public String Name
        {
            get
            {
                return name;
            }
            set
            {
                Set(() => Name, ref name, value);
            }
        }
    }

    /// <summary>
    /// One leg of a T0 strategy: a stock and trade unit, open and close sides, a price band and a
    /// usable quantity. From construction it listens for TRXPosition updates and keeps the matching
    /// one in Position, and Dispose must be called to drop that subscription.
    /// </summary>
    public sealed class T0StrategyLegItem : BaseViewModel, IDisposable, ICloneable
    {
        public T0StrategyLegItem(EX_Stock stock, long tradeUnit, long useQty)
        {
            // A null stock or a zero trade unit is rejected with a general Exception before any
            // subscription is made.
            if (stock == null || tradeUnit == 0L) throw new Exception(string.Format("无效的参数"));
            Stock = stock;
            TradeUnit = tradeUnit;
            UsableQty = useQty;
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXPosition>(OnTRXPosition);
            SetBaseInfoOnCreateNewItem();
        }

        /// <summary>
        /// Passes zero usable quantity so the lookup fills it from the position. If it is still
        /// zero afterwards, because no position was found or none was available, the lookup runs a
        /// second time.
        /// </summary>
        public T0StrategyLegItem(EX_Stock stock, long tradeUnit) : this(stock, tradeUnit, 0)
        {
            if (UsableQty == 0)
            {
                SetBaseInfoOnCreateNewItem();
            }
        }

        /// <summary>
        /// New legs default to NormalPosition, selling to open and buying to close.
        /// </summary>
        private com.cytatix.jalratra.common.netcomm.proto.CreditPositionType creditPositionType = com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.NormalPosition;
        public com.cytatix.jalratra.common.netcomm.proto.CreditPositionType CreditPositionType
        {
            get { return creditPositionType; }
            set { Set(() => CreditPositionType, ref creditPositionType, value); }
        }

        /// <summary>
        /// The offered choices are SpecialPosition, then NormalPosition.
        /// </summary>
        private List<com.cytatix.jalratra.common.netcomm.proto.CreditPositionType> creditPositionTypeList = new List<com.cytatix.jalratra.common.netcomm.proto.CreditPositionType> { com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.SpecialPosition, com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.NormalPosition };
        public List<com.cytatix.jalratra.common.netcomm.proto.CreditPositionType> CreditPositionTypeList
        {
            get { return creditPositionTypeList; }
            set { Set(() => CreditPositionTypeList, ref creditPositionTypeList, value); }
        }

        private Side closeSide = Side.BUY;
        public Side CloseSide
        {
            get { return closeSide; }
            set { Set(() => CloseSide, ref closeSide, value); }
        }

        private double endPrice;
        public double EndPrice
        {
            get { return endPrice; }
            set { Set(() => EndPrice, ref endPrice, value); }
        }

        private bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set { Set(() => IsChecked, ref isChecked, value); }
        }

        private com.galretra.api.TRXPosition position;
        public com.galretra.api.TRXPosition Position
        {
            get { return position; }
            set { Set(() => Position, ref position, value); }
        }

        private Side openSide = Side.SELL;
        public Side OpenSide
        {
            get { return openSide; }
            set { Set(() => OpenSide, ref openSide, value); }
        }

        /// <summary>
        /// Built on each read from the two prices with two decimals. For example, StartPrice 10.5
        /// and EndPrice 11 give "10.50^11.00", and N2 follows the current culture's number
        /// separators.
        /// </summary>
        public string PriceRange { get { return StartPrice.ToString("N2") + "^" + EndPrice.ToString("N2"); } }

        private double startPrice;
        public double StartPrice
        {
            get { return startPrice; }
            set { Set(() => StartPrice, ref startPrice, value); }
        }

        private EX_Stock stock;
        public EX_Stock Stock
        {
            get { return stock; }
            set { Set(() => Stock, ref stock, value); }
        }

        private long tradeUnit;
        public long TradeUnit
        {
            get { return tradeUnit; }
            set { Set(() => TradeUnit, ref tradeUnit, value); }
        }

        private long usabaleQty;
        public long UsableQty
        {
            get { return usabaleQty; }
            set { Set(() => UsableQty, ref usabaleQty, value); }
        }

        private double volatility;
        public double Voliatility
        {
            get { return volatility; }
            set { Set(() => Voliatility, ref volatility, value); }
        }

        #region IDisposable Members

        /// <summary>
        /// Removes the position handler registered in the constructor. Without this call, DataCoach
        /// keeps invoking OnTRXPosition on this leg.
        /// </summary>
        public void Dispose()
        {
            DataCoach.Instance.UnSubSingleEvent<com.galretra.api.TRXPosition>(OnTRXPosition);
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// This is a shallow copy: Stock and Position are shared with the original. No constructor
        /// runs, so the copy registers no position handler of its own.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion





        public void SetBaseInfoOnCreateNewItem()
        {
            try
            {
                // Looks up the position by symbol, trade unit and destination, with side and
                // option position type left as UNKNOWN.
                Position = DataCoach.Instance.GetPostion(this.Stock.Symbol, this.TradeUnit, this.Stock.Destination.Value, com.galretra.api.TRXSide.UNKNOWN, com.galretra.api.impl.TRXOptionPositionType.UnknownOptionPositionType);
                // UsableQty is filled only while it is still zero, so a non-zero useQty given to
                // the constructor is kept. For example, useQty 500 with AvailableQty 800 stays
                // 500.
                if (Position != null && UsableQty == 0)
                {
                    UsableQty = Position.AvailableQty;
                }
            }
            catch (Exception e)
            {
                // Any exception from the lookup or the property reads is logged and swallowed, so
                // construction still succeeds.
                AppLog.ShellLogger.Error(e);
            }
        }

        /// <summary>
        /// Accepts a pushed position only when its trade unit and symbol match this leg, then
        /// replaces Position. UsableQty is not recalculated here.
        /// </summary>
        void OnTRXPosition(com.galretra.api.TRXPosition obj, DataOp? dataOp)
        {
            if (Stock == null) return;
            if (TradeUnit != obj.TradeUnit) return;
            if (obj.Symbol != Stock.Symbol) return;
            Position = obj;
        }
    }
}
