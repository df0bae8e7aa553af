/*
 * Shows margin security records as MarginSecurity wrappers, sorted by symbol and never filtered
 * out. Each incoming record is matched to a listed item by the primary key DataCoach computes. On
 * a match, the wrapper's record is replaced in place; otherwise Converter wraps it and the wrapper
 * is appended.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using GALRETRA.UI.Structs;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls.Component.DataViews
{
    public class MarginSecurityDataView : BaseDataView<EX_MarginSecurity, MarginSecurity>
    {
        protected override Func<EX_MarginSecurity, object> OrderBy
        {
            get
            {
                return data => data.Symbol;
            }
        }

        protected override Func<EX_MarginSecurity, bool> Where
        {
            get
            {
                return data => true;
            }
        }

        protected override void AddOrUpdate(EX_MarginSecurity data)
        {
            // A match needs GetPK to give equal keys for a wrapper and its raw record, since the
            // list holds one form and the argument is the other.
            var marginSecurity = ItemsSource.FirstOrDefault(i => DataCoach.Instance.GetPK(i).Equals(DataCoach.Instance.GetPK(data)));

            if (marginSecurity == null)
            {
                ItemsSource.Add(Converter(data));
            }
            else
            {
                marginSecurity.EX_MarginSecurity = data;
            }
        }

        protected override MarginSecurity Converter(EX_MarginSecurity data)
        {
            return new MarginSecurity { EX_MarginSecurity = data };
        }

        public MarginSecurityDataView() : base(false)
        {

        }
    }
}
