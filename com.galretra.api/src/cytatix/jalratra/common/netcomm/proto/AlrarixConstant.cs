/*
 * Protocol Buffers enum types for the wire messages. Each member carries an OriginalName
 * attribute, so Google.Protobuf reflection and JSON formatting use the name from the .proto
 * definition rather than the C# member name. In every enum except AlertLevel, the zero member is
 * an Unknown placeholder. Proto3 reads an unset enum field as zero, so a message that never set
 * the field reports that placeholder. Only the numbers travel on the binary wire. Renumbering a
 * member breaks agreement with peers, while renaming the C# member alone does not.
 */
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// An unrecognised number from a peer is kept by Google.Protobuf as the raw integer cast to
	/// this enum, so a switch over it needs a default branch.
	/// </summary>
	public enum AccountConnActionType
	{
		/// <summary>
		/// Zero doubles as "not set", so a message whose action was never assigned reads as
		/// UnknownAccountConnAction.
		/// </summary>
		[global::Google.Protobuf.Reflection.OriginalName("UnknownAccountConnAction")] UnknownAccountConnAction = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("Start")] Start = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("Stop")] Stop = 2, 
		[global::Google.Protobuf.Reflection.OriginalName("Frozen")] Frozen = 3, 
		[global::Google.Protobuf.Reflection.OriginalName("Unfrozen")] Unfrozen = 4, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// Its numbers match ConnStatus (1 connected, 2 disconnected), but the two are distinct types
	/// and only an explicit cast moves a value between them.
	/// </summary>
	public enum AccountConnState
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownConnState")] UnknownConnState = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("AccountConnected")] AccountConnected = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("AccountDisconnected")] AccountDisconnected = 2, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// The original name keeps the spelling AccountFronzen, so JSON text for value 2 must match
	/// that exact string.
	/// </summary>
	public enum AccountState
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownAccountState")] UnknownAccountState = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("AccountNormal")] AccountNormal = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("AccountFronzen")] AccountFronzen = 2, 
		[global::Google.Protobuf.Reflection.OriginalName("AccountUnInitialized")] AccountUnInitialized = 3, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// Not a [Flags] enum: FutureAndStockAccount is its own value 5 and should be tested by
	/// equality, not by bit masks.
	/// </summary>
	public enum AccountType
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownAccountType")] UnknownAccountType = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("StockAccount")] StockAccount = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("FutureAccount")] FutureAccount = 2, 
		[global::Google.Protobuf.Reflection.OriginalName("OptionAccount")] OptionAccount = 3, 
		[global::Google.Protobuf.Reflection.OriginalName("MarginAccount")] MarginAccount = 4, 
		[global::Google.Protobuf.Reflection.OriginalName("FutureAndStockAccount")] FutureAndStockAccount = 5, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// Zero here is Info, not an unknown marker, so an unset level reads as Info. Values rise 0 to
	/// 4 in listed order, so a test such as level &gt;= Major matches Major, Critical and Fatal.
	/// </summary>
	public enum AlertLevel
	{
		[global::Google.Protobuf.Reflection.OriginalName("Info")] Info = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("Minor")] Minor = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("Major")] Major = 2, 
		[global::Google.Protobuf.Reflection.OriginalName("Critical")] Critical = 3, 
		[global::Google.Protobuf.Reflection.OriginalName("Fatal")] Fatal = 4, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	public enum AlgoOrdType
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownAlgoOrdType")] UnknownAlgoOrdType = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("SmallOrdersByAlgo")] SmallOrdersByAlgo = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("SmallOrdersByMarketDepth")] SmallOrdersByMarketDepth = 2, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// The original names are upper snake case, so JSON output and parsing use forms such as
	/// PENDING_APPROVAL while C# code uses PendingApproval.
	/// </summary>
	public enum ApprovalStatus
	{
		[global::Google.Protobuf.Reflection.OriginalName("UNKNOWN_APPROVAL_STATUS")] UnknownApprovalStatus = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("PENDING_APPROVAL")] PendingApproval = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("APPROVED")] Approved = 2, 
		[global::Google.Protobuf.Reflection.OriginalName("UNAPPROVAED")] Unapprovaed = 3, 
		[global::Google.Protobuf.Reflection.OriginalName("APPROVAL_CANCELED")] ApprovalCanceled = 4, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// Zero is the unset placeholder; the five block-trade kinds run 1 to 5.
	/// </summary>
	public enum BlockTradeType
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownBlockTradeType")] UnknownBlockTradeType = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("IntentOrders")] IntentOrders = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("PricingOrders")] PricingOrders = 2, 
		[global::Google.Protobuf.Reflection.OriginalName("ExecutionOrders")] ExecutionOrders = 3, 
		[global::Google.Protobuf.Reflection.OriginalName("OtherTypesOfOrders")] OtherTypesOfOrders = 4, 
		[global::Google.Protobuf.Reflection.OriginalName("BlockOrdersAfterHour")] BlockOrdersAfterHour = 5, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// The C# member EtfcreationRedeption stands for the original ETFCreationRedeption, which is
	/// the form JSON uses.
	/// </summary>
	public enum BusinessType
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownBusinessType")] UnknownBusinessType = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("Repo")] Repo = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("ETFCreationRedeption")] EtfcreationRedeption = 2, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// The original names are upper case (CALL, PUT), so JSON shows those while C# uses Call and
	/// Put.
	/// </summary>
	public enum CallOrPut
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownCallOrPut")] UnknownCallOrPut = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("CALL")] Call = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("PUT")] Put = 2, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// Numbers parallel CashBalanceTaskStatusType (1 with running, 2 with stopped), yet the types
	/// are separate.
	/// </summary>
	public enum CashBalanceTaskActionType
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownCashBalanceTaskActionType")] UnknownCashBalanceTaskActionType = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("CashBalanceTaskActionStart")] CashBalanceTaskActionStart = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("CashBalanceTaskActionStop")] CashBalanceTaskActionStop = 2, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	public enum CashBalanceTaskStatusType
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownCashBalanceTaskStatusType")] UnknownCashBalanceTaskStatusType = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("CashBalanceTaskStatusRunning")] CashBalanceTaskStatusRunning = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("CashBalanceTaskStatusStopped")] CashBalanceTaskStatusStopped = 2, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// The zero member's name, UnknownNonTradeableCashRecordType, does not follow the enum's own
	/// name; code looking it up by name must use it as written.
	/// </summary>
	public enum CashTransferRecordType
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownNonTradeableCashRecordType")] UnknownNonTradeableCashRecordType = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("SecuritiesCashTransferType")] SecuritiesCashTransferType = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("BankAndSecuritiesCashTransferType")] BankAndSecuritiesCashTransferType = 2, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	public enum CashTransferSource
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownCashTransferSource")] UnknownCashTransferSource = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("FromBank")] FromBank = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("FromSecurities")] FromSecurities = 2, 
		[global::Google.Protobuf.Reflection.OriginalName("FromBankAndSecurities")] FromBankAndSecurities = 3, 
		[global::Google.Protobuf.Reflection.OriginalName("FromThirdParty")] FromThirdParty = 4, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// The two-letter original names GT through EQ map to Gt through Eq; there is no member for
	/// not-equal.
	/// </summary>
	public enum CompareSign
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownCompareSign")] UnknownCompareSign = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("GT")] Gt = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("GE")] Ge = 2, 
		[global::Google.Protobuf.Reflection.OriginalName("LT")] Lt = 3, 
		[global::Google.Protobuf.Reflection.OriginalName("LE")] Le = 4, 
		[global::Google.Protobuf.Reflection.OriginalName("EQ")] Eq = 5, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// DisConnected keeps its inner capital C in both the C# and the original name.
	/// </summary>
	public enum ConnStatus
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownStatus")] UnknownStatus = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("Connected")] Connected = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("DisConnected")] DisConnected = 2, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// The Json namespace has its own ContractStatus with A–F at 1–6, so code that uses both must
	/// qualify the namespace.
	/// </summary>
	public enum ContractStatus
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownContractStatus")] UnknownContractStatus = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("NoRepay")] NoRepay = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("PartiallyRepay")] PartiallyRepay = 2, 
		[global::Google.Protobuf.Reflection.OriginalName("Expired")] Expired = 3, 
		[global::Google.Protobuf.Reflection.OriginalName("ClientRepay")] ClientRepay = 4, 
		[global::Google.Protobuf.Reflection.OriginalName("ManualRepay")] ManualRepay = 5, 
		[global::Google.Protobuf.Reflection.OriginalName("NotLiability")] NotLiability = 6, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	public enum CreditPositionType
	{
		/// <summary>
		/// The original name has an underscore, Unknown_CreditPositionType, which JSON uses in
		/// place of the C# form.
		/// </summary>
		[global::Google.Protobuf.Reflection.OriginalName("Unknown_CreditPositionType")] UnknownCreditPositionType = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("NormalPosition")] NormalPosition = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("SpecialPosition")] SpecialPosition = 2, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// The original names keep the spelling Tranfer, and JSON text must match it.
	/// </summary>
	public enum CreditTransferType
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownCreditTransferType")] UnknownCreditTransferType = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("CustomerSharesTranfer")] CustomerSharesTranfer = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("SpecialPositionTranfer")] SpecialPositionTranfer = 2, 
		[global::Google.Protobuf.Reflection.OriginalName("MarginCustomerSharesTranfer")] MarginCustomerSharesTranfer = 3, 
	}

}
	
namespace com.cytatix.jalratra.common.netcomm.proto
{
	/// <summary>
	/// Only CNY and HKD are defined; any other currency code from a peer arrives as a raw number.
	/// </summary>
	public enum Currency
	{
		[global::Google.Protobuf.Reflection.OriginalName("UnknownCurrency")] UnknownCurrency = 0, 
		[global::Google.Protobuf.Reflection.OriginalName("CNY")] Cny = 1, 
		[global::Google.Protobuf.Reflection.OriginalName("HKD")] Hkd = 2, 
	}

}
