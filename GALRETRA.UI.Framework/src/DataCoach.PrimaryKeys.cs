/*
 * Registers, for each data type the UI holds, a function that turns one record into its primary
 * key, and asks the server for trade-unit status when the login has account permissions. InitPK
 * passes one lambda per type to SetPK. Most keys are Tuples of the record's identifying fields,
 * and Tuples compare by value, so two records with equal fields give equal keys.
 * QueryTradeUnitStatus either sends a request through HttpChannel or, without permissions, drops
 * the trade-unit notice type from the Types dictionary.
 */
using com.dalbevan.galretra.mdapi;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Framework.Models;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using Currency = com.cytatix.jalratra.common.netcomm.proto.Currency;
using ExDestination = com.cytatix.jalratra.common.netcomm.proto.ExDestination;
using System;
using System.Collections.Concurrent;

namespace GALRETRA.UI.Framework
{
	public partial class DataCoach : CSS.BaseViewModel, IDisposable
	{
		#region InitPK

		/// <summary>
		/// Each lambda reads only the record it is given, so each key depends only on that record's
		/// fields. Some lambdas read nested members (a list element, a sub-object or a cast), so
		/// records must have that shape when they are keyed.
		/// </summary>
		private void InitPK()
		{
			// Symbol and Market are joined with a dot into one string, so a quote with Symbol
			// "600000" and Market "SH" gets the key ("600000.SH"). The ETF arbitrage quote on the
			// next line uses the same pattern.
			SetPK<DateTimable<MarketData>>(p => new Tuple<string>(p.Data.Symbol + '.' + p.Data.Market));
			SetPK<DateTimable<ETFArbMarketData>>(p => new Tuple<string>(p.Data.Symbol + '.' + p.Data.Market));
			SetPK<Mon_AccountConn>(p => new Tuple<string, long, string>(p.ProcessCode, p.Account, p.RealAccount));
			SetPK<Mon_AlertMsg>(p => new Tuple<long>(p.MsgUID));
			SetPK<Mon_ClientConn>(p => new Tuple<int, string>(p.SessionToken, p.ProcessCode));
			SetPK<Mon_ClientLogin>(p => new Tuple<int>(p.UserToken));
			SetPK<Mon_FixConnStatus>(p => new Tuple<string, string>(p.SessionID, p.ProcessCode));
			SetPK<Mon_ProcessConn>(p => new Tuple<string, string>(p.RemoteProcessCode, p.ProcessCode));
			SetPK<Mon_ProcessStatus>(p => new Tuple<string>(p.ProcessCode));
			SetPK<Mon_RiskWarningMsg>(p => new Tuple<long>(p.MsgUID));
			SetPK<StandardCoupon>(p => new Tuple<string, long, TRXMarket>(p.Symbol, p.TradeUnit, p.Market));
			SetPK<TRXBalance>(p => new Tuple<int>(p.TradeUnit));
			SetPK<TRXBorrowingSecurity>(p => new Tuple<string, int, TRXMarket>(p.Symbol, p.TradeUnit, p.Market));
			SetPK<TRXCollateralOrderReport>(p => new Tuple<long, long>(p.ClientOrderID, p.OrderID));
			SetPK<TRXCollateralSecurity>(p => new Tuple<long, string, TRXMarket>(p.DeskID, p.Symbol, p.Market));
			SetPK<TRXCreditCashRepayReport>(p => new Tuple<long>(p.OrderID));
			SetPK<TRXCreditSecurityRepayReport>(p => new Tuple<long>(p.OrderID));
			SetPK<TRXOrderCancelReject>(p => new Tuple<int, long>(p.BasketID, p.ClientOrderID));
			SetPK<TRXOrderReport>(p => new Tuple<long>(p.OrderID));
			// The cast to TRXPositionEx means every TRXPosition keyed here must really be a
			// TRXPositionEx. A plain TRXPosition throws InvalidCastException. The option position
			// type makes long and short option legs on the same symbol and side separate keys.
			SetPK<TRXPosition>(p => new Tuple<string, long, TRXMarket, TRXSide, TRXOptionPositionType>(p.Symbol, p.TradeUnit, p.Market, p.Side, ((TRXPositionEx)p).OptionPositionType));
			SetPK<TRXTradeReport>(p => new Tuple<long, string>(p.OrderID, p.TradeID));
			SetPK<TRXTradeUnitConnStatusNotice>(p => new Tuple<int>(p.TradeUnit));
			SetPK<TRXUICreditAsset>(p => new Tuple<long>(p.TradeUnit));
			SetPK<TRXUIFinancingLiability>(p => new Tuple<string, long, TRXMarket, string>(p.Symbol, p.TradeUnit, p.Market, p.ContractCode));
			SetPK<TRXUISecurityLiability>(p => new Tuple<string, long, TRXMarket, string>(p.Symbol, p.TradeUnit, p.Market, p.ContractCode));
			SetPK<ClientUnfinishedOrderReport>(p => new Tuple<int, long, string>(p.Account, p.TradingDay, p.ExchangeOrderId));
			SetPK<IPOQuota>(p => new Tuple<ExDestination, int>(p.ExDestination, p.Account));
			SetPK<IPOSecurity>(p => new Tuple<string, ExDestination>(p.Symbol, p.Destintion));
			SetPK<StrategyOrderReport>(p => new Tuple<long>(p.OrderId));
			SetPK<InstructionOrder>(p => new Tuple<long>(p.InstructionId));
			SetPK<InstructionBasket>(p => new Tuple<long>(p.BasketId));
			// Every SysConfig gets the constant key (0), so all SysConfig records share one key.
			SetPK<SysConfig>(p => new Tuple<int>(0));
			SetPK<SysUser>(p => new Tuple<int>(p.UserID));
			SetPK<SysRole>(p => new Tuple<int>(p.RoleID));
			SetPK<SysTradeGroup>(p => new Tuple<int>(p.GroupID));
			SetPK<SysTradeProcess>(p => new Tuple<int>(p.ProcessID));
			SetPK<SysDesk>(p => new Tuple<int>(p.DeskID));
			SetPK<EX_CollateralSecurity>(p => new Tuple<string>(p.MdSymbol));
			SetPK<EX_Destination>(p => new Tuple<TRXMarket>(p.Destination));
			SetPK<EX_ETFBasket>(p => new Tuple<string, string>(p.MdETFSymbol, p.MdSymbol));
			SetPK<EX_ETFSecurity>(p => new Tuple<string>(p.MdETFSymbol));
			SetPK<EX_Exchange>(p => new Tuple<Exchange>(p.Exchange));
			SetPK<EX_ExchangeRate>(p => new Tuple<TRXMarket, DateTime>(p.Destination, p.TradingDay));
			SetPK<EX_Future>(p => new Tuple<string>(p.MdSymbol));
			SetPK<EX_FutureCommon>(p => new Tuple<string, Exchange>(p.MdSymbol, p.Exchange));
			SetPK<EX_FutureType>(p => new Tuple<string>(p.FutureProductID));
			SetPK<EX_MarginSecurity>(p => new Tuple<string>(p.MdSymbol));
			SetPK<EX_Option>(p => new Tuple<string>(p.MdSymbol));
			SetPK<EX_OptionType>(p => new Tuple<OptionTypeCode>(p.OptionTypeCode));
			SetPK<EX_PriceLimit>(p => new Tuple<string>(p.TypeCode));
			SetPK<EX_SecurityCustomSets>(p => new Tuple<string, string>(p.CustomTypeCode, p.MdSymbol));
			SetPK<EX_SecurityCustomType>(p => new Tuple<string>(p.CustomTypeCode));
			// FullSecurityCustomType derives from EX_SecurityCustomType, so it uses the same
			// CustomTypeCode field as the EX_SecurityCustomType key above.
			SetPK<FullSecurityCustomType>(p => new Tuple<string>(p.CustomTypeCode));
			SetPK<EX_SecurityType>(p => new Tuple<StockType>(p.SecurityTypeCode));
			SetPK<EX_Stock>(p => new Tuple<string>(p.MdSymbol));
			SetPK<EX_TradingDay>(p => new Tuple<Exchange>(p.Exchange));
			SetPK<EX_TradingRule>(p => new Tuple<TradeRuleType>(p.TradingRuleCode));
			SetPK<EX_SessionRule>(p => new Tuple<SessionRuleType>(p.SessionRuleCode));
			// ProposalCode is a double, so two votes match on that field only when the doubles are
			// exactly equal.
			SetPK<EX_Vote>(p => new Tuple<TRXMarket, string, double, string>(p.Destination, p.MeetingSequence, p.ProposalCode, p.VoteCode));
			SetPK<EX_Meeting>(p => new Tuple<string, TRXMarket, string>(p.CompanyCode, p.Destination, p.MeetingSequence));
			SetPK<EX_SaftyConfigs>(p => new Tuple<int>(p.AccountID));
			SetPK<RefApplyCompact>(p => new Tuple<string>(p.CashCompactID));
			SetPK<CsrAccount>(p => new Tuple<int>(p.AccountID));
			SetPK<CsrCustomer>(p => new Tuple<int>(p.CustomerID));
			SetPK<CsrProduct>(p => new Tuple<int>(p.ProductID));
			SetPK<CsrShareHolder>(p => new Tuple<int, TRXMarket, string>(p.AccountID, p.Destination, p.StockAccount));
			SetPK<CsrUser>(p => new Tuple<int>(p.UserID));
			SetPK<TraFundTransferOrder>(p => new Tuple<long>(p.OrderId));
			SetPK<BankBalanceRecord>(p => new Tuple<string, string>(p.EntrustNo, p.FundAccount));
			// Only the first entry of MainSystems supplies the account. An empty MainSystems list
			// makes the indexer throw when the record is keyed.
			SetPK<AccountCashReportList>(p => new Tuple<int>(p.MainSystems[0].Account));
			SetPK<TraFundTransferFlow>(p => new Tuple<string>(p.RecordId));
			SetPK<CsrProductData>(p => new Tuple<int>(p.ProductID));
			SetPK<CsrProductCharge>(p => new Tuple<int, TRXMarket, string>(p.ProductID, p.Destination, p.MDSymbol));
			SetPK<CsrBank>(p => new Tuple<int, string>(p.AccountID, p.BankNo));
			SetPK<RskType>(p => new Tuple<string>(p.TypeCode));
			SetPK<RskTemplate>(p => new Tuple<string>(p.TemplateCode));
			SetPK<RskRule>(p => new Tuple<int>(p.RuleID));
			SetPK<RskSymbolSet>(p => new Tuple<int, string, RuleSetType>(p.RuleID, p.MdSymbol, p.SetType));
			// The key also reads ParentOrderID from the nested TRXOrderReport, so an OrderInfo
			// whose TRXOrderReport is null throws NullReferenceException here.
			SetPK<OrderInfo>(p => new Tuple<long, long>(p.OrderID, p.TRXOrderReport.ParentOrderID));
			SetPK<ModifyPasswordReport>(p => new Tuple<long>(p.RequestId));
			SetPK<OptionStrategyCombinationSplitReport>(p => new Tuple<long>(p.OrderId));
			SetPK<CoveredSecuritiesFrozenReport>(p => new Tuple<long>(p.OrderId));
			// When Content is null, the account falls back to 0, so every OptionAssetEx without
			// content shares the key (0).
			SetPK<OptionAssetEx>(p => new Tuple<long>(p.Content?.Account ?? 0));
			SetPK<OptionCombinationExerciseReport>(p => new Tuple<long>(p.OrderId));
			// Returns string.Empty rather than a Tuple when Content is null, so all content-less
			// records share that one empty-string key. The lambda therefore yields keys of two
			// different types.
			SetPK<OptionCombinationPositionEx>(p => p.Content == null ? string.Empty : new Tuple<string>(p.Content.CombStrategyId));
			SetPK<ETFCreationTradeRecord>(p => new Tuple<string, ExDestination, int>(p.Symbol, p.ExDestination, p.Account));
			SetPK<StrategyInstruction>(p => new Tuple<long>(p.StrategyId));
			// NavTime is a TimeSpan, so each product can hold one record per distinct time of day.
			SetPK<TRXRealNavInfo>(p => new Tuple<int, TimeSpan>(p.ProductId, p.NavTime));
			SetPK<TwoMarketAccountCashEx>(p => new Tuple<int>(p.Account));
			SetPK<TwoMarketAccountCashBalanceTaskEx>(p => new Tuple<int, Currency>(p.Account, p.Currency));
			SetPK<RskCustomizeCondition>(p => new Tuple<int>(p.ConditionID));
			SetPK<EX_Stock_Extend>(p => new Tuple<string>(p.MdSymbol));
		}

		#endregion InitPK

		/// <summary>
		/// Decides whether trade-unit connection status can be requested, based only on whether
		/// LoginInfo.AccountPermission is empty.
		/// </summary>
		private void QueryTradeUnitStatus()
		{
			if (!LoginInfo.AccountPermission.IsEmpty())
			{
				// With permissions present, the status query goes out through HttpChannel with the
				// argument 0.
				HttpChannel.QueryTradeUnitStatus(0);
			}
			else
			{
				// Without permissions, no query is sent and TRXTradeUnitConnStatusNotice is taken
				// out of Types instead. The removed value is discarded, and TryRemove just returns
				// false if the type was already absent.
				Types.TryRemove(typeof(TRXTradeUnitConnStatusNotice), out _);
			}
		}
	}
}
