/*
 * Mirrors EX_CollateralSecurity records into CollateralSecurity rows for display, sorted by symbol
 * and limited to securities with Normal status. Each record is either added as a new row or merged
 * into the row that shares its key.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Structs;
using System.Linq;

namespace GALRETRA.UI.Controls.Component.DataViews
{
    public class CollateralSecurityDataView : BaseDataView<EX_CollateralSecurity, CollateralSecurity>
    {
        #region --- Override Properties ---
        protected override System.Func<EX_CollateralSecurity, object> OrderBy
        {
            get { return (data) => data.Symbol; }
        }

        protected override System.Func<EX_CollateralSecurity, bool> Where
        {
            get { return data => data.Status == SecurityStatus.Normal; }
        }
        #endregion


        #region --- Override Methods ---

        protected override void AddOrUpdate(EX_CollateralSecurity data)
        {
            // The key of each listed row is compared with the key of the incoming record, and the
            // first equal pair wins.
            var source = ItemsSource.FirstOrDefault(i => DataCoach.Instance.GetPK(i).Equals(DataCoach.Instance.GetPK(data)));
            if (source == null)
            {
                ItemsSource.Add(Converter(data));
                return;
            }
            // Updating in place keeps the existing row object, so only its wrapped record changes.
            source.TRXCollateralSecurity = data;
        }

        protected override CollateralSecurity Converter(EX_CollateralSecurity data)
        {
            return new CollateralSecurity { TRXCollateralSecurity = data };
        }

        #endregion

        public CollateralSecurityDataView() : base(false) { }
    }
}
