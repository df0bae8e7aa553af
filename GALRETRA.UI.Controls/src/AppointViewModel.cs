/*
 * Top-level model for the appointment screen: it owns three AppointStockViewModel instances, one
 * each for the single, scatter and self lists. It exposes commands to query data, open the
 * signature window and start AppointCenter. After a login response it requests orders, basket
 * orders, period and signature data. It requests the appointment, basket and self lists only when
 * no appointment data is cached yet.
 */
using GALRETRA.UI.Structs;
using GALRETRA.UI.CSS;
using Prism.Commands;
using System;
using System.Threading;
using System.Windows.Input;
using GALRETRA.UI.Utility;
using GALRETRA.Plugin.Appoint;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class AppointViewModel : BaseViewModel
    {
        private AppointStockViewModel singleModel;
        private AppointStockViewModel scatterModel;
        private AppointStockViewModel selfModel;

        /// <summary>
        /// Subscribes to login responses before creating the child models; each child subscribes to
        /// AppointCenter itself and loads any cached data at once.
        /// </summary>
        public AppointViewModel()
        {
            AppointCenter.Instance.OnLoginResponsed += Instance_OnLoginResponsed;
            QueryCommand = new DelegateCommand<object>(OnQuery);
            SingleModel = new AppointStockViewModel(AppointStockType.Single);
            ScatterModel = new AppointStockViewModel(AppointStockType.Scatter);
            SelfModel = new AppointStockViewModel(AppointStockType.Self);
            QueryOrderCommand = new DelegateCommand<object>(OnQueryOrder);
            SignatureCommand = new DelegateCommand<object>(OnSignature);
            LoginCommand = new DelegateCommand<object>(OnLogin);
        }

        public ICommand SignatureCommand { get; private set; }

        /// <summary>
        /// Shows the signature window modally over the main window, blocking until it closes.
        /// </summary>
        void OnSignature(object o)
        {
            var view = new SignatureView();
            view.Owner = Application.Current.MainWindow;
            view.ShowDialog();
        }

        public ICommand LoginCommand { get; private set; }

        /// <summary>
        /// The same login as the view's Loaded: connects unless the channel is up; the login
        /// request goes out once the channel is there.
        /// </summary>
        void OnLogin(object o)
        {
            AppointCenter.Instance.Start();
        }

        public ICommand QueryCommand { get; private set; }

        public AppointStockViewModel SingleModel
        {
            get
            {
                return singleModel;
            }
            set
            {
                Set(() => SingleModel, ref singleModel, value);
            }
        }

        public AppointStockViewModel ScatterModel
        {
            get
            {
                return scatterModel;
            }
            set
            {
                Set(() => ScatterModel, ref scatterModel, value);
            }
        }

        public AppointStockViewModel SelfModel
        {
            get
            {
                return selfModel;
            }
            set
            {
                Set(() => SelfModel, ref selfModel, value);
            }
        }

        public ICommand QueryOrderCommand { get; private set; }

        /// <summary>
        /// Runs on whatever thread AppointCenter raises the event on, and the 200 ms sleep blocks
        /// that thread before the queries go out. The list queries are skipped when appointment
        /// data is already cached, so a repeated login keeps the existing lists and only refreshes
        /// orders and related data.
        /// </summary>
        private void Instance_OnLoginResponsed()
        {
            Thread.Sleep(200);
            AppointCenter.Instance.AsynQueryOrder();
            AppointCenter.Instance.AsynQueryBasketOrder();
            AppointCenter.Instance.AsynQueryExPeriod();
            AppointCenter.Instance.AsynQuerySignature();
            if (AppointCenter.Instance.Get<AppointStockEx>().IsNullOrEmpty())
            {
                AppointCenter.Instance.AsynQueryAppoint();
                AppointCenter.Instance.AsynQueryBasket();
                AppointCenter.Instance.AsynQuerySelf();
            }
        }


        /// <summary>
        /// Refreshes the three list sources; the child models pick up the results through their own
        /// subscriptions.
        /// </summary>
        private void OnQuery(object o)
        {
            AppointCenter.Instance.AsynQuerySelf();
            AppointCenter.Instance.AsynQueryBasket();
            AppointCenter.Instance.AsynQueryAppoint();
        }

        /// <summary>
        /// Refreshes order data only and leaves the cached stock lists as they are.
        /// </summary>
        private void OnQueryOrder(object o)
        {
            AppointCenter.Instance.AsynQueryOrder();
            AppointCenter.Instance.AsynQueryBasketOrder();
            AppointCenter.Instance.AsynQueryExPeriod();
        }
    }
}
