/*
 * Window code-behind that binds a view model built from the risk rule, editor type and the window.
 */
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// WinRiskType_HO.xaml 的交互逻辑
	/// </summary>
	public partial class WinRiskType_HO : CSS.WindowBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public WinRiskType_HO(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
		{
			InitializeComponent();

			// Only DataContext holds this view model.
			this.DataContext = new WinHORiskTypeVM(rskRule, this, rskRuleEditorType);
		}
	}
}
