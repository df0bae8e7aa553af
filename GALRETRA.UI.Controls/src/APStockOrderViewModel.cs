/*
 * Shows a list of appointment orders that starts from the cached orders and grows as order updates
 * are pushed. Construction subscribes to pushes and then loads the cache. Both paths go through
 * one set of order IDs, so an order already shown is not added again. Pushed batches are applied
 * on the UI dispatcher and inserted at the top. The query command only asks the center for a fresh
 * order query, and its results arrive through the same subscription.
 */
using DotNetty.ProCli;
using GALRETRA.APPOINT.Proto;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Principal;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public class APStockOrderViewModel : BaseViewModel
    {
        public APStockOrderViewModel()
        {
            AppointCenter.Instance.Subscribe<OrderInfoEx>(OnOrderInfoChanged);
            QueryCommand = new DelegateCommand<object>(OnQuery);
            Get();
        }

        #region QueryCommand
        public ICommand QueryCommand { get; private set; }

        private void OnQuery(object o)
        {
            AppointCenter.Instance.AsynQueryOrder();
        }
        #endregion

        #region ItemsSource
        ObservableCollection<OrderInfoEx> itemsSource;
        public ObservableCollection<OrderInfoEx> ItemsSource
        {
            get
            {
                if (itemsSource is null)
                {
                    itemsSource = new ObservableCollection<OrderInfoEx>();
                }
                return itemsSource;
            }
            set
            {
                Set(() => ItemsSource, ref itemsSource, value);
            }
        }

        /// <summary>
        /// Holds the order IDs already in the list. The cache load and the pushes share it, so each
        /// ID shows once and later updates for that ID are ignored.
        /// </summary>
        HashSet<string> orderIds = new HashSet<string>();

        #endregion

        private void OnOrderInfoChanged(OrderInfoEx[] obj)
        {
            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
            {
                foreach (var item in obj)
                {
                    if (orderIds.Add(item.Item.OrderID))
                    {
                        // Each new order goes to index 0, so a batch [A, B] ends up as B, A above
                        // the older rows.
                        ItemsSource.Insert(0,item);
                    }
                }
            }));
        }


        private void Get()
        {
            var values = AppointCenter.Instance.Get<OrderInfoEx>();
            if (!values.IsNullOrEmpty())
            {
                var source = new List<OrderInfoEx>();

                foreach (var item in values)
                {
                    if (orderIds.Add(item.Item.OrderID))
                    {
                        source.Add(item);
                    }
                }

                ItemsSource = new ObservableCollection<OrderInfoEx>(source);
            }
        }
    }
}
