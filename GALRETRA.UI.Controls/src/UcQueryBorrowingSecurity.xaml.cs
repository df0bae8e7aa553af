/*
 * Builds the borrowing-security query control from its markup and makes its data context a new
 * UcQueryBorrowingSecurityVM given the markup's datagrid.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcQueryBorrowingSecurity.xaml 的交互逻辑
    /// </summary>
    public partial class UcQueryBorrowingSecurity : UserControl
    {
        public UcQueryBorrowingSecurity()
        {
            InitializeComponent();
            DataContext = new UcQueryBorrowingSecurityVM(datagrid);
        }
    }
}
