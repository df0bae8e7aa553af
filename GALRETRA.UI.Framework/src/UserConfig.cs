/*
 * Holds one user's stored client preferences as a Chloe-mapped table row, keyed by ID, which
 * defaults to a new GUID string. Most settings are backing-field properties written through the
 * base class's Set helper. Plain auto-properties such as Password, LoginTime and the risk ball
 * position only store their value. The constructor relays each PropertyChanged notification from
 * an instance to the static OnUserConfigChanged event, which passes on only the property name. The
 * two voice settings also copy each new value into the static WavHelper.
 */
using Chloe.Annotations;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;

namespace GALRETRA.UI.Framework
{
    /// <summary>
    /// 用户配置
    /// </summary>
    [Table]
    public class UserConfig : BaseViewModel
    {
        /// <summary>
        /// Subscribing in the constructor means every instance forwards its own changes, and the
        /// null-conditional invoke skips the call when no handler is attached.
        /// </summary>
        public UserConfig()
        {
            PropertyChanged += (sender, e) => OnUserConfigChanged?.Invoke(e.PropertyName);
        }

        /// <summary>
        /// Static, so all UserConfig instances share one subscriber list, and a handler receives
        /// only the PropertyName string, with no way to tell which instance changed.
        /// </summary>
        public static event Action<string> OnUserConfigChanged;

