/*
 * Builds the credit-asset history control from its markup and makes its data context a
 * UcHistoryCreditAssetViewModel bound to the markup's datagrid.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcHistoryCreditAsset.xaml 的交互逻辑
    /// </summary>
    public partial class UcHistoryCreditAsset : UserControl
    {
        public UcHistoryCreditAsset()
        {
            InitializeComponent();
            DataContext = new UcHistoryCreditAssetViewModel(datagrid);
        }
    }
}
