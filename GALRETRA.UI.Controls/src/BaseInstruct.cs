/*
 * Provides an abstract instruction-entry view model built on BaseTrade, plus a SQLite-backed store
 * of reusable remarks. BaseInstruct exposes bindable price type, quantity type, time window,
 * trader and dispatcher selections. Choosing a product decides whether the trader or the
 * dispatcher field is shown and may preselect one, and the base price-type event is mapped onto
 * the instruction price type. CheckOrder runs a chain of validations and an optional confirmation,
 * while DoOrder records the remark's use before deferring to the base. InstructDescriptionManager
 * is a lazily created singleton that loads every remark into memory once, serves the remark lookup
 * callback and writes use counts back to the database.
 */
using com.galretra.api.impl;
using GALRETRA.UI.Controls.Component.Trade;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using Chloe.Annotations;
using com.galretra.api;

namespace GALRETRA.UI.Controls
{

    /// <summary>
    /// 指令-下单控件
    /// </summary>
    public abstract class BaseInstruct : BaseTrade
    {
        /// <summary>
        /// 指令最早时间
        /// </summary>
        static TimeSpan Min = new TimeSpan(8, 00, 00);

        /// <summary>
        /// 构造
        /// </summary>
        public BaseInstruct()
        {
            // Builds the selectable quantity modes from the enum, dropping the unknown member so
            // it can never be offered in the list.
            InstructionQtyTypeList = LinqExtend.Enums<TRXInstructionQtyType>(this)
                .Where(i => i != TRXInstructionQtyType.UnknownInstructionQtyType)
                .ToList();
            // Defaults to the first remaining enum entry; FirstOrDefault yields the enum's default
            // value only if the filtered list is empty.
            InstructionQtyType = InstructionQtyTypeList.FirstOrDefault();

            // Price modes are built the same way, again excluding the unknown member.
            InstructionPriceTypeList = LinqExtend.Enums<TRXInstructionPriceType>(this)
                .Where(i => i != TRXInstructionPriceType.UnknownInstructionPriceType)
                .ToList();
            // Setting this runs the InstructionPriceType setter, so PriceVisibility is computed
            // here using whatever Market holds during construction.
            InstructionPriceType = InstructionPriceTypeList.FirstOrDefault();

            // Remark lookup is routed to DoDescriptionCallBack, which pages through the in-memory
            // remark list.
            DescriptionCallBack = new CallBackCommand(DoDescriptionCallBack);
            ChangInstructionQtyType = new RelayCommand(DoChangInstructionQtyType);

            // Keeps the instruction price type in step with the base class's order price type
            // whenever that changes.
            base.OnPriceTypeChanged += BaseInstruct_OnPriceTypeChanged;
        }

        /// <summary>
        /// 转换下单数量方式命令
        /// </summary>
        public RelayCommand ChangInstructionQtyType { get; set; }



        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 是否显式指令
        /// </summary>
        public bool IsExplicitOrderType
        {
            get { return isExplicitOrderType; }
            set
            {
                Set(() => IsExplicitOrderType, ref isExplicitOrderType, value);
            }
        }

        /// <summary>
        /// 备注回调
        /// </summary>
        public CallBackCommand DescriptionCallBack { get; set; }

        /// <summary>
        /// 分派员
        /// </summary>
        public InstructionUser Dispatcher
        {
            get { return dispatcher; }
            set
            {
                Set(() => Dispatcher, ref dispatcher, value);
            }
        }

