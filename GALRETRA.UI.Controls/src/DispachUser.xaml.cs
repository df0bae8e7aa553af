/*
 * Modal dialog that lets the user pick one trader from a supplied list: the window binds to
 * itself, preselects the first trader, and the static Show returns the pick only when the dialog
 * is accepted.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// DispachUser.xaml 的交互逻辑
    /// </summary>
    public partial class DispachUser : WindowBase
    {
        private readonly List<InstructionUser> _traders;

        public DispachUser(List<InstructionUser> traders)
        {
            InitializeComponent();
            _traders = traders;
            // An empty list leaves SelectedTrader null; it is set before DataContext so the first
            // binding pass already sees the preselected trader.
            SelectedTrader = _traders.FirstOrDefault();
            this.DataContext = this;
        }

        public InstructionUser SelectedTrader { get; set; }

        public List<InstructionUser> Traders { get => _traders; }

        public static InstructionUser Show(List<InstructionUser> traders)
        {
            var win = new DispachUser(traders);
            // Closing or cancelling the window yields null, which callers treat as no choice.
            if (win.ShowDialog() == true)
                return win.SelectedTrader;
            else
                return null;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }

}
