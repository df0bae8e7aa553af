/*
 * Models a named group of account-and-product items for one AccountType and keeps its item list in
 * step with the account data and the durable SQLite store. CreateProductGroupItemList builds the
 * items from every matching CsrAccount and carries saved settings over from earlier items. When
 * the item list is replaced, the change handler moves from the old collection to the new one. Any
 * change to the current list then renumbers each item's Sort to its position and writes each item
 * back, so the stored order follows the on-screen order.
 */
using Chloe.Annotations;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 合约组
    /// </summary>
    [Table]
    public class ProductGroup
    {
        /// <summary>
        /// 唯一标识ID
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string ID { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Leaves ID as a fresh GUID and AccountType at its default value.
        /// </summary>
        public ProductGroup()
        {

        }

        public ProductGroup(string name, AccountType accountType)
        {
            Name = name;
            AccountType = accountType;
        }

        /// <summary>
        /// Marked as a key column together with ID.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public AccountType AccountType { get; set; }

        public string Name { get; set; }

        private DispatcherObservableCollection<ProductGroupItem> productGroupItemList;

        [NotMapped]
        public DispatcherObservableCollection<ProductGroupItem> ProductGroupItemList
        {
            get => productGroupItemList;
            set
            {
                // Detaching from the old collection stops it from renumbering and saving items
                // that no longer belong to this group.
                if (productGroupItemList != null)
                {
                    productGroupItemList.CollectionChanged -= ProductGroupItemList_CollectionChanged;
                }
                productGroupItemList = value;
                if (value != null)
                {
                    value.CollectionChanged += ProductGroupItemList_CollectionChanged;
                }
            }
        }

        public int Sort { get; set; }

        /// <summary>
        /// Builds one item per account of this group's AccountType. A saved item with the same
        /// account, product and group ID keeps its checked flag, ratio and sort. Any other item
        /// starts unchecked with ratio 1 and is written at once. A null list makes every item new.
        /// </summary>
        public void CreateProductGroupItemList(List<ProductGroupItem> produtcGroupItemList)
        {
            ProductGroupItemList = DataCoach.Instance.GetDataList<CsrAccount>()
                .Where(i => i.AccountType == AccountType)
                .Select(i =>
                {
                    // Saved items are matched on account, product and this group's ID, so items of
                    // other groups that share an account are never taken over.
                    ProductGroupItem productGroupItem = produtcGroupItemList?.FirstOrDefault(j => j.AccountID == i.AccountID && j.ProductID == i.ProductID && j.ForeignID == ID)
                            ?? null;
                    ProductGroupItem newProductGroupItem = new ProductGroupItem(false)
                    {
                        AccountID = i.AccountID,
                        ProductID = i.ProductID,
                        ForeignID = ID,
                        Sort = productGroupItem?.Sort ?? 0
                    };
                    if (productGroupItem != null)
                    {
                        // The Set methods raise change notifications but skip the setters'
                        // database write, so copying saved values causes no extra Update.
                        newProductGroupItem.SetIsChecked(productGroupItem.IsChecked);
                        newProductGroupItem.SetProportion(productGroupItem.Proportion);
                    }
                    else
                    {
                        // This branch is reached for each account when the list passed in is null,
                        // as it is when a group has just been added.
                        SqliteHelper.Instance(DBFileType.Durable).Delete(newProductGroupItem);
                        SqliteHelper.Instance(DBFileType.Durable).Add(newProductGroupItem);
                    }
                    return newProductGroupItem;
                }).OrderBy(i => i.Sort).ToDispatcherObservableCollection();
        }

        /// <summary>
        /// Runs on every add, remove or move and sets every Sort again. For example, moving the
        /// item at index 2 to index 0 gives Sorts 0, 1, 2 in the new order, and all three are
        /// updated.
        /// </summary>
        private void ProductGroupItemList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (!ProductGroupItemList.IsEmpty())
            {
                foreach (var item in ProductGroupItemList)
                {
                    item.Sort = ProductGroupItemList.IndexOf(item);
                    SqliteHelper.Instance(DBFileType.Durable).Update(item);
                }
            }
        }
    }
}
