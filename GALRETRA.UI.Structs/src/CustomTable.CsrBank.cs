/*
 * Defines view models for bank bindings and per-product fee settings, plus a CheckAttribute that
 * carries a name. CsrBank is keyed by AccountID and BankNo and links to its CsrAccount, which is
 * kept out of JSON. CsrProductCharge stores buy and sell fee rates for cash securities and ETFs,
 * and each fee setter, as well as the Destination setter, moves a record that is not in Add state
 * to UPD in ContentOther. Its ETFSecurity and MDSymbol properties keep each other in step through
 * DataCoachGet.GetETFSecurity, with "-1" meaning no symbol. Setting an ETF also switches
 * Destination between the plain market and its ETF market.
 */
using Chloe.Annotations;
using com.galretra.api;
using GALRETRA.UI.CSS;
using Newtonsoft.Json;
using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 校验描述
    /// </summary>
    public class CheckAttribute : Attribute
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The name is stored as given, with no check for null or empty.
        /// </summary>
        public CheckAttribute(string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// T+0银行视图模型
    /// </summary>
    public class CsrBank : NotifyPropertyChanged
    {
        /// <summary>
        /// 内部使用的账户信息对象
        /// </summary>
        private CsrAccount csrAccount;

        /// <summary>
        /// 账户ID
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int AccountID { get; set; }
        /// <summary>
        /// 币种
        /// </summary>
        public com.cytatix.jalratra.common.netcomm.proto.Currency Currency { get; set; }

        /// <summary>
        /// 银行账号
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string BankNo { get; set; }
        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName { get; set; }
        /// <summary>
        /// 银行账号
        /// </summary>
        public string BankAccount { get; set; }
        /// <summary>
        /// 银行状态
        /// </summary>
        public string BankStatus { get; set; }
        /// <summary>
        ///银行权限
        /// </summary>
        public string BankRights { get; set; }

        /// <summary>
        ///银证绑定标识
        /// </summary>
        public string RegFlag { get; set; }

        /// <summary>
        ///开户日期
        /// </summary>
        public string OpenDate { get; set; }

        /// <summary>
        /// 账户信息
        /// </summary>
        [JsonIgnore]
        public CsrAccount CsrAccount
        {
            get { return csrAccount; }
            // Set receives the property expression and the backing field by ref, so the base class
            // assigns the value under the CsrAccount property name. JsonIgnore keeps this linked
            // account out of serialized output.
            set { Set(() => CsrAccount, ref csrAccount, value); }
        }
    }

    /// <summary>
    /// 产品费用视图模型
    /// </summary>
    public class CsrProductCharge : BaseViewModel
    {
        /// <summary>
        /// 内部费用买印花税的属性
        /// </summary>
        private double buyStamp;

        /// <summary>
        /// 现券买单手佣金
        /// </summary>
        private double csBuyServiceCharge;

        /// <summary>
        /// 现券买单边过户费
        /// </summary>
        private double csBuyTranferCharge;

        /// <summary>
        /// 现券卖单手佣金
        /// </summary>
        private double csSellServiceCharge;

        /// <summary>
        /// 现券卖单边过户费
        /// </summary>
        private double csSellTranferCharge;

        /// <summary>
        /// 内部使用的交易代码属性
        /// </summary>
        private TRXMarket destination;

        /// <summary>
        /// 内部ETF买单手佣金属性
        /// </summary>
        private double etfBuyServiceCharge;

        /// <summary>
        /// 申购费用属性
        /// </summary>
        private double etfCreationCharge;

        /// <summary>
        /// 内部申购过户费属性
        /// </summary>
        private double etfCreationTranferCharge;

        /// <summary>
        /// 赎回费用属性
        /// </summary>
        private double etfRedemptionCharge;

        /// <summary>
        /// 赎回过户费属性
        /// </summary>
        private double etfRedemptionTranferCharge;

        /// <summary>
        /// 内部证券信息的属性
        /// </summary>
        private EX_ETFSecurity eTFSecurity;

        /// <summary>
        /// 内部可配置ETF卖单手佣金属性
        /// </summary>
        private double etfSellServiceCharge;

        /// <summary>
        /// 内部可配置卖印花税属性
        /// </summary>
        private double sellStamp;

        /// <summary>
        /// 买印花税
        /// </summary>
        public double BuyStamp
        {
            get { return buyStamp; }
            set
            {
                Set(() => BuyStamp, ref buyStamp, value);
                // A record still in Add state (new, not yet sent) stays Add; any other record is
                // marked UPD when a fee changes. The same rule is repeated for every fee setter
                // below.
                if (ContentOther.JsonOper != JsonOper.Add) ContentOther.JsonOper = JsonOper.UPD;
            }
        }

        /// <summary>
        /// 现券买单手佣金
        /// </summary>
        public double CsBuyServiceCharge
        {
            get { return csBuyServiceCharge; }
            set
            {
                Set(() => CsBuyServiceCharge, ref csBuyServiceCharge, value);
                // ContentOther is created with the object, so this check fails only if a caller
                // has set ContentOther to null. In that case the setter throws
                // NullReferenceException after the new value is already stored.
                if (ContentOther.JsonOper != JsonOper.Add) ContentOther.JsonOper = JsonOper.UPD;
            }
        }

        /// <summary>
        /// 现券买单边过户费
        /// </summary>
        public double CsBuyTranferCharge
        {
            get { return csBuyTranferCharge; }
            set
            {
                Set(() => CsBuyTranferCharge, ref csBuyTranferCharge, value);
                if (ContentOther.JsonOper != JsonOper.Add) ContentOther.JsonOper = JsonOper.UPD;
            }
        }

        /// <summary>
        /// 现券卖单手佣金
        /// </summary>
        public double CsSellServiceCharge
        {
            get { return csSellServiceCharge; }
            set
            {
                Set(() => CsSellServiceCharge, ref csSellServiceCharge, value);
                if (ContentOther.JsonOper != JsonOper.Add) ContentOther.JsonOper = JsonOper.UPD;
            }
        }

        /// <summary>
        /// 现券卖单边过户费
        /// </summary>
        public double CsSellTranferCharge
        {
            get { return csSellTranferCharge; }
            set
            {
                Set(() => CsSellTranferCharge, ref csSellTranferCharge, value);
                if (ContentOther.JsonOper != JsonOper.Add) ContentOther.JsonOper = JsonOper.UPD;
            }
        }

        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerID { get; set; }

        /// <summary>
        /// 交易代码
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public TRXMarket Destination
        {
            get { return destination; }
            set
            {
                Set(() => Destination, ref destination, value);
                // Destination is a key column together with MDSymbol and ProductID. Besides direct
                // edits, the ETFSecurity setter below also sets it, and both paths apply the same
                // Add/UPD rule.
                if (ContentOther.JsonOper != JsonOper.Add) ContentOther.JsonOper = JsonOper.UPD;
            }
        }

        /// <summary>
        /// ETF买单手佣金
        /// </summary>
        public double EtfBuyServiceCharge
        {
            get { return etfBuyServiceCharge; }
            set
            {
                Set(() => EtfBuyServiceCharge, ref etfBuyServiceCharge, value);
                if (ContentOther.JsonOper != JsonOper.Add) ContentOther.JsonOper = JsonOper.UPD;
            }
        }

        /// <summary>
        /// 申购费用
        /// </summary>
        public double EtfCreationCharge
        {
            get { return etfCreationCharge; }
            set
            {
                Set(() => EtfCreationCharge, ref etfCreationCharge, value);
                if (ContentOther.JsonOper != JsonOper.Add) ContentOther.JsonOper = JsonOper.UPD;
            }
        }

        /// <summary>
        /// 申购过户费
        /// </summary>
        public double EtfCreationTranferCharge
        {
            get { return etfCreationTranferCharge; }
            set
            {
                Set(() => EtfCreationTranferCharge, ref etfCreationTranferCharge, value);
                if (ContentOther.JsonOper != JsonOper.Add) ContentOther.JsonOper = JsonOper.UPD;
            }
        }

        /// <summary>
        /// 赎回费用
        /// </summary>
        public double EtfRedemptionCharge
        {
            get { return etfRedemptionCharge; }
            set
            {
                Set(() => EtfRedemptionCharge, ref etfRedemptionCharge, value);
                if (ContentOther.JsonOper != JsonOper.Add) ContentOther.JsonOper = JsonOper.UPD;
            }
        }

        /// <summary>
        /// 赎回过户费
        /// </summary>
        public double EtfRedemptionTranferCharge
        {
            get { return etfRedemptionTranferCharge; }
            set
            {
                Set(() => EtfRedemptionTranferCharge, ref etfRedemptionTranferCharge, value);
                if (ContentOther.JsonOper != JsonOper.Add) ContentOther.JsonOper = JsonOper.UPD;
            }
        }

        /// <summary>
        /// ETF证券编号
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public EX_ETFSecurity ETFSecurity
        {
            // Lazy lookup: when nothing is cached and the symbol is real, the ETF is fetched
            // through the static delegate and kept in the backing field. For example, while
            // MDSymbol is still at its initial "-1", the getter returns null without any lookup.
            get
            {
                // 标识不为无
                if (eTFSecurity == null && MDSymbol != "-1")
                {
                    // 获取ETF证券
                    eTFSecurity = DataCoachGet.GetETFSecurity(MDSymbol);
                }
                // A null lookup result is not cached, so each later read repeats the
                // GetETFSecurity call until it returns an object.
                return eTFSecurity;
            }
            set
            {
                // The field is stored before MDSymbol is assigned, so the MDSymbol setter sees
                // this new object when it reads ETFSecurity. It compares its own lookup result
                // with this object and calls back into this setter only when the two differ.
                Set(() => ETFSecurity, ref eTFSecurity, value);
                // 产品代码设置为无，则图谱代码设置为无
                MDSymbol = value?.MdETFSymbol;
                // Only a non-null ETF changes Destination. A null value leaves Destination as it
                // was and sets MDSymbol to null rather than "-1", so the MDSymbol setter then
                // calls the lookup with null.
                if (value != null)
                {
                    // ETF代码转换
                    switch (value.Destination)
                    {
                        // Swaps between the plain market and its ETF form. For example, an ETF on
                        // SH_A gives a fee Destination of SH_ETF, and the reverse. Any
                        // other market leaves Destination unchanged.
                        case TRXMarket.SH_A:
                            Destination = TRXMarket.SH_ETF;
                            break;
                        case TRXMarket.SZ_A:
                            Destination = TRXMarket.SZ_ETF;
                            break;
                        case TRXMarket.SH_ETF:
                            Destination = TRXMarket.SH_A;
                            break;
                        case TRXMarket.SZ_ETF:
                            Destination = TRXMarket.SZ_A;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// ETF卖单手佣金
        /// </summary>
        public double EtfSellServiceCharge
        {
            get { return etfSellServiceCharge; }
            set
            {
                Set(() => EtfSellServiceCharge, ref etfSellServiceCharge, value);
                if (ContentOther.JsonOper != JsonOper.Add) ContentOther.JsonOper = JsonOper.UPD;
            }
        }

        /// <summary>
        /// 内部属性
        /// </summary>
        private string mdSymbol = "-1";
        /// <summary>
        /// 产品代码
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string MDSymbol
        {
            // The backing field starts at "-1", which the getter and setter treat as the no-symbol
            // marker.
            get { return mdSymbol; }
            set
            {
                // MDSymbol itself never changes JsonOper. The record moves to UPD only if this
                // assignment reaches the Destination setter through the ETFSecurity setter, which
                // happens only for the four markets handled in the switch.
                Set(() => MDSymbol, ref mdSymbol, value);
                // Assigning "-1" skips the lookup entirely, so clearing the symbol this way leaves
                // any cached ETFSecurity in place.
                if (value != "-1")
                {
                    // GetETFSecurity must be assigned before a real symbol is set, because
                    // invoking the null delegate throws NullReferenceException.
                    var security = DataCoachGet.GetETFSecurity(value);
                    // Reading ETFSecurity here may itself run the lazy lookup when nothing is
                    // cached, fetching the same symbol a second time. If the cached result equals
                    // this one, no further update happens.
                    if (security != ETFSecurity)
                    {
                        // This sets MDSymbol again to the ETF's MdETFSymbol and may switch
                        // Destination, so the setter is re-entered once more.
                        ETFSecurity = security;
                    }
                }
            }
        }

        /// <summary>
        /// 产品ID
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int ProductID { get; set; }

        /// <summary>
        /// 卖印花税
        /// </summary>
        public double SellStamp
        {
            get { return sellStamp; }
            set
            {
                // SellStamp is the last fee that follows the Add/UPD rule. ProductID and
                // CustomerID are plain properties and never touch JsonOper.
                Set(() => SellStamp, ref sellStamp, value);
                if (ContentOther.JsonOper != JsonOper.Add) ContentOther.JsonOper = JsonOper.UPD;
            }
        }

        /// <summary>
        /// 其他内容
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public CsrProductChargeOther ContentOther { get; set; } = new CsrProductChargeOther();
    }
}
