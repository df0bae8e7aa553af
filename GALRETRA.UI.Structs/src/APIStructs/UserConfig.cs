/*
 * Per-user settings object persisted as a Chloe table. Most properties raise change notification
 * through BaseViewModel's Set, and some also push their value into WavHelper or into a derived
 * visibility. The constructor relays every PropertyChanged of an instance into the static
 * OnUserConfigChanged event, passing only the property name, so listeners hear changes from all
 * instances alike. Plain auto properties such as Agreement, IsAutoSplit, Password and LoginTime
 * bypass Set and so never reach that event.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Windows;

namespace GALRETRA.UI.Structs.APIStructs
{
    /// <summary>
    /// 用户配置信息
    /// </summary>
    [Chloe.Annotations.Table]
    public class UserConfig : BaseViewModel
    {

        /// <summary>
        /// Static, so one handler list is shared by every UserConfig. Handlers receive just the
        /// property name and cannot tell which instance changed, and a handler stays attached until
        /// it is removed.
        /// </summary>
        public static event Action<string> OnUserConfigChanged;

        public UserConfig()
        {
            // Property initializers such as ID and SelectedMac run before this line and raise
            // nothing. Setters called later that use Set, for example while stored values are
            // being assigned, do pass through here.
            PropertyChanged += (sender, e) => OnUserConfigChanged?.Invoke(e.PropertyName);
        }

        [Chloe.Annotations.Column(IsPrimaryKey = true)]
        public string ID { get; set; } = Guid.NewGuid().ToString();

        public bool Agreement { get; set; }

        public string AgreementMD5 { get; set; }

        TRXCreditPositionType creditPositionType = TRXCreditPositionType.SpecialPosition;

        /// <summary>
        /// The stored default 2 must match SpecialPosition, the value set in code.
        /// </summary>
        [ColumnDefaultValue(2)]
        public TRXCreditPositionType CreditPositionType
        {
            get { return creditPositionType; }
            set { Set(() => CreditPositionType, ref creditPositionType, value); }
        }

        /// <summary>
        /// Backing fields without initializers start at their type default (false, 0, null or the
        /// enum's zero value) until a setter runs. Among the fields, only creditPositionType,
        /// isClearOrderParams, isTipOnCancelOrder, lockTime and clickPositionTypeVisility are given
        /// other starting values.
        /// </summary>
        bool enterOrder;
        public bool EnterOrder
        {
            get { return enterOrder; }
            set { Set(() => EnterOrder, ref enterOrder, value); }
        }

        GetPriceType getPriceType;

        [ColumnDefaultValue(0)]
        public GetPriceType GetPriceType
        {
            get { return getPriceType; }
            set { Set(() => GetPriceType, ref getPriceType, value); }
        }

        string ipoFilter;
        public string IPOFilter
        {
            get { return ipoFilter; }
            set { Set(() => IPOFilter, ref ipoFilter, value); }
        }

        /// <summary>
        /// Plain auto property with no Set call, so changes raise no notification; in memory it
        /// starts false.
        /// </summary>
        [ColumnDefaultValue(1)]
        public bool IsAutoSplit { get; set; }

        bool isClearOrderParams = true;

        [ColumnDefaultValue(1)]
        public bool IsClearOrderParams
        {
            get { return isClearOrderParams; }
            set { Set(() => IsClearOrderParams, ref isClearOrderParams, value); }
        }

        bool isETFAuto;
        public bool IsETFAuto
        {
            get { return isETFAuto; }
            set { Set(() => IsETFAuto, ref isETFAuto, value); }
        }

        bool isGroupByTradeUnit;

        [ColumnDefaultValue(true)]
        public bool IsGroupByTradeUnit
        {
            get { return isGroupByTradeUnit; }
            set { Set(() => IsGroupByTradeUnit, ref isGroupByTradeUnit, value); }
        }

        bool isOutside;
        public bool IsOutside
        {
            get { return isOutside; }
            set { Set(() => IsOutside, ref isOutside, value); }
        }

        public bool IsProxyAddress { get; set; }

        bool isTipOnCancelOrder = true;
        public bool IsTipOnCancelOrder
        {
            get { return isTipOnCancelOrder; }
            set { Set(() => IsTipOnCancelOrder, ref isTipOnCancelOrder, value); }
        }

        bool isTipOnDelete;
        public bool IsTipOnDelete
        {
            get { return isTipOnDelete; }
            set { Set(() => IsTipOnDelete, ref isTipOnDelete, value); }
        }

        bool isTipOrderSure;

        [ColumnDefaultValue(1)]
        public bool IsTipOrderSure
        {
            get { return isTipOrderSure; }
            set { Set(() => IsTipOrderSure, ref isTipOrderSure, value); }
        }

        bool isVoiceAlert;

        [ColumnDefaultValue(1)]
        public bool IsVoiceAlert
        {
            get { return isVoiceAlert; }
            // Besides notifying, the setter copies the value into the static WavHelper.Enable on
            // every assignment, whether or not Set treats it as a change. The last UserConfig
            // assigned therefore decides this for the whole process.
            set
            {
                Set(() => IsVoiceAlert, ref isVoiceAlert, value);
                WavHelper.Enable = value;
            }
        }

        int lockTime = 10;
        public int LockTime
        {
            get { return lockTime; }
            set { Set(() => LockTime, ref lockTime, value); }
        }

        public DateTime LoginTime { get; set; }


        bool noTipCloseETF;
        public bool NoTipCloseETF
        {
            get { return noTipCloseETF; }
            set { Set(() => NoTipCloseETF, ref noTipCloseETF, value); }
        }

        public string Password { get; set; }

        PriceFocusing priceFocusing;

        public PriceFocusing PriceFocusing
        {
            get { return priceFocusing; }
            set { Set(() => PriceFocusing, ref priceFocusing, value); }
        }

        public string ProxyAddress { get; set; }

        public bool RememberPassword { get; set; }

        public double RiskBallLeft { get; set; }

        public double RiskBallTop { get; set; }

        /// <summary>
        /// HardwareInfo.MacId() runs for every new instance, even one whose stored SelectedMac is
        /// then assigned over it.
        /// </summary>
        public string SelectedMac { get; set; } = HardwareInfo.MacId();

        RoundingType roundingType;

        [ColumnDefaultValue(0)]
        public RoundingType RoundingType
        {
            get { return roundingType; }
            set { Set(() => RoundingType, ref roundingType, value); }
        }

        OrderFilter orderFilter;

        //买卖方向过滤
        public OrderFilter OrderFilter
        {
            get { return orderFilter; }
            set { Set(ref orderFilter, value); }
        }

        private bool transferByPosition;

        /// <summary>
        /// 划款按比例
        /// </summary>
        public bool TransferByPosition
        {
            get { return transferByPosition; }
            set { Set(() => TransferByPosition, ref transferByPosition, value); }
        }

        /// <summary>
        /// 价格列背景根据买卖方向显示颜色
        /// </summary>
        bool showBSColor;
        public bool ShowBSColor
        {
            get { return showBSColor; }
            set { Set(() => ShowBSColor, ref showBSColor, value); }
        }

        public int UserName { get; set; }

        VoiceType voiceType;

        [ColumnDefaultValue(0)]
        public VoiceType VoiceType
        {
            get { return voiceType; }
            set
            {
                // Like IsVoiceAlert, this setter also writes the static WavHelper.VoiceType on
                // every assignment.
                Set(() => VoiceType, ref voiceType, value);
                WavHelper.VoiceType = value;
            }
        }
        WebDeskType webDeskType;
        public WebDeskType WebDeskType
        {
            get { return webDeskType; }
            set { Set(() => WebDeskType, ref webDeskType, value); }
        }

        /// <summary>
        /// DateTime fields such as this one hold DateTime.MinValue until assigned.
        /// </summary>
        DateTime tipRightsOfferingPositionTypeTime;
        public DateTime TipRightsOfferingPositionTypeTime
        {
            get { return tipRightsOfferingPositionTypeTime; }
            set { Set(() => TipRightsOfferingPositionTypeTime, ref tipRightsOfferingPositionTypeTime, value); }
        }

        bool isTradeTip;
        /// <summary>
        /// 交易是否播报提示
        /// </summary>
        public bool IsTradeTip
        {
            get { return isTradeTip; }
            set { Set(ref isTradeTip, value); }
        }

        DateTime tipBondPositionTypeTime;
        public DateTime TipBondPositionTypeTime
        {
            get { return tipBondPositionTypeTime; }
            set { Set(() => TipBondPositionTypeTime, ref tipBondPositionTypeTime, value); }
        }

        DateTime tipWinLottery;
        public DateTime TipWinLottery
        {
            get { return tipWinLottery; }
            set { Set(() => TipWinLottery, ref tipWinLottery, value); }
        }

        string monitorSymbol;
        public string MonitorSymbol
        {
            get { return monitorSymbol; }
            set { Set(() => MonitorSymbol, ref monitorSymbol, value); }
        }

        ClickPositionType clickPositionType;
        //左键点击（share/second）
        public ClickPositionType ClickPositionType
        {
            get { return clickPositionType; }
            // Assigning ClickPositionType recomputes ClickPositionTypeVisility: it becomes Visible
            // only for CustomQuantity and Collapsed for any other value.
            set
            {
                Set(ref clickPositionType, value);
                ClickPositionTypeVisility = value == ClickPositionType.CustomQuantity ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Starts Collapsed and is not written to JSON, so after loading it is only correct once
        /// ClickPositionType has been assigned through its setter.
        /// </summary>
        Visibility clickPositionTypeVisility = Visibility.Collapsed;
        [JsonIgnore]
        public Visibility ClickPositionTypeVisility
        {
            get { return clickPositionTypeVisility; }
            set { Set(ref clickPositionTypeVisility, value); }
        }

        long customQuantity;
        public long CustomQuantity
        {
            get { return customQuantity; }
            // Independent of ClickPositionType: setting it changes neither the click type nor the
            // visibility.
            set { Set(ref customQuantity, value); }

        }
    }
}
