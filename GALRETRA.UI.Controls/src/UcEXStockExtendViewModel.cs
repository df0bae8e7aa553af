/*
 * Shows extended security data. A search only asks HttpChannel for it and returns true at once.
 * The rows arrive later through the DataCoach subscription made in the constructor, and
 * OnEXStockExtend sorts each delivered list by Symbol and releases the SearchCommand loading
 * entry.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Controls
{

    public class UcEXStockExtendViewModel : BaseHistoryViewModel<EX_Stock_Extend>
    {
        public UcEXStockExtendViewModel(System.Windows.Controls.DataGrid dataGrid) : base(dataGrid)
        {
            DataCoach.Instance.SubEvent<EX_Stock_Extend>((e) => OnEXStockExtend(e));
        }
        public override string ExportName => "证券扩展信息";


        protected override bool DoSearchCommand()
        {
            HttpChannel.GetExStockExtend();
            return true;
        }
        protected override void FilterChange(string filter)
        {
        }
        /// <summary>
        /// Supplies Symbol as each row's key to the base class.
        /// </summary>
        public override object KeySelector(EX_Stock_Extend arg)
        {
            return arg.Symbol;
        }
        private void OnEXStockExtend(List<EX_Stock_Extend> list)
        {
            ItemsSource = list.OrderBy(i => i.Symbol).ToList();
            LoadingView.Release("SearchCommand");
        }
    }
}
