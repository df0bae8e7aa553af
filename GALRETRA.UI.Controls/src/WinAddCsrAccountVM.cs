/*
 * Backs the trading-unit editor dialog: it holds the edited CsrAccount, the choice lists the view
 * binds to, and visibility flags for futures, option and app-info fields. The constructor resolves
 * the account's process from DataCoach, works out the first visibilities, creates the commands and
 * fills the lists. It then subscribes to the account's PropertyChanged so that changing the type
 * or process recomputes those visibilities. DoSave checks the fields in a fixed order and stops at
 * the first failure with a toast. It clears fields that belong to hidden sections and only then
 * sets DialogResult to true, which the window's Show relies on before sending anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class WinAddCsrAccountVM : BaseViewModel
    {

        /// <summary>
        /// Desk codes supplied by the caller; this initial empty list is replaced by the caller's
        /// list in the constructor. DoSave uses it when adding, as a first screen for a duplicate
        /// fund account.
        /// </summary>
        private readonly List<string> accountDeskCodeList = new List<string>();

        private DispatcherObservableCollection<AccountType> accountTypeCollection;
        private DispatcherObservableCollection<AccountStatus> accountStatusCollection;
        private CsrAccount csrAccount;
        private Visibility futVisible = Visibility.Collapsed;
        private bool isEnabled = true;
        private bool isPassWord;
        private Visibility optVisible = Visibility.Collapsed;
        private DispatcherObservableCollection<SysTradeProcess> ownerProcessCollection;
        private Visibility appInfoVisibility= Visibility.Collapsed;
        private Visibility tradeAddressVisibility;
       public  List<bool> BoolList { get; set; } = new List<bool>();
        public List<Currency> CurrencyList { get; set; } =new List<Currency>();

        public WinAddCsrAccountVM(CsrAccount csrAccount, List<SysTradeProcess> ownerProcessList, List<AccountType> existAccountTypeList, EditorType editorType,List<string> list)
        {
            // Fixed choices, false then true, exposed for binding.
            BoolList = new List<bool> { false, true };
            EditorType = editorType;
            accountDeskCodeList = list;
            // SysTradeProcess is re-resolved from the cached data by ProcessID before anything
            // reads it. If no cached process matches, it becomes null, and InitProperty later
            // falls back to the first owner process.
            csrAccount.SysTradeProcess = DataCoach.Instance.GetData<SysTradeProcess>().FirstOrDefault(x => x.ProcessID == csrAccount.ProcessID);
            CsrAccount = csrAccount;

            FutVisible = CsrAccount.AccountType == AccountType.Future ? Visibility.Visible : Visibility.Collapsed;
            SetAppInfoVisibility();
            OptVisible = CsrAccount.AccountType == AccountType.Option ? Visibility.Visible : Visibility.Collapsed;
            // The password flag starts as the inverse of IsPassChecked, so an account that is
            // already checked starts with it off.
            IsPassWord = !csrAccount.IsPassChecked;

            // Both init calls run before the handler below is attached, so the default process set
            // in InitProperty does not trigger the handler; InitProperty therefore calls
            // SetAppInfoVisibility itself.
            InitCommand();
            InitProperty(ownerProcessList, existAccountTypeList);

            // Keeps the visibilities in step with edits. A type change recomputes the futures,
            // option, app-info and trade-address flags. A process change recomputes only app-info
            // and trade-address, because only app-info depends on the desk.
            CsrAccount.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(CsrAccount.AccountType))
                {
                    FutVisible = (sender as CsrAccount)?.AccountType == AccountType.Future ? Visibility.Visible : Visibility.Collapsed;
                    OptVisible = (sender as CsrAccount)?.AccountType == AccountType.Option ? Visibility.Visible : Visibility.Collapsed;
                    SetAppInfoVisibility();
                }

                if (e.PropertyName == nameof(CsrAccount.SysTradeProcess))
                {
                    SetAppInfoVisibility();
                }
            };
        }

        /// <summary>
        /// 账号状态
        /// </summary>
        public DispatcherObservableCollection<AccountStatus> AccountStatusCollection
        {
            get => accountStatusCollection;
            set
            {
                accountStatusCollection = value;
                RaisePropertyChanged(nameof(AccountStatusCollection));
            }
        }

        /// <summary>
        /// 账号类型
        /// </summary>
        public DispatcherObservableCollection<AccountType> AccountTypeCollection
        {
            get => accountTypeCollection;
            set
            {
                accountTypeCollection = value;
                RaisePropertyChanged(nameof(AccountTypeCollection));
            }
        }

        public RelayCommand<Window> CancelCommand { get; set; }

        public CsrAccount CsrAccount
        {
            get => csrAccount;
            set => Set(() => CsrAccount, ref csrAccount, value);
        }

        public EditorType EditorType { get; set; }

        public Visibility FutVisible
        {
            get => futVisible;
            set => Set(() => FutVisible, ref futVisible, value);
        }
        public Visibility AppInfoVisibility
        {
            get => appInfoVisibility;
            set => Set(() => AppInfoVisibility, ref appInfoVisibility, value);
        }

        public Visibility TradeAddressVisibility
        {
            get => tradeAddressVisibility;
            set => Set(() => TradeAddressVisibility, ref tradeAddressVisibility, value);
        }

        public bool IsEnabled
        {
            get => isEnabled;
            set => Set(() => IsEnabled, ref isEnabled, value);
        }

        public bool IsPassWord
        {
            get => isPassWord;
            set => Set(() => IsPassWord, ref isPassWord, value);
        }

        public Visibility OptVisible
        {
            get => optVisible;
            set => Set(() => OptVisible, ref optVisible, value);
        }

        public DispatcherObservableCollection<SysTradeProcess> OwnerProcessCollection
        {
            get => ownerProcessCollection;
            set
            {
                ownerProcessCollection = value;
                RaisePropertyChanged(nameof(OwnerProcessCollection));
            }
        }

        public RelayCommand<Window> SaveCommand { get; set; }

        /// <summary>
        /// App info is shown for futures accounts, or when the process's desk has type CICC_HKFIX;
        /// a missing process looks up desk ID 0. The trade address depends only on the futures
        /// type. For example, an option account on a CICC_HKFIX desk shows app info but hides the
        /// trade address.
        /// </summary>
        private void SetAppInfoVisibility()
        {
            var desk = DataCoach.Instance.GetDesk(CsrAccount.SysTradeProcess?.DeskID ?? 0);
            AppInfoVisibility = CsrAccount.AccountType == AccountType.Future ||
                                (desk != null && desk.DeskType == DeskType.CICC_HKFIX)
                ? Visibility.Visible
                : Visibility.Collapsed;
            TradeAddressVisibility = CsrAccount.AccountType == AccountType.Future
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        /// <summary>
        /// Setting DialogResult to false closes the modal window, so Show sends nothing.
        /// </summary>
        private void DoCancel(Window obj)
        {
            obj.DialogResult = false;
        }

        private void DoSave(Window obj)
        {
            //1.交易通道不为空
            if (CsrAccount.ProcessID == 0)
            {
                Toast.Show("[交易通道]不能为空");
                return;
            }

            //2.交易单元名称不能为空
            if (string.IsNullOrWhiteSpace(CsrAccount.AccountName))
            {
                Toast.Show("[交易单元名称]不能为空");
                return;
            }

            //3.账号类型不能为空
            if (CsrAccount.AccountType == 0)
            {
                Toast.Show("[账号类型]不能为空");
                return;
            }

            //4.连接地址不能为空
            if (CsrAccount.BindIPAndMac.IsEmpty())
            {
                Toast.Show("[连接地址]不能为空");
                return;
            }

            // The trade address is required only for futures accounts, the same condition under
            // which TradeAddressVisibility shows it.
            if (CsrAccount.AccountType == AccountType.Future && CsrAccount.FutTradeUrl.IsEmpty())
            {
                Toast.Show("[交易地址]不能为空");
                return;
            }

            // The fund-account checks run only when adding; in Modify mode the code is not checked
            // at all.
            if (EditorType == EditorType.Add)
            {
                //5.资金账号不能为空
                if (string.IsNullOrWhiteSpace(CsrAccount.AccountDeskCode))
                {
                    Toast.Show("[资金账号]不能为空");
                    return;
                }


                //6.账号不能重复（状态为正常情况下）
                if (accountDeskCodeList.Any(i => i == CsrAccount.AccountDeskCode))
                {
                    var data = DataCoach.Instance.GetData<CsrAccount>();
                    if (data != null && data.Any(x => x.AccountDeskCode == CsrAccount.AccountDeskCode && x.AccountStatus == AccountStatus.Normal))
                    {
                        Toast.Show($"[资金账号({CsrAccount.AccountDeskCode})]已经被占用");
                        return;
                    }
                }
            }

            // Fields in hidden sections are cleared, so values typed before a type or process
            // change are not saved with the account.
            if (AppInfoVisibility == Visibility.Collapsed)
            {
                CsrAccount.FutAppId = null;
                CsrAccount.FutAuthCode = null;
            }

            if (TradeAddressVisibility == Visibility.Collapsed)
            {
                CsrAccount.FutTradeUrl = null;
            }
            // A true DialogResult closes the dialog and tells Show to add or upload the account.
            obj.DialogResult = true;
        }


        private void InitCommand()
        {
            SaveCommand = new RelayCommand<Window>(DoSave);
            CancelCommand = new RelayCommand<Window>(DoCancel);
        }

        private void InitProperty(List<SysTradeProcess> ownerProcessList, List<AccountType> existAccountTypeList)
        {
            // Starts from every AccountType value and removes those already in use. Values that
            // are not present are simply not removed.
            AccountTypeCollection = new DispatcherObservableCollection<AccountType>((AccountType[])Enum.GetValues(typeof(AccountType)));
            if (existAccountTypeList != null && existAccountTypeList.Count > 0)
            {
                foreach (var t in existAccountTypeList)
                {
                    AccountTypeCollection.Remove(t);
                }
            }

            AccountStatusCollection = new DispatcherObservableCollection<AccountStatus>((AccountStatus[])Enum.GetValues(typeof(AccountStatus)));

            // Currency choices offered for binding leave out Unknown.
            CurrencyList = this.Enums<Currency>().Where(i => i != Currency.Unknown).ToList();

            OwnerProcessCollection = new DispatcherObservableCollection<SysTradeProcess>(ownerProcessList);
            // When the process could not be resolved, the first owner process becomes the default.
            // Visibilities are recomputed by hand because the change handler is not attached yet.
            if (OwnerProcessCollection.Count > 0 && CsrAccount.SysTradeProcess == null)
            {
                CsrAccount.SysTradeProcess = OwnerProcessCollection[0];
                SetAppInfoVisibility();
            }
        }
    }
}
