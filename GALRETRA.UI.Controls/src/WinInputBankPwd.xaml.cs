/*
 * Modal dialog that asks for a bank password for a trade unit and returns it to the caller. Show
 * builds the window and its view model, blocks in ShowDialog, and returns BankPwd only when
 * DialogResult is true. OkCommand sets that result on the window passed to it as parameter, and
 * any other way of closing yields null.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinInputBankPwd.xaml 的交互逻辑
    /// </summary>
    public partial class WinInputBankPwd : WindowBase
    {
        readonly WinInputBankPwdVM vm;

        public WinInputBankPwd(CsrAccount csrAccount)
        {
            InitializeComponent();
            this.vm = new WinInputBankPwdVM(csrAccount);
            this.DataContext = this.vm;
        }

        /// <summary>
        /// 资金转帐密码输入框
        /// </summary>
        /// <param name="csrAccount"></param>
        /// <returns></returns>
        public static string Show(CsrAccount csrAccount)
        {
            var win = new WinInputBankPwd(csrAccount);
            // ShowDialog blocks until the window closes, so DialogResult is final when it is
            // checked below.
            win.ShowDialog();

            if (win.DialogResult == true)
            {
                return win.vm.BankPwd;
            }
            else
            {
                return null;
            }

        }
    }

    public class WinInputBankPwdVM : BaseViewModel
    {
        string bankPwd;
        public string BankPwd
        {
            get => bankPwd;
            set => this.Set(() => this.BankPwd, ref this.bankPwd, value);
        }

        CsrAccount csrAccount;
        public CsrAccount CsrAccount { get => csrAccount; set => this.Set(() => this.CsrAccount, ref this.csrAccount, value); }

        public RelayCommand<System.Windows.Window> OkCommand { get; set; }

        public WinInputBankPwdVM(CsrAccount csrAccount)
        {
            this.CsrAccount = csrAccount;

            this.OkCommand = new RelayCommand<System.Windows.Window>(win =>
            {
                // Setting DialogResult on a modal window closes it, which ends the ShowDialog call
                // in Show.
                win.DialogResult = true;
            });
        }
    }
}
