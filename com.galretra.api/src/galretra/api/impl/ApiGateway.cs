using com.galretra.api.impl;
using System;
using log4net;
using Google.Protobuf;
using System.Collections.Concurrent;
using com.cytatix.jalratra.common.netcomm.proto;

namespace com.galretra.api.impl
{
    /// <summary>
    /// Describes one collateral move between a normal account and a credit account, so it carries
    /// both trade units. Action decides the direction, and that direction decides whether CostPrice
    /// is read.
    /// </summary>
    public class TRXCollateralInOrOutOrder
    {
        /// <summary>
        /// 普通交易柜员ID
        /// </summary>
        public int NormalTradeUnit { get; set; }
        /// <summary>
        /// 信用交易柜员ID
        /// </summary>
        public int CreditTradeUnit { get; set; }
        /// <summary>
        /// 柜员订单号
        /// </summary>
        public long ClientOrderID { get; set; }
        /// <summary>
        /// 证券代码
        /// </summary>
        public string Symbol { get; set; }
        /// <summary>
        /// 市场
        /// </summary>
        public TRXMarket Market { get; set; }
        /// <summary>
        /// 处理数量
        /// </summary>
        public long Quantity { get; set; }
        /// <summary>
        /// 处理成本价
        /// 如果是处理转入股份，那么是转入证券的成本价
        /// 如果是处理转出的股份，这个成本价不起作用
        /// </summary>
        public double CostPrice { get; set; }
        /// <summary>
        /// 处理动作类型
        /// </summary>
        public TRXCollateralActionType Action { get; set; }
    }

    /// <summary>
    /// Cash repayment against a credit contract. ContractID together with CreditPositionType
    /// identifies what is repaid, and RequestID lets the matching TRXCreditCashRepayReport be
    /// paired back to this request.
    /// </summary>
    public class TRXCreditCashRepayRequest
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 发生金额
        /// </summary>
        public double Amount { get; set; }
        /// <summary>
        /// 合约ID
        /// </summary>
        public string ContractID { get; set; }

        /// <summary>
        /// The position type travels with the request and comes back unchanged on
        /// TRXCreditCashRepayReport, so both sides can be matched on it.
        /// </summary>
        public TRXCreditPositionType CreditPositionType { get; set; }

