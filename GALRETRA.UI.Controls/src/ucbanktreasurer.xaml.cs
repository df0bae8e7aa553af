/*
 * Code-behind that loads the treasurer control's XAML and gives each instance its own new
 * UcBankTreasurerVM.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public partial class UcBankTreasurer : UserControl
    {
        public UcBankTreasurer()
        {
            InitializeComponent();
            DataContext = new UcBankTreasurerVM();
        }
    }
}