        /// <summary>
        /// 分派员可见性
        /// </summary>
        public Visibility DispatcherVisibility
        {
            get { return dispatcherVisibility; }
            set
            {
                Set(() => DispatcherVisibility, ref dispatcherVisibility, value);
            }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        public TimeSpan EndTime
        {
            get
            {
                // The getter adjusts the stored end time: it adds whole hours until the end time
                // is no earlier than the raw start field. For example, start 14:30 and end 13:00
                // becomes 14:00 and then 15:00, and that value is also written back to the field.
                while (endTime < startTime)
                {
                    endTime += new TimeSpan(1, 0, 0);
                }
                return endTime;
            }
            set
            {
                Set(() => EndTime, ref endTime, value);
            }
        }

        /// <summary>
        /// 指令下单方式
        /// </summary>
        public TRXInstructionPriceType InstructionPriceType
        {
            get { return instructionPriceType; }
            set
            {
                Set(() => InstructionPriceType, ref instructionPriceType, value);

                // The price field stays visible for CFFEX and CZCE markets whatever the mode; on
                // other markets it shows only for limit-price instructions. It is recomputed only
                // when this property is set, not when Market changes.
                PriceVisibility = Market != TRXMarket.CFFEX && Market != TRXMarket.CZCE && value != TRXInstructionPriceType.InstructionLimitPrice ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Populated once in the constructor from the enum values, minus the unknown member.
        /// </summary>
        public List<TRXInstructionPriceType> InstructionPriceTypeList { get; set; }

        /// <summary>
        /// 指令下单数量方式
        /// </summary>
        public TRXInstructionQtyType InstructionQtyType
        {
            get { return instructionQtyType; }
            set
            {
                Set(() => InstructionQtyType, ref instructionQtyType, value);
            }
        }

        /// <summary>
        /// Populated once in the constructor; DoChangInstructionQtyType toggles between two of its
        /// values rather than cycling through this list.
        /// </summary>
        public List<TRXInstructionQtyType> InstructionQtyTypeList { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public TimeSpan StartTime
        {
            get
            {
                // Start times before the 08:00 floor are reported as 08:00 (07:15 reads as 08:00),
                // but the stored field keeps the earlier value, and EndTime compares against that
                // stored value.
                if (startTime < Min)
                {
                    return Min;
                }
                return startTime;
            }
            set
            {
                Set(() => StartTime, ref startTime, value);
            }
        }

        /// <summary>
        /// 交易员
        /// </summary>
        public InstructionUser Trade
        {
            get { return trade; }
            set
            {
                Set(() => Trade, ref trade, value);
            }
        }

        /// <summary>
        /// 交易员可见性
        /// </summary>
        public Visibility TradeVisibility
        {
            get { return tradeVisibility; }
            set
            {
                Set(() => TradeVisibility, ref tradeVisibility, value);
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, each showing a toast; the
        /// confirmation dialog comes last, so it appears only once everything else has passed.
        /// </summary>
        public override bool CheckOrder()
        {
            if (Product == null)
            {
                Toast.Show("[产品名称]不能为空");
                return false;
            }

            // Relies on the enum's numeric order: any management model below
            // Instruction_Dispatcher counts as non-instruction mode and is rejected.
            if (Product.Item1.ManageModel < ManageModel.Instruction_Dispatcher)
            {
                Toast.Show("[非指令模式]");
                return false;
            }

            // The code, market, price and quantity checks apply only when MarginSide is set; with
            // UNKNOWN they are all skipped.
            if (MarginSide != Side.UNKNOWN)
            {

                // True only when none of Stock, Option or Future is selected, so the symbol is
                // typed by hand and has to be checked here.
                var isFuture = Stock == null && Option == null && Future == null;
                if (isFuture && Symbol.IsEmpty())
                {
                    Toast.Show("[代码]不能为空");
                    return false;
                }

                // The pattern accepts only ASCII letters and digits; a hand-typed code with a dot,
                // space or hyphen is rejected.
                if (isFuture && !new Regex("^[a-zA-Z0-9]+$").Match(Symbol).Success)
                {
                    Toast.Show("[代码]只能由数字或字母组成");
                    return false;
                }

                if (!Market.HasValue)
                {
                    Toast.Show("[市场]不能为空");
                    return false;
                }

                // A zero price blocks only limit-price instructions; in market mode a zero price
                // passes this check.
                if (EntrustPrice == 0 && InstructionPriceType == TRXInstructionPriceType.InstructionLimitPrice)
                {
                    if (Stock != null)
                    {
                        Toast.Show("名称:[" + Stock.ShortName + "],代码:[" + Stock.Symbol + "],方向:[" + SelectedSide.GetDescription() + "],委托价:[0],不能下单!");
                    }
                    else
                    {
                        Toast.Show("代码:[" + Symbol + "],方向:[" + SelectedSide.GetDescription() + "],委托价:[0],不能下单!");
                    }
                    return false;
                }

                // A zero quantity blocks only market price instructions.
                if (EntrustQty == 0 && InstructionPriceType == TRXInstructionPriceType.InstructionMarketPrice)
                {
                    if (Stock != null)
                    {
                        Toast.Show("名称:[" + Stock.ShortName + "],代码:[" + Stock.Symbol + "],方向:[" + SelectedSide.GetDescription() + "],委托数量:[0],不能下单!");
                    }
                    else
                    {
                        Toast.Show("代码:[" + Symbol + "],方向:[" + SelectedSide.GetDescription() + "],委托数量:[0],不能下单!");
                    }
                    return false;
                }
            }

            // The required counterpart depends on the model: dispatcher-mode products need a
            // trader and advisor products need a dispatcher. Any other model needs neither.
            switch (Product.Item1.ManageModel)
            {
                case ManageModel.Instruction_Dispatcher:
                    if (Trade == null)
                    {
                        Toast.Show("[交易员]不能为空");
                        return false;
                    }
                    break;
                case ManageModel.Advisor:
                    if (Dispatcher == null)
                    {
                        Toast.Show("[分派员]不能为空");
                        return false;
                    }
                    break;
            }

            // Volume rules live in the base class; failing there is expected to surface its own
            // message.
            if (!CheckEntrustVolume())
            {
                return false;
            }

            // The prompt appears only while the user setting is on. The callback passed to the
            // dialog clears IsTipOrderSure, so later orders skip this prompt.
            if (DataCoach.Instance.GetUserConfig().IsTipOrderSure)
            {
                // Any answer other than Yes, including closing the dialog, cancels the
                // instruction.
                if (MessageBoxEx.Show("是否下达指令?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, () => { DataCoach.Instance.GetUserConfig().IsTipOrderSure = false; }) != MessageBoxResult.Yes)
                {
                    return false;
                }
            }

            return true;
        }

        public override void DoOrder()
        {
            // The remark's use is recorded before the base order runs, so the count goes up even
            // if the base order does not go through.
            InstructDescriptionManager.Instance.Use(Description);
            base.DoOrder();
        }

        /// <summary>
        /// A null product changes nothing, and leaves the previous trader, dispatcher and
        /// visibility values in place.
        /// </summary>
        protected override void OnProductChanged()
        {
            if (Product != null)
            {
                // Explicit-instruction mode follows the product's AutoApproval flag.
                IsExplicitOrderType = Product.Item1.AutoApproval;
                switch (Product.Item1.ManageModel)
                {
                    case ManageModel.Instruction_Dispatcher:
                        TradeVisibility = Visibility.Visible;
                        DispatcherVisibility = Visibility.Collapsed;
                        // Preselects a trader only when the product has exactly one; with several,
                        // the current Trade value is kept for the user to choose.
                        if (!Product.Item1.Traders.IsEmpty() && Product.Item1.Traders.Count == 1)
                        {
                            Trade = Product.Item1.Traders[0];
                        }
                        break;
                    case ManageModel.Advisor:
                        TradeVisibility = Visibility.Collapsed;
                        DispatcherVisibility = Visibility.Visible;
                        // Same rule for advisor products: a single dispatcher is preselected
                        // automatically.
                        if (!Product.Item1.Dispatchers.IsEmpty() && Product.Item1.Dispatchers.Count == 1)
                        {
                            Dispatcher = Product.Item1.Dispatchers[0];
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 获取金额
        /// </summary>
        protected override void SetEntrustAmount()
        {
            // When Stock is null, every comparison is true, so orders without a stock take the
            // price-based branch.
            if (Stock?.SecurityTypeCode != StockType.SH_FUND_CEF && Stock?.SecurityTypeCode != StockType.SH_FUND_OEF && Stock?.SecurityTypeCode != StockType.SH_FUND_EBS && Stock?.SecurityTypeCode != StockType.SH_FUND_LOF && Stock?.SecurityTypeCode != StockType.SZ_FUND_CEF && Stock?.SecurityTypeCode != StockType.SZ_FUND_OEF && Stock?.SecurityTypeCode != StockType.SZ_FUND_EBS && Stock?.SecurityTypeCode != StockType.SZ_FUND_LOF)
            {
                // Non-futures use a multiplier of 1, so the amount is simply quantity times price.
                var factor = Future == null ? 1 : Future.ContactMultiplier;
                switch (InstructionPriceType)
                {
                    case TRXInstructionPriceType.InstructionLimitPrice:
                        // Example: 10 lots at 3500 with contract multiplier 10 gives 10 × 3500 ×
                        // 10 = 350000.
                        Set(() => EntrustAmount, ref entrustAmount, EntrustQty * EntrustPrice * factor);
                        break;
                    default:
                        // For market-price instructions the amount is an estimate: buys use
                        // HighestPrice and sells use LowestPrice, so it reflects the price limit
                        // on that side rather than the entry price.
                        Set(() => EntrustAmount, ref entrustAmount, (IsBuy ? EntrustQty * HighestPrice : EntrustQty * LowestPrice) * factor);
                        break;
                }
            }
            else
            {
                // The listed fund types ignore price entirely: 7 entered gives an amount of 700.
                Set(() => EntrustAmount, ref entrustAmount, EntrustQty * 100);
            }
            // Raises the change notification for EntrustAmount again, whether or not the Set call
            // above already did.
            RaisePropertyChanged(() => EntrustAmount);
        }

        /// <summary>
        /// 监听属性变化
        /// </summary>
        void BaseInstruct_OnPriceTypeChanged(TRXPriceType orderType)
        {
            // NONE leaves the instruction type unchanged. LIMIT, FAK and FOK map to LIMIT, and
            // every other type maps to the market price type.
            switch (orderType)
            {
                case TRXPriceType.UNKNOWN:
                    break;
                case TRXPriceType.LIMIT:
                case TRXPriceType.BEST_OR_CANCEL:
                case TRXPriceType.FILL_OR_KILL:
                    InstructionPriceType = TRXInstructionPriceType.InstructionLimitPrice;
                    break;
                default:
                    InstructionPriceType = TRXInstructionPriceType.InstructionMarketPrice;
                    break;
            }
        }

        /// <summary>
        /// 转换下单数量方式
        /// </summary>
        void DoChangInstructionQtyType()
        {
            // Flips between quantity and amount modes; any other value, such as the unknown
            // member, falls back to quantity mode.
            switch (InstructionQtyType)
            {
                case TRXInstructionQtyType.InstructionQty:
                    InstructionQtyType = TRXInstructionQtyType.InstructionAmount;
                    break;
                case TRXInstructionQtyType.InstructionAmount:
                    InstructionQtyType = TRXInstructionQtyType.InstructionQty;
                    break;
                default:
                    InstructionQtyType = TRXInstructionQtyType.InstructionQty;
                    break;
            }
        }

        /// <summary>
        /// 备注回调
        /// </summary>
        IList DoDescriptionCallBack(string filter, int pageNum, int pageSize)
        {
            // Matching is a case-sensitive substring test on the remark text. Results are ordered
            // by use count (highest first), then by how early the filter appears. pageNum is
            // zero-based, so page 2 with size 10 skips 20 entries; an empty filter matches every
            // remark.
            return InstructDescriptionManager
                .Instance
                .InstructDescriptionList
                .Where(i => i.Description.Contains(filter))
                .OrderByDescending(i => i.UseCount)
                .ThenBy(i => i.Description.IndexOf(filter))
                .Select(i => i.Description)
                .Skip(pageNum * pageSize)
                .Take(pageSize)
                .ToList();
        }

        /// <summary>
        /// 截止时间
        /// </summary>
        TimeSpan endTime = new TimeSpan(15, 0, 0);

        /// <summary>
        /// 分派员
        /// </summary>
        InstructionUser dispatcher;

        /// <summary>
        /// 分派员可见性
        /// </summary>
        Visibility dispatcherVisibility;

        /// <summary>
        /// 指令下单方式
        /// </summary>
        TRXInstructionPriceType instructionPriceType;

        /// <summary>
        /// 指令下单数量方式
        /// </summary>
        TRXInstructionQtyType instructionQtyType;

        /// <summary>
        /// 是否显式指令
        /// </summary>
        bool isExplicitOrderType;

        /// <summary>
        /// 开始时间
        /// </summary>
        TimeSpan startTime = new TimeSpan(DateTime.Now.TimeOfDay.Hours, DateTime.Now.TimeOfDay.Minutes, DateTime.Now.TimeOfDay.Seconds);

        /// <summary>
        /// 交易员
        /// </summary>
        InstructionUser trade;

        /// <summary>
        /// 交易员可见性
        /// </summary>
        Visibility tradeVisibility;
    }

    /// <summary>
    /// 执行备注
    /// </summary>
    [Table]
    public class InstructDescription
    {
        /// <summary>
        /// 备注内容
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string Description { get; set; }

        /// <summary>
        /// 使用次数
        /// </summary>
        public int UseCount { get; set; }
    }

    /// <summary>
    /// 备注管理类
    /// </summary>
    public class InstructDescriptionManager
    {
        /// <summary>
        /// 静态单例
        /// </summary>
        static InstructDescriptionManager instance;

        /// <summary>
        /// 构造
        /// </summary>
        InstructDescriptionManager()
        {
            // The table is created before it is queried, so the first run starts with an empty
            // list instead of failing.
            SqliteHelper.Instance().CreateTable<InstructDescription>();
            // All remarks are read into memory once. Later lookups use only this list, and Use
            // keeps the list and the database in step.
            InstructDescriptionList = SqliteHelper.Instance().QueryList<InstructDescription>().ToList();
        }

        /// <summary>
        /// 获取单例
        /// </summary>
        public static InstructDescriptionManager Instance
        {
            get
            {
                // Created lazily on first access; the constructor's database work runs at that
                // moment.
                if (instance == null)
                    instance = new InstructDescriptionManager();
                return instance;
            }
        }

        /// <summary>
        /// 配置列表
        /// </summary>
        public List<InstructDescription> InstructDescriptionList { get; }

        /// <summary>
        /// 使用次数
        /// </summary>
        public void Use(string description)
        {
            // Empty remarks are never stored or counted.
            if (!description.IsEmpty())
            {
                // Matching is on the exact remark text, which is also the table's primary key, so
                // each distinct text has one row.
                var config = InstructDescriptionList.FirstOrDefault(i => i.Description == description);
                if (config != null)
                {
                    // The cached object is changed in place, then saved, so the ranking in
                    // DoDescriptionCallBack sees the new count at once.
                    config.UseCount++;
                    SqliteHelper.Instance().Update(config);
                }
                else
                {
                    // A new remark starts with UseCount 0, so its first use stores 0 and its
                    // second use raises it to 1.
                    config = new InstructDescription { Description = description };
                    InstructDescriptionList.Add(config);
                    SqliteHelper.Instance().Add(config);
                }
            }
        }
    }
}
