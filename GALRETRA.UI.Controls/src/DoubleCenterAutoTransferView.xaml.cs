/*
 * Code-behind for a user control: after loading its XAML, it sets a new
 * DoubleCenterAutoTransferViewModel as the DataContext for its bindings.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// DoubleCenterAutoTransferView.xaml 的交互逻辑
	/// </summary>
	public partial class DoubleCenterAutoTransferView : UserControl
	{
		public DoubleCenterAutoTransferView()
		{
            InitializeComponent();

            this.DataContext = new DoubleCenterAutoTransferViewModel();
		}
	}
}
