/*
 * Code-behind for a control that uses a new UcSystemCapitalStockFlowVM as its DataContext.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;



namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// UcSystemCapitalStockFlowView.xaml 的交互逻辑
	/// </summary>
	public partial class UcSystemCapitalStockFlowView : UserControl
	{
		public UcSystemCapitalStockFlowView()
		{
			this.InitializeComponent();
			this.DataContext = new UcSystemCapitalStockFlowVM();
		}
	}
}
