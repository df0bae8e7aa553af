/*
 * Keeps a list of BorrowingSecurity rows in step with incoming TRXBorrowingSecurity records,
 * supplying the sort key, filter and merge step that BaseDataView calls for.
 */
using com.galretra.api;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System.Linq;

namespace GALRETRA.UI.Controls.Component.DataViews
{
    public class BorrowingSecurityDataView : BaseDataView<TRXBorrowingSecurity, BorrowingSecurity>
    {
        #region --- Override Properties ---

        protected override System.Func<TRXBorrowingSecurity, object> OrderBy
        {
            get { return (data) => data.Symbol; }
        }

        protected override System.Func<TRXBorrowingSecurity, bool> Where
        {
            // Rows with TradeUnit 0 pass for whatever unit the view is set to, as well as rows
            // whose unit matches exactly.
            get { return data => data.TradeUnit == TradeUnit || data.TradeUnit == 0; }
        }

        #endregion


        #region --- Override Methods ---

        protected override void AddOrUpdate(TRXBorrowingSecurity data)
        {
            // Rows are matched by the key DataCoach derives from the wrapped record; a matching
            // row keeps its object and only swaps its record.
            var source = ItemsSource.FirstOrDefault(i => DataCoach.Instance.GetPK(i.TRXBorrowingSecurity).Equals(DataCoach.Instance.GetPK(data)));
            if (source == null)
            {
                ItemsSource.Add(Converter(data));
                return;
            }
            source.TRXBorrowingSecurity = data;
        }

        protected override BorrowingSecurity Converter(TRXBorrowingSecurity data)
        {
            return new BorrowingSecurity { TRXBorrowingSecurity = data };
        }

        #endregion

        public BorrowingSecurityDataView() : base(false) { }
    }
}
