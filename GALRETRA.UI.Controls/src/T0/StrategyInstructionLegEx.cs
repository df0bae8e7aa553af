/*
 * Wraps one strategy instruction leg as a bindable view model and keeps running T+0 trade results
 * for it. The constructor copies the leg's fields through Set and then looks up the fee schedule
 * for the account's product. Each order report passed to SetOrderInfo is stored by order ID. The
 * buy and sell totals, quantity difference, fees and profit are then recomputed from every stored
 * report rather than updated step by step. Every property goes through the base Set helper, so
 * bound views can follow these values as they change.
 */
namespace GALRETRA.UI.Controls.T0
{
	using System;
	using System.Collections.Concurrent;
	using System.Data;
	using System.Linq;

	using com.cytatix.jalratra.common.netcomm.proto;
	using com.galretra.api;
	using com.galretra.api.impl;

	using GALRETRA.UI.CSS;
	using GALRETRA.UI.Framework;
	using GALRETRA.UI.Structs;
	using Side = com.cytatix.jalratra.common.netcomm.proto.Side;

	public class StrategyInstructionLegEx : BaseViewModel
	{
		#region Field

		/// <summary>
		/// Holds the latest report per order ID; SetOrderInfo rebuilds all totals from this whole
		/// collection on each call.
		/// </summary>
		private readonly ConcurrentDictionary<Int64, OrderInfo> orderInfos = new ConcurrentDictionary<Int64, OrderInfo>();

		private Int32 account;
		private Boolean isChecked;
		private String priceRange;
		private Double priceVolatility;
		private Int64 qty;
		private StrategyStatusType status;
		private EX_Stock stock;
		private Int64 strategyId;
		private Int64 strategyLegId;
		private Double totalBuyAmount;
		private Int64 totalBuyQty;
		private Double totalSellAmount;
		private Int64 totalSellQty;
		private Side side;
		private Side otherSide;
		private CreditPositionType creditPositionType;
		/// <summary>
		/// Fee rates for the account's product, looked up by destination. This stays null when no
		/// product is found for the account, and then fees are never computed and keep their
		/// default of zero.
		/// </summary>
		private System.Collections.Generic.List<CsrProductCharge> charges;
		private Double buyFee;
		private Double sellFee;
		private Int64 diff;
		private Double profit;

		#endregion

		#region Ctor

		public StrategyInstructionLegEx(StrategyInstructionLeg instructionLeg)
		{
			this.Set(instructionLeg);
			// Charges depend on the product tied to the leg's account; if none is found, charges
			// stays null and SetOrderInfo leaves both fees untouched.
			var product = TradeProxy.Instance.GetCsrProductByAccountId(instructionLeg.Account);
			if (product != null) this.charges = DataCoach.Instance.GetProductCharge(product.ProductID);
		}

		#endregion

		#region Property

		public Int32 Account
		{
			get { return this.account; }
			set { this.Set(() => this.Account, ref this.account, value); }
		}
		public Boolean IsChecked
		{
			get { return this.isChecked; }
			set { this.Set(() => this.IsChecked, ref this.isChecked, value); }
		}
		public String PriceRange
		{
			get { return this.priceRange; }
			set { this.Set(() => this.PriceRange, ref this.priceRange, value); }
		}
		public Double PriceVolatility
		{
			get { return this.priceVolatility; }
			set { this.Set(() => this.PriceVolatility, ref this.priceVolatility, value); }
		}
		public Int64 Qty
		{
			get { return this.qty; }
			set { this.Set(() => this.Qty, ref this.qty, value); }
		}
		public StrategyStatusType Status
		{
			get { return this.status; }
			set { this.Set(() => this.Status, ref this.status, value); }
		}
		public EX_Stock Stock
		{
			get { return this.stock; }
			set
			{
				// Compares with != before calling the base Set, so assigning an equal stock, as
				// Set may do on refresh, does nothing here.
				if (this.stock != value) this.Set(() => this.Stock, ref this.stock, value);
			}
		}
		public Int64 StrategyId
		{
			get { return this.strategyId; }
			set { this.Set(() => this.StrategyId, ref this.strategyId, value); }
		}
		public Int64 StrategyLegId
		{
			get { return this.strategyLegId; }
			set { this.Set(() => this.StrategyLegId, ref this.strategyLegId, value); }
		}
		public Double TotalBuyAmount
		{
			get { return this.totalBuyAmount; }
			set { this.Set(() => this.TotalBuyAmount, ref this.totalBuyAmount, value); }
		}
		public Int64 TotalBuyQty
		{
			get { return this.totalBuyQty; }
			set { this.Set(() => this.TotalBuyQty, ref this.totalBuyQty, value); }
		}
		public Double TotalSellAmount
		{
			get { return this.totalSellAmount; }
			set { this.Set(() => this.TotalSellAmount, ref this.totalSellAmount, value); }
		}
		public Int64 TotalSellQty
		{
			get { return this.totalSellQty; }
			set { this.Set(() => this.TotalSellQty, ref this.totalSellQty, value); }
		}

