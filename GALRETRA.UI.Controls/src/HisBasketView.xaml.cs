/*
 * Shows basket orders from past days. The user control creates its own HisBasketViewModel as
 * DataContext. QueryCommand sends a QueryBasketHisRequest for the chosen date range through
 * AppointCenter, waits for the reply and replaces ItemsSource with the wrapped results.
 */
using GALRETRA.APPOINT.Proto;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using Prism.Commands;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// HisBasketView.xaml 的交互逻辑
    /// </summary>
    public partial class HisBasketView : UserControl
    {
        public HisBasketView()
        {
            InitializeComponent();
            this.DataContext = new HisBasketViewModel();
        }
    }

    public class HisBasketViewModel : BaseViewModel
    {
        public HisBasketViewModel()
        {
            QueryCommand = new DelegateCommand<object>(OnQuery);

            // The default range runs from ten days ago through yesterday, both at the current time
            // of day, which the query later drops.
            Start = DateTime.Now.AddDays(-10);
            End = DateTime.Now.AddDays(-1);
        }

        DateTime? end;
        public DateTime? End
        {
            get { return end; }
            set { Set(() => End, ref end, value); }
        }


        DateTime? start;
        public DateTime? Start
        {
            get { return start; }
            set { Set(() => Start, ref start, value); }
        }

        public System.Windows.Input.ICommand QueryCommand { get; private set; }
        public List<BasketOrderInfoEx> ItemsSource
        {
            get { return itemsSource; }
            set { Set(() => ItemsSource, ref itemsSource, value); }
        }
        List<BasketOrderInfoEx> itemsSource;

        private void OnQuery(object o)
        {
            // Both dates are required; an empty date stops the query with a message box.
            if(!(Start.HasValue&&End.HasValue))
            {
                MessageBox.Show("请输入起始和结束时间!");
                return;
            }

            QueryBasketHisRequest request = new QueryBasketHisRequest();
            // Dates become yyyyMMdd integers, so only the calendar day is sent and later days
            // compare greater.
            request.Start = int.Parse(Start.Value.ToString("yyyyMMdd"));
            request.End = int.Parse(End.Value.ToString("yyyyMMdd"));
            // The call waits for the reply, with 6000 passed as the timeout, so the calling UI
            // thread is held meanwhile.
            QueryBasketHisResponse response = AppointCenter.Instance.Request<QueryBasketHisResponse>(request, 6000);
            List<BasketOrderInfoEx> items = new List<BasketOrderInfoEx>();
            foreach (var item in response.Details)
            {
                items.Add(new BasketOrderInfoEx(item));
            }

            // A new list is assigned rather than filled, so the binding sees a single property
            // change.
            ItemsSource = items;
        }
    }
}
