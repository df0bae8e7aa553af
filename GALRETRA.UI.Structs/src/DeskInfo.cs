/*
 * Holds one desk's account id, current, available and withdrawable balances, and system info. Only
 * the account object goes through the base view-model's Set helper.
 */
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Structs
{
    public class DeskInfo : BaseViewModel
    {
        private CsrAccount _csrAccount;
        public int AccountID { get; set; }
        public double AvailableBalance { get; set; }
        public CsrAccount CsrAccount
        {
            get { return _csrAccount; }
            // The other properties are plain auto-properties, so only this one routes through Set.
            set { Set(() => CsrAccount, ref _csrAccount, value); }
        }
        public double CurrentBalance { get; set; }
        public SystemInfo SystemInfo { get; set; }
        public double WithdrawableBalance { get; set; }
    }
}
