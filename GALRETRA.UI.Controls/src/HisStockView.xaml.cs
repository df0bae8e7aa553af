/*
 * Shows orders from past days. HisStockView sets a new HisStockViewModel as its DataContext.
 * QueryCommand builds a QueryOrderHisRequest from the selected day range, sends it through
 * AppointCenter, waits for the response and publishes each returned detail as an OrderInfoEx in
 * ItemsSource.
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
    /// HisStockView.xaml 的交互逻辑
    /// </summary>
    public partial class HisStockView : UserControl
    {
        public HisStockView()
        {
            InitializeComponent();
            this.DataContext = new HisStockViewModel();
        }
    }

    public class HisStockViewModel : BaseViewModel
    {
        public HisStockViewModel()
        {
            QueryCommand = new DelegateCommand<object>(OnQuery);

            // The range defaults to ten days ago through yesterday, and only the day part is sent
            // later.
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
        public List<OrderInfoEx> ItemsSource
        {
            get { return itemsSource; }
            set { Set(() => ItemsSource, ref itemsSource, value); }
        }
        List<OrderInfoEx> itemsSource;

        private void OnQuery(object o)
        {
            // If either date is missing, a message box is shown and nothing is sent.
            if (!(Start.HasValue && End.HasValue))
            {
                MessageBox.Show("请输入起始和结束时间!");
                return;
            }

            QueryOrderHisRequest request = new QueryOrderHisRequest();
            // The yyyyMMdd text is parsed to an int, giving an eight-digit day number that sorts
            // like the date.
            request.Start = int.Parse(Start.Value.ToString("yyyyMMdd"));
            request.End = int.Parse(End.Value.ToString("yyyyMMdd"));
            // Waits for the reply with 6000 as the timeout argument, holding the calling thread.
            QueryOrderHisResponse response = AppointCenter.Instance.Request<QueryOrderHisResponse>(request, 6000);
            List<OrderInfoEx> items = new List<OrderInfoEx>();
            foreach (var item in response.Details)
            {
                items.Add(new OrderInfoEx(item));
            }

            // The list is swapped as a whole, so the view rebinds once rather than per item.
            ItemsSource = items;
        }
    }
}
