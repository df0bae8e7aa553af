/*
 * Container view model for the security custom-type screen. It holds one child view model each for
 * stocks, options and futures, plus the selected tab index. The children are created on a
 * thread-pool task, so they stay null until that task assigns them through Set, which notifies
 * bindings. If a constructor throws, the error is logged and that child and any later ones stay
 * null.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using static GALRETRA.UI.Utility.AppLog;
using System;
using System.Threading.Tasks;

namespace GALRETRA.UI.Controls
{
    public class UcRiskSecurityCustomTypeVM : BaseViewModel
    {
        public UcRiskSecurityCustomTypeVM()
        {
            Task.Run(() =>
            {
                try
                {
                    RiskStockCustomTypeVM = new RiskStockCustomTypeVM();
                    RiskOptionCustomTypeVM = new RiskOptionCustomTypeVM();
                    RiskFutureCustomTypeVM = new RiskFutureCustomTypeVM();
                }
                catch (Exception ex)
                {
                    ShellLogger.Error(ex);
                }
            });
        }

        private RiskOptionCustomTypeVM riskOptionCustomTypeVM;
        public RiskOptionCustomTypeVM RiskOptionCustomTypeVM
        {
            get { return riskOptionCustomTypeVM; }
            set { Set(() => RiskOptionCustomTypeVM, ref riskOptionCustomTypeVM, value); }
        }

        private RiskStockCustomTypeVM riskStockCustomTypeVM;
        public RiskStockCustomTypeVM RiskStockCustomTypeVM
        {
            get { return riskStockCustomTypeVM; }
            set { Set(() => RiskStockCustomTypeVM, ref riskStockCustomTypeVM, value); }
        }

        private int tabSelectedIndex;
        public int TabSelectedIndex
        {
            get { return tabSelectedIndex; }
            set { Set(() => TabSelectedIndex, ref tabSelectedIndex, value); }
        }

        private RiskFutureCustomTypeVM riskFutureCustomTypeVM;
        public RiskFutureCustomTypeVM RiskFutureCustomTypeVM
        {
            get { return riskFutureCustomTypeVM; }
            set { Set(() => RiskFutureCustomTypeVM, ref riskFutureCustomTypeVM, value); }
        }
    }
}