        /// <summary>
        /// InstructionID also appears on the repay reports and on TRXOrderReportEx, which lets a
        /// repayment be tied to the instruction that caused it.
        /// </summary>
        public long InstructionID { get; set; }
    }

    /// <summary>
    /// Security repayment against a credit contract. Symbol and Market name the security being
    /// returned, and Quantity is a count of shares, not an amount of money.
    /// </summary>
    public class TRXCreditSecurityRepayRequest
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        public int RequestID { get; set; }
        /// <summary>
        /// 合约ID
        /// </summary>
        public string ContractID { get; set; }
        /// <summary>
        /// 归还持仓证券代码
        /// </summary>
        public string Symbol { get; set; }
        /// <summary>
        /// 市场
        /// </summary>
        public TRXMarket Market { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public long Quantity { get; set; }
        /// <summary>
        /// 证券账户
        /// </summary>
        public string StockAccount { get; set; }

        /// <summary>
        /// This is echoed on TRXCreditSecurityRepayReport so the report can be matched to the kind
        /// of credit position that was repaid.
        /// </summary>
        public TRXCreditPositionType CreditPositionType { get; set; }

        public long InstructionID { get; set; }
    }

    /// <summary>
    /// Asks the server to refresh the bank balance rather than answer from what it already holds.
    /// QueryRequestNO is a string business serial number and is separate from the numeric
    /// RequestID.
    /// </summary>
    public class TRXForceRefreshBankBalance
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerID { get; set; }
        /// <summary>
        /// 业务流水号
        /// </summary>
        public string QueryRequestNO { get; set; }
    }

    /// <summary>
    /// Carries both the old and the new password as plain strings. Each is a separate field, so one
    /// cannot be inferred from the other.
    /// </summary>
    public class TRXModifyPassword
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerID { get; set; }
        /// <summary>
        /// 旧密码
        /// </summary>
        public string OldPassword { get; set; }
        /// <summary>
        /// 新密码
        /// </summary>
        public string NewPassword { get; set; }
    }

    /// <summary>
    /// Moves cash in or out of the underlying account. Side gives the direction and Amount is the
    /// money moved in Curerncy. The bank password and the cash password are two distinct
    /// credentials that travel together.
    /// </summary>
    public class TRXTransferUnderlyingCash
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 币种
        /// </summary>
        public Currency Curerncy { get; set; }
        /// <summary>
        /// 转出转入方向
        /// </summary>
        public TransferSide Side { get; set; }
        /// <summary>
        /// 发生金额
        /// </summary>
        public double Amount { get; set; }
        /// <summary>
        /// 银行密码
        /// </summary>
        public string BankPassword { get; set; }
        /// <summary>
        /// 资金密码
        /// </summary>
        public string CashPassword { get; set; }
        /// <summary>
        /// 银行编号
        /// </summary>
        public string BankNo { get; set; }
    }

    /// <summary>
    /// Moves a position in or out. Quantity counts securities, not money, and Destination names the
    /// custodian the move goes through.
    /// </summary>
    public class TRXTransferUnderlyingPosition
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 券商托管处ID
        /// </summary>
        public ExDestination Destination { get; set; }
        /// <summary>
        /// 债券代码
        /// </summary>
        public string Symbol { get; set; }
        /// <summary>
        /// 证券账户
        /// </summary>
        public string StockAccount { get; set; }
        /// <summary>
        /// 信用交易类型
        /// </summary>
        public CreditTransferType CreditTransferType { get; set; }
        /// <summary>
        /// 转出转入数量
        /// </summary>
        public long Quantity { get; set; }
        /// <summary>
        /// 转出转入方向
        /// </summary>
        public TransferSide Side { get; set; }
        /// <summary>
        /// 币种
        /// </summary>
        public Currency Curerncy { get; set; }
    }

    /// <summary>
    /// Report for a TRXCollateralInOrOutOrder. ClientOrderID ties it back to the order that was
    /// sent, and OrderID is the number assigned on the server side.
    /// </summary>
    public class TRXCollateralOrderReport
    {
        /// <summary>
        /// 普通账户柜员ID
        /// </summary>
        public int ClientID { get; set; }
        /// <summary>
        /// 普通账户交易单元
        /// </summary>
        public int NormalTradeUnit { get; set; }
        /// <summary>
        /// 信用账户交易单元
        /// </summary>
        public int CreditTradeUnit { get; set; }
        /// <summary>
        /// 柜员订单号
        /// </summary>
        public long ClientOrderID { get; set; }
        /// <summary>
        /// 证券代码
        /// </summary>
        public string Symbol { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public long OrderID { get; set; }
        /// <summary>
        /// 市场
        /// </summary>
        public TRXMarket Market { get; set; }
        /// <summary>
        /// 处理数量
        /// </summary>
        public long Quantity { get; set; }
        /// <summary>
        /// 处理动作类型
        /// </summary>
        public TRXCollateralActionType Action { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public TRXOrderStatus OrderStatus { get; set; }
        /// <summary>
        /// 订单成功后转出转入的证券数量
        /// </summary>
        public long CumQty { get; set; }
        /// <summary>
        /// 剩余未操作的数量
        /// </summary>
        public long LeavesQty { get; set; }
        /// <summary>
        /// 交易日
        /// </summary>
        public DateTime OrderTime { get; set; }
        /// <summary>
        /// 下单时间
        /// </summary>
        public DateTime TransactTime { get; set; }
        /// <summary>
        /// 撤单拒绝原因
        /// </summary>
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Outcome of a TRXCreditCashRepayRequest. OrderAmount is what was asked for and TradeAmount is
    /// what was actually repaid, so the two can differ when a repayment is partial.
    /// </summary>
    public class TRXCreditCashRepayReport
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public long OrderID { get; set; }
        /// <summary>
        /// 申请归还金额
        /// </summary>
        public double OrderAmount { get; set; }
        /// <summary>
        /// 实际归还金额
        /// </summary>
        public double TradeAmount { get; set; }
        /// <summary>
        /// 合约ID
        /// </summary>
        public string ContractID { get; set; }
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuccess { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// 处理时间
        /// </summary>
        public DateTime ReportTime { get; set; }
        /// <summary>
        /// 订单发生时间
        /// </summary>
        public DateTime OrderTime { get; set; }

        public TRXCreditPositionType CreditPositionType { get; set; }

        public long InstructionID { get; set; }
    }

    /// <summary>
    /// Outcome of a TRXCreditSecurityRepayRequest. Status takes the place of a success flag, and
    /// ErrorMessage explains whichever status is reported.
    /// </summary>
    public class TRXCreditSecurityRepayReport
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public long OrderID { get; set; }
        /// <summary>
        /// 证券代码
        /// </summary>
        public string Symbol { get; set; }
        /// <summary>
        /// 市场
        /// </summary>
        public TRXMarket Market { get; set; }
        /// <summary>
        /// 申请归还数量
        /// </summary>
        public long OrderQty { get; set; }
        /// <summary>
        /// 合约ID
        /// </summary>
        public string ContractID { get; set; }
        /// <summary>
        /// 证券账户
        /// </summary>
        public string StockAccount { get; set; }
        /// <summary>
        /// 归还状态
        /// </summary>
        public TRXSecurityRepayStatus Status { get; set; }
        /// <summary>
        /// 对状态的说明
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// 处理时间
        /// </summary>
        public DateTime ReportTime { get; set; }
        /// <summary>
        /// 订单发生时间
        /// </summary>
        public DateTime OrderTime { get; set; }

        public TRXCreditPositionType CreditPositionType { get; set; }

        public long InstructionID { get; set; }
    }

    /// <summary>
    /// Sent when resuming an algo order fails. It carries both the order IDs and the basket IDs, so
    /// the rejection can be matched either to a single order or to its parent basket.
    /// </summary>
    public class TRXAlgoOrderResumeReject
    {
        /// <summary>
        /// 柜员订单号
        /// </summary>
        public long ClientOrderID { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public long OrderID { get; set; }
        /// <summary>
        /// 母单号
        /// </summary>
        public int BasketID { get; set; }
        /// <summary>
        /// 柜员母单号
        /// </summary>
        public int ClientBasketID { get; set; }
        /// <summary>
        /// 恢复执行失败原因
        /// </summary>
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Sent when suspending an algo order fails. It has the same shape as TRXAlgoOrderResumeReject,
    /// so the two are distinguished by their type only.
    /// </summary>
    public class TRXAlgoOrderSuspendReject
    {
        /// <summary>
        /// 柜员订单号
        /// </summary>
        public long ClientOrderID { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public long OrderID { get; set; }
        /// <summary>
        /// 母单号
        /// </summary>
        public int BasketID { get; set; }
        /// <summary>
        /// 柜员母单号
        /// </summary>
        public int ClientBasketID { get; set; }
        /// <summary>
        /// 暂停执行失败原因
        /// </summary>
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Bank balance query. BankNo chooses which bank is asked, and BankPassword is the credential
    /// sent to that bank.
    /// </summary>
    public class TRXBankBalanceQueryRequest
    {
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerID { get; set; }
        /// <summary>
        /// 银行密码
        /// </summary>
        public string BankPassword { get; set; }
        /// <summary>
        /// 银行编号
        /// </summary>
        public string BankNo { get; set; }
    }

    /// <summary>
    /// FromTime and EndTime bound the query window for strategy orders, which are filtered to one
    /// trade unit and one customer.
    /// </summary>
    public class TRXStrategyOrderQueryRequest
    {
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
        /// <summary>
        /// 查询起始时间
        /// </summary>
        public DateTime FromTime { get; set; }
        /// <summary>
        /// 查询结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerID { get; set; }
    }

    /// <summary>
    /// Needs only a trade unit. The response is correlated through RequestID.
    /// </summary>
    public class TRXCreditCashQueryRequest
    {
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
    }

    public class TRXCreditSecurityQueryRequest
    {
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
    }

    /// <summary>
    /// MonitorMessageType decides which kind of monitor message is returned.
    /// </summary>
    public class TRXMonitorMessageQueryRequest
    {
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 监控信息类型
        /// </summary>
        public TRXMonitorMessageType MonitorMessageType { get; set; }
    }

    /// <summary>
    /// Symbol narrows the collateral query to a single security.
    /// </summary>
    public class TRXCollateralQueryRequest
    {
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 证券代码
        /// </summary>
        public string Symbol { get; set; }
    }

    /// <summary>
    /// UpdateTime is the starting point of the query, so it can be used to ask only for securities
    /// updated since that time.
    /// </summary>
    public class TRXSecurityQueryRequest
    {
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 查询类型
        /// </summary>
        public TRXQuerySecuritiesType SecurityType { get; set; }
        /// <summary>
        /// 查询起始时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// SecurityType取TRXQuerySecuritiesType.MultiLeg时，此字段有效，TRUE包括组合的腿，FALSE不包括
        /// </summary>
        public Boolean SendLegsBack { get; set; }
    }

    public class TRXUnderlyingAccountCashQueryRequest
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
    }

    public class TRXUnderlyingAccountPositionQueryRequest
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
    }

    /// <summary>
    /// BusinessType limits the unfinished orders returned to a single line of business.
    /// </summary>
    public class TRXUnfinishedOrderQueryRequest
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        public long RequestID { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        public TRXBusinessType BusinessType { get; set; }
    }
}
