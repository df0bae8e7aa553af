/*
 * Keeps a CsrAccount list for a share allocation view and offers it to a searchable, paged picker.
 * The list starts from DataCoach's CsrAccount data and is kept current from single-account events.
 * AccountCallback returns one filtered page at a time.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 股份调拨
    /// </summary>
    public partial class UcShareAllocation : UserControl
    {
        public UcShareAllocation()
        {
            InitializeComponent();
            this.DataContext = new UcShareAllocationVM();
        }
    }

    public class UcShareAllocationVM : BaseViewModel
    {
        private int shareVolume;
        private CsrAccount csrAccount;

        public RelayCommand UF20toUFTAllCommand { get; set; }

        public RelayCommand UF20toUFTCommand { get; set; }

        public RelayCommand UFTtoUF20Command { get; set; }

        public RelayCommand UFTtoUFAllCommand { get; set; }

        public RelayCommand RefreshPositionCommand { get; set; }

        public RelayCommand RefreshFlowCommand { get; set; }

        public CallBackCommand AccountCallback { get; set; }

        public int ShareVolume { get { return shareVolume; } set { Set(() => ShareVolume, ref shareVolume, value); } }
        public CsrAccount CsrAccount { get { return csrAccount; } set { Set(() => CsrAccount, ref csrAccount, value); } }
        public List<CsrAccount> CsrAccountList { get; set; }

        public UcShareAllocationVM() 
        {
            InitCommand();
            // OnCsrAccountSingle edits this list in place.
            CsrAccountList = DataCoach.Instance.GetDataList<CsrAccount>();

            DataCoach.Instance.SubSingleEvent<CsrAccount>(OnCsrAccountSingle,false);
            AccountCallback = new CallBackCommand(DoAccountCallback);
        }

        private System.Collections.IList DoAccountCallback(string filter, int pageNum, int pageSize)
        {
            string _filter = filter?.ToUpper();
            // The filter is uppercased once, and an empty filter returns every account. Otherwise
            // an account matches on its ID text, its name, or the uppercased result of
            // Chinese2Spell.FirstPY on its name. Paging is zero-based: pageNum 1 with pageSize 10
            // returns items 10 to 19.
            return CsrAccountList.Where(i => _filter.IsEmpty()
            || i.AccountID.ToString().Contains(_filter)
            || i.AccountName.Contains(_filter)
            || Chinese2Spell.FirstPY(i.AccountName).ToUpper().Contains(_filter))
            .Skip(pageNum * pageSize)
            .Take(pageSize)
            .ToList();
        }

        void InitCommand() 
        {
            
        }

        /// <summary>
        /// 资管账户变动
        /// </summary>
        /// <param name="newItem"></param>
        /// <param name="arg2"></param>
        private void OnCsrAccountSingle(CsrAccount newItem, DataOp? arg2)
        {
            if (newItem == null)
            {
                return;
            }
            // Accounts are matched by AccountID. A known account is replaced at the same index, so
            // its position in the picker stays the same, and a new one is appended.
            var findItem = CsrAccountList.FirstOrDefault(i => i.AccountID == newItem.AccountID);
            if (findItem == null)
            {
                CsrAccountList.Add(newItem);
            }
            else
            {
                var index = CsrAccountList.IndexOf(findItem);
                CsrAccountList.Remove(findItem);
                CsrAccountList.Insert(index, newItem);
            }
        }
    }
}
