/*
 * Shows collateral securities in a grid. The view model subscribes to pushed EX_CollateralSecurity
 * lists, appends each list to the Coach cache, and projects into ItemsSource the entries that pass
 * the symbol filter and whose Status is not 3. A filter change rebuilds the grid from Coach
 * without caching the data again.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcCollateralSecurity.xaml 的交互逻辑
    /// </summary>
    public partial class UcCollateralSecurity : UserControl
    {
        public UcCollateralSecurity()
        {
            InitializeComponent();
            DataContext = new UcCollateralSecurityVM(datagrid);
        }
    }

    class UcCollateralSecurityVM : BaseHistoryViewModel<CollateralSecurity>
    {
        public UcCollateralSecurityVM(DataGrid dataGrid) : base(dataGrid)
        {
            // Starts with an empty list so FilterChange and the handler can Clear and AddRange
            // before any data has arrived.
            ItemsSource = new List<CollateralSecurity>();
            DataCoach.Instance.SubEvent<EX_CollateralSecurity>((value) => { OnTRXCollateralSecurityList(value); });

        }

        public override string ExportName
        {
            get
            {
                return "担保券";
            }
        }

        public override object KeySelector(CollateralSecurity arg)
        {
            return arg.TRXCollateralSecurity.Symbol;
        }

        /// <summary>
        /// No query is sent here, because rows reach the grid through the subscription, so the
        /// search simply reports success.
        /// </summary>
        protected override bool DoSearchCommand()
        {
            return true;
        }

        protected override void FilterChange(string filter)
        {
            // Clearing first matters because the replay below appends; without it every filter
            // change would duplicate the rows.
            ItemsSource.Clear();
            OnTRXCollateralSecurityList(Coach.Cast<EX_CollateralSecurity>().ToList(), true);
        }

        /// <summary>
        /// When isRefrush is true, obj is already in Coach and only the projection runs. A null
        /// list skips everything but still releases the loading indicator.
        /// </summary>
        private void OnTRXCollateralSecurityList(List<EX_CollateralSecurity> obj, bool isRefrush = false)
        {
            if (obj != null)
            {
                if (isRefrush == false)
                {
                    Coach.AddRange(obj);
                }
                // Example: with Filter "60", symbols "600000" and "000001" keep only the first. An
                // empty filter keeps every entry whose Status is not 3.
                ItemsSource.AddRange(obj.Cast<EX_CollateralSecurity>().Where(i => (Filter.IsEmpty() || i.Symbol.Contains(Filter)) && i.Status != (com.cytatix.jalratra.common.netcomm.proto.SecurityStatus)3).Select(i => new CollateralSecurity()
                {
                    TRXCollateralSecurity = i
                }));
                // A new list raises the change notification after the in-place append.
                ItemsSource = ItemsSource.ToList();
            }
            LoadingView.Release(nameof(SearchCommand));
        }
    }
}
