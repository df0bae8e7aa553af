/*
 * A modal dialog for picking an ETF: the constructor subscribes to ETF updates from DataCoach and
 * unsubscribes when the window closes. Setting ETFSecurity notifies bindings and, if the chosen
 * ETF has no legs or is from a trading day other than today, shows a loading view while an HTTP
 * query for that ETF is sent. When an update for the same symbol arrives, OnETFSecurity releases
 * the loading view and stores the fresh data. DoETFCallBack serves paged search results, and Show
 * returns the dialog only when it closed with a true result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System.Windows.Threading;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// ETFToBasket.xaml 的交互逻辑
	/// </summary>
	public partial class ETFToBasket : WindowBase, INotifyPropertyChanged
	{
		public bool IsMustCast
		{
			get;
			set;
		} = true;
		private ETFToBasket()
		{
			InitializeComponent();
			this.ETFCallBack = new CallBackCommand(DoETFCallBack);
			this.DataContext = this;
			DataCoach.Instance.SubSingleEvent<EX_ETFSecurity>(OnETFSecurity);

			// Pairs the subscription above with an unsubscribe, so the handler is removed once the
			// window is gone.
			this.Closed += (sender, e) =>
			   DataCoach.Instance.UnSubSingleEvent<EX_ETFSecurity>(OnETFSecurity);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public CallBackCommand ETFCallBack { get; }

		private EX_ETFSecurity eTFSecurity;

		public EX_ETFSecurity ETFSecurity
		{
			get { return eTFSecurity; }
			set {
				this.eTFSecurity = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ETFSecurity)));

				if (value != null)
				{
					// Stale data triggers a reload: for example, an ETF whose TradingDay is
					// yesterday, or one with an empty Legs list, is queried again.
					if (value.Legs.IsEmpty() || value.TradingDay.Date != DateTime.Now.Date)
					{
						LoadingView.Show(
							(changTitle) =>
							{
								HttpChannel.QuerySecuritiesInfo(TRXQuerySecuritiesType.QueryETF, new DateTime(1970, 1, 1), value.Symbol, value.Destination, true);
							},
							"同步ETF",
							nameof(EX_ETFSecurity),
							1,
							5000);
					}
				}
			}
		}

		public bool IsSingleMarket { get; set; }

		public static ETFToBasket Show()
		{
			var v = new ETFToBasket();
			var r = v.ShowDialog();
			// Null when the dialog was cancelled or closed without setting DialogResult to true.
			return (r.HasValue && r.Value) ? v : null;
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}

		private void Button_Click_1(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}

		private IList DoETFCallBack(string filter, int pageNum, int pageSize)
		{
			filter = filter.ToUpper();

			// Matching ignores case. Results are ordered by where the filter occurs in the symbol;
			// for filter "51", "510300" (index 0) sorts before "159510" (index 3). Items matched
			// only by PinYin get IndexOf -1 and so sort first.
			return (from i in DataCoach.Instance.GetData<EX_ETFSecurity>()
					where (filter.IsEmpty() || i.MdETFSymbol.ToUpper().Contains(filter) || i.Stock?.PinYin.ToUpper().Contains(filter) == true)
					orderby i.MdETFSymbol.ToUpper().IndexOf(filter), i.MdETFSymbol
					select i).Skip(pageNum * pageSize).Take(pageSize).ToList();
		}

		private void OnETFSecurity(EX_ETFSecurity arg1, DataOp? arg2)
		{
			// Only updates for the currently selected symbol count. The field is then written
			// directly, bypassing the setter, so the staleness check and query are not rerun.
			if (arg1.MdETFSymbol == this.ETFSecurity?.MdETFSymbol)
			{
				LoadingView.Release(nameof(EX_ETFSecurity));
				this.eTFSecurity = arg1;

				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ETFSecurity)));
			}
		}
	}
}
