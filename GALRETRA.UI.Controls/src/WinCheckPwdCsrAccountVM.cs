/*
 * Holds the password typed into the account check dialog and raises a change notification whenever
 * it is set, so bindings stay in sync.
 */
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinCheckPwdCsrAccountVM
    /// </summary>
    public class WinCheckPwdCsrAccountVM: BaseViewModel
    {
        public WinCheckPwdCsrAccountVM() { }

        private string accountPass;

        public string AccountPass
        {
            get { return accountPass; }
            set
            {
                accountPass = value;
                RaisePropertyChanged("AccountPass");
            }
        }

    }
}
