/*
 * Lists contract extension records from earlier days. The control builds a HisExPeriodViewModel as
 * its own DataContext. Its QueryCommand turns the Start and End dates into a
 * QueryExPeriodHisRequest, sends it through AppointCenter, blocks for the answer and wraps each
 * detail in an ExPeriodDetailEx for ItemsSource.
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
    /// HisExPeriodView.xaml 的交互逻辑
    /// </summary>
    public partial class HisExPeriodView : UserControl
    {
        public HisExPeriodView()
        {
            InitializeComponent();
            this.DataContext = new HisExPeriodViewModel();
        }
    }

    public class HisExPeriodViewModel : BaseViewModel
    {
        public HisExPeriodViewModel()
        {
            QueryCommand = new DelegateCommand<object>(OnQuery);

            // The initial range is ten days back up to yesterday. The time part of DateTime.Now is
            // kept here but ignored when the request is built.
            Start = DateTime.Now.AddDays(-10);
            End = DateTime.Now.AddDays(-1);
        }


        DateTime? start;
        public DateTime? Start
        {
            get { return start; }
            set { Set(() => Start, ref start, value); }
        }


        DateTime? end;
        public DateTime? End
        {
            get { return end; }
            set { Set(() => End, ref end, value); }
        }

        List<ExPeriodDetailEx> itemsSource;

        public List<ExPeriodDetailEx> ItemsSource
        {
            get { return itemsSource; }
            set { Set(() => ItemsSource, ref itemsSource, value); }
        }

        public System.Windows.Input.ICommand QueryCommand { get; private set; }


        private void OnQuery(object o)
        {
            // The query runs only when both dates have values; otherwise a message box asks for
            // them.
            if (!(Start.HasValue && End.HasValue))
            {
                MessageBox.Show("请输入起始和结束时间!");
                return;
            }

            QueryExPeriodHisRequest request = new QueryExPeriodHisRequest();
            // Each date is formatted as yyyyMMdd and parsed into an int, which drops the time and
            // keeps day order as numeric order.
            request.Start = int.Parse(Start.Value.ToString("yyyyMMdd"));
            request.End = int.Parse(End.Value.ToString("yyyyMMdd"));
            // Synchronous request with 6000 given as the timeout; the UI waits until it returns.
            QueryExPeriodHisResponse response = AppointCenter.Instance.Request<QueryExPeriodHisResponse>(request, 6000);
            List<ExPeriodDetailEx> items = new List<ExPeriodDetailEx>();
            foreach (var item in response.Details)
            {
                items.Add(new ExPeriodDetailEx(item));
            }

            // Replacing the whole list raises one change notification for ItemsSource.
            ItemsSource = items;
        }
    }
}