		public Side Side
		{
			get { return this.side; }
			set { this.Set(() => this.Side, ref this.side, value); }
		}
		public Side OtherSide
		{
			get { return this.otherSide; }
			set { this.Set(() => this.OtherSide, ref this.otherSide, value); }
		}
		public CreditPositionType CreditPositionType
		{
			get { return this.creditPositionType; }
			set { this.Set(() => this.CreditPositionType, ref this.creditPositionType, value); }
		}

		public Double BuyFee
		{
			get { return this.buyFee; }
			set { this.Set(() => this.BuyFee, ref this.buyFee, value); }
		}

		public Double SellFee
		{
			get { return this.sellFee; }
			set { this.Set(() => this.SellFee, ref this.sellFee, value); }
		}

		public Int64 Diff
		{
			get { return this.diff; }
			set { this.Set(() => this.Diff, ref this.diff, value); }
		}

		public Double Profit
		{
			get { return this.profit; }
			set { this.Set(() => this.Profit, ref this.profit, value); }
		}
		#endregion

		#region Public Method
		/// <summary>
		/// Copies the leg's fields onto the bindable properties and resolves the stock from the
		/// symbol and the converted destination. It can be called again to refresh the leg; the
		/// stored order reports and totals are left as they are.
		/// </summary>
		public void Set(StrategyInstructionLeg instructionLeg)
		{
			var destination = Utils.Convert(instructionLeg.Destination);
			this.Stock = DataCoach.Instance.GetStock(instructionLeg.Symbol, destination);
			this.Account = instructionLeg.Account;
			this.StrategyId = instructionLeg.StrategyId;
			this.StrategyLegId = instructionLeg.StrategyLegId;
			this.Qty = instructionLeg.Qty;
			this.Status = instructionLeg.Status;
			this.PriceVolatility = instructionLeg.PriceVolatility;
			this.PriceRange = instructionLeg.PriceRange;
			this.Side = instructionLeg.Side;
			this.OtherSide = instructionLeg.OtherSide;
			this.CreditPositionType = instructionLeg.CreditPositionType;
		}
		#endregion

		#region T+0 Trade

		internal void SetOrderInfo(OrderInfo arg1)
		{
			// A later report for the same order ID replaces the stored one, so its cumulative
			// quantity and amount are counted.
			this.orderInfos[arg1.OrderID] = arg1;

			// BuyRepay is counted with buys and ShortSell with sells; any other side falls
			// into neither total.
			var buyOrders = this.orderInfos.Where(x => x.Value.TRXOrderReport.Side == TRXSide.BUY || x.Value.TRXOrderReport.Side == TRXSide.BuyRepay).ToList();
			var sellOrders = this.orderInfos.Where(x => x.Value.TRXOrderReport.Side == TRXSide.SELL || x.Value.TRXOrderReport.Side == TRXSide.ShortSell).ToList();

			// CumQty is summed and cast to long. Each order keeps only its latest report, so a
			// partly filled order counts its current cumulative fill once.
			this.TotalBuyQty = (long)buyOrders.Sum(x => x.Value.TRXOrderReport.CumQty);
			this.TotalBuyAmount = buyOrders.Sum(x => x.Value.TRXOrderReport.TotalTradingAmount);
			this.TotalSellQty = (long)sellOrders.Sum(x => x.Value.TRXOrderReport.CumQty);
			this.TotalSellAmount = sellOrders.Sum(x => x.Value.TRXOrderReport.TotalTradingAmount);
			// Positive when more was sold than bought; e.g. 300 sold and 100 bought gives 200.
			this.Diff = this.TotalSellQty - this.TotalBuyQty;

			// Fees are skipped for monetary funds and when no charges were loaded; in those cases
			// BuyFee and SellFee keep whatever values they already had.
			if (this.charges != null && !arg1.Stock.IsMonetaryFund)
            {
				// Only the first charge whose destination matches this order's stock is used, and
				// it prices both totals, which may include orders from other destinations.
				var charge = this.charges.FirstOrDefault(x => x.Destination == arg1.Stock.Destination);
				if (charge != null)
                {
					// Rates are per thousand: a buy total of 100000 with service plus transfer
					// rates summing to 0.32 gives 100000 * 0.32 / 1000 = 32. The sell fee also
					// adds the stamp rate.
					this.BuyFee = this.TotalBuyAmount * (charge.CsBuyServiceCharge + charge.CsBuyTranferCharge) / 1000;
					this.SellFee = this.TotalSellAmount * (charge.CsSellServiceCharge + charge.CsSellTranferCharge + charge.SellStamp) / 1000;
				}
				else
				{
					this.SellFee = 0;
					this.BuyFee = 0;
				}
			}

			// Net result after fees; e.g. sells of 10500, buys of 10000, a buy fee of 3.2 and a
			// sell fee of 13.4 give 483.4.
			this.Profit = this.TotalSellAmount - this.TotalBuyAmount - this.BuyFee - this.SellFee;
		}

		#endregion
	}
}
