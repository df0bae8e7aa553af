/*
 * Shows a modal dialog for returning borrowed securities on a batch of margin-debit contracts, and
 * sends one repay request per contract once the user confirms. Show turns an empty selection into
 * a toast and false; otherwise it builds the view, whose constructor hands the contracts to
 * BatchBondRepayViewModel as its data context. The view model wraps each contract in a
 * RepayMarginDebit with a proposed quantity. Its two commands take the window so they can set its
 * DialogResult, which Show returns.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public partial class BatchBondRepayView : WindowBase
    {
        public BatchBondRepayView(IEnumerable<Framework.TraMarginDebit> traMarginDebits)
        {
            this.InitializeComponent();
            this.DataContext = new BatchBondRepayViewModel(traMarginDebits);
        }

        public static bool Show(IEnumerable<Framework.TraMarginDebit> traMarginDebits)
        {
            // An empty selection never opens the window, and the caller gets false just as if the
            // dialog had been cancelled.
            if (traMarginDebits.IsEmpty())
            {
                Toast.Show("未勾选任何可还券合约,融券合约需要T+1才能归还");
                return false;
            }
            else
            {
                var model = new BatchBondRepayView(traMarginDebits);
                // A null dialog result counts as not confirmed.
                return model.ShowDialog() ?? false;
            }
        }
    }

    public class BatchBondRepayViewModel
    {
        public BatchBondRepayViewModel(IEnumerable<Framework.TraMarginDebit> traMarginDebits)
        {
            this.SureCommand = new RelayCommand<WindowBase>(DoSureCommand);
            this.CancelCommand = new RelayCommand<WindowBase>(DoCancelCommand);
            // Each row starts from the contract's ContractDayQty and records the held quantity of
            // the same symbol, trade unit and market, or 0 when DataCoach has no such position.
            this.RepayMarginDebitList = traMarginDebits.Select(i => new RepayMarginDebit()
            {
                Content = i,
                LatestQty = Framework.DataCoach.Instance.GetPostion(i.TRXUISecurityLiability.Symbol, i.TRXUISecurityLiability.TradeUnit, i.TRXUISecurityLiability.Market)?.LatestQty ?? 0,
                RepayCount = i.TRXUISecurityLiability.ContractDayQty
            }).ToList();

            foreach(var i in this.RepayMarginDebitList)
            {
                // Caps the proposal at what is held: ContractDayQty 1,000 with LatestQty 600 gives
                // 600, and no position gives 0, which DoSureCommand then skips.
                i.RepayCount = System.Math.Min(i.RepayCount, i.LatestQty);
            }
        }

        public RelayCommand<WindowBase> CancelCommand { get; set; }

        /// <summary>
        /// 可还券列表
        /// </summary>
        public List<RepayMarginDebit> RepayMarginDebitList { get; set; }

        public RelayCommand<WindowBase> SureCommand { get; set; }

        private void DoCancelCommand(WindowBase obj)
        {
            obj.DialogResult = false;
        }

        private void DoSureCommand(WindowBase obj)
        {
            // Rows whose RepayCount is not above zero send nothing, and the toast below counts
            // with the same filter.
            foreach (var i in this.RepayMarginDebitList.Where(i => i.RepayCount > 0))
            {
                Net.HttpChannel.CreditSecurityRepay(new com.galretra.api.impl.TRXCreditSecurityRepayRequest()
                {
                    ContractID = i.Content.TRXUISecurityLiability.ContractCode,
                    CreditPositionType = i.Content.TRXUISecurityLiability.PositionType,
                    Market = i.Content.TRXUISecurityLiability.Market,
                    Quantity = i.RepayCount,
                    StockAccount = i.Content.TRXUISecurityLiability.StockAccount,
                    Symbol = i.Content.TRXUISecurityLiability.Symbol,
                    TradeUnit = i.Content.TRXUISecurityLiability.TradeUnit
                });
            }

            obj.DialogResult = true;
            Toast.Show($"还券{this.RepayMarginDebitList.Count(i=>i.RepayCount>0)}条,已下单");
        }
    }

    public class RepayMarginDebit
    {
        public long LatestQty { get; internal set; }
        public Framework.TraMarginDebit Content { get; set; }
        public long RepayCount { get; set; }
    }
}
