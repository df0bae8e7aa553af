/*
 * Window code-behind that builds a view model from the risk rule, editor type and the window
 * itself, then binds it.
 */
using GALRETRA.UI.Structs;
using System.Windows;

namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// WinRiskType_AO.xaml 的交互逻辑
	/// </summary>
	public partial class WinRiskType_AO : CSS.WindowBase
	{
		/// <summary>
		/// The same instance is assigned to DataContext.
		/// </summary>
		private readonly WinAORiskTypeVM vm;
		/// <summary>
		/// 构造函数
		/// </summary>
		public WinRiskType_AO(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
		{
			InitializeComponent();

			vm = new WinAORiskTypeVM(rskRule, this, rskRuleEditorType);
			this.DataContext = vm;
		}
	}
}
