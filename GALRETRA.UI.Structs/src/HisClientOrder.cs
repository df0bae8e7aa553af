using com.galretra.api;
using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 历史原始指令
    /// </summary>
    public class HisClientOrder
    {
        /// <summary>
        /// Account the order belongs to.
        /// </summary>
        public int AccountID { get; set; }

        /// <summary>
        /// 算法子指令原始指令通道标识（算法用到）
        /// </summary>
        public string AlgoClientOrderID { get; set; }

        /// <summary>
        /// 算法指令的路由
        /// </summary>
        public AlrarixRouter AlrarixRouter { get; set; }

        /// <summary>
        /// 算法指令的参数
        /// </summary>
        public AlgoParam AlgoParam { get; set; }

        /// <summary>
        /// 算法父单号
        /// </summary>
        public long AlgoParentOrderID { get; set; }

        /// <summary>
        /// 平均成交价格
        /// </summary>
        public double AvgPrice { get; set; }

        /// <summary>
        /// 篮子ID(报单的时候自动生成BasketID)
        /// </summary>
        public int BasketID { get; set; }

        /// <summary>
        /// 是否越过风控
        /// </summary>
        public bool ByPassRisk { get; set; }

        /// <summary>
        /// 撤单数量
        /// </summary>
        public long CanceledQty { get; set; }

        /// <summary>
        /// 客户端的篮子ID
        /// </summary>
        public int ClientBasketID { get; set; }

        /// <summary>
        /// 客户端的委托编号,全局唯一
        /// </summary>
        public long ClientOrderID { get; set; }

        /// <summary>
        /// 对手账户的交易账号(即关联关单时的对手账户)
        /// </summary>
        public int CounterAccountID { get; set; }

        /// <summary>
        /// 备兑类型(开平标识为“开如果备兑标识为”0债券质押标识为空的情况下)
        /// </summary>
        public TRXCreditPositionType CreditPositionType { get; set; }

        /// <summary>
        /// 累计成交数量
        /// </summary>
        public long CumQty { get; set; }

        /// <summary>
        /// 柜台代码
        /// </summary>
        public ExDestination Destination { get; set; }

        /// <summary>
        /// 篮子指令号
        /// </summary>
        public string ExBasketID { get; set; }

        /// <summary>
        /// 回报类型
        /// </summary>
        public ExecType ExecType { get; set; }

        /// <summary>
        /// 柜台委托编号
        /// </summary>
        public string ExOrderID { get; set; }

        /// <summary>
        /// 成交总金额
        /// </summary>
        public double GrossTurnOver { get; set; }

        /// <summary>
        /// 投机套利限制匹配标识
        /// </summary>
        public HedgeFlag HedgeFlag { get; set; }

        /// <summary>
        /// 指令的手数类型
        /// </summary>
        public TRXHKOrderLotType HkOrderLotType { get; set; }

        /// <summary>
        /// True for a child order split from an algo parent order; AlgoParentOrderID links it to
        /// that parent.
        /// </summary>
        public bool IsAlgoChildOrder { get; set; }

        /// <summary>
        /// 是否是算法指令,true表示算法的指令,false表示普通指令
        /// </summary>
        public bool IsAlgoParentOrder { get; set; }

        /// <summary>
        /// 最新成交价
        /// </summary>
        public string LastPx { get; set; }

        /// <summary>
        /// 最新成交数量
        /// </summary>
        public long LastShares { get; set; }

        /// <summary>
        /// 剩余数量
        /// </summary>
        public long LeavesQty { get; set; }

        /// <summary>
        /// 开平标识
        /// </summary>
        public OpenClose OpenClose { get; set; }

        /// <summary>
        /// KMAX交易系统委托编号,系统级全局字段
        /// </summary>
        public long OrderID { get; set; }

        /// <summary>
        /// 委托价格
        /// </summary>
        public double OrderPrice { get; set; }

        /// <summary>
        /// 申报数量
        /// </summary>
        public long OrderQty { get; set; }

        /// <summary>
        /// 委托买卖方向
        /// </summary>
        public Side OrderSide { get; set; }

        /// <summary>
        /// 委托来源
        /// </summary>
        public OrderSource OrderSource { get; set; }

        /// <summary>
        /// 委托状态
        /// </summary>
        public OrdStatus OrderStatus { get; set; }

        /// <summary>
        /// 委托时间
        /// </summary>
        public DateTime OrderTime { get; set; } = DateTime.Now;

        /// <summary>
        /// 委托类型
        /// </summary>
        public OrderType OrderType { get; set; }

        /// <summary>
        /// 交易流水号
        /// </summary>
        public string ProcessCode { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 合约类型
        /// </summary>
        public SecurityType SecurityType { get; set; }

        /// <summary>
        /// 交易时间
        /// </summary>
        public DateTime TradingDay { get; set; } = DateTime.Now;

        /// <summary>
        /// 图谱代码编号
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// 成交总金额
        /// </summary>
        public double Turnover { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 用户交易Token
        /// </summary>
        public int UserToken { get; set; }
    }
}
