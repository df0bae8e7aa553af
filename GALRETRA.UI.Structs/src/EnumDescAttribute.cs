/*
 * Declares the enum types the UI uses for trading, clearing, market and account data, plus one
 * small interface. Many members carry a System.ComponentModel Description attribute holding the
 * Chinese label to show. Some also carry Description1 or Description2 from the project's Utility
 * namespace as alternative labels, so one value can have up to three texts. AskBidPriceType pairs
 * each quote level with its opposite side through AskBidDirect, and AskBidSizeType takes its
 * numbers from that enum, so the two must keep matching values. Members without explicit numbers
 * count up from the member before them.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// Normal is 0, so a default-initialised AccountStatus reads as Normal rather than as an unset
    /// marker.
    /// </summary>
    public enum AccountStatus
    {
        [Description("正常")]
        Normal = 0,
        [Description("冻结")]
        Frozen = 1,
    }

    /// <summary>
    /// Numbering starts at 1, so default(AccountType) is 0, which matches no member; an
    /// uninitialised field holds an unnamed number. Each member carries three labels: Description,
    /// Description1 and Description2.
    /// </summary>
    public enum AccountType
    {
        [GALRETRA.UI.Utility.Description2("普通交易")]
        [GALRETRA.UI.Utility.Description1("普通")]
        [Description("普通账户")]
        Stock = 1,

        [GALRETRA.UI.Utility.Description2("信用交易")]
        [GALRETRA.UI.Utility.Description1("信用")]
        [Description("信用账户")]
        Margin = 2,

        [GALRETRA.UI.Utility.Description2("期货交易")]
        [GALRETRA.UI.Utility.Description1("期货")]
        [Description("期货账户")]
        Future = 3,

        [GALRETRA.UI.Utility.Description2("期权交易")]
        [GALRETRA.UI.Utility.Description1("期权")]
        [Description("期权账户")]
        Option = 4,
    }

    /// <summary>
    /// Auto is 0 and is therefore the default value.
    /// </summary>
    public enum ArchiveType
    {
        [Description("自动")]
        Auto = 0,
        [Description("手动")]
        Manual = 1,
    }

    /// <summary>
    /// 买、卖类型
    /// </summary>
    public enum AskBidPriceType
    {
        /// <summary>
        /// Each ask level puts itself first and the bid level of the same depth second in
        /// AskBidDirect, pairing level n on one side with level n on the other. The ask values run
        /// from 0 for AskPrice1 to 4 for AskPrice5. Description uses side-relative wording while
        /// Description1 uses sell-side wording.
        /// </summary>
        [AskBidDirect(AskBidPriceType.AskPrice1, AskBidPriceType.BidPrice1)]
        [Description("对方一")]
        [GALRETRA.UI.Utility.Description1("卖一")]
        AskPrice1 = 0,

        [AskBidDirect(AskBidPriceType.AskPrice2, AskBidPriceType.BidPrice2)]
        [Description("对方二")]
        [GALRETRA.UI.Utility.Description1("卖二")]
        AskPrice2 = AskPrice1 + 1,

        [AskBidDirect(AskBidPriceType.AskPrice3, AskBidPriceType.BidPrice3)]
        [Description("对方三")]
        [GALRETRA.UI.Utility.Description1("卖三")]
        AskPrice3 = AskPrice2 + 1,

        [AskBidDirect(AskBidPriceType.AskPrice4, AskBidPriceType.BidPrice4)]
        [Description("对方四")]
        [GALRETRA.UI.Utility.Description1("卖四")]
        AskPrice4 = AskPrice3 + 1,

        [AskBidDirect(AskBidPriceType.AskPrice5, AskBidPriceType.BidPrice5)]
        [Description("对方五")]
        [GALRETRA.UI.Utility.Description1("卖五")]
        AskPrice5 = AskPrice4 + 1,

        /// <summary>
        /// 本方一
        /// </summary>
        [AskBidDirect(AskBidPriceType.BidPrice1, AskBidPriceType.AskPrice1)]
        [Description("本方一")]
        [GALRETRA.UI.Utility.Description1("买一")]
        BidPrice1 = AskPrice5 + 1,

        /// <summary>
        /// Bid levels reverse the pair, naming the bid level first and its ask counterpart second.
        /// Because each value is chained on the one before, BidPrice1 = AskPrice5 + 1 = 5 and the
        /// bid levels run to BidPrice5 = 9.
        /// </summary>
        [AskBidDirect(AskBidPriceType.BidPrice2, AskBidPriceType.AskPrice2)]
        [Description("本方二")]
        [GALRETRA.UI.Utility.Description1("买二")]
        BidPrice2 = BidPrice1 + 1,

        [AskBidDirect(AskBidPriceType.BidPrice3, AskBidPriceType.AskPrice3)]
        [Description("本方三")]
        [GALRETRA.UI.Utility.Description1("买三")]
        BidPrice3 = BidPrice2 + 1,

        [AskBidDirect(AskBidPriceType.BidPrice4, AskBidPriceType.AskPrice4)]
        [Description("本方四")]
        [GALRETRA.UI.Utility.Description1("买四")]
        BidPrice4 = BidPrice3 + 1,

        [AskBidDirect(AskBidPriceType.BidPrice5, AskBidPriceType.AskPrice5)]
        [Description("本方五")]
        [GALRETRA.UI.Utility.Description1("买五")]
        BidPrice5 = BidPrice4 + 1,

        /// <summary>
        /// The last four entries pass a single argument to AskBidDirect, with no opposite level.
        /// They continue the count: LastPrice 10, PreClose 11, UpperLimitPrice 12 and
        /// LowerLimitPrice 13.
        /// </summary>
        [AskBidDirect(AskBidPriceType.LastPrice)]
        [Description("最新")]
        [GALRETRA.UI.Utility.Description1("最新")]
        LastPrice = BidPrice5 + 1,

        [AskBidDirect(AskBidPriceType.PreClose)]
        [Description("昨收")]
        [GALRETRA.UI.Utility.Description1("昨收")]
        PreClose = LastPrice + 1,

        [AskBidDirect(AskBidPriceType.UpperLimitPrice)]
        [Description("涨停")]
        [GALRETRA.UI.Utility.Description1("涨停")]
        UpperLimitPrice = PreClose + 1,

        [AskBidDirect(AskBidPriceType.LowerLimitPrice)]
        [Description("跌停")]
        [GALRETRA.UI.Utility.Description1("跌停")]
        LowerLimitPrice = UpperLimitPrice + 1,
    }

    /// <summary>
    /// 买卖量类型
    /// </summary>
    public enum AskBidSizeType
    {
        /// <summary>
        /// Each size member is cast from the price member at the same level, so a size and its
        /// price share one integer; for example, BidSize3 = BidPrice3 = 7. Inserting or reordering
        /// price members shifts these values as well.
        /// </summary>
        [Description("卖一")]
        AskSize1 = (int)AskBidPriceType.AskPrice1,

        [Description("卖二")]
        AskSize2 = (int)AskBidPriceType.AskPrice2,

        [Description("卖三")]
        AskSize3 = (int)AskBidPriceType.AskPrice3,

        [Description("卖四")]
        AskSize4 = (int)AskBidPriceType.AskPrice4,

        [Description("卖五")]
        AskSize5 = (int)AskBidPriceType.AskPrice5,

        [Description("买一")]
        BidSize1 = (int)AskBidPriceType.BidPrice1,

        [Description("买二")]
        BidSize2 = (int)AskBidPriceType.BidPrice2,

        [Description("买三")]
        BidSize3 = (int)AskBidPriceType.BidPrice3,

        [Description("买四")]
        BidSize4 = (int)AskBidPriceType.BidPrice4,

        [Description("买五")]
        BidSize5 = (int)AskBidPriceType.BidPrice5,

        /// <summary>
        /// None takes LastPrice's value 10 and also its label, so casting None to AskBidPriceType
        /// yields LastPrice.
        /// </summary>
        [Description("最新")]
        None = (int)AskBidPriceType.LastPrice
    }

    /// <summary>
    /// Weight is 0 and is therefore the default template kind.
    /// </summary>
    public enum BasketTemplateType
    {
        [Description("权重")]
        Weight = 0,
        [Description("数量")]
        Count = 1,
        /// <summary>
        /// 平均分配忽略数量和权重，根据总资金量来等分。
        /// </summary>
        [Description("平均")]
        Average = 2,
    }

    /// <summary>
    /// ChinaUnicom is 0, so an unset BindType reads as ChinaUnicom.
    /// </summary>
    public enum BindType
    {
        [Description("联通")]
        ChinaUnicom = 0,
        [Description("电信")]
        ChinaTelecom = 1,
        [Description("内网")]
        Intranet = 2,
    }

    /// <summary>
    /// This enum has no Description attributes. UNKNOWN takes 0, so the default value is neither
    /// CALL nor PUT.
    /// </summary>
    public enum CallOrPut
    {
        UNKNOWN = 0,
        CALL = 1,
        PUT = 2,
    }

    /// <summary>
    /// The unknown source at 0 has no label, while sources 1 to 4 each carry one.
    /// </summary>
    public enum CashTransferSource
    {
        UnknownCashTransferSource = 0,
        [Description("银行")]
        FromBank = 1,
        [Description("券商")]
        FromSecurities = 2,
        [Description("互相")]
        FromBankAndSecurities = 3,
        /// <summary>
        /// 向指定账户划拨
        /// </summary>
        [Description("第三方")]
        FromThirdParty = 4,
    }

    /// <summary>
    /// 身份证件类别
    /// 来源--域值--对外服务接口规范说明.docx
    /// </summary>
    public enum CertificatesType
    {
        /// <summary>
        /// IDCard is the only member and is 0, so every default-initialised value already reads as
        /// IDCard.
        /// </summary>
        [Description("身份证")]
        IDCard = 0,
    }

    /// <summary>
    /// Uses the same ADD, DEL and UPD numbering (0, 1, 2) as DealOperation below, but it is a
    /// separate type, so values move between the two only by an explicit cast.
    /// </summary>
    public enum ClearingOperation
    {
        [Description("增加")]
        ADD = 0,
        [Description("删除")]
        DEL = 1,
        [Description("修改")]
        UPD = 2,
    }

    /// <summary>
    /// Order is 0 and is the default.
    /// </summary>
    public enum ClearingType{
        [Description("委托")]
        Order = 0,
        [Description("成交")]
        Transaction = 1,
        [Description("担保品")]
        Collateral = 2,
    }

    /// <summary>
    /// 关联平仓措施 
    /// </summary>
    public enum CloseDealTypeType
    {
        /// <summary>
        /// Unknown at 0 has no label; the two labelled measures start at 1.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 正常
        /// </summary>
        [Description("正常")]
        Normal = 1,
        /// <summary>
        /// 先可用持仓平，先开先平
        /// </summary>
        [Description("投机平仓优先")]
        SpecFirst = 2,
    }

    /// <summary>
    /// 操作类型
    /// </summary>
    public enum CollateralOpType
    {
        /// <summary>
        /// 获取
        /// </summary>
        Fetch = 0,
        /// <summary>
        /// 同步
        /// </summary>
        Sync = 1,
    }

    /// <summary>
    /// 该合约的状态
    /// </summary>
    public enum ContractStatus
    {
        [Description("开仓未归还")]
        A = 0,  //开仓未归还
        [Description("部分归还")]
        B = 1,  //部分归还
        [Description("合约已过期")]
        C = 2,  //合约已过期
        [Description("客户自行了结")]
        D = 3,  //客户自行了结
        [Description("手工了结")]
        E = 4,  //手工了结
        [Description("未形成负债")]
        F = 5,  //未形成负债
    }

    /// <summary>
    /// UNKNOWN is placed last at 8, so default(CreditLevel) is A_PLUS at 0, not UNKNOWN. Code that
    /// means an unknown level has to set UNKNOWN explicitly.
    /// </summary>
    public enum CreditLevel
    {
        A_PLUS = 0,
        A = 1,
        A_MINUS = 2,
        B_PLUS = 3,
        B = 4,
        B_MINUS = 5,
        C = 6,
        D = 7,
        UNKNOWN = 8,
    }

    /// <summary>
    /// This enum has no labels; 0 is the unknown transfer type.
    /// </summary>
    public enum CreditTransferType
    {
        UnknownCreditTransferType = 0,
        CustomerSharesTranfer = 1,
        SpecialPositionTranfer = 2,
        MarginCustomerSharesTranfer = 3,
    }

    /// <summary>
    /// 币种
    /// </summary>
    public enum Currency
    {
        /// <summary>
        /// Unknown is 0 and shows as "--". This enum differs from the protocol Currency type, and
        /// its only other members are RMB at 1 and HKD at 2.
        /// </summary>
        [Description("--")]
        Unknown = 0,
        /// <summary>
        /// 人民币
        /// </summary>
        [Description("RMB")]
        RMB = 1,
        /// <summary>
        /// 港币
        /// </summary>
        [Description("HKD")]
        HKD = 2,
    }

    public enum CustomerType
    {
        [Description("私募公司")]
        PPC = 0,
        [Description("信托公司")]
        TC = 1,
        [Description("基金子公司")]
        FC = 2,
        [Description("高净值个人")]
        HNI = 3,
    }

    /// <summary>
    /// 增删改获
    /// </summary>
    public enum DataOp
    {
        /// <summary>
        /// Several members share a label: UPDF and UPDP show the same modify text, QUYF and QUYP
        /// the same fetch text, and ADD and ADDALL the same add text. Because of this, a label
        /// cannot be mapped back to a single member.
        /// </summary>
        [Description("新增")]
        ADD = 0,
        [Description("删除")]
        DEL = 1,
        [Description("修改")]
        UPDF = 2,
        [Description("修改")]
        UPDP = 3,
        [Description("获取")]
        QUYF = 4,
        [Description("获取")]
        QUYP = 5,
        [Description("新增")]
        ADDALL = 6,
        /// <summary>
        /// NONE is last at 7, so the default value is ADD at 0, not NONE.
        /// </summary>
        [Description("")]
        NONE = 7
    }

    /// <summary>
    /// 操作类型
    /// </summary>
    public enum DealOperation
    {
        /// <summary>
        /// 添加
        /// </summary>
        [Description("增加")]
        ADD = 0,
        /// <summary>
        /// 删除
        /// </summary>
        [Description("删除")]
        DEL = 1,
        /// <summary>
        /// 修改
        /// </summary>
        [Description("修改")]
        UPD = 2,
    }

    /// <summary>
    /// This enum has no labels. Values run 0 to 11 in declaration order, with UFT as the default.
    /// </summary>
    public enum DeskType
    {
        UFT = 0,
        UFX = 1,
        CICC_HKFIX = 2,
        CTP = 3,
        UF20 = 4,
        FORWARD = 5,
        UF20T2 = 6,
        FORWARD_FILE = 7,
        LDP = 8,
        KSTREAM = 9,
        XTP = 10,
        EXCH = 11,
    };

    /// <summary>
    /// 期权策略ID
    /// </summary>
    public enum EOptcombCode
    {
        ///<summary>认购牛市价差</summary>
        [Description("认购牛市价差")]
        CNSJC,
        ///<summary>认沽熊市价差</summary>
        [Description("认沽熊市价差")]
        PXSJC,
        ///<summary>认沽牛市价差</summary>
        [Description("认沽牛市价差")]
        PNSJC,
        ///<summary>认购熊市价差</summary>
        [Description("认购熊市价差")]
        CXSJC,
        ///<summary>跨式空头</summary>
        [Description("跨式空头")]
        KS,
        ///<summary>宽跨式空头</summary>
        [Description("宽跨式空头")]
        KKS,
        ///<summary>普通转备兑</summary>
        [Description("普通转备兑")]
        ZBD,
        ///<summary>备兑转普通</summary>
        [Description("备兑转普通")]
        ZXJ,
    }

    /// <summary>
    /// ETF替代标志
    /// </summary>
    public enum ETFReplaceFlag
    {
        /// <summary>
        /// 无非现金替代标志,默认初值
        /// </summary>
        [Description("--")]
        UnknownEtfreplaceFlag = 0,
        /// <summary>
        /// 不允许现金替代
        /// </summary>
        [Description("不允许现金替代")]
        NotAllowCashReplace = 1,
        /// <summary>
        /// 可以现金替代
        /// </summary>
        [Description("现金替代")]
        CashReplace = 2,
        /// <summary>
        /// 可退补的现金替代
        /// </summary>
        [Description("退补现金替代")]
        RefundCashReplace = 3,
        /// <summary>
        /// 必须现金替代
        /// </summary>
        [Description("必须现金替代")]
        OnlyCashReplace = 4
    }

    /// <summary>
    /// ETF状态
    /// </summary>
    public enum ETFStatus
    {
        /// <summary>
        /// Unknow at 0 carries no Description; the four labelled statuses are 1 to 4.
        /// </summary>
        Unknow = 0,
        /// <summary>
        /// 禁止申购数据
        /// </summary>
        [Description("禁止申购数据")]
        NotAllow = 1,
        /// <summary>
        /// 允许申购赎回
        /// </summary>
        [Description("允许申购赎回")]
        Allow = 2,
        /// <summary>
        /// 仅允许申购
        /// </summary>
        [Description("仅允许申购")]
        OnlyCreation = 3,
        /// <summary>
        /// 仅允许赎回
        /// </summary>
        [Description("仅允许赎回")]
        OnlyRedemption = 4,
    }

    /// <summary>
    /// Add is 0 and is the default. Copy, at 2, is an editing mode separate from Modify.
    /// </summary>
    public enum EditorType
    {
        [Description("增加")]
        Add = 0,
        [Description("修改")]
        Modify = 1,
        [Description("复制")]
        Copy = 2
    }

    /// <summary>
    /// 测试 or 生产环境
    /// </summary>
    public enum EnvType
    { 
        /// <summary>
        /// This enum has no labels; TEST is 0 and so is the default.
        /// </summary>
        TEST = 0,
        HNW = 1,
        PRO = 2,
    }

    public enum EodSide
    {
        /// <summary>
        /// UNKNOWN at 0 has no label. The labelled sides run 1 to 12 in declaration order with no
        /// gaps.
        /// </summary>
        UNKNOWN = 0,  //未知类型
        [Description("买入")]
        BUY = 1,    //买入
        [Description("卖出")]
        SELL = 2,   //卖出
        [Description("融资买入")]
        MarginBuy = 3,   //融资买入
        [Description("融券卖出")]
        ShortSell = 4,   //融券卖出
        [Description("买券还券")]
        BuyRepay = 5,   //买券还券
        [Description("卖券还款")]
        SellRepay = 6,   //卖券还款
        [Description("现金还款")]
        CashRepay = 7,   //现金还款
        [Description("现券还券")]
        StockRepay = 8,   //现券还券
        [Description("担保品划入")]
        CollateralTransIn = 9,    //担保品划入
        [Description("担保品划出")]
        CollateralTransOut = 10,   //担保品划出
        [Description("ETF申购")]
        Creation = 11,   //ETF申购
        [Description("ETF赎回")]
        Redemption = 12,   //ETF赎回
    }

    public enum ExDestination
    {
        /// <summary>
        /// UNRECOGNIZED is -1 and lies outside the labelled range, while the unknown destination is
        /// 0. Values jump from SZ_OPTION = 9 to SHFE = 13, so 10 to 12 name no member and casting
        /// those numbers gives an unnamed value.
        /// </summary>
        UNRECOGNIZED = -1,
        /// <summary>
        /// 未知市场
        /// </summary>
        Unknown_Destination = 0,
        /// <summary>
        /// 上海A股
        /// </summary> 
        [Description("上海A股")]
        SH_A = 1,
        /// <summary>
        /// 上海B股
        /// </summary>
        [Description("上海B股")]
        SH_B = 2,
        /// <summary>
        /// 沪港通
        /// </summary>
        [Description("沪港通")]
        SH_HK = 3,
        /// <summary>
        /// 深圳A股
        /// </summary>
        [Description("深圳A股")]
        SZ_A = 4,
        /// <summary>
        /// 深圳B股
        /// </summary>
        [Description("深圳B股")]
        SZ_B = 5,
        /// <summary>
        /// 深港通
        /// </summary>
        [Description("深港通")]
        SZ_HK = 6,
        /// <summary>
        /// 金融期货
        /// </summary>
        [Description("金融期货")]
        CFFEX = 7,
        /// <summary>
        /// 上海期权
        /// </summary>
        [Description("上海期权")]
        SH_OPTION = 8,
        /// <summary>
        /// 深圳期权
        /// </summary>
        [Description("深圳期权")]
        SZ_OPTION = 9,
        /// <summary>
        /// 上期所
        /// </summary>
        [Description("上期所")]
        SHFE = 13,
        /// <summary>
        /// 郑商所
        /// </summary>
        [Description("郑商所")]
        CZCE = 14,
        /// <summary>
        /// 大商所
        /// </summary>
        [Description("大商所")]
        DCE = 15,
        /// <summary>
        /// 上期能源
        /// </summary>
        [Description("上期能源")]
        INE = 16,
    }

    /// <summary>
    /// Numbering here does not follow ExDestination; for example, SHFE is 4 here but 13 there.
    /// Converting between the two enums therefore needs an explicit mapping, not a cast. SH at 0 is
    /// the default.
    /// </summary>
    public enum Exchange
    {
        /// <summary>
        /// 上交所
        /// </summary>
        [Description("上交所")]
        SH = 0,
        /// <summary>
        /// 深交所
        /// </summary>
        [Description("深交所")]
        SZ = 1,
        /// <summary>
        /// 香港交易所
        /// </summary>
        [Description("港交所")]
        HK = 2,
        /// <summary>
        /// 中国金融期货交易所
        /// </summary>
        [Description("中金所")]
        CFFEX = 3,
        /// <summary>
        /// 上海期货交易所
        /// </summary>
        [Description("上期所")]
        SHFE = 4,
        /// <summary>
        /// 郑州商品交易所
        /// </summary>
        [Description("郑商所")]
        CZCE = 5,
        /// <summary>
        /// 大连商品交易所
        /// </summary>
        [Description("大商所")]
        DCE = 6,
        /// <summary>
        /// 上期能源
        /// </summary>
        [Description("上期能源")]
        INE = 7,
        /// <summary>
        /// 新三板
        /// </summary>
        [Description("新三板")]
        NQ = 8,

        /// <summary>
        /// 北交所
        /// </summary>
        [Description("北交所")]
        BJ = 9,
    }

    /// <summary>
    /// No member has a Description. UNRECOGNIZED is declared last but holds -1, so the default
    /// value is ExecType_UNKNOWN at 0.
    /// </summary>
    public enum ExecType
    {
        /// <summary>
        /// 未知
        /// </summary>
        ExecType_UNKNOWN = 0,
        
        /// <summary>
        /// 运行中
        /// </summary>
        ExecType_RUNNING = 1,
        
        /// <summary>
        /// 停牌
        /// </summary>
        ExecType_SUSPENDED = 2,
        
        /// <summary>
        /// 停止
        /// </summary>
        ExecType_STOPPED = 3,
        
        /// <summary>
        /// 恢复
        /// </summary>
        ExecType_RESUMED = 4,

        UNRECOGNIZED = -1,
    }

    /// <summary>
    /// 导出文件的模板类型
    /// </summary>
    public enum ExportDataType
    {
        /// <summary>
        /// Basket is 0 and is the default template type; values run 0 to 4 without gaps.
        /// </summary>
        [Description("篮子模板")]
        Basket = 0,
        
        [Description("自定义分类模板")]
        RiskSecurityCustomType = 1,

        [Description("预埋单")]
        Prepaid = 2,

        [Description("T0")]
        T0 = 3,
        
        [Description("文件单模板")]
        ScanOrder = 4,
    }

    /// <summary>
    /// 组合合约类型
    /// </summary>
    public enum FtdcCombinationTypeType
    {
        /// <summary>
        /// Only Unknown and Future are documented. BUL through CLD take the values 2 to 7 and carry
        /// no labels.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 期货
        /// </summary>
        Future = 1,

        BUL = 2,

        BER = 3,

        STD = 4,

        STG = 5,

        PRT = 6,

        CLD = 7,
    }

    /// <summary>
    /// This enum has no labels: Unknown is 0, Allow 1 and NotAllow 2. ETFStatus uses NotAllow 1 and
    /// Allow 2, so values move between the two only through an explicit mapping.
    /// </summary>
    public enum FundStatus
    {
        Unknown = 0,
        Allow = 1,
        NotAllow = 2,
    }

    /// <summary>
    /// 基金类型
    /// </summary>
    public enum FundType
    {
        /// <summary>
        /// UnknownFundType at 0 has no label; the seven labelled types run 1 to 7.
        /// </summary>
        UnknownFundType = 0,
        /// <summary>
        /// 股票型
        /// </summary>
        [Description("股票型")]
        StockFund = 1,
        /// <summary>
        /// 混合型
        /// </summary>
        [Description("混合型")]
        HybridFund = 2,
        /// <summary>
        /// 债券型
        /// </summary>
        [Description("债券型")]
        BondFund = 3,
        /// <summary>
        /// 保本型
        /// </summary>
        [Description("保本型")]
        GuaranteedFund = 4,
        /// <summary>
        /// 货币型
        /// </summary>
        [Description("货币型")]
        MoneyFund = 5,
        /// <summary>
        /// 其他型
        /// </summary>
        [Description("其他型")]
        OtherFund = 6,
        /// <summary>
        /// 基础设施证券投资基金
        /// </summary>
        [Description("基础设施证券投资基金")]
        REITs = 7,
    }

    /// <summary>
    /// 期货合约 商品期货=1, 国债期货=2, 股指期货=3
    /// </summary>
    public enum FutureContractType
    {
        /// <summary>
        /// Unknown is 0, and the three labelled types use the numbers 1 to 3 given in the summary.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 商品期货
        /// </summary>
        [Description("商品期货")]
        Commodity = 1,
        /// <summary>
        /// 国债期货
        /// </summary>
        [Description("国债期货")]
        InterestRate = 2,
        /// <summary>
        /// 股指期货
        /// </summary>
        [Description("股指期货")]
        StockIndex = 3,
    }

    /// <summary>
    /// 期货主力合约类型
    /// </summary>
    public enum FutureMainContType
    {
        /// <summary>
        /// Numbers follow rank, from MainContract at 1 up to FifthMainContract at 5, with Other at
        /// 6.
        /// </summary>
        UNKNOWN = 0,
        [Description("主力合约")]
        MainContract = 1,       //主力合约
        [Description("次主力合约")]
        SecondaryMainContract = 2,       //次主力合约
        [Description("第3主力合约")]
        ThirdMainContract = 3,       //第3主力合约
        [Description("第4主力合约")]
        FourthMainContract = 4,       //第4主力合约
        [Description("第5主力合约")]
        FifthMainContract = 5,        //第5主力合约
        [Description("其他合约")]
        Other = 6,        //其他合约
    }

    /// <summary>
    /// 港股
    /// </summary>
    public enum HKStockStatus
    {
        /// <summary>
        /// BOTH is 3, which numerically equals SH | SZ (1 | 2). The enum has no Flags attribute,
        /// though, so only the four declared values have names.
        /// </summary>
        [Description("-")]
        NEITHER = 0,
        [Description("沪港通")]
        SH = 1,
        [Description("深港通")]
        SZ = 2,
        [Description("两者都有")]
        BOTH = 3,
    }

    /// <summary>
    /// 投机套保标志
    /// </summary>
    public enum HedgeFlag
    {
        /// <summary>
        /// Unknown_HedgeFlag is 0 and is the default. UNRECOGNIZED is declared last but holds -1.
        /// </summary>
        Unknown_HedgeFlag = 0,

        /// <summary>
        /// 投机
        /// </summary>
        Speculation = 1,

        /// <summary>
        /// 套利
        /// </summary>
        Arbitrage = 2,

        /// <summary>
        /// 套保
        /// </summary>
        Hedge = 3,

        /// <summary>
        /// 做市商
        /// </summary>
        MarketMaker = 4,

        UNRECOGNIZED = -1,
    };

    /// <summary>
    /// 证券账户类型
    /// </summary>
    public enum HoldeKind
    {
        /// <summary>
        /// Unknown at 0 shows as "--", as it does in HolderRights below.
        /// </summary>
        [Description("--")]
        Unknown = 0,

        /// <summary>
        /// 普通账户
        /// </summary>
        [Description("普通账户")]
        Normal = 1,

        /// <summary>
        /// 基金账户
        /// </summary>
        [Description("基金账户")]
        Fund = 2,

        /// <summary>
        /// 法人账户
        /// </summary>
        [Description("法人账户")]
        Corporation = 3,

        /// <summary>
        /// 回购账户
        /// </summary>
        [Description("回购账户")]
        Repo = 4,

        /// <summary>
        /// 机构账户
        /// </summary>
        [Description("机构账户")]
        Institution = 5,

        /// <summary>
        /// 境外账户
        /// </summary>
        [Description("境外账户")]
        Offshore = 6,

        /// <summary>
        /// 报价转让
        /// </summary>
        [Description("报价转让")]
        Quotation = 7,
    }

    /// <summary>
    /// 证券账户关联权限
    /// </summary>
    public enum HolderRights
    {
        /// <summary>
        /// Rights are single values from 1 to 5, not bit flags, so one value holds exactly one
        /// right.
        /// </summary>
        [Description("--")]
        Unknown = 0,

        /// <summary>
        /// 市价委托权限
        /// </summary>
        [Description("市价委托")]
        MarketOrder = 1,

        /// <summary>
        /// 债券风险警示权限
        /// </summary>
        [Description("债券风险警示")]
        BondRiskWarning = 2,

        /// <summary>
        /// 权证交易权限
        /// </summary>
        [Description("权证交易")]
        WarrantTrading = 3,

        /// <summary>
        /// 专业投资者
        /// </summary>
        [Description("专业投资者")]
        ProfessionalInvestor = 4,

        /// <summary>
        /// 风险警示
        /// </summary>
        [Description("风险警示")]
        RiskWarning = 5,
    }

    /// <summary>
    /// Declares a settable PinYin string; the JsonIgnore attribute sits on the interface member
    /// itself.
    /// </summary>
    public interface IPinYin
    {
        /// <summary>
        /// 拼音
        /// </summary>
        [JsonIgnore]
        string PinYin { get; set; }
    }

    public enum InstLifePhaseType
    {
        /// <summary>
        /// Unknown at 0 has no label; the four labelled phases are numbered 1 to 4 in listing
        /// order.
        /// </summary>
        Unknown = 0,
        [Description("未上市")]
        NotStart = 1,
        [Description("上市")]
        Started = 2,
        [Description("停牌")]
        Pause = 3,
        [Description("到期")]
        Expired = 4
    }

    public enum JointMutexType
    {
        /// <summary>
        /// Joint is 0 and is the default.
        /// </summary>
        [Description("联合")]
        Joint = 0,
        [Description("互斥")]
        Mutex = 1,
    }
}
