/*
 * Drives a basket screen with a basket list, the selected basket and that basket's detail rows.
 * The list is filled from the appointment center's cache at construction and after each data
 * synchronization. It is replaced by pushed basket batches and emptied on the clear event, while
 * detail pushes only trigger a re-read of the cached details. Setting SelectedItem always
 * re-filters the details by basket name, so every path that picks a basket also refreshes the
 * details. The order command opens a modal order window for the selected basket.
 */
using Prism.Commands;
using DotNetty.ProCli;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using GALRETRA.Plugin.Appoint;
using GALRETRA.APPOINT.Proto;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls
{
    public class AppointBasketViewModel : BaseViewModel
    {
        public AppointBasketViewModel()
        {
            QueryCommand = new DelegateCommand<object>(OnQuery);
            OrderCommand = new DelegateCommand<object>(OnOrder);
            AppointCenter.Instance.Subscribe<AppointBasketEx>(OnSubscribe);
            AppointCenter.Instance.Subscribe<AppointBasketDetailEx>(OnSubscribeDetails);

            AppointCenter.Instance.OnSynchronizeDataEnd += () =>
            {
                Get();
            };
            AppointCenter.Instance.OnClear += Instance_OnClear;
            Get();
        }

        private void Instance_OnClear()
        {
            // OnClear may be raised off the UI thread, so clearing is marshalled to the
            // dispatcher; a new empty list notifies the view, and clearing the selection empties
            // the details.
            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
            {
                ItemsSource = new List<AppointBasketEx>();
                SelectedItem = null;
            }));
        }

        #region QueryCommand
        public ICommand QueryCommand { get; private set; }
        private void OnQuery(object o)
        {
            // Only asks for fresh baskets and basket orders; the results come back through the
            // subscriptions set up in the constructor.
            AppointCenter.Instance.AsynQueryBasket();
            AppointCenter.Instance.AsynQueryBasketOrder();
        }
        #endregion

        #region OrderCommand
        public ICommand OrderCommand { get; private set; }
        #endregion

        private void Get()
        {
            // Invoke blocks the caller until the UI thread has replaced the list, unlike the
            // BeginInvoke used by the push handlers.
            DispatcherHelper.UIDispatcher.Invoke(new Action(() =>
            {
                var values = AppointCenter.Instance.Get<AppointBasketEx>();
                if (!values.IsNullOrEmpty())
                {
                    ItemsSource = new List<AppointBasketEx>(values);
                    // Selecting the first basket also loads its details through the SelectedItem
                    // setter.
                    SelectedItem = ItemsSource.First();
                }
                else
                {
                    // New empty lists are assigned so the view is notified; clearing in place
                    // would leave the list reference unchanged.
                    ItemsSource = new List<AppointBasketEx>();
                    ItemsDetails = new List<AppointBasketDetailEx>();
                    SelectedItem = null;
                }
            }));
        }

        private void OnSubscribeDetails(AppointBasketDetailEx[] obj)
        {
            // The pushed details are not used directly; the whole cached detail set is filtered
            // again for the current basket.
            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
            {
                SetBasketDetails();
            }));
        }

        private void OnSubscribe(AppointBasketEx[] obj)
        {
            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
            {
                ItemsSource = obj.ToList();
                // An empty push empties the list but keeps the previous selection and its detail
                // rows.
                if (ItemsSource != null && ItemsSource.Count > 0)
                {
                    SelectedItem = ItemsSource[0];
                }
            }));
        }

        private void OnOrder(object o)
        {
            if (SelectedItem is null)
            {
                return;
            }
            // The order window builds its own BasketOrderViewModel. Setting Content on it fills
            // the expiry choices before the modal dialog opens.
            BasketOrderView window = new BasketOrderView();
            window.Owner = System.Windows.Application.Current.MainWindow;
            var vm = (window.DataContext as BasketOrderViewModel);
            vm.Content = SelectedItem;
            window.ShowDialog();
        }

        private void SetBasketDetails()
        {
            // A new empty list first means an empty cache or null selection leaves no rows from a
            // previous basket, and the view is notified.
            ItemsDetails = new List<AppointBasketDetailEx>();
            var source = AppointCenter.Instance.Get<AppointBasketDetailEx>();
            if (source.IsNullOrEmpty())
            {
                return;
            }
            if (SelectedItem is null)
            {
                ItemsDetails.Clear();
                return;
            }

            // Details match by basket name only, so for a selected basket named X every cached
            // detail row whose BasketName is X is kept.
            ItemsDetails = new List<AppointBasketDetailEx>(source.Where(x => x.Item.BasketName == SelectedItem.Item.BasketName));
        }

        #region ItemsSource
        List<AppointBasketEx> itemsSource;
        public List<AppointBasketEx> ItemsSource
        {
            get
            {
                if (itemsSource is null)
                {
                    itemsSource = new List<AppointBasketEx>();
                }
                return itemsSource;
            }
            set
            {
                Set(() => ItemsSource, ref itemsSource, value);
            }
        }
        #endregion

        #region SelectedItem
        AppointBasketEx selectedItem;
        public AppointBasketEx SelectedItem
        {
            get { return selectedItem; }
            set
            {
                Set(() => SelectedItem, ref selectedItem, value);
                // Runs after every assignment, even one that sets the same basket again, so the
                // details always follow the current cache.
                SetBasketDetails();
            }
        }
        #endregion


        #region ItemsDetails
        List<AppointBasketDetailEx> itemsDetails;
        public List<AppointBasketDetailEx> ItemsDetails
        {
            get
            {
                if (itemsDetails is null)
                {
                    itemsDetails = new List<AppointBasketDetailEx>();
                }
                return itemsDetails;
            }
            set
            {
                Set(() => ItemsDetails, ref itemsDetails, value);
            }
        }
        #endregion


    }
}
