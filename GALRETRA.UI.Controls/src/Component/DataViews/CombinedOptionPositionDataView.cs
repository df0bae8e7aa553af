/*
 * Tracks option combination positions for one account, sorted by the first leg's symbol, and
 * merges each incoming position into the list by its DataCoach key.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs.APIStructs;
using System.Linq;

namespace GALRETRA.UI.Controls.Component.DataViews
{
    public class CombinedOptionPositionDataView : BaseDataView<OptionCombinationPositionEx, OptionCombinationPositionEx>
    {
        #region --- Override Properties ---

        protected override System.Func<OptionCombinationPositionEx, object> OrderBy
        {
            get { return (data) => data.Content.Leg1Symbol; }
        }

        protected override System.Func<OptionCombinationPositionEx, bool> Where
        {
            get { return data => data.Content.Account == TradeUnit; }
        }
        #endregion


        #region --- Override Methods ---

        protected override void AddOrUpdate(OptionCombinationPositionEx data)
        {
            var source = ItemsSource.FirstOrDefault(i => DataCoach.Instance.GetPK(i).Equals(DataCoach.Instance.GetPK(data)));
            if (source == null)
            {
                ItemsSource.Add(Converter(data));
                return;
            }
            // Only Content is copied, so the incoming wrapper object is dropped and the instance
            // first added keeps its place in the list.
            source.Content = data.Content;
        }

        protected override OptionCombinationPositionEx Converter(OptionCombinationPositionEx data)
        {
            // No wrapper is built: the incoming object itself becomes the list row, which is why
            // updates copy Content into it.
            return data;
        }

        #endregion

        public CombinedOptionPositionDataView() : base(false) { }
    }
}