        /// <summary>
        /// 主键,userid
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true)]
        public string ID { get; set; } = System.Guid.NewGuid().ToString();

        /// <summary>
        /// Agreement and AgreementMD5 are auto-properties, so their setters raise nothing and never
        /// reach OnUserConfigChanged.
        /// </summary>
        public bool Agreement { get; set; }

        public string AgreementMD5 { get; set; }

        private bool enterOrder = false;

        /// <summary>
        /// 是否可下单
        /// </summary>
        public bool EnterOrder
        {
            get { return enterOrder; }
            // Set takes the backing field by ref plus a lambda naming the property. Every
            // notifying property below repeats this pattern, and an auto-property added instead
            // would not reach OnUserConfigChanged.
            set { Set(() => EnterOrder, ref enterOrder, value); }
        }

        [ColumnDefaultValue(GetPriceType.UpperLimitPrice)]
        /// <summary>
        /// 取价方式
        /// </summary>
        public GetPriceType GetPriceType
        {
            get { return getPriceType; }
            set { Set(() => GetPriceType, ref getPriceType, value); }
        }
        /// <summary>
        /// Initialized to UpperLimitPrice, the same value as its column default, so a new instance
        /// starts with the limit-up price.
        /// </summary>
        private GetPriceType getPriceType = GetPriceType.UpperLimitPrice;

        /// <summary>
        /// 新股的内容过滤
        /// </summary>
        public string IPOFilter
        {
            get { return ipoFilter; }
            set { Set(() => IPOFilter, ref ipoFilter, value); }
        }
        private string ipoFilter;

        [ColumnDefaultValue(1)]
        public bool IsAutoSplit { get; set; }

        /// <summary>
        /// 清空委托页面面板
        /// </summary>
        [ColumnDefaultValue(1)]
        public bool IsClearOrderParams
        {
            get { return isClearOrderParams; }
            set { Set(() => IsClearOrderParams, ref isClearOrderParams, value); }
        }
        /// <summary>
        /// Starts true on a new instance, before any value is assigned.
        /// </summary>
        private bool isClearOrderParams = true;

        public bool IsETFAuto
        {
            get { return isETFAuto; }
            set { Set(() => IsETFAuto, ref isETFAuto, value); }
        }
        private bool isETFAuto = false;

        /// <summary>
        /// 是否按交易单位拆单
        /// </summary>
        [ColumnDefaultValue(true)]
        public bool IsGroupByTradeUnit
        {
            get { return isGroupByTradeUnit; }
            set { Set(() => IsGroupByTradeUnit, ref isGroupByTradeUnit, value); }
        }
        private bool isGroupByTradeUnit;

        /// <summary>
        /// 撤单时是否提示
        /// </summary>
        public bool IsTipOnCancelOrder
        {
            get { return isTipOnCancelOrder; }
            set { Set(() => IsTipOnCancelOrder, ref isTipOnCancelOrder, value); }
        }
        /// <summary>
        /// Starts true, so a fresh instance has cancel prompts switched on.
        /// </summary>
        private bool isTipOnCancelOrder = true;

        public bool IsOutside
        {
            get { return isOutside; }
            set { Set(() => IsOutside, ref isOutside, value); }
        }
        private bool isOutside;

        /// <summary>
        /// 代理
        /// </summary>
        public bool IsProxyAddress { get; set; }

        /// <summary>
        /// 删除板块是否提示
        /// </summary>
        public bool IsTipOnDelete
        {
            get { return isTipOnDelete; }
            set { Set(() => IsTipOnDelete, ref isTipOnDelete, value); }
        }
        private bool isTipOnDelete;

        /// <summary>
        /// 委托页面，提交委托提示
        /// </summary>
        [ColumnDefaultValue(1)]
        public bool IsTipOrderSure
        {
            get { return isTipOrderSure; }
            set { Set(() => IsTipOrderSure, ref isTipOrderSure, value); }
        }
        private bool isTipOrderSure;

        /// <summary>
        /// 是否播放声音
        /// </summary>
        [ColumnDefaultValue(1)]
        public bool IsVoiceAlert
        {
            get { return isVoiceAlert; }
            // WavHelper.Enable is assigned after Set on every write, whether or not the value
            // differs. Writing this property on any instance therefore switches sound for the
            // whole process.
            set { Set(() => IsVoiceAlert, ref isVoiceAlert, value); WavHelper.Enable = value; }
        }
        private bool isVoiceAlert;

        /// <summary>
        /// 自动锁定时间
        /// </summary>
        public int LockTime
        {
            get { return lockTime; }
            set { Set(() => LockTime, ref lockTime, value); }
        }
        /// <summary>
        /// A new instance starts at 10.
        /// </summary>
        private int lockTime = 10;
        /// <summary>
        /// 最近登录日期
        /// </summary>
        public DateTime LoginTime { get; set; }

        /// <summary>
        /// ETF不提示关闭
        /// </summary>
        public bool NoTipCloseETF
        {
            get { return noTipCloseETF; }
            set { Set(() => NoTipCloseETF, ref noTipCloseETF, value); }
        }
        private bool noTipCloseETF;

        /// <summary>
        /// Password is a plain string auto-property. RememberPassword, ProxyAddress and
        /// IsProxyAddress below are likewise auto-properties with no notification.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 价格聚集方式
        /// </summary>
        public PriceFocusing PriceFocusing
        {
            get { return priceFocusing; }
            set { Set(() => PriceFocusing, ref priceFocusing, value); }
        }
        private PriceFocusing priceFocusing;

        /// <summary>
        /// 域名
        /// </summary>
        public string ProxyAddress { get; set; }
        /// <summary>
        /// 保存密码
        /// </summary>
        public bool RememberPassword { get; set; }

        /// <summary>
        /// 风险球位置
        /// </summary>
        public double RiskBallLeft { get; set; }

        /// <summary>
        /// Together with RiskBallLeft, this holds the ball's position as doubles, stored without
        /// change notification.
        /// </summary>
        public double RiskBallTop { get; set; }

        /// <summary>
        /// 金额保留类型
        /// </summary>
        [ColumnDefaultValue(RoundingType.Digit6_Round)]
        public RoundingType RoundingType
        {
            get { return roundingType; }
            set { Set(() => RoundingType, ref roundingType, value); }
        }
        private RoundingType roundingType;

        public bool TransferByPosition
        {
            get { return transferByPosition; }
            set { Set(() => TransferByPosition, ref transferByPosition, value); }
        }
        private bool transferByPosition;

        public int UserName { get; set; }

        /// <summary>
        /// 声音提醒类型
        /// </summary>
        [ColumnDefaultValue(VoiceType.OnlySuccessFailtip_Deal)]
        public VoiceType VoiceType
        {
            get { return voiceType; }
            // Like IsVoiceAlert, the setter copies each written value into WavHelper.VoiceType, so
            // the static sound helper follows the last value set on any instance.
            set { Set(() => VoiceType, ref voiceType, value); WavHelper.VoiceType = value; }
        }
        private VoiceType voiceType;

        /// <summary>
        /// 网页桌面
        /// </summary>
        public WebDeskType WebDeskType
        {
            get { return webDeskType; }
            set { Set(() => WebDeskType, ref webDeskType, value); }
        }
        private WebDeskType webDeskType;

        /// <summary>
        /// 信用下单方式
        /// </summary>
        [ColumnDefaultValue(TRXCreditPositionType.TRX_EXPEND_POSITION)]
        public TRXCreditPositionType CreditPositionType
        {
            get { return creditPositionType; }
            set { Set(() => CreditPositionType, ref creditPositionType, value); }
        }
        /// <summary>
        /// Initialized to TRX_EXPEND_POSITION, the same value as the column default above.
        /// </summary>
        private TRXCreditPositionType creditPositionType = TRXCreditPositionType.TRX_EXPEND_POSITION;

        /// <summary>
        /// 提示最后时间
        /// </summary>
        public DateTime TipRightsOfferingPositionTypeTime
        {
            get { return tipRightsOfferingPositionTypeTime; }
            set { Set(() => TipRightsOfferingPositionTypeTime, ref tipRightsOfferingPositionTypeTime, value); }
        }
        /// <summary>
        /// A DateTime field starts at DateTime.MinValue, so a new instance holds no real last
        /// prompt time.
        /// </summary>
        private DateTime tipRightsOfferingPositionTypeTime;
        
        /// <summary>
        /// 提示最后时间-债券
        /// </summary>
        public DateTime TipBondPositionTypeTime
        {
            get { return tipBondPositionTypeTime; }
            set { Set(() => TipBondPositionTypeTime, ref tipBondPositionTypeTime, value); }
        }
        private DateTime tipBondPositionTypeTime;

        /// <summary>
        /// Stores a time rather than a flag and, like the other prompt timestamps, starts at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime TipWinLottery
        {
            get { return tipWinLottery; }
            set { Set(() => TipWinLottery, ref tipWinLottery, value); }
        }
        private DateTime tipWinLottery;
    }

    /// <summary>
    /// Price source chosen by UserConfig.GetPriceType. UpperLimitPrice (0) is the limit-up price
    /// and the default there, and Market (1) is the latest price. The Description attributes hold
    /// the display labels.
    /// </summary>
    public enum GetPriceType
    {
        [System.ComponentModel.Description("涨停价")]
        UpperLimitPrice = 0,
        [System.ComponentModel.Description("最新价")]
        Market = 1,
    }
}
