/*
 * Acts as the single point of access to the product groups, keyed by AccountType. The constructor
 * creates both tables, loads every stored group sorted by Sort and builds each group's items from
 * one shared query of saved items. The indexer hands out a group collection for a type, creating
 * an empty one when needed, and hooks up renumbering. Add and Remove keep the in-memory
 * collections and the durable store in step.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;

namespace GALRETRA.UI.Controls
{
    public class ProductGroupManager : NotifyPropertyChanged
    {
        /// <summary>
        /// Created lazily on first access to Instance, which is when the tables are created and
        /// loaded.
        /// </summary>
        static ProductGroupManager instance;

        public static ProductGroupManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ProductGroupManager();
                }
                return instance;
            }
        }

        List<ProductGroupItem> productGroupItemList;

        Dictionary<AccountType, DispatcherObservableCollection<ProductGroup>> ProductGroupList = new Dictionary<AccountType, DispatcherObservableCollection<ProductGroup>>();

        private ProductGroupManager()
        {
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<ProductGroup>();
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<ProductGroupItem>();
            // Account types that have no stored groups get no entry here. The indexer creates an
            // entry when one is first read.
            ProductGroupList = SqliteHelper.Instance(DBFileType.Durable).QueryList<ProductGroup>()
                .GroupBy(i => i.AccountType)
                .ToDictionary(i => i.Key, i => i.OrderBy(j => j.Sort).ToDispatcherObservableCollection());
            // All saved items are read once. Each group picks out its own items by ForeignID.
            var productGroupItemList = SqliteHelper.Instance(DBFileType.Durable).QueryList<ProductGroupItem>().OrderBy(i => i.Sort).ToList();
            foreach (var item in ProductGroupList.Values)
            {
                foreach (var productGroup in item)
                {
                    productGroup.CreateProductGroupItemList(productGroupItemList);
                }
            }
        }

        public List<ProductGroupItem> ProductGroupItemList
        {
            get => productGroupItemList;
            set => Set(() => ProductGroupItemList, ref productGroupItemList, value);
        }

        public DispatcherObservableCollection<ProductGroup> this[AccountType accountType]
        {
            get
            {
                if (ProductGroupList == null)
                {
                    ProductGroupList = new Dictionary<AccountType, DispatcherObservableCollection<ProductGroup>>();
                }
                if (!ProductGroupList.ContainsKey(accountType))
                {
                    ProductGroupList.Add(accountType, new DispatcherObservableCollection<ProductGroup>());
                }
                var data = ProductGroupList[accountType];
                // Removing the handler before adding it keeps exactly one subscription, however
                // often the indexer is read.
                data.CollectionChanged -= ProductGroups_CollectionChanged;
                data.CollectionChanged += ProductGroups_CollectionChanged;
                return data;
            }
        }

        public void Add(ProductGroup productGroup)
        {
            // Uses the dictionary directly, so it throws KeyNotFoundException unless the
            // constructor or the indexer has already created the collection for this AccountType.
            ProductGroupList[productGroup.AccountType].Add(productGroup);
            // Passing null gives every account of this type a new item that starts unchecked with
            // ratio 1.
            productGroup.CreateProductGroupItemList(null);
            SqliteHelper.Instance(DBFileType.Durable).Add(productGroup);
        }

        public void Init()
        {

        }

        public void Remove(ProductGroup productGroup)
        {
            ProductGroupList[productGroup.AccountType].Remove(productGroup);
            SqliteHelper.Instance(DBFileType.Durable).Delete(productGroup);
            // Also deletes the group's items, so no stored items keep a ForeignID that points at
            // the removed group.
            SqliteHelper.Instance(DBFileType.Durable).DeleteList(productGroup.ProductGroupItemList);
        }

        private void ProductGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // After a change, each group's Sort is set to its index and saved. For example,
            // removing the first of three groups gives the remaining two Sorts 0 and 1.
            var data = sender as DispatcherObservableCollection<ProductGroup>;
            if (data != null)
            {
                foreach (var item in data)
                {
                    item.Sort = data.IndexOf(item);
                    SqliteHelper.Instance(DBFileType.Durable).Update(item);
                }
            }
        }
    }
}
