/*
 * Shows an order list whose top two grid rows hide or show with a group-by-trade-unit option,
 * which is kept in the user config. The constructor binds a new OrderManagerViewModel, applies the
 * stored setting to the layout and copies it into the view model. A checkbox click then reapplies
 * the layout from the view model's flag. SetGroupByTradeUnit writes to the temporary SQLite store
 * only when the flag differs from the config.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Utility;
    using System.Windows;
    using System.Windows.Controls;

    public partial class OrderManagerView : UserControl
    {
        /// <summary>
        /// Holds row 0's last height from before collapsing, so that turning grouping back on
        /// restores it.
        /// </summary>
        private GridLength oldRow1Height;

        public OrderManagerView()
        {
            InitializeComponent();
            this.DataContext = VM = new OrderManagerViewModel();
            SetGroupByTradeUnit(DataCoach.Instance.GetUserConfig().IsGroupByTradeUnit);
            VM.IsGroupByTradeUnit = DataCoach.Instance.GetUserConfig().IsGroupByTradeUnit;
        }

        public OrderManagerViewModel VM { get; }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            SetGroupByTradeUnit(VM.IsGroupByTradeUnit);
        }

        private void SetGroupByTradeUnit(bool isGroupByTradeUnit)
        {
            if (!isGroupByTradeUnit)
            {
                // The height is saved before zeroing so the else branch can restore it. MinHeight
                // drops to 0 first, because a positive minimum would keep the row from shrinking
                // to 0.
                oldRow1Height = Grid.RowDefinitions[0].Height;
                Grid.RowDefinitions[0].MinHeight = 0;
                Grid.RowDefinitions[0].Height = new GridLength(0);
                Grid.RowDefinitions[1].Height = new GridLength(0);
            }
            else
            {
                // Row 0 gets a 100 minimum again, and row 1 returns to Auto sizing.
                Grid.RowDefinitions[0].MinHeight = 100;
                Grid.RowDefinitions[0].Height = oldRow1Height;
                Grid.RowDefinitions[1].Height = new GridLength(0, GridUnitType.Auto);
            }

            // The config is saved only on change. During construction the flag comes from the
            // config itself, so nothing is written.
            if (isGroupByTradeUnit != DataCoach.Instance.GetUserConfig().IsGroupByTradeUnit)
            {
                DataCoach.Instance.GetUserConfig().IsGroupByTradeUnit = isGroupByTradeUnit;
                SqliteHelper.Instance(DBFileType.Temporary).Update(DataCoach.Instance.GetUserConfig());
            }
        }
    }
}
