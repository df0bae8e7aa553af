/*
 * Code-behind for a control that uses a new UcSystemNoneTradeCapitalFlowVM as its DataContext.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;



namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// UcSystemNoneTradeCapitalFlowView.xaml 的交互逻辑
	/// </summary>
	public partial class UcSystemNoneTradeCapitalFlowView : UserControl
	{
		public UcSystemNoneTradeCapitalFlowView()
		{
			this.InitializeComponent();
			this.DataContext = new UcSystemNoneTradeCapitalFlowVM();
		}
	}
}
