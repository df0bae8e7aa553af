/*
 * Turns monitoring messages, order and collateral reports, credit repayments, margin records and
 * ETF trade figures into bindable view models for the UI. Most classes add computed properties
 * that map a status value to a brush. Others resolve the related stock, product, user or desk
 * through the DataCoach singleton on each read, keyed by symbol plus market name, by trade unit or
 * by ID. OrderReport instead stores its contract and display name whenever its report is replaced.
 * ETFTradedInfoModel caches its stock once found and subscribes to market data on construction, so
 * it must be disposed to unsubscribe. Setters that replace a wrapped record raise notifications
 * for the derived properties that read it.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.dalbevan.galretra.mdapi;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media;

namespace GALRETRA.UI.Framework.DataStructs {
	/// <summary>
	/// 用户模块状态
	/// </summary>
	public class ClientConnModel : ContentModel<Mon_ClientConn> {
		/// <summary>
		/// Only DisConnected shows red; every other status, unknown included, stays transparent.
		/// </summary>
		public override Brush StatusBrush {
			get {
				return Content.Status == ConnStatus.DisConnected ? Brushes.Red : Brushes.Transparent;
			}
		}
	}
	/// <summary>
	/// 用户登录状态
	/// </summary>
	public class ClientLoginModel : ContentModel<Mon_ClientLogin> {
		List<ClientConnModel> clientConnModelList;
		/// <summary>
		/// 模块状态列表
		/// </summary>
		public List<ClientConnModel> ClientConnModelList {
			get => clientConnModelList;
			set => Set(() => ClientConnModelList, ref clientConnModelList, value);
		}
		/// <summary>
		/// 链接状态
		/// </summary>
		public ConnStatus ConnStatus {
			// An empty module list counts as Connected, because Any finds nothing to match.
			get {
				//只要有一个模块状态断开，就认为用户链接处于最坏状态
				return ClientConnModelList.Any(item => item.Content.Status == ConnStatus.DisConnected)
									 ? ConnStatus.DisConnected
									 : ConnStatus.Connected;
			}
		}
		/// <summary>
		/// 链接状态颜色
		/// </summary>
		public Brush ConnStatusBrush {
			get {
				return ConnStatus == ConnStatus.DisConnected ? Brushes.Red : Brushes.Transparent;
			}
		}

		public override Brush StatusBrush {
			get {
				// Failure maps to red and success to orange; a null Content or any other status
				// stays transparent.
				return Content?.LoginStatus switch {
					LoginStatus.LoginIn => Brushes.Orange,
					LoginStatus.LoginFail => Brushes.Red,
					_ => Brushes.Transparent
				};
			}
		}
	}
	public class CreditAsset  {
		/// <summary>
		/// Resolved through DataCoach on every read from the asset's trade unit, so
		/// TRXUICreditAsset must be set first.
		/// </summary>
		public CsrProduct Product {
			get {
				return DataCoach.Instance.GetProductByTradeUnit(TRXUICreditAsset.TradeUnit);
			}
		}
		public TRXUICreditAsset TRXUICreditAsset { get; set; } = null!;
	}
	public class CollateralOrderReport {
		public Brush StatusBrush {
			get {
				// New and pending-new orders are orange, rejected orders are red and
				// pending-cancel orders are gray; every other status falls through to green.
				return TRXCollateralOrderReport.OrderStatus switch {
					TRXOrderStatus.NEW or TRXOrderStatus.PENDING_NEW => Brushes.Orange,
					TRXOrderStatus.REJECTED => Brushes.Red,
					TRXOrderStatus.PENDING_CANCEL => Brushes.Gray,
					_ => Brushes.Green
				};
			}
		}
		public EX_Stock Stock {
			get {
				// The lookup key is the symbol, a dot and the market name, so symbol ABC with
				// market name XYZ gives "ABC.XYZ". With no report, both parts are null and the key
				// is just ".".
				return DataCoach.Instance.GetStock(TRXCollateralOrderReport?.Symbol + "." + TRXCollateralOrderReport?.Market.GetMarketName());
			}
		}
		public TRXCollateralOrderReport TRXCollateralOrderReport { get; set; } = null!;

		/// <summary>
		/// Scans the full user list on every read and yields null when no user matches the report's
		/// ClientID.
		/// </summary>
		public CsrUser User => DataCoach.Instance.GetDataList<CsrUser>().FirstOrDefault(i => i.UserID == TRXCollateralOrderReport.ClientID);
	}
	public class CollateralSecurity:BaseViewModel {
		EX_CollateralSecurity tRXCollateralSecurity;

		/// <summary>
		/// The market here comes from the security's Destination, and SysDesk is matched on DeskId
		/// by scanning all desks on each read.
		/// </summary>
		public EX_Stock Stock => DataCoach.Instance.GetStock(TRXCollateralSecurity?.Symbol + "." + TRXCollateralSecurity?.Destination.GetMarketName());
		public SysDesk SysDesk => DataCoach.Instance.GetDataList<SysDesk>().FirstOrDefault(i => i.DeskID == TRXCollateralSecurity.DeskId);
		public EX_CollateralSecurity TRXCollateralSecurity { get => tRXCollateralSecurity; set => Set(() => TRXCollateralSecurity, ref tRXCollateralSecurity, value); }
	}
	/// <summary>
	/// 券商监控状态
	/// </summary>
	public class ProcessConnModel : ContentModel<Mon_ProcessConn> {
		public SysTradeProcess SysTradeProcess { get; set; } = null!;
		public override Brush StatusBrush {
			// Because of the null-conditional reads, a null Content matches neither test and stays
			// transparent.
			get {
				//断开连接
				if (Content?.Status == ConnStatus.UnknownStatus) {
					return Brushes.Gray;
				}
				//连接断开
				if (Content?.Status == ConnStatus.DisConnected) {
					return Brushes.Red;
				}
				return Brushes.Transparent;
			}
		}
	}
	/// <summary>
	/// 券商监控系统状态
	/// </summary>
	public class ProcessStatusModel : UpdateTimeModel<Mon_ProcessStatus> {
		public override Brush StatusBrush {
			// Stopped or unknown system status shows gray; any other status, or a null Content,
			// stays transparent.
			get {
				//停机
				if (Content?.ProcessStatus == SystemStatus.Stoped
					|| Content?.ProcessStatus == SystemStatus.UnknownSysStatus) {
					return Brushes.Gray;
				}
				return Brushes.Transparent;
			}
		}

		/// <summary>
		/// UpdateTime is copied from the message before the base handler runs, so whatever the base
		/// does with it sees the new time.
		/// </summary>
		public override void OnContentChanged() {
			UpdateTime = Content.MsgTime;
			base.OnContentChanged();
		}
	}
	/// <summary>
	/// FixConn状态
	/// </summary>
	public class FixConnStatusModel : ContentModel<Mon_FixConnStatus> {
		public override Brush StatusBrush {
			// Uses the same mapping as ProcessConnModel, but State is read without a null check,
			// so Content must be set before the brush is read.
			get {
				//断开连接
				if (Content.State == ConnStatus.UnknownStatus) {
					return Brushes.Gray;
				}
				//连接异常
				if (Content.State == ConnStatus.DisConnected) {
					return Brushes.Red;
				}
				return Brushes.Transparent;
			}
		}
	}
	/// <summary>
	/// 委托回报文
	/// </summary>
	public class OrderReport : BaseViewModel {
		public Brush ApprovalBrush {
			get => TRXOrderReport.ApprovalStatus.ToBrush(); 
		}
		public Brush StatusBrush {
			get {
				return TRXOrderReport.OrderStatus switch {
					TRXOrderStatus.NEW or TRXOrderStatus.PENDING_NEW => Brushes.Orange,
					TRXOrderStatus.REJECTED => Brushes.Red,
					TRXOrderStatus.PENDING_CANCEL => Brushes.Gray,
					_ => Brushes.Green
				};
			}
		}
		public CsrProduct Product {
			get {
				return DataCoach.Instance.GetProductByTradeUnit(TRXOrderReport.TradeUnit);
			}
		}

		private object? stock;
		/// <summary>
		/// 需要显示的合约，可以是EX_Stock或EX_FundData
		/// </summary>
		public object Stock {
			get => stock;
			set => Set(() => Stock, ref stock, value);
		}
		private string? stockName;
		public string StockName {
			get => stockName;
			set => Set(() => StockName, ref stockName, value);
		}
		private TRXOrderReport tRXOrderReport;
		public TRXOrderReport TRXOrderReport {
			get => tRXOrderReport;
			set {
				// Assigning the same report again returns early, so the contract lookup in
				// OnTRXOrderReportChanged runs only when the report actually changes.
				if (tRXOrderReport == value) {
					return;
				}
				Set(() => TRXOrderReport, ref tRXOrderReport, value);
				OnTRXOrderReportChanged();
			}
		}
		/// <summary>
		/// 委托相关的账户的下单人
		/// </summary>
		public CsrUser? User => DataCoach.Instance.GetDataList<CsrUser>().FirstOrDefault(i => i.UserID == TRXOrderReport.ClientID);

		/// <summary>
		/// A null report returns before touching Stock and StockName, so the previous contract and
		/// name stay visible.
		/// </summary>
		private void OnTRXOrderReportChanged() {
			if (tRXOrderReport == null) {
				return;
			}
			// GetOrderObject returns a pair for the market and symbol: Item1 is the contract
			// object and Item2 is its display name.
			var tuple_obj_name = BusinessHelper.GetOrderObject(tRXOrderReport.Market, tRXOrderReport.Symbol);
			Stock = tuple_obj_name.Item1;
			StockName = tuple_obj_name.Item2;
		}
	}

	public class ETFTradedInfoModel : NotifyPropertyChanged, IDisposable {
        /// <summary>
        /// The symbol is passed as a lambda over Stock rather than as a fixed string; OnMarketData
        /// stays subscribed until Dispose.
        /// </summary>
        public ETFTradedInfoModel(ETFTradedInfo eTFTradedInfo) {
			ETFTradedInfo = eTFTradedInfo;
			DataCoach.Instance.SubMarketData(() => Stock?.MdSymbol, OnMarketData);
        }
		/// <summary>
		/// Gives the ETF's traded amount as a share of the market's total turnover; a missing
		/// record or zero turnover yields 0 instead of dividing.
		/// </summary>
		public double AmountMarketRatio {
			get => MarketData is null || ETFTradedInfo is null
				? 0 : MarketData.Turnover == 0 ? 0 : (ETFTradedInfo.GrossTradeAmt / MarketData.Turnover);
		}
		/// <summary>
		/// Follows the same pattern for traded quantity against market traded volume.
		/// </summary>
		public double CountMarketRatio {
			get => MarketData is null || ETFTradedInfo is null
				? 0 : MarketData.TradedVlume == 0 ? 0 : (ETFTradedInfo.CumQty / MarketData.TradedVlume);
		}
		ETFTradedInfo eTFTradedInfo;
        public ETFTradedInfo ETFTradedInfo {
			get => eTFTradedInfo;
			set {
				Set(() => ETFTradedInfo, ref eTFTradedInfo, value);
				RaisePropertyChanged(() => AmountMarketRatio);
				RaisePropertyChanged(() => CountMarketRatio);
				// While no stock is cached, raising Stock makes bindings read the getter again and
				// retry the lookup.
				if (stock == null) {
					RaisePropertyChanged(() => Stock);
				}
				// A null record leaves Market unchanged.
				if (value != null) {
					this.Market = Utils.Convert(value.ExDestination);
				}
			}
		}
		TRXMarket market;
        public TRXMarket Market { get => market; set => Set(() => Market, ref market, value); }
        MarketData marketData;
		public MarketData MarketData { get => marketData; set => Set(() => MarketData, ref marketData, value); }
		EX_Stock? stock;
		/// <summary>
		/// 需要显示的合约，可以是EX_Stock或EX_FundData
		/// </summary>
		public EX_Stock? Stock {
			// The first non-null lookup is cached and subscribed to HTTP stock updates once; while
			// the lookup returns null, each read tries again.
			get {
				if (stock != null) {
					return stock;
				}
				stock = DataCoach.Instance.GetStock(ETFTradedInfo?.Symbol + "." + Market.GetMarketName());
				if (stock != null) {
					HttpChannel.SubStock(stock.MdSymbol);
				}
				return stock;
			}
		}

		/// <summary>
		/// Undoes both subscriptions: the market-data handler added in the constructor and the
		/// stock subscription added by the Stock getter.
		/// </summary>
		public void Dispose() {
			DataCoach.Instance.UnSubMarketData(OnMarketData);
			if (Stock != null) {
				HttpChannel.UnSubStock(Stock!.MdSymbol);
			}
		}

		/// <summary>
		/// Stores the latest snapshot and refreshes both ratios, since they divide by its turnover
		/// and volume.
		/// </summary>
		private void OnMarketData(MarketData obj) {
			MarketData = obj;
			RaisePropertyChanged(() => AmountMarketRatio);
			RaisePropertyChanged(() => CountMarketRatio);
		}
	}
	public class ObservableNode<T> : NotifyPropertyChanged {
		/// <summary>
		/// NotMapped keeps Children and Parent out of Chloe's table mapping, so the tree links
		/// exist only in memory.
		/// </summary>
		[Chloe.Annotations.NotMapped]
		public virtual IList<T> Children { get; set; }
		[Chloe.Annotations.NotMapped]
		public virtual T? Parent { get; set; }
	}
	/// <summary>
	/// 信用证券还款
	/// </summary>
	public class CreditSecurityRepayReport : NotifyPropertyChanged {
		private TRXCreditSecurityRepayReport? tRXCreditSecurityRepayReport;
		public CreditSecurityRepayReport() {

		}
		/// <summary>
		/// Goes through the property setter so the brush notification fires.
		/// </summary>
		public CreditSecurityRepayReport(TRXCreditSecurityRepayReport order) {
			this.TRXCreditSecurityRepayReport = order;
		}
		public CsrProduct CsrProduct {
			get {
				return DataCoach.Instance.GetProductByTradeUnit(TRXCreditSecurityRepayReport!.TradeUnit);
			}
		}
		public Brush? RepayResultBrush {
			get => TRXCreditSecurityRepayReport!.Status.ToBrush();
		}
		public EX_Stock? Stock {
			// Uses the same key format as the other models: symbol, a dot, then the market name.
			get => DataCoach.Instance.GetStock($"{TRXCreditSecurityRepayReport!.Symbol}.{TRXCreditSecurityRepayReport.Market.GetMarketName()}");
		}
		public TRXCreditSecurityRepayReport? TRXCreditSecurityRepayReport {
			get => tRXCreditSecurityRepayReport;
			set {
				Set(() => TRXCreditSecurityRepayReport, ref tRXCreditSecurityRepayReport, value);
				RaisePropertyChanged(() => RepayResultBrush);
				RaisePropertyChanged(() => RepayResultBrush);
			}
		}
	}
	/// <summary>
	/// 信用资金还款
	/// </summary>
	public class CreditCashRepayReport : BaseViewModel {
		TRXCreditCashRepayReport tRXCreditCashRepayReport;
		public CreditCashRepayReport() {

		}
		public CreditCashRepayReport(TRXCreditCashRepayReport order) {
			this.TRXCreditCashRepayReport = order;
		}
		public CsrProduct CsrProduct {
			get {
				return DataCoach.Instance.GetProductByTradeUnit(TRXCreditCashRepayReport.TradeUnit);
			}
		}
		/// <summary>
		/// Both the text and the green or red brush follow IsSuccess alone.
		/// </summary>
		public string RepayResult {
			get => TRXCreditCashRepayReport.IsSuccess ? "成功" : "失败";
		}
		public Brush RepayResultBrush {
			get => TRXCreditCashRepayReport.IsSuccess  ? Brushes.Green : Brushes.Red;
		}
		public TRXCreditCashRepayReport TRXCreditCashRepayReport {
			get => tRXCreditCashRepayReport;
			set {
				// RepayResult, RepayResultBrush and CsrProduct all read the report, so each is
				// raised after the report is replaced.
				Set(() => TRXCreditCashRepayReport, ref tRXCreditCashRepayReport, value);
				RaisePropertyChanged(() => RepayResult); 
				RaisePropertyChanged(() => RepayResultBrush); 
				RaisePropertyChanged(() => CsrProduct);}
		}
	}
	/// <summary>
	/// 券商监控文件监控
	/// </summary>
	public class OrderInfoModel : ContentModel<OrderInfo> {
		public int GroupID { get; set; }
		public bool IsReaded { get; set; }
		public string ReadedString => IsReaded ? "已读" : "未读";
		/// <summary>
		/// Unread entries are red and read ones are transparent.
		/// </summary>
		public override Brush StatusBrush {
			get {
				return (IsReaded ? Brushes.Transparent : Brushes.Red);
			}
		}
	}
	public class FinancingLiability {//融资负债
		public CsrProduct Product {
			get {
				// Takes two lookups, first from trade unit to account and then from the account's
				// ProductID to product; a missing report or account falls back to ID 0.
				var account = DataCoach.Instance.GetAccount(TRXUIFinancingLiability?.TradeUnit ?? 0);
				return DataCoach.Instance.GetProduct(account?.ProductID ?? 0);
			}
		}
		public EX_Stock Stock {
			get {
				return DataCoach.Instance.GetStock(TRXUIFinancingLiability?.Symbol + "." + TRXUIFinancingLiability?.Market.GetMarketName());
			}
		}
		public TRXUIFinancingLiability TRXUIFinancingLiability { get; set; } = null!;
	}
	/// <summary>
	/// 融资融券证券负债
	/// </summary>
	public class MarginSecurity : BaseViewModel {
		private EX_MarginSecurity eX_MarginSecurity = null!;
		public EX_MarginSecurity EX_MarginSecurity { get => eX_MarginSecurity; set => Set(() => EX_MarginSecurity, ref eX_MarginSecurity, value); }
		/// <summary>
		/// Uses Destination as the market, as CollateralSecurity does.
		/// </summary>
		public EX_Stock Stock => DataCoach.Instance.GetStock(EX_MarginSecurity?.Symbol + "." + EX_MarginSecurity?.Destination.GetMarketName());
	}
}
