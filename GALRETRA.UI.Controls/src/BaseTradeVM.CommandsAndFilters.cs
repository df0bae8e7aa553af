/*
 * Runs the trade screen's commands and picker callbacks: it saves the order form as a reusable
 * user order, pages the stock list for the symbol picker, suspends algorithm orders, filters an
 * algo order's children, collects selected order IDs, snaps quantities to trading rules and infers
 * exchange and market from a symbol. The methods share state on the view model, such as Symbol,
 * Market, PriceTypeList, TradingRule and the selected algo order, rather than passing data to each
 * other. Saving calls CheckOrder or ProductGroupTrade.Check before CreateInsertInfo builds the
 * order. DoStockCallBack falls back to GetSymbolEM when the typed symbol matches nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using GALRETRA.UI.Controls.Component.UserOrder;
using GALRETRA.UI.Controls.ETF;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.galretra.api;

namespace GALRETRA.UI.Controls
{
	public abstract partial class BaseTradeVM : BaseViewModel
	{

		#region 保存用户委托

		/// <summary>
		/// Stores the form as a UserOrder template through UserOrderManager instead of sending it.
		/// Tab 0 is the single-unit entry, and any other tab builds a group order from the selected
		/// product-group rows. A failed check in either branch saves nothing.
		/// </summary>
		void DoSaveUserOrder()
		{
			if (MultTabIndex == 0)
			{
				if (CheckOrder(false, true))
				{
					TRXSingleOrderEx singleOrderInfo = CreateInsertInfo();

					if (singleOrderInfo != null)
					{
						// Market-style price types are saved with price 0 (as they are sent) rather
						// than the entered price.
						if (PriceType == TRXPriceType.NEAR_BEST || PriceType == TRXPriceType.FAR_BEST)
						{
							singleOrderInfo.Price = 0;
						}
						// A single-unit template always targets by order count and holds the one
						// trade unit taken from the built order.
						var saveUserOrder = new UserOrder()
						{
							Market = singleOrderInfo.Market,
							Symbol = singleOrderInfo.Symbol,
							Price = singleOrderInfo.Price,
							PriceType = singleOrderInfo.PriceType,
							Quantity = singleOrderInfo.Quantity,
							Side = (Side)singleOrderInfo.Side,
							PositionType = singleOrderInfo.CreditPositionType,
							TradeUnits = new List<int> { singleOrderInfo.TradeUnit },
							GroupTargetType = GroupTargetType.OrderCount
						};
						UserOrderManager.Instance.Add(saveUserOrder);
					}
				}
			}
			else
			{
				// The selected rows later supply the account IDs that are saved as TradeUnits.
				var accountIDList = ProductGroupTrade.ProductGroupDataList.Where(i => i.IsSelected);
				if (accountIDList.IsEmpty())
				{
					Toast.Show("未选中交易单元");
					return;
				}
				if (ProductGroupTrade.Check())
				{
					// Unlike the single-unit branch, the result is not null-checked and the price
					// is not replaced with 0. The quantity comes from the group
					// entry, not from the single order.
					var singleOrderInfo = CreateInsertInfo();
					// In set-to mode the side is Side.SetTo, whatever side was entered.
					var saveUserOrder = new UserOrder()
					{
						AllocationStrategy = ProductGroupTrade.AllocationStrategy,
						GroupTargetType = ProductGroupTrade.GroupTargetType,
						Market = singleOrderInfo.Market,
						PositionType = singleOrderInfo.CreditPositionType,
						Price = singleOrderInfo.Price,
						PriceType = singleOrderInfo.PriceType,
						Quantity = ProductGroupTrade.EntrustAmount,
						Side = IsSetTo ? Side.SetTo : (Side)singleOrderInfo.Side,
						Symbol = singleOrderInfo.Symbol,
						TargetRatio = ProductGroupTrade.TargetRatio,
						TradeUnits = accountIDList.Select(i => i.ProductGroupItem.AccountID).ToList()
					};
					UserOrderManager.Instance.Add(saveUserOrder);
				}
			}

		}

		#endregion

		#region 未选择账户，唯一下单场景合约过滤

		/// <summary>
		/// Paging callback for the symbol picker. pageNum is zero-based, so page 2 with size 20
		/// returns matches 41 to 60. The filter matches the code or pinyin without regard to case,
		/// and the view model's subclass adds one extra condition.
		/// </summary>
		IList DoStockCallBack(string filter, int pageNum, int pageSize)
		{
			filter = filter.ToUpper();
			var res = (IEnumerable<EX_Stock>)null;
			var margin = this as UcMarginTradeVM;
			//历史借余
			if (margin != null)
			{
				// In the margin view, buying requires the stock to be a collateral security, while
				// other trade types only need the exchange check. This branch builds its page as a
				// list at once, while the other branches stay deferred until they are enumerated
				// below.
				res = DataCoach.Instance.GetData<EX_Stock>()
					.Where(i =>
					{
						if (filter.IsEmpty() || i.MdSymbol.ToUpper().Contains(filter) || i.PinYin.ToUpper().Contains(filter))
							if (ExChangedArray.Contains(i.Exchange))
								if (margin.SelectedMarginTradeType != Side.BUY || DataCoach.Instance.GetCollateralSecurity(i.MdSymbol) != null)
									return true;
						return false;
					})
					.OrderBy(i => i.Symbol.Length)
					.ThenBy(i => i.MdSymbol.ToUpper().IndexOf(filter))
					.ThenBy(i => i.PinYin.ToUpper().IndexOf(filter))
					.ThenBy(i => i.MdSymbol)
					.Skip(pageNum * pageSize).Take(pageSize)
					.ToList();
			}
			//ETF
			else if (this is UcETFOrderViewModel)
			{
				// The ETF view keeps only stocks listed as an ETF in EX_ETFSecurity, and that list
				// is scanned once for each candidate stock.
				res = DataCoach.Instance.GetData<EX_Stock>()
					.Where(i =>
					{
						// Only here is a missing PinYin tolerated, in the filter and in the
						// ordering below.
						if (filter.IsEmpty() || i.MdSymbol.ToUpper().Contains(filter) || i.PinYin?.ToUpper().Contains(filter) == true)
							if (ExChangedArray.Contains(i.Exchange))
								if (DataCoach.Instance.GetData<EX_ETFSecurity>().Any(x => x.MdETFSymbol == i.MdSymbol))
									return true;
						return false;
					})
					.OrderBy(i => i.Symbol.Length)
					.ThenBy(i => i.MdSymbol.ToUpper().IndexOf(filter))
					.ThenBy(i => i.PinYin?.ToUpper().IndexOf(filter) ?? int.MaxValue)
					.ThenBy(i => i.MdSymbol)
					.Skip(pageNum * pageSize).Take(pageSize);
			}
			else if (this is UcDebtToQquityVM)
			{
				res = DataCoach.Instance.GetData<EX_Stock>()
					.Where(i =>
					{
						// Keeps the conversion and put-back codes only; each names its bond
						// (UnderlyingSymbol), whose position the screen shows as convertible.
						if (filter.IsEmpty() || i.MdSymbol.ToUpper().Contains(filter) || i.PinYin.ToUpper().Contains(filter))
							if (ExChangedArray.Contains(i.Exchange))
								if (i.SecurityTypeCode == StockType.SH_FJY_CV || i.SecurityTypeCode == StockType.SH_FJY_CR)
									return true;
						return false;
					})
					.OrderBy(i => i.Symbol.Length)
					.ThenBy(i => i.MdSymbol.ToUpper().IndexOf(filter))
					.ThenBy(i => i.PinYin.ToUpper().IndexOf(filter))
					.ThenBy(i => i.MdSymbol)
					.Skip(pageNum * pageSize).Take(pageSize);
			}
			else
			{
				// All branches order the same way: shorter Symbol first, then earlier match
				// position. IndexOf gives -1 when the text is absent, so such rows sort ahead of
				// matches at position 0. With an empty filter every IndexOf is 0, so ties fall to
				// MdSymbol.
				res = DataCoach.Instance.GetData<EX_Stock>()
					.Where(i =>
					{
						if (filter.IsEmpty() || i.MdSymbol.ToUpper().Contains(filter) || i.PinYin.ToUpper().Contains(filter))
							if (ExChangedArray.Contains(i.Exchange))
								return true;
						return false;
					})
					.OrderBy(i => i.Symbol.Length)
					.ThenBy(i => i.MdSymbol.ToUpper().IndexOf(filter))
					.ThenBy(i => i.PinYin.ToUpper().IndexOf(filter))
					.ThenBy(i => i.MdSymbol)
					.Skip(pageNum * pageSize).Take(pageSize);
			}


			// An empty page with a typed Symbol means the code is not in the list, or the page
			// runs past the end. The market then becomes selectable and is inferred from the
			// symbol. Example: "600000" gives SH and SH_A, so Market becomes SH_A and only price
			// types whose PriceTypeLimitAttribute lists SH_A remain.
			if (res.IsEmpty() && !Symbol.IsEmpty())
			{
				IsEnableMarket = true;
				var arg = GetSymbolEM();
				Market = arg.Item2.GetValueOrDefault();
				// An HK exchange maps to the HK market; otherwise Item2 is used, with HK only as a
				// fallback.
				PriceTypeList = this.Enums<TRXPriceType>().Where(i => i != TRXPriceType.UNKNOWN && i.GetAttribute<com.galretra.api.impl.PriceTypeLimitAttribute>().Types.Contains(arg.Item1 == Exchange.HK ? TRXMarket.HK : arg.Item2 ?? TRXMarket.HK));
			}

			// For the deferred branches, this enumerates the query again.
			return res.ToList();
		}
		#endregion

		#region 挂起算法委托指令
		/// <summary>
		/// Sends one suspend request, carrying the trade unit and order ID, for each selected
		/// direct child whose status is not NEW, PARTIALLY_FILLED, FILLED or CANCELED. Nested
		/// children are not visited.
		/// </summary>
		void DoSuspendAlgoOrderCommand(Selectable<OrderInfo> selectable)
		{
			// A null selectable or one without children sends nothing.
			if (selectable == null || selectable.Children.IsEmpty())
			{
				return;
			}
			var selOrders = selectable.Children.Where(i => i.IsSelected == true
				&& i.TRXOrderReport.OrderStatus != TRXOrderStatus.NEW
				&& i.TRXOrderReport.OrderStatus != TRXOrderStatus.PARTIALLY_FILLED
				&& i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED
				&& i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED);
			if (!selOrders.IsEmpty())
			{
				foreach (var item in selOrders)
				{
					var req = new TRXAlgoOrderSuspendRequest();
					req.TradeUnit = item.TRXOrderReport.TradeUnit;
					req.OrderID = item.OrderID;
					HttpChannel.SuspendAlgoOrder(req);
				}
			}
			else
			{
				// Also shown when rows are selected but all of them are in excluded states.
				Toast.Show("未选中任何[可挂起委托]");
			}
		}

		#endregion

		#region 撤销指令
		/// <summary>
		/// Command guard that returns true when any direct child is selected. Unlike GetSels, it
		/// does not look at nested orders, and a null argument disables the command.
		/// </summary>
		bool EnableDoOrder(Selectable<OrderInfo> arg)
		{
			if (arg != null)
			{
				return arg.Children.Contains(i => i.IsSelected == true);
			}
			return false;
		}
		#endregion

		#region csv导出
		void ExportDataToCsv(DataGrid obj)
		{
			var fileName = "导出";
			var exportName = obj.GetExportName();
			if (exportName != null)
			{
				// The grid's export name plus a local timestamp forms the file name; without an
				// export name the fixed default is kept.
				fileName = string.Format("{0}_{1:yyyyMMdd_HHmmss}", exportName, DateTime.Now);
			}
			ExcelHelper.ExportData(obj, fileName, null);
		}


		#endregion

		#region 筛选子订单
		/// <summary>
		/// Rebuilds SelectedTraClientOrderAlgoFilterRes from the selected algo order. For filters
		/// other than All, a fresh OrderInfo wrapper holds the matching children from
		/// ChildrenHasMap, newest OrderTime first, and the selected order's own children stay
		/// untouched.
		/// </summary>
		void FilterChildOrder()
		{
			if (SelectedTraClientOrderAlgo == null)
			{
				SelectedTraClientOrderAlgoFilterRes = null;
				return;
			}
			if (AlgoOrderChildFilterIndex != OrderFilter.All)
			{
				SelectedTraClientOrderAlgoFilterRes = new OrderInfo();
				var res = SelectedTraClientOrderAlgo.ChildrenHasMap.Values
					.Where(i =>
					{
						switch (AlgoOrderChildFilterIndex)
						{
							case OrderFilter.All:
								return i.TRXOrderReport.OrderStatus == TRXOrderStatus.NEW;
							case OrderFilter.OnTheWay:
								return i.TRXOrderReport.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED
								|| i.TRXOrderReport.OrderStatus == TRXOrderStatus.PENDING_NEW;
							case OrderFilter.Completed:
								return i.TRXOrderReport.OrderStatus == TRXOrderStatus.FILLED
								|| i.TRXOrderReport.OrderStatus == TRXOrderStatus.CANCELED;
						}
						// Filter values not listed in the switch keep every child.
						return true;
					})
					.OrderByDescending(i => i.TRXOrderReport.OrderTime)
					.ToDispatcherObservableCollection();
				SelectedTraClientOrderAlgoFilterRes.Children = res;
			}
			else
			{
				// With All, the selected order itself is shown with its unfiltered children.
				SelectedTraClientOrderAlgoFilterRes = SelectedTraClientOrderAlgo;
			}
		}

		#endregion

		#region 获取选中的委托
		/// <summary>
		/// Walks the tree depth-first. A selected order's ID comes before its descendants' IDs, and
		/// the children of an unselected order are still searched, so selecting a parent and its
		/// child yields both IDs.
		/// </summary>
		List<long> GetSels(Selectable<OrderInfo> selectable)
		{
			var orders = new List<long>();
			foreach (var order in selectable.Children)
			{
				if (order.IsSelected == true)
				{
					orders.Add(order.TRXOrderReport.OrderID);
				}
				if (!order.Children.IsEmpty())
				{
					orders.AddRange(GetSels(order));
				}
			}
			return orders;
		}

		#endregion

		#region 计算委托数量的间隔倍数以及过滤
		/// <summary>
		/// Clamps the quantity to TradingRule, ignoring limits of zero, then rounds down to a whole
		/// step. Example with MinQty 100 and step 100: 1250 gives 1200, and 50 is raised to 100.
		/// The min check runs last, so it wins if MinQty exceeds MaxQty.
		/// </summary>
		long GetStepValume(double value)
		{

			if (TradingRule != null)
			{
				if (TradingRule.MaxQty > 0)
				{
					if (value > TradingRule.MaxQty) value = TradingRule.MaxQty;
				}
				if (TradingRule.MinQty > 0)
				{
					if (value < TradingRule.MinQty) value = TradingRule.MinQty;
				}
			}
			if (VolumeStepSize > 0)
			{
				// The inner cast truncates the step count toward zero before it is multiplied
				// back.
				return (long)((long)(value / VolumeStepSize) * VolumeStepSize);
			}
			return (long)value;
		}

		#endregion

		#region 根据符号区分交易所与市场
		/// <summary>
		/// Reads the first character of Symbol, so Symbol must not be empty; DoStockCallBack checks
		/// this before calling. Any character not listed falls to SH with SH_A.
		/// </summary>
		Tuple<Exchange, TRXMarket?> GetSymbolEM()
		{
			switch (Symbol.First())
			{
				case '0':
				case '1':
				case '3':
					return new Tuple<Exchange, TRXMarket?>(Exchange.SZ, TRXMarket.SZ_A);
				case '9':
					return new Tuple<Exchange, TRXMarket?>(Exchange.SH, TRXMarket.SH_B);
				case '4':
				case '8':
					return new Tuple<Exchange, TRXMarket?>(Exchange.BJ, TRXMarket.BJ_A);
				default:
					return new Tuple<Exchange, TRXMarket?>(Exchange.SH, TRXMarket.SH_A);
			}
		}
		#endregion
	}
}
