/*
 * Shows a basket list where the user can approve or reject every pending basket at once, or open a
 * dialog for one basket. The control creates its own view model and sets it as DataContext. The
 * view model creates one ImplementationVM, and the enable checks of all three commands read its
 * ImplementationList. The bulk commands call HttpChannel.ApproveBasketOrder directly. The
 * single-basket command passes the basket's child order reports to OrderApprove.Show in Basket
 * mode, which opens a modal dialog.
 */
namespace GALRETRA.UI.Controls
{
    using com.galretra.api;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Utility;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    public partial class BasketOrderManagerView : UserControl
    {
        public BasketOrderManagerView()
        {
            InitializeComponent();
            this.DataContext = new BasketOrderManagerViewModel();
        }
    }

    class BasketOrderManagerViewModel : BaseViewModel
    {
        private ImplementationVM implementationVM;

        public BasketOrderManagerViewModel()
        {
            this.ImplementationVM = new ImplementationVM();

            // Both bulk commands use the same enable rule: the list is non-empty and at least one
            // entry is PENDING_APPROVAL. For example, a list holding only two APPROVED baskets
            // disables both.
            ApprovalAllCommand = new RelayCommand(DoApprovalAllCommand, () => !ImplementationVM.ImplementationList.IsEmpty() && ImplementationVM.ImplementationList.Any(i => i.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL));
            ApprovalAllSureCommand = new RelayCommand(DoApprovalAllSureCommand, () => !ImplementationVM.ImplementationList.IsEmpty() && ImplementationVM.ImplementationList.Any(i => i.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL));
            // The basket arrives as the command parameter, and the command is disabled for null or
            // for any status other than PENDING_APPROVAL.
            BasketApproveCommand = new RelayCommand<Implementation>(DoBasketApproveCommand, i => i != null && i.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL);
        }

        public RelayCommand ApprovalAllCommand { get; set; }
        public RelayCommand ApprovalAllSureCommand { get; set; }
        public RelayCommand<Implementation> BasketApproveCommand { get; set; }

        public ImplementationVM ImplementationVM
        {
            get { return implementationVM; }
            set { this.Set(() => this.ImplementationVM, ref implementationVM, value); }
        }

        /// <summary>
        /// Sends Rejected for every pending basket in ImplementationList, with no rejection reason,
        /// one request per basket.
        /// </summary>
        private void DoApprovalAllCommand()
        {
            // ToList takes a snapshot of the pending entries first, so the loop walks a fixed list
            // rather than the live ImplementationList while requests are sent.
            foreach (Implementation implementation in ImplementationVM.ImplementationList.Where(i => i.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL).ToList())
            {
                HttpChannel.ApproveBasketOrder(implementation.AccountID, implementation.BasketID, TRXApprovalStatus.UNAPPROVAED);
            }
        }

        /// <summary>
        /// Sends Approval for every pending basket in ImplementationList, one request per basket.
        /// </summary>
        private void DoApprovalAllSureCommand()
        {
            foreach (Implementation implementation in ImplementationVM.ImplementationList.Where(i => i.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL).ToList())
            {
                HttpChannel.ApproveBasketOrder(implementation.AccountID, implementation.BasketID, TRXApprovalStatus.APPROVED);
            }
        }

        private void DoBasketApproveCommand(Implementation obj)
        {
            // OrderApprove's view model reads BasketID and TradeUnit from the first report, so the
            // basket must have at least one child.
            OrderApprove.Show(obj.Children.Select(i => i.TRXOrderReport).ToList(), ApproveOrderType.Basket);
        }
    }
}
