/*
 * Code-behind for the strategy instruction view: after loading its markup, it creates a new
 * StrategyInstructionViewModel and sets it as the control's data context.
 */
namespace GALRETRA.UI.Controls.T0
{
	using System.Timers;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Threading;

	using com.galretra.api;

	using GALRETRA.Plugin.Appoint;
	using GALRETRA.UI.Framework;
	using GALRETRA.UI.Structs;
	using GALRETRA.UI.Utility;

	public partial class StrategyInstructionView : UserControl
	{
		public StrategyInstructionView()
		{
			this.InitializeComponent();
			this.DataContext = new StrategyInstructionViewModel();
		}
	}
}
