/*
 * Display model for one trade report that resolves related reference data from DataCoach: product
 * and account, stock object and name, order report and user. Product and Stock are cached, and
 * they are reset or refilled when a different TRXTradeReport is assigned, whereas CsrProduct,
 * OrderReport and User are looked up on every read.
 */
using System;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Framework
{
    public class TradeReport : BaseViewModel
    {
        public CsrProduct CsrProduct
        {
            get
            {
                // Not cached, unlike Product; an unknown TradeUnit gives null.
                return DataCoach.Instance.GetProductByTradeUnit(TRXTradeReport.TradeUnit);
            }
        }
        /// <summary>
        /// Concatenates trade unit, symbol, side and market with no separator to form a grouping
        /// key.
        /// </summary>
        public string Group => $"{TRXTradeReport.TradeUnit}{TRXTradeReport.Symbol}{TRXTradeReport.Side}{TRXTradeReport.Market}";
        public Tuple<CsrProduct, CsrAccount> Product
        {
            get
            {
                if (product != null)
                    return product;
                var account = DataCoach.Instance.GetAccount(TRXTradeReport.TradeUnit);
                // A missing account or product returns null without caching, so the lookup is
                // retried on the next read.
                if (account == null)
                    return product;
                var csrProduct = DataCoach.Instance.GetProduct(account.ProductID);
                if (csrProduct != null)
                    product = new Tuple<CsrProduct, CsrAccount>(csrProduct, account);
                return product;
            }
        }
        public string ProductName
        {
            get
            {
                // Formats as ShortName(AccountID): a short name Alpha with account 8801 gives
                // "Alpha(8801)".
                if (Product != null)
                    return $"{Product.Item1?.ShortName}({Product.Item2?.AccountID})";
                return string.Empty;
            }
        }
        private Tuple<CsrProduct, CsrAccount> product;
        private object stock;
        public object Stock
        {
            get
            {
                // The lazy lookup also sets StockName as a side effect, and a null report leaves
                // Stock as it is.
                if (stock != null || TRXTradeReport == null)
                    return stock;
                var data = BusinessHelper.GetOrderObject(TRXTradeReport.Market, TRXTradeReport.Symbol);
                stock = data.Item1;
                StockName = data.Item2;
                return stock;
            }
            set
            {
                Set(() => Stock, ref stock, value);
            }
        }
        private string stockName;
        public string StockName
        {
            get
            {
                return stockName;
            }
            set
            {
                Set(() => StockName, ref stockName, value);
            }
        }
        private com.galretra.api.TRXTradeReport _TRXTradeReport;
        public com.galretra.api.TRXTradeReport TRXTradeReport
        {
            get { return _TRXTradeReport; }
            set
            {
                if (_TRXTradeReport != value)
                {
                    Set(() => TRXTradeReport, ref _TRXTradeReport, value);
                    // Clearing the cached product makes Product resolve again for the new report's
                    // trade unit.
                    product = null;
                    OnTRXTradeReportChanged();
                }
                // Reading Stock here runs its lazy lookup when it is empty, so the explicit lookup
                // below happens only if that also left Stock null. Assigning the same report again
                // still reaches this check.
                if (Stock != null || value == null)
                    return;
                var data = BusinessHelper.GetOrderObject(value.Market, value.Symbol);
                Stock = data.Item1;
                StockName = data.Item2;
            }
        }

        public com.galretra.api.TRXOrderReport OrderReport
        {
            get
            {
                return DataCoach.Instance.GetOrderReport(TRXTradeReport.OrderID);
            }
        }

        public CsrUser User
        {
            get
            {
                // Searches every user for a UserID equal to ClientID on each read, and returns
                // null when none matches.
                return DataCoach.Instance.GetDataList<CsrUser>().FirstOrDefault(i => i.UserID == TRXTradeReport.ClientID);
            }
        }

        private void OnTRXTradeReportChanged()
        {
            if (TRXTradeReport == null)
                return;
            var data = BusinessHelper.GetOrderObject(TRXTradeReport.Market, TRXTradeReport.Symbol);
            Stock = data.Item1;
            StockName = data.Item2;
        }
    }
}
