/*
 * Loads the borrowable-securities query control's XAML and binds it to a new
 * UcSystemQueryBorrowingSecurityVM.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcSystemQueryBorrowingSecurity.xaml 的交互逻辑
    /// </summary>
    public partial class UcSystemQueryBorrowingSecurity : UserControl
    {
        public UcSystemQueryBorrowingSecurity()
        {
            InitializeComponent();
            DataContext = new UcSystemQueryBorrowingSecurityVM();
        }
    }
}
