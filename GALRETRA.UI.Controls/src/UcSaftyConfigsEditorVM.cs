/*
 * Backs the safety-rule editor dialog and edits the given EX_SaftyConfigs object in place. Picking
 * an account writes its id into the config, and saving only checks that an account is set before
 * closing the dialog with true. Two paged lookup callbacks feed the pickers. Products come from
 * all known products, while accounts are limited to the chosen product and to accounts with no
 * safety config yet. In edit mode the account and its product are preloaded from the config's
 * AccountID.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    class UcSaftyConfigsEditorVM : BaseViewModel
    {
        CsrAccount account;
        bool isAdd;
        CsrProduct product;
        EX_SaftyConfigs saftyConfigs;
        public UcSaftyConfigsEditorVM(EX_SaftyConfigs saftyConfigs, EditorType editorType)
        {
            this.SaftyConfigs = saftyConfigs;
            this.IsAdd = editorType == EditorType.Add;
            SaveCommand = new RelayCommand<Window>(win => {
                var errorMsg = CheckData(this.SaftyConfigs);
                if (!errorMsg.IsEmpty())
                {
                    Toast.Show(errorMsg);
                }
                else
                {
                    win.DialogResult = true;
                }
            });
            if (!IsAdd)
            {
                // Assigning Account also writes its id back into the config through the setter,
                // and the product comes from that account.
                Account = DataCoach.Instance.GetAccount(saftyConfigs.AccountID);
                Product = DataCoach.Instance.GetProduct(Account.ProductID);
            }

            this.CancelCommand = new RelayCommand<Window>(win => win.DialogResult = false);
            this.AccountCallBack = new CallBackCommand(DoAccountCallBack);
            this.ProductCallBack = new CallBackCommand(DoProductCallBack);
        }

        public CsrAccount Account
        {
            get { return account; }
            // Clearing the account sets AccountID to 0, which CheckData then rejects.
            set { Set(() => Account, ref account, value); SaftyConfigs.AccountID = value == null ? 0 : value.AccountID; }
        }
        public CallBackCommand AccountCallBack { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }
        public bool IsAdd
        {
            get { return isAdd; }
            set { Set(() => IsAdd, ref isAdd, value); }
        }
        public CsrProduct Product
        {
            get { return product; }
            set { Set(() => Product, ref product, value); }
        }
        public CallBackCommand ProductCallBack { get; set; }
        public EX_SaftyConfigs SaftyConfigs
        {
            get { return saftyConfigs; }
            set { Set(() => SaftyConfigs, ref saftyConfigs, value); }
        }
        public RelayCommand<Window> SaveCommand { get; set; }
        /// <summary>
        /// Returns null when the entry is valid, otherwise the message to show. Only AccountID 0
        /// fails.
        /// </summary>
        private string CheckData(EX_SaftyConfigs item)
        {
            if (item.AccountID == 0)
                return ("交易单元不能为空");
            return null;
        }

        private IList DoAccountCallBack(string filter, int pageNum, int pageSize)
        {
            // Upper-casing the filter and the names makes matching case-insensitive. The FirstPY
            // form of the name is matched too.
            var _filter = filter.ToUpper();
            return DataCoach.Instance.GetData<CsrAccount>().Where(i =>
            {
                // Both unbraced ifs must pass: the account has no safety config yet, and either no
                // product is chosen or the account belongs to it.
                if (!DataCoach.Instance.HasSaftyConfigs(i.AccountID))
                if (Product == null || i.ProductID == Product.ProductID)
                {
                    if (!_filter.IsEmpty())
                    {
                        if (i.AccountID.ToString().Contains(_filter) || i.AccountName?.ToUpper().Contains(_filter) == true || Chinese2Spell.FirstPY(i.AccountName).ToUpper().Contains(_filter))
                            return true;
                    }
                    else
                    {
                        return true;
                    }
                }
                return false;
            }).OrderBy(i => i.AccountID.ToString().IndexOf(_filter)).ThenBy(i => i.AccountName?.ToUpper().IndexOf(_filter)).ThenBy(i => Chinese2Spell.FirstPY(i.AccountName).ToUpper().IndexOf(_filter)).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }

        private IList DoProductCallBack(string filter, int pageNum, int pageSize)
        {
            // Uses the same matching, ranking and paging as the account lookup, but runs over all
            // products with no exclusions.
            var _filter = filter.ToUpper();
            return DataCoach.Instance.GetData<CsrProduct>().Where(i =>
            {
                if (!_filter.IsEmpty())
                {
                    if (i.ProductID.ToString().Contains(_filter) || i.ShortName?.ToUpper().Contains(_filter) == true || Chinese2Spell.FirstPY(i.ShortName).ToUpper().Contains(_filter))
                        return true;
                }
                else
                {
                    return true;
                }
                return false;
            }).OrderBy(i => i.ProductID.ToString().IndexOf(_filter)).ThenBy(i => i.ShortName?.ToUpper().IndexOf(_filter)).ThenBy(i => Chinese2Spell.FirstPY(i.ShortName).ToUpper().IndexOf(_filter)).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }


    }
}
