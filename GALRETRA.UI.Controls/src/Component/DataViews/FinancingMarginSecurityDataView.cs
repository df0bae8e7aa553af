/*
 * Mirrors every EX_MarginSecurity record into a MarginSecurity row sorted by symbol. A row is
 * added when no listed row shares the record's DataCoach key; otherwise the record is swapped
 * inside the existing row.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Structs;
using System.Linq;
using MarginSecurity = GALRETRA.UI.Framework.DataStructs.MarginSecurity;

namespace GALRETRA.UI.Controls.Component.DataViews
{
    public class FinancingMarginSecurityDataView : BaseDataView<EX_MarginSecurity, MarginSecurity>
    {
        #region --- Override Properties ---
        protected override System.Func<EX_MarginSecurity, object> OrderBy
        {
            get { return (data) => data.Symbol; }
        }

        protected override System.Func<EX_MarginSecurity, bool> Where
        {
            // No filter is applied: each record passes regardless of trade unit or status.
            get { return data => true; }
        }
        #endregion


        #region --- Override Methods ---

        protected override void AddOrUpdate(EX_MarginSecurity data)
        {
            var source = ItemsSource.FirstOrDefault(i => DataCoach.Instance.GetPK(i).Equals(DataCoach.Instance.GetPK(data)));
            if (source == null)
            {
                ItemsSource.Add(Converter(data));
                return;
            }
            source.EX_MarginSecurity = data;
        }

        protected override MarginSecurity Converter(EX_MarginSecurity data)
        {
            return new MarginSecurity { EX_MarginSecurity = data};
        }

        #endregion

        public FinancingMarginSecurityDataView() : base(false) { }
    }
}
