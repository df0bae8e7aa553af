/*
 * Backs the contract-signing dialog for one account. CheckSignature shows the dialog modally when
 * no contract ID is stored. OnSure then requests a signature, stores the returned contract ID and
 * closes the window so CheckSignature can read the stored ID again.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.APPOINT.Proto;
    using GALRETRA.Plugin.Appoint;
    using GALRETRA.Plugin.Appoint.Signature;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Utility;
    using Prism.Commands;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// 签约
    /// </summary>
    public class SignatureViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// Public field holding the dialog window; closing it ends the ShowDialog call in
        /// CheckSignature.
        /// </summary>
        public WindowBase window;

        #endregion Fields

        #region Constructors

        public SignatureViewModel()
        {
            SureCommand = new DelegateCommand<object>(OnSure);
            CancelCommand = new DelegateCommand<object>(OnCancel);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// 取消
        /// </summary>
        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// 确定
        /// </summary>
        public ICommand SureCommand { get; private set; }
        public string AccountId { get; set; }
        #endregion Properties

        #region Methods

        private void OnSure(object o)
        {
            var result = AppointCenter.Instance.Signature(AccountId);
            // A null result, a blank ContractID or "-1" counts as failure and leaves the dialog
            // open.
            if (result == null || string.IsNullOrWhiteSpace(result.ContractID) || result.ContractID == "-1")
            {
                Toast.Show("签约失败");
                return;
            }
            // Stores the contract ID under the account ID that the result carries; CheckSignature
            // reads the store again once the dialog closes.
            SignatureCenter.SaveContractID(result.AccountID, result.ContractID);
            Toast.Show("签约完成!");
            window.Close();
        }

        private void OnCancel(object o)
        {
            if (window != null)
            {
                window.Close();
            }
        }

        /// <summary>
        /// Returns true when a contract ID is stored for the account, either already or after the
        /// dialog; cancelling stores nothing and returns false.
        /// </summary>
        public static bool CheckSignature(string accountId)
        {
            var ContractID = SignatureCenter.GetContractID(accountId);
            if (string.IsNullOrWhiteSpace(ContractID))
            {

                var signatureView = new SignatureView();
                signatureView.Owner = Application.Current.MainWindow;
                (signatureView.DataContext as SignatureViewModel).AccountId = accountId;
                signatureView.ShowDialog();
                ContractID = SignatureCenter.GetContractID(accountId);
            }
            return !string.IsNullOrWhiteSpace(ContractID);
        }
        #endregion Methods        
    }
}
