/*
 * Wraps a trade report for binding and looks up the security it refers to each time Content is
 * assigned. The account found through the report's TradeUnit decides whether the symbol and market
 * are resolved as an option, a future or a stock. If the report is null or no account matches,
 * Security keeps its previous value.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls.Models
{
    public class TRXTradeReportExt : BaseViewModel
    {
        private object security;
        private com.galretra.api.TRXTradeReport trxTradeReport;

        public TRXTradeReportExt()
        {
        }

        public com.galretra.api.TRXTradeReport Content
        {
            get => trxTradeReport;
            set
            {
                Set(() => Content, ref trxTradeReport, value);
                // SetSecurity runs after the field is stored because it reads trxTradeReport.
                SetSecurity();
            }
        }

        public object Security
        {
            get => security;
            set => Set(() => Security, ref security, value);
        }

        private void SetSecurity()
        {
            if (trxTradeReport == null) return;
            // The report's TradeUnit is used as an account ID, and the account type of the
            // matching product entry picks the lookup below.
            ProductListItem productListItem = TradeProxy.Instance.GetProductListItemByAccountID(trxTradeReport.TradeUnit);
            if (productListItem == null) return;
            if (productListItem.Account.AccountType == GALRETRA.UI.Structs.AccountType.Option)
            {
                Security = DataCoach.Instance.GetOption(trxTradeReport.Symbol, trxTradeReport.Market);
            }
            else if (productListItem.Account.AccountType == GALRETRA.UI.Structs.AccountType.Future)
            {
                Security = DataCoach.Instance.GetFuture(trxTradeReport.Symbol, trxTradeReport.Market);
            }
            else
            {
                // Any account type other than Option or Future is looked up as a stock.
                Security = DataCoach.Instance.GetStock(trxTradeReport.Symbol, trxTradeReport.Market);
            }
            return;
        }
    }
}
