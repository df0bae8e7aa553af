/*
 * Hosts the single-account edit dialog: it sets a new view model as DataContext and makes
 * OnCancelAction close the window, so both confirm and cancel close it.
 */
using GALRETRA.UI.CSS;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// AutoTransferEditView.xaml 的交互逻辑
	/// </summary>
	public partial class AutoTransferEditView : WindowBase
	{
		public AutoTransferEditView()
		{
			InitializeComponent();

			this.DataContext = new AutoTransferEditViewModel();

			ViewModel.OnCancelAction = () => { this.Close(); };
		}

		public AutoTransferEditViewModel ViewModel
		{
			get
			{
				// Throws InvalidCastException if DataContext is later set to another type.
				return (AutoTransferEditViewModel)this.DataContext;
			}
		}
	}
}
