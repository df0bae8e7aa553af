/*
 * Lists trade executions (trade reports). The control pushes its AccountType dependency property
 * into the TradeReportViewModel found in its DataContext. On construction the view model stores a
 * filter, subscribes to trade report events, and loads the existing report lists. Each report that
 * passes the filter and has an unseen TradeID is wrapped and inserted at the top of DataSource on
 * the UI thread. Dispose removes the event subscription.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 回报交易详细（成交明细）
    /// </summary>
    public partial class TradeReportView : UserControl
    {
        /// <summary>
        /// Defaults to Stock and binds two-way unless a binding says otherwise.
        /// </summary>
        public static readonly DependencyProperty AccountTypeProperty =
            DependencyProperty.Register("AccountType", typeof(AccountType), typeof(TradeReportView), new FrameworkPropertyMetadata(AccountType.Stock, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, (x, y) =>
            {
                // Runs only when the value changes, and does nothing if the DataContext is not a
                // TradeReportViewModel. A value set before the DataContext is assigned is
                // therefore not pushed later.
                var uc = x as TradeReportView;
                if (uc == null) return;
                var vm = uc.DataContext as TradeReportViewModel;
                if (vm == null) return;
                vm.AccountType = (AccountType)y.NewValue;
            }));

        public TradeReportView()
        {
            InitializeComponent();
        }

        public AccountType AccountType
        {
            get { return (AccountType)GetValue(AccountTypeProperty); }
            set { SetValue(AccountTypeProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
    }

    public class TradeReportViewModel : BaseViewModel, IDisposable
    {
        private long accountId;

        private AccountType accountType;

        public long AccountId
        {
            get { return accountId; }
            set { Set(() => AccountId, ref accountId, value); }
        }

        public AccountType AccountType
        {
            get { return accountType; }
            set { Set(() => AccountType, ref accountType, value); }
        }

        #region 参数

        #region DataSource

        private DispatcherObservableCollection<GALRETRA.UI.Controls.Models.TRXTradeReportExt> dataSource;

        public DispatcherObservableCollection<GALRETRA.UI.Controls.Models.TRXTradeReportExt> DataSource
        {
            get
            {
                // Created lazily, so Refresh and AddTradeReport never see a null collection.
                if (dataSource == null)
                {
                    dataSource = new DispatcherObservableCollection<GALRETRA.UI.Controls.Models.TRXTradeReportExt>();
                }
                return dataSource;
            }
            set { Set(() => DataSource, ref dataSource, value); }
        }

        #endregion DataSource

        #region Filter

        private Func<TRXTradeReport, bool> filter;

        public Func<TRXTradeReport, bool> Filter
        {
            get
            {
                // Defaults to accepting every report, including when the constructor receives null
                // or the setter is given null.
                if (filter == null)
                {
                    filter = x => { return true; };
                }
                return filter;
            }
            set { Set(() => Filter, ref filter, value); }
        }
        #endregion

        #endregion 参数

        /// <summary>
        /// Keyed by TradeID, so each trade appears once even if it comes from both Refresh and the
        /// event.
        /// </summary>
        private readonly ConcurrentDictionary<string, GALRETRA.UI.Controls.Models.TRXTradeReportExt> dicts = new ConcurrentDictionary<string, UI.Controls.Models.TRXTradeReportExt>();

        public TradeReportViewModel(Func<TRXTradeReport, bool> func)
        {
            this.Filter = func;
            // Subscribing before Refresh means reports arriving during the load are not missed.
            // The dictionary drops any that the load also returns.
            DataCoach.Instance.SubSingleEvent<TRXTradeReport>(OnTRXTradeReport);
            Refresh();
        }

        public void Dispose()
        {
            DataCoach.Instance.UnSubSingleEvent<TRXTradeReport>(OnTRXTradeReport);
        }

        public  void Refresh()
        {
            // Both are cleared together, so the dedup map always matches what the list shows.
            dicts.Clear();
            DataSource.Clear();

            var tRXTradeReportList = DataCoach.Instance.GetDataList<TRXTradeReportList>();
            if (tRXTradeReportList == null) return;
            foreach (var itemList in tRXTradeReportList)
            {
                if (itemList == null)
                    continue;
                // Each TRXTradeReportList holds its reports in Trades, and null entries are
                // skipped at both levels.
                foreach (var item in itemList.Trades)
                {
                    if (item == null)
                        continue;
                    AddTradeReport(item);
                }
            }
        }

        private void AddTradeReport(TRXTradeReport tRXTradeReport)
        {
            if (tRXTradeReport == null || !Filter(tRXTradeReport))
            {
                return;
            }

            var reportExt = GetTRXTradeReportExt(tRXTradeReport);

            // If the TradeID is already present, the new report is discarded rather than replacing
            // the stored one.
            if (!dicts.TryAdd(reportExt.Content.TradeID, reportExt)) return;

            // Inserting at index 0 keeps the newest report on top, and the insert is run on the UI
            // thread. During Refresh, later reports end up above earlier ones.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                DataSource.Insert(0, reportExt);
            });
        }

        private GALRETRA.UI.Controls.Models.TRXTradeReportExt GetTRXTradeReportExt(TRXTradeReport tRXTradeReport)
        {
            return new GALRETRA.UI.Controls.Models.TRXTradeReportExt {
                 Content = tRXTradeReport,
            };
        }

        /// <summary>
        /// The DataOp argument is ignored, so every event goes through the add path.
        /// </summary>
        private void OnTRXTradeReport(TRXTradeReport arg1, DataOp? arg2)
        {
            AddTradeReport(arg1);
        }
    }
}
