/*
 * Holds one persisted algorithmic-order template as a bindable record: it maps to a table keyed by
 * a generated GUID string, and its setters raise change notifications while keeping dependent
 * fields consistent. Setting the supplier rebuilds the list of algorithm types to those whose
 * supplier attribute matches. Replacing that list resets the selected type to its first entry when
 * the current selection is no longer in it, and every selection assignment raises a static event.
 * Start time, duration and end time are linked, so setting either start or duration can move the
 * end. Three extension objects are persisted as JSON strings, and their static change events are
 * re-raised as property-change notifications on the template.
 */
using Chloe.Annotations;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Framework.DataStructs
{
    /// <summary>
    /// Hint： INotify成员只应包含简单的数据结构
    /// </summary>
    [TableAttribute]
    public class AlgoTemplate : NotifyPropertyChanged
    {
        /// <summary>
        /// 算法类型列表
        /// </summary>
        private IEnumerable<AlgoType> algoTypeArray;
        /// <summary>
        /// Changing this through the property re-filters AlgoTypeArray, which can in turn change
        /// SelectedAlgoType.
        /// </summary>
        private com.galretra.api.AlgoSupplier algoSupplier;

        /// <summary>
        /// 开盘竞价
        /// </summary>
        private bool amAuctionFlag;

        /// <summary>
        /// 是否自动暂停恢复
        /// </summary>
        private bool autoPauseResume;

        /// <summary>
        /// This flag and the other three buy/sell limit flags start as true.
        /// </summary>
        private bool buyOnDownLimit = true;

        /// <summary>
        /// 禁止下买单至涨停价
        /// </summary>
        private bool buyOnUpLimit = true;

        private double cancelRate = 49;

        /// <summary>
        /// 收盘摇号
        /// </summary>
        private bool closeAuctionFlag;

        /// <summary>
        /// 条件控制
        /// </summary>
        private bool conditionControl;

        private bool countEligibleVolumeLimitPrice;

        /// <summary>
        /// 自定义分钟数
        /// </summary>
        private int customizedMinute;

        /// <summary>
        /// 自定义参与率
        /// </summary>
        private double customizedPctOfPx;

        /// <summary>
        /// 显示数量
        /// </summary>
        private int displayOrderSize;

        /// <summary>
        /// 执行时间（分钟）
        /// </summary>
        private int during;

        /// <summary>
        /// 闭市时执行
        /// </summary>
        private DataStructs.EligibleToTrading eligibleToTrading;
        /// <summary>
        /// Defaults to 14:57:00 on the day the object is created; the During setter falls back to
        /// the same time whenever the duration is not positive.
        /// </summary>
        private DateTime endTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 14, 57, 0);

        /// <summary>
        /// Primary key column; the constructor fills it with a new GUID string, so each newly built
        /// template has a distinct key.
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true)]
        public string ID { get; set; }

        /// <summary>
        /// 是否绝对价格
        /// </summary>
        private bool isAbsolutePx;

        /// <summary>
        /// 启用开始时间
        /// </summary>
        private bool isEnabledStartTime;

        private int minTradeInetrval;

        public string Name { get; set; }

        private double participationRate = 33;

        private DataStructs.PxType pxType;

        private double ratioOfRandom;
        private string referenceIndex;

        private double refPrice;

        private double relativePriceLimitOffset;

        private AlgoType selectedAlgoType;

        /// <summary>
        /// 禁止下卖单至跌停价
        /// </summary>
        private bool sellOnDownLimit = true;

        private bool sellOnUpLimit = true;

        public int Sort { get; set; }

        /// <summary>
        /// The constructor sets this to the current time by assigning StartTimeType = 0.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// 0 means start immediately, and 1 enables a user-chosen start time; any other value only
        /// clears IsEnabledStartTime.
        /// </summary>
        private int startTimeType;
        private AlgoStyle style;

        private TradingCondition tradingCondition;

        /// <summary>
        /// During is still 0 when StartTimeType is assigned here, so EndTime keeps its 14:57
        /// default.
        /// </summary>
        public AlgoTemplate()
        {
            ID = Guid.NewGuid().ToString();

            StartTimeType = 0;

            // The extension events are static, so a change on any template's extension raises this
            // notification on every constructed template. Replacing an extension object through
            // its Str property keeps the notifications working, because the subscription is on the
            // type, not on the instance.
            ZiChengExtend.AlgoExtendChanged += () => { this.RaisePropertyChanged(nameof(ZiChengExtend)); };
            KafangExtend.AlgoExtendChanged += () => { this.RaisePropertyChanged(nameof(KafangExtend)); };
            GalretraExtend.AlgoExtendChanged += () => { this.RaisePropertyChanged(nameof(GalretraExtend)); };

            // Filters with the supplier field's default value; the AlgoTypeArray setter then picks
            // the first matching type unless the current selection already matches.
            AlgoTypeArray = this
                .Enums<AlgoType>()
                .Where(i => i.GetAttribute<AlgoSupplierLimitAttribute>().AlgoSupplier == AlgoSupplier);
        }

        /// <summary>
        /// Shared, unmapped lists of every AlgoStyle and LimitAction value, built once per process
        /// for selection lists.
        /// </summary>
        [NotMapped]
        public static List<AlgoStyle> AlgoStyles { get; set; } = LinqExtend.Enums<AlgoStyle>(null).ToList();

        [NotMapped]
        public static List<LimitAction> LimitActions { get; set; } = LinqExtend.Enums<LimitAction>(null).ToList();

        /// <summary>
        /// The assigned value is a deferred LINQ query, so each enumeration re-runs the attribute
        /// filter over the enum values.
        /// </summary>
        [NotMapped]
        public IEnumerable<AlgoType> AlgoTypeArray
        {
            get => algoTypeArray;
            set
            {
                Set(() => AlgoTypeArray, ref algoTypeArray, value);
                if (!value.Contains(SelectedAlgoType))
                {
                    // When the filtered list is empty, FirstOrDefault yields the enum's default
                    // value.
                    SelectedAlgoType = value.FirstOrDefault();
                }
            }
        }

        public com.galretra.api.AlgoSupplier AlgoSupplier
        {
            get => algoSupplier;
            set
            {
                Set(() => AlgoSupplier, ref algoSupplier, value);
                AlgoTypeArray = this
                    .Enums<AlgoType>()
                    .Where(i => i.GetAttribute<AlgoSupplierLimitAttribute>().AlgoSupplier == AlgoSupplier);
            }
        }

        public bool AmAuctionFlag { get => amAuctionFlag; set => Set(() => AmAuctionFlag, ref amAuctionFlag, value); }

        public bool AutoPauseResume { get => autoPauseResume; set => Set(() => AutoPauseResume, ref autoPauseResume, value); }

        public bool BuyOnDownLimit { get => buyOnDownLimit; set => Set(() => BuyOnDownLimit, ref buyOnDownLimit, value); }

        public bool BuyOnUpLimit { get => buyOnUpLimit; set => Set(() => BuyOnUpLimit, ref buyOnUpLimit, value); }

        public double CancelRate { get => cancelRate; set => Set(() => CancelRate, ref cancelRate, value); }

        public bool CloseAuctionFlag { get => closeAuctionFlag; set => Set(() => CloseAuctionFlag, ref closeAuctionFlag, value); }

        public bool ConditionControl { get => conditionControl; set => Set(() => ConditionControl, ref conditionControl, value); }

        public bool CountEligibleVolumeLimitPrice { get => countEligibleVolumeLimitPrice; set => Set(() => CountEligibleVolumeLimitPrice, ref countEligibleVolumeLimitPrice, value); }

        public int CustomizedMinute { get => customizedMinute; set => Set(() => CustomizedMinute, ref customizedMinute, value); }

        public double CustomizedPctOfPx { get => customizedPctOfPx; set => Set(() => CustomizedPctOfPx, ref customizedPctOfPx, value); }

        public int DisplayOrderSize
        {
            get => displayOrderSize;
            set
            {
                Set(() => DisplayOrderSize, ref displayOrderSize, value);
            }
        }

        /// <summary>
        /// Plain auto-property: unlike its neighbours, it raises no change notification.
        /// </summary>
        public bool EnableDisplayOrderSize { get; set; }

        public int During
        {
            get => during;
            set
            {
                Set(() => During, ref during, value);
                // Example: StartTime 09:30 and During 30 give EndTime 10:00; During 0 or negative
                // resets EndTime to 14:57 today.
                if (value > 0)
                {
                    // Uses the current StartTime; if the start is changed later, the StartTime
                    // setter recomputes EndTime from this duration.
                    EndTime = StartTime + new TimeSpan(0, value, 0);
                }
                else
                {
                    EndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 14, 57, 0);
                }
            }
        }

        public DataStructs.EligibleToTrading EligibleToTrading { get => eligibleToTrading; set => Set(() => EligibleToTrading, ref eligibleToTrading, value); }

        public DateTime EndTime { get => endTime; set => Set(() => EndTime, ref endTime, value); }

        public bool IsAbsolutePx { get => isAbsolutePx; set => Set(() => IsAbsolutePx, ref isAbsolutePx, value); }

        /// <summary>
        /// Unmapped because it is derived from StartTimeType on every assignment of that property.
        /// </summary>
        [NotMapped]
        public bool IsEnabledStartTime { get => isEnabledStartTime; set => Set(() => IsEnabledStartTime, ref isEnabledStartTime, value); }

        public int MinTradeInetrval
        {
            get => minTradeInetrval;
            set => Set(() => MinTradeInetrval, ref minTradeInetrval, value);
        }

        public double ParticipationRate { get => participationRate; set => Set(() => ParticipationRate, ref participationRate, value); }

        public DataStructs.PxType PxType { get => pxType; set => Set(() => PxType, ref pxType, value); }

        public double RatioOfRandom { get => ratioOfRandom; set => Set(() => RatioOfRandom, ref ratioOfRandom, value); }

        public string ReferenceIndex
        {
            get => referenceIndex;
            set
            {
                Set(() => ReferenceIndex, ref referenceIndex, value);
            }
        }

        public double RefPrice { get => refPrice; set => Set(() => RefPrice, ref refPrice, value); }

        public double RelativePriceLimitOffset { get => relativePriceLimitOffset; set => Set(() => RelativePriceLimitOffset, ref relativePriceLimitOffset, value); }

        public AlgoType SelectedAlgoType
        {
            get => selectedAlgoType;
            set
            {
                Set(() => SelectedAlgoType, ref selectedAlgoType, value);

                // Raised on each assignment, including re-assigning the same value, with this
                // template as the sender.
                AlgoTypeChanged?.Invoke(this, value);
            }
        }

        public bool SellOnDownLimit { get => sellOnDownLimit; set => Set(() => SellOnDownLimit, ref sellOnDownLimit, value); }

        public bool SellOnUpLimit { get => sellOnUpLimit; set => Set(() => SellOnUpLimit, ref sellOnUpLimit, value); }

        public DateTime StartTime
        {
            get => startTime;
            set
            {
                Set(() => StartTime, ref startTime, value);

                // With no positive duration, EndTime is left as it was.
                if (During > 0)
                {
                    EndTime = StartTime + new TimeSpan(0, During, 0);
                }
            }
        }

        public int StartTimeType
        {
            get => startTimeType;
            set
            {
                // Written directly, so no change notification is raised for StartTimeType itself.
                startTimeType = value;
                IsEnabledStartTime = value == 1;

                if (value == 0)
                {
                    // Resetting the start to now also moves EndTime when a positive duration is
                    // set.
                    StartTime = DateTime.Now;
                }
            }
        }

        public AlgoStyle Style { get => style; set => Set(() => Style, ref style, value); }

        public DataStructs.TradingCondition TradingCondition { get => tradingCondition; set => Set(() => TradingCondition, ref tradingCondition, value); }

        [NotMapped]
        public ZiChengExtend ZiChengExtend { get; set; } = new ZiChengExtend();

        /// <summary>
        /// Persisted column for ZiChengExtend: reading produces BaseExtend's flat JSON, and writing
        /// parses it back. If the parse returns null, a default instance is used, so the extension
        /// property does not become null through this setter.
        /// </summary>
        public string ZiChengExtendStr
        {
            get => ZiChengExtend?.ToString();
            set => ZiChengExtend = Utility.JsonHelper.ToObject<ZiChengExtend>(value) ?? new ZiChengExtend();
        }

        [NotMapped]
        public KafangExtend KafangExtend { get; set; } = new KafangExtend();

        /// <summary>
        /// Persisted JSON column for KafangExtend, with the same null-to-default fallback.
        /// </summary>
        public string KafangExtendStr
        {
            get => KafangExtend?.ToString();
            set => KafangExtend = Utility.JsonHelper.ToObject<KafangExtend>(value) ?? new KafangExtend();
        }

        [NotMapped]
        public GalretraExtend GalretraExtend { get; set; } = new GalretraExtend();

        /// <summary>
        /// Persisted JSON column for GalretraExtend, with the same null-to-default fallback.
        /// </summary>
        public string GalretraExtendStr
        {
            get => GalretraExtend?.ToString();
            set => GalretraExtend = Utility.JsonHelper.ToObject<GalretraExtend>(value) ?? new GalretraExtend();
        }

        public static event AlgoTypeChangedHandler AlgoTypeChanged;
    }
}
