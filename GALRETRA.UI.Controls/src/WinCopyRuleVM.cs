/*
 * Backs a dialog that copies a risk rule either to global scope or to a chosen product. Setting
 * RskRule derives the account Type from the rule's type. The Save and Cancel commands close the
 * window they receive by setting its DialogResult, and Save first rewrites the rule's product
 * fields.
 */
namespace GALRETRA.UI.Controls
{
    using CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using System;
    using System.Linq;
    using System.Windows;

    public class WinCopyRuleVM : BaseViewModel
    {
        public WinCopyRuleVM(RskRule rskRule)
        {
            RskRule = rskRule;
            SaveCommand = new RelayCommand<Window>(DoSave);
            CancelCommand = new RelayCommand<Window>(DoCancel);
        }



        RskRule rskRule;
        public RskRule RskRule
        {
            get { return rskRule; }
            set
            {
                Set(() => RskRule, ref rskRule, value);
                // A null rule leaves Type as it was. Future and Option map to their own account
                // types, and every other rule type, Security included, maps to Stock.
                if (rskRule != null)
                {
                    if (rskRule.RuleType == RuleType.Future)
                    {
                        Type = AccountType.Future;
                    }
                    else if (rskRule.RuleType == RuleType.Option)
                    {
                        Type = AccountType.Option;
                    }
                    else
                    {
                        Type = AccountType.Stock;
                    }
                }
            }
        }

        bool copyToGlobal = true;
        public bool CopyToGlobal
        {
            get { return copyToGlobal; }
            set { Set(() => CopyToGlobal, ref copyToGlobal, value); }
        }

        private void DoSave(Window obj)
        {
            // Global copies ignore any selected Product and detach the rule from a product.
            if (CopyToGlobal)
            {
                RskRule.ProductID = -1;
                RskRule.CsrProduct = null;
            }
            else
            {
                // Without a selected product the dialog stays open and only a toast is shown.
                if (Product == null)
                {
                    Toast.Show("请选择产品");
                    return;
                }
                // Looks up the cached CsrProduct by the selected item's ProductID. When none
                // matches, CsrProduct becomes null, ProductID keeps its previous value, and the
                // dialog still closes with true.
                RskRule.CsrProduct = DataCoach.Instance.GetData<CsrProduct>().FirstOrDefault(x => x.ProductID == Product.Product.ProductID);
                if (RskRule.CsrProduct != null)
                {
                    RskRule.ProductID = RskRule.CsrProduct.ProductID;
                }
            }
            obj.DialogResult = true;
        }

        private void DoCancel(Window obj)
        {
            obj.DialogResult = false;
        }

        ProductListItem product;
        public ProductListItem Product
        {
            get { return product; }
            set { Set(() => Product, ref product, value); }
        }

        AccountType type;
        public AccountType Type
        {
            get { return type; }
            set { Set(() => Type, ref type, value); }
        }

        public RelayCommand<Window> SaveCommand { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }
    }
}
