/*
 * Window code-behind that binds a view model built from the risk rule, editor type and the window.
 */
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// WinRiskType_FO.xaml 的交互逻辑
	/// </summary>
	public partial class WinRiskType_FO : CSS.WindowBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public WinRiskType_FO(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
		{
			InitializeComponent();

			// Only DataContext holds this view model.
			this.DataContext = new WinFORiskTypeVM(rskRule, this, rskRuleEditorType);
		}
	}
}
