/*
 * View model for block trade orders, limited to stock accounts and always sent as an extended
 * order of type BlockTrade. The selected block trade type splits the form in two. ExecutionOrders,
 * IntentOrders and PricingOrders use a counterparty seat and contract number, and every other type
 * uses a contact name and phone. The type setter switches which field group is visible. CheckOrder
 * validates the matching pair, and CreateInsertInfo copies only that pair into the order. The
 * constructor fills both type lists without their unknown values, selects the first type, and
 * listens to its own Stock changes to narrow the type list.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.galretra.api.impl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media.Animation;
using System.Windows;
using com.galretra.api;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// Block trade entry for stock accounts. Which counterparty or contact fields apply depends on
    /// the selected block trade type.
    /// </summary>
    public class UcBlockTradeVM : BaseTradeVM
    {
		private List<TRXBlockTradeType> blockTradeTypeList;

		private string contractName;

		private string contractNO;

		private string contractPhone;

		private string counterSeatNO;

		private Visibility executionOrdersVisibility;

		private TRXBlockTradeType selectedBlockTradeType;

		private Visibility unExecutionOrdersVisibility;

		/// <summary>
		/// New orders start as restricted-liquidity stock until the user picks another liquidity
		/// type.
		/// </summary>
		private TRXStockLiquidityType stockLiquidityType = TRXStockLiquidityType.LiquidityRestrictedStock;

		public override AccountType[] AccountType
		{
			get
			{
				// A new one-element array is returned on each read, so callers cannot alter the
				// stored value.
				return new AccountType[1]
				{
					GALRETRA.UI.Structs.AccountType.Stock
				};
			}
		}

		public List<TRXBlockTradeType> BlockTradeTypeList
		{
			get
			{
				return this.blockTradeTypeList;
			}
			set
			{
				base.Set<List<TRXBlockTradeType>>((() => BlockTradeTypeList), ref this.blockTradeTypeList, value);
			}
		}

		public string ContractName
		{
			get
			{
				return this.contractName;
			}
			set
			{
				base.Set<string>((() => ContractName), ref this.contractName, value);
			}
		}

		public string ContractNO
		{
			get
			{
				return this.contractNO;
			}
			set
			{
				base.Set<string>((() => ContractNO), ref this.contractNO, value);
			}
		}

		public string ContractPhone
		{
			get
			{
				return this.contractPhone;
			}
			set
			{
				base.Set<string>((() => ContractPhone), ref this.contractPhone, value);
			}
		}

		public string CounterSeatNO
		{
			get
			{
				return this.counterSeatNO;
			}
			set
			{
				base.Set<string>((() => CounterSeatNO), ref this.counterSeatNO, value);
			}
		}

		public Visibility ExecutionOrdersVisibility
		{
			get
			{
				return this.executionOrdersVisibility;
			}
			set
			{
				base.Set<Visibility>((() => ExecutionOrdersVisibility), ref this.executionOrdersVisibility, value);
			}
		}

		public override bool IsOrderEX
		{
			get
			{
				return true;
			}
		}

		public TRXBlockTradeType SelectedBlockTradeType
		{
			get
			{
				return this.selectedBlockTradeType;
			}
			set
			{
				base.Set<TRXBlockTradeType>((() => SelectedBlockTradeType), ref this.selectedBlockTradeType, value);
				// Notification happens first, then exactly one of the two field groups is made
				// visible. The three execution-style types show the seat and contract-number
				// group, and every other type shows the contact group.
				if (value != TRXBlockTradeType.ExecutionOrders && value != TRXBlockTradeType.IntentOrders && value != TRXBlockTradeType.PricingOrders)
				{
					this.UnExecutionOrdersVisibility = Visibility.Visible;
					this.ExecutionOrdersVisibility = Visibility.Collapsed;
				}
				else
				{
					this.UnExecutionOrdersVisibility = Visibility.Collapsed;
					this.ExecutionOrdersVisibility = Visibility.Visible;
				}
			}
		}

		public TRXStockLiquidityType StockLiquidityType
		{
			get
			{
				return this.stockLiquidityType;
			}
			set
			{
				base.Set<TRXStockLiquidityType>((() => StockLiquidityType), ref this.stockLiquidityType, value);
			}
		}

		public List<TRXStockLiquidityType> StockLiquidityTypes
		{
			get;
			set;
		}

		public override TRXExtraTradingRequestType TRXExtraTrading
		{
			get
			{
				return TRXExtraTradingRequestType.BlockTrade;
			}
		}

		public Visibility UnExecutionOrdersVisibility
		{
			get
			{
				return this.unExecutionOrdersVisibility;
			}
			set
			{
				base.Set<Visibility>((() => UnExecutionOrdersVisibility), ref this.unExecutionOrdersVisibility, value);
			}
		}

		public UcBlockTradeVM()
		{
			// Enum.GetValues lists values in ascending numeric order, so the first non-unknown
			// value becomes the initial selection below.
			this.BlockTradeTypeList = (from i in Enum.GetValues(typeof(TRXBlockTradeType)).Cast<TRXBlockTradeType>()
			                           where i != TRXBlockTradeType.UnknownBlockTradeType
			                           select i).ToList();
			this.StockLiquidityTypes = (from i in Enum.GetValues(typeof(TRXStockLiquidityType)).Cast<TRXStockLiquidityType>()
			                            where i != TRXStockLiquidityType.UnknownStockLiquidityType
			                            select i).ToList();
			this.SelectedBlockTradeType = this.BlockTradeTypeList.FirstOrDefault();
			// Subscribing after the initial selection means the handler only ever reacts to later
			// changes. It acts on nothing but Stock.
			base.PropertyChanged += new PropertyChangedEventHandler(this.UcBlockTradeVM_PropertyChanged);
		}

		/// <summary>
		/// The base checks run first, and a failure there stops further checks. The three OTC
		/// types need a seat number and a contract number. Every other type needs a contact name
		/// and a phone number.
		/// </summary>
		public override bool CheckOrder(bool isAlgo, bool isShowToast = true)
		{
			// Passing isShowToast as false runs the same checks silently, returning only the
			// result.
			bool isValid = base.CheckOrder(isAlgo, isShowToast);
			if (isValid)
			{
				if (this.SelectedBlockTradeType == TRXBlockTradeType.ExecutionOrders || this.SelectedBlockTradeType == TRXBlockTradeType.IntentOrders || this.SelectedBlockTradeType == TRXBlockTradeType.PricingOrders)
				{
					if (CounterSeatNO.IsEmpty())
					{
						if (isShowToast)
						{
							Toast.Show("[对手席位]不能为空");
						}
						return false;
					}
					if (ContractNO.IsEmpty())
					{
						if (isShowToast)
						{
							Toast.Show("[约定号]不能为空");
						}
						return false;
					}
					// Any order with a report that is not canceled and carries the same contract
					// number blocks reuse. A canceled order frees its number, so "A1" on a
					// canceled order passes but "A1" on a filled one fails.
					if (TraClientOrderComCollection.Children.Contains((OrderInfo i) => i.TRXOrderReport != null && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED && i.TRXOrderReport.ContractNO == ContractNO))
					{
						if (isShowToast)
						{
							Toast.Show("[约定号:" + ContractNO + "]重复");
						}
						return false;
					}
				}
				else
				{
					if (ContractName.IsEmpty())
					{
						if (isShowToast)
						{
							Toast.Show("[联系人]不能为空");
						}
						return false;
					}
					if (ContractPhone.IsEmpty())
					{
						if (isShowToast)
						{
							Toast.Show("[联系方式]不能为空");
						}
						return false;
					}
				}
			}
			// Reaching here means either the base checks failed or every type-specific check
			// passed.
			return isValid;
		}

		public override TRXSingleOrderEx CreateInsertInfo()
		{
			// The symbol and market come from the picked Stock when there is one; the market is
			// parsed from the name of its destination. Otherwise the typed Symbol and Market are
			// used, with an unset Market or PriceType falling back to the enum default.
			// StockAccount stays null when no shareholder is selected.
			TRXSingleOrderEx tRXSingleOrderEx = new TRXSingleOrderEx
			{
				TradeUnit = Product.Item2.AccountID,
				Quantity = EntrustVolume,
				Side = (IsBuy ? TRXSide.BUY : TRXSide.SELL),
				Symbol = ((Stock != null) ? Stock.Symbol : Symbol),
				Price = EntrustPrice,
				Market = ((Stock != null) ? ((TRXMarket)Stock.Destination.ToString().ToEnum<TRXMarket>()) : Market.GetValueOrDefault()),
				PriceType = PriceType.GetValueOrDefault(),
				ExtraTradingType = TRXExtraTradingRequestType.BlockTrade,
				BlockTradeType = SelectedBlockTradeType,
				LiquidityType = this.StockLiquidityType,
				StockAccount = SelectedShareHolder?.StockAccount
			};
			// This split mirrors CheckOrder, so only the validated pair is sent and the other two
			// order fields are left unset.
			switch (this.SelectedBlockTradeType)
			{
			case TRXBlockTradeType.ExecutionOrders:
			case TRXBlockTradeType.IntentOrders:
			case TRXBlockTradeType.PricingOrders:
				tRXSingleOrderEx.CounterSeatNO = this.CounterSeatNO;
				tRXSingleOrderEx.ContractNO = this.ContractNO;
				break;
			default:
				tRXSingleOrderEx.ContractName = this.ContractName;
				tRXSingleOrderEx.ContractPhone = this.ContractPhone;
				break;
			}
			return tRXSingleOrderEx;
		}

		/// <summary>
		/// Narrows the trade types to execution orders once a stock is chosen, then resets the
		/// selection so it is never left outside the list.
		/// </summary>
		private void UcBlockTradeVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Choosing a stock shrinks the list to ExecutionOrders alone, which switches the form
			// to the seat and contract-number fields. Clearing Stock keeps the current list and
			// only re-selects its first entry.
			if (e.PropertyName == "Stock")
			{
				if (Stock != null)
				{
					this.BlockTradeTypeList = new List<TRXBlockTradeType>
					{
						TRXBlockTradeType.ExecutionOrders
					};
				}
				this.SelectedBlockTradeType = this.BlockTradeTypeList.FirstOrDefault();
			}
		}
    }
}
