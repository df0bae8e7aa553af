/*
 * Wraps a StrategyInstruction for display, tracking its legs and rolling order reports up into
 * strategy totals. Set copies the instruction's fields, reconciles the leg map keyed by leg id
 * with LegSource, rebuilds the symbol map and replays every stored OrderInfo. AddOrderInfo routes
 * a report for this strategy to the leg with the same symbol, then recomputes total buy and sell
 * amounts, fees and profit from all legs. The constructor runs Set first, then subscribes to new
 * order reports, replays stored orders and finally loads the account's product charges by market.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls.T0
{
    public class StrategyInstructionEx : BaseViewModel
    {
        public StrategyInstructionEx(StrategyInstruction instruction)
        {
            // Set must come first, because it fills strategyId and the symbol map that
            // AddOrderInfo needs for matching.
            this.Set(instruction);
            // Later order reports arrive through OnTRXOrderReport and take the same path as stored
            // ones.
            DataCoach.Instance.SubSingleEvent<OrderInfo>(this.OnTRXOrderReport);

            var orders = DataCoach.Instance.GetData<OrderInfo>();

            orders.ToList().ForEach(z => AddOrderInfo(z));

            var account = TradeProxy.Instance.GetCsrAccount(instruction.Account);

            if (account != null)
            {
                // If there is no account or no charges, the charges map stays null.
                var charges = DataCoach.Instance.GetProductCharge(account.ProductID);
                if (charges != null)
                {
                    // ToDictionary throws if two charges share a Destination.
                    this.charges = charges.ToDictionary(x => x.Destination, y => y);
                }
            }
        }

        /// <summary>
        /// Leg wrappers keyed by StrategyLegId. LegSource is kept in step with this map, and
        /// mdSymbolDicts is rebuilt from it.
        /// </summary>
        readonly ConcurrentDictionary<long, StrategyInstructionLegEx> dicts = new ConcurrentDictionary<long, StrategyInstructionLegEx>();
        /// <summary>
        /// Legs keyed by symbol for matching order reports; TryAdd keeps the first leg per symbol,
        /// and the map is rebuilt from dicts on each update.
        /// </summary>
        readonly ConcurrentDictionary<string, StrategyInstructionLegEx> mdSymbolDicts = new ConcurrentDictionary<string, StrategyInstructionLegEx>();

        private int account;
        public int Account
        {
            get { return account; }
            set { this.Set(() => this.Account, ref account, value); }
        }
        private double capitalAmount;
        public double CapitalAmount
        {
            get { return capitalAmount; }
            set { this.Set(() => this.CapitalAmount, ref capitalAmount, value); }
        }
        private int clientId;
        public int ClientId
        {
            get { return clientId; }
            set { this.Set(() => this.ClientId, ref clientId, value); }
        }
        private long clientStrategyId;
        public long ClientStrategyId
        {
            get { return clientStrategyId; }
            set { this.Set(() => this.ClientStrategyId, ref clientStrategyId, value); }
        }
        private long endTime;
        public long EndTime
        {
            get { return endTime; }
            set { this.Set(() => this.EndTime, ref endTime, value); }
        }


        private DispatcherObservableCollection<StrategyInstructionLegEx> legSource;
        public DispatcherObservableCollection<StrategyInstructionLegEx> LegSource
        {
            get
            {
                // Created on first read; Set adds and removes legs through it, so it holds the
                // same legs as dicts.
                if (legSource == null)
                {
                    legSource = new DispatcherObservableCollection<StrategyInstructionLegEx>();
                }
                return legSource;
            }
            set { this.Set(() => this.LegSource, ref legSource, value); }
        }


        private string remark;
        public string Remark
        {
            get { return remark; }
            set { this.Set(() => this.Remark, ref remark, value); }
        }
        private long startTime;
        public long StartTime
        {
            get { return startTime; }
            set { this.Set(() => this.StartTime, ref startTime, value); }
        }
        private StrategyStatusType status;
        public StrategyStatusType Status
        {
            get { return status; }
            set { this.Set(() => this.Status, ref status, value); }
        }
        private long strategyId;
        public long StrategyId
        {
            get { return strategyId; }
            set { this.Set(() => this.StrategyId, ref strategyId, value); }
        }
        private string strategyName;
        public string StrategyName
        {
            get { return strategyName; }
            set { this.Set(() => this.StrategyName, ref strategyName, value); }
        }

        private double openLimit;
        public double OpenLimit
        {
            get { return openLimit; }
            set { this.Set(() => this.OpenLimit, ref openLimit, value); }
        }


        private StrategySupplier strategySupplier;
        public StrategySupplier StrategySupplier
        {
            get
            {
                return strategySupplier;
            }
            set
            {
                this.Set(() => this.StrategySupplier, ref strategySupplier, value);
            }
        }


        private StrategySupplierEx strategySupplierEx;
        public StrategySupplierEx StrategySupplierEx
        {
            get
            {
                return strategySupplierEx;
            }
            set
            {
                this.Set(() => this.StrategySupplierEx, ref strategySupplierEx, value);
            }
        }

        private long strategyTime;
        public long StrategyTime
        {
            get { return strategyTime; }
            set { this.Set(() => this.StrategyTime, ref strategyTime, value); }
        }
        private double totalBuyAmount;
        public double TotalBuyAmount
        {
            get
            {
                return totalBuyAmount;
            }
            set
            {
                this.Set(() => this.TotalBuyAmount, ref totalBuyAmount, value);
            }
        }

        private double totalSellAmount;
        public double TotalSellAmount
        {
            get
            {
                return totalSellAmount;
            }
            set
            {
                this.Set(() => this.TotalSellAmount, ref totalSellAmount, value);
            }
        }

        /// <summary>
        /// Per-market product charges, filled once in the constructor.
        /// </summary>
        private Dictionary<TRXMarket, CsrProductCharge> charges;
        private double profit;
        public double Profit
        {
            get { return profit; }
            set { this.Set(() => this.Profit, ref profit, value); }
        }

        private bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set { this.Set(() => this.IsChecked, ref isChecked, value); }
        }

        private double fee;
        public double Fee
        {
            get { return fee; }
            set { this.Set(() => this.Fee, ref fee, value); }
        }

        public void Set(StrategyInstruction instruction)
        {
            this.Account = instruction.Account;
            this.StrategyId = instruction.StrategyId;
            this.Status = instruction.Status;
            this.CapitalAmount = instruction.CapitalAmount;
            this.EndTime = instruction.EndTime;
            this.StartTime = instruction.StartTime;
            this.StrategySupplier = instruction.StrategySupplier;
            this.Remark = instruction.Remark;
            this.StrategyName = instruction.StrategyName;
            this.ClientStrategyId = instruction.ClientStrategyId;
            this.StrategyTime = instruction.StrategyTime;
            this.StartTime = instruction.StartTime;
            this.EndTime = instruction.EndTime;
            // A null StrategyExecution leaves OpenLimit at its previous value.
            if (instruction.StrategyExecution != null)
            {
                this.OpenLimit = instruction.StrategyExecution.OpenLimit;
            }

            // StrategySupplierEx is looked up only for T0 and high-frequency strategies.
            // FirstOrDefault gives null when no entry matches the supplier, and other strategy
            // types keep the previous value.
            if (instruction.StrategyType ==StrategyType.T0Strategy)
            {
                this.StrategySupplierEx = StrategySupplierEx.T0StrategyInfoList.FirstOrDefault(x => x.ID ==this.StrategySupplier);
            }
            else if (instruction.StrategyType == StrategyType.HighFrequencyQuant)
            {
                this.StrategySupplierEx = StrategySupplierEx.HighFrequencyQuantList.FirstOrDefault(x => x.ID == this.StrategySupplier);
            }

            // Legs are reconciled by id: ids held in dicts but absent from the new instruction are
            // removed from both dicts and LegSource. E.g. held {1,2,3} with incoming {2,3,4}
            // removes leg 1, updates legs 2 and 3 in place and adds leg 4.
            var legIds = instruction.Legs.Select(x => x.StrategyLegId).ToList();
            var keys = dicts.Keys.ToList();

            keys.Except(legIds).ToList().ForEach(x =>
            {
                StrategyInstructionLegEx ex;
                dicts.TryRemove(x, out ex);
                this.LegSource.Remove(ex);
            });

            foreach (var item in instruction.Legs)
            {
                if (dicts.ContainsKey(item.StrategyLegId))
                {
                    dicts[item.StrategyLegId].Set(item);
                }
                else
                {
                    var dictValue = new StrategyInstructionLegEx(item);
                    // A new leg goes into LegSource only when TryAdd succeeds, keeping the
                    // collection in step with dicts.
                    if (dicts.TryAdd(item.StrategyLegId, dictValue))
                    {
                        this.LegSource.Add(dictValue);
                    }
                }
            }

            // Rebuilt from scratch so removed legs drop out. If two legs share a symbol, the one
            // enumerated first from dicts wins.
            mdSymbolDicts.Clear();
            foreach (var item in dicts.Values)
            {
                mdSymbolDicts.TryAdd(item.Stock.Symbol, item);
            }

            // Stored orders are replayed so the totals reflect the current set of legs.
            var orders = DataCoach.Instance.GetData<OrderInfo>();

            orders.ToList().ForEach(z => AddOrderInfo(z));
        }

        /// <summary>
        /// Matching needs strategyId already set, since the report's StrategyID string is compared
        /// with its decimal text.
        /// </summary>
        private void AddOrderInfo(OrderInfo arg1)
        {
            // Reports for other strategies, or of a type other than T0Strategy, are ignored.
            if (arg1.TRXOrderReport.StrategyID != strategyId.ToString()) return;

            if (arg1.TRXOrderReport.StrategyType != com.galretra.api.impl.TRXStrategyType.T0Strategy) return;

            StrategyInstructionLegEx sie;
            // A report whose symbol has no leg updates no leg but still triggers the recompute
            // below.
            if (mdSymbolDicts.TryGetValue(arg1.Stock.Symbol, out sie))
            {
                sie.SetOrderInfo(arg1);
            }

            // Totals are summed over every leg rather than adjusted by this one report. Example:
            // legs with buys 6000 and 4000, sells 10500 and fees 5 and 7 give TotalBuyAmount
            // 10000, TotalSellAmount 10500, Fee 12 and Profit 488.
            this.TotalBuyAmount = mdSymbolDicts.Values.Sum(x => x.TotalBuyAmount);
            this.TotalSellAmount = mdSymbolDicts.Values.Sum(x => x.TotalSellAmount);
            this.Fee = mdSymbolDicts.Values.Sum(x => x.BuyFee + x.SellFee);
            // Reads the fee field that the Fee setter has just written.
            this.Profit = TotalSellAmount - TotalBuyAmount - fee;
        }

        /// <summary>
        /// Event handler that passes the report straight to AddOrderInfo; the DataOp argument is
        /// not used.
        /// </summary>
        private void OnTRXOrderReport(OrderInfo arg1, DataOp? arg2)
        {
            AddOrderInfo(arg1);
        }
    }
}
