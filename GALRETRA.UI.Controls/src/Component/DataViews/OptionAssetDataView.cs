/*
 * Lists option asset records whose account equals TradeUnit, ordered by account and keyed by
 * DataCoach's primary key. Converter returns its argument, so new records are stored as the same
 * object.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls.Component.DataViews
{
	public class OptionAssetDataView : BaseDataView<OptionAssetEx, OptionAssetEx>
	{

		protected override Func<OptionAssetEx, object> OrderBy
		{
			get
			{
				return data => data.Content.Account;
			}
		}

		protected override Func<OptionAssetEx, bool> Where
		{
			get
			{
				return data => data.Content.Account == TradeUnit;
			}
		}

		protected override void AddOrUpdate(OptionAssetEx data)
		{
			var asset = ItemsSource.FirstOrDefault(i => DataCoach.Instance.GetPK(i).Equals(DataCoach.Instance.GetPK(data)));

			if (asset == null)
			{
				ItemsSource.Add(Converter(data));
			}
			else
			{
				// A repeat key copies only Content onto the listed item, which keeps its place in
				// ItemsSource.
				asset.Content = data.Content;
			}
		}

		protected override OptionAssetEx Converter(OptionAssetEx data)
		{
			return data;
		}

		public OptionAssetDataView() : base(false)
		{

		}
	}
}
