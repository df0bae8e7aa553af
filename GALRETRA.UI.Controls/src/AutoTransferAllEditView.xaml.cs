/*
 * Hosts an AutoTransferAllEditViewModel as the window's data context and closes the window when
 * that view model invokes its cancel action.
 */
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    public partial class AutoTransferAllEditView : WindowBase
    {
        public AutoTransferAllEditView()
        {
            InitializeComponent();
            DataContext = new AutoTransferAllEditViewModel();
            ViewModel.OnCancelAction = () =>
            {
                Close();
            };
        }

        public AutoTransferAllEditViewModel ViewModel => (AutoTransferAllEditViewModel)DataContext;
    }
}
