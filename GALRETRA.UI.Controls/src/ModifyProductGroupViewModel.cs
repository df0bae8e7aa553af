/*
 * Backs the product-group editor for one account type. It reads that type's group list from
 * ProductGroupManager, adds a group by name after validation, and deletes a group after a Yes/No
 * confirmation. Adds and deletes go through ProductGroupManager, and ProductGroudList is never
 * edited here directly. After each change the selection moves to the affected or first group, and
 * the view shows a toast for every result.
 */
using GALRETRA.UI.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class ModifyProductGroupViewModel : NotifyPropertyChanged
    {

        public ModifyProductGroupViewModel(AccountType accountType) 
        {
            this.AccountType = accountType;
            this.AddProductGroup = new RelayCommand(DoAddProductGroup);
            this.DeleteProductGroup = new RelayCommand<ProductGroup>(DoDeleteProductGroup);
            // The selection starts on the first group, or null when the account type has none.
            this.ProductGroudList = ProductGroupManager.Instance[accountType];
            this.SelectedProductGroud = this.ProductGroudList.FirstOrDefault();
        }

        public AccountType AccountType { get; }

        public RelayCommand AddProductGroup
        {
            get; set;
        }

        public RelayCommand<ProductGroup> DeleteProductGroup
        {
            get; set;
        }

        private string newProductGroupName;
        public string NewProductGroupName
        {
            get
            {
                return newProductGroupName;
            }
            set
            {
                base.Set(() => this.NewProductGroupName, ref newProductGroupName, value);
            }
        }

        public DispatcherObservableCollection<ProductGroup> ProductGroudList { get; set; }
        private ProductGroup selectedProductGroud;
        public ProductGroup SelectedProductGroud
        {
            get
            {
                return selectedProductGroud;
            }
            set
            {
                base.Set(() => this.SelectedProductGroud, ref selectedProductGroud, value);
            }
        }

        private void DoAddProductGroup()
        {
            // The empty-name check runs first, then an exact, case-sensitive name match against
            // this account type's list. Either failure shows a toast and returns, leaving the
            // typed name in place so it can be edited.
            if (this.NewProductGroupName.IsEmpty()) 
            {
                Toast.Show("[产品组名称]不能为空");
                return;
            }

            if (this.ProductGroudList.Contains(i => i.Name == this.NewProductGroupName)) 
            {
                Toast.Show($"产品组名称[{this.NewProductGroupName}]已存在");
                return;
            }

            ProductGroup productGroup = new ProductGroup(this.NewProductGroupName, this.AccountType);
            ProductGroupManager.Instance.Add(productGroup);
            Toast.Show($"产品组[{this.NewProductGroupName}]已新增");
            // The new group becomes the selection, and the input is cleared only after a
            // successful add.
            this.SelectedProductGroud = productGroup;
            this.NewProductGroupName = string.Empty;
        }

        private void DoDeleteProductGroup(ProductGroup obj)
        {
            // Nothing changes unless the user answers Yes.
            var result = MessageBoxEx.Show($"是否删除产品组[{obj.Name}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
            if (result == MessageBoxResult.Yes)
            {
                ProductGroupManager.Instance.Remove(obj);
                Toast.Show($"产品组[{obj.Name}]已删除");
                // After removal the selection falls back to the first group in the list, or null
                // if the list is empty.
                this.SelectedProductGroud = this.ProductGroudList.FirstOrDefault();
            }
        }
    }
}
