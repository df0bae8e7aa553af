/*
 * Opens a new instance of this window as a modal dialog each time the static Opend command runs.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System.Windows;

namespace GALRETRA.UI.Controls
{
	public partial class QuickTradeIllustration : WindowBase
	{
		public QuickTradeIllustration()
		{
			InitializeComponent();
		}

		static void Show()
		{
			new QuickTradeIllustration().ShowDialog();
		}

		public static RelayCommand Opend { get; set; } = new RelayCommand(Show);
	}
}
