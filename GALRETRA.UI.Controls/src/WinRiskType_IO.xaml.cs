/*
 * Window code-behind that builds a view model from the risk rule, editor type and the window
 * itself, then binds it.
 */
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
	 /// <summary>
	 /// WinRiskType_IO.xaml 的交互逻辑
	 /// </summary>
	 public partial class WinRiskType_IO : CSS.WindowBase
	{
		/// <summary>
		/// The same instance is assigned to DataContext.
		/// </summary>
		private readonly WinIORiskTypeVM vm;
		/// <summary>
		/// 构造函数
		/// </summary>
		public WinRiskType_IO(RskRule rskRule, RskRuleEditorType rskRuleEditorType)
		{
			InitializeComponent();

			vm = new WinIORiskTypeVM(rskRule, this, rskRuleEditorType);
			this.DataContext = vm;
		}
	}
}
