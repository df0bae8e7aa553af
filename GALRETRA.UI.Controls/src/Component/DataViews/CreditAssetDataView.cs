/*
 * Keeps TraCreditAssets rows, each wrapping one TRXUICreditAsset, for the view's trade unit.
 * Records with another unit are filtered out, and each accepted record either updates the row
 * sharing its DataCoach key or is appended as a new one.
 */
using com.galretra.api.impl;
using GALRETRA.UI.Structs;
using System.Linq;
using com.galretra.api;

namespace GALRETRA.UI.Controls.Component.DataViews
{
    public class CreditAssetDataView : BaseDataView<TRXUICreditAsset, TraCreditAssets>
    {
        #region --- Override Properties ---

        protected override System.Func<TRXUICreditAsset, object> OrderBy
        {
            // Rows are ordered by trade unit rather than by symbol.
            get { return (data) => data.TradeUnit; }
        }

        protected override System.Func<TRXUICreditAsset, bool> Where
        {
            get { return data => data.TradeUnit == TradeUnit; }
        }
        #endregion


        #region --- Override Methods ---

        protected override void AddOrUpdate(TRXUICreditAsset data)
        {
            var source = ItemsSource.FirstOrDefault(i => GALRETRA.UI.Framework.DataCoach.Instance.GetPK(i.TRXUICreditAsset).Equals(GALRETRA.UI.Framework.DataCoach.Instance.GetPK(data)));
            if (source == null)
            {
                ItemsSource.Add(Converter(data));
                return;
            }
            // Replacing the wrapped record keeps the row object already in ItemsSource.
            source.TRXUICreditAsset = data;
        }

        protected override TraCreditAssets Converter(TRXUICreditAsset data)
        {
            return new TraCreditAssets { TRXUICreditAsset = data };
        }

        #endregion

        public CreditAssetDataView() : base(false) { }
    }
}
