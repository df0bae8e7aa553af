/*
 * Container view model for the risk template tabs. It holds one page view model per tab and the
 * selected tab index. The constructor starts the page view models on a background task and returns
 * at once.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UcRiskTemplateVM : BaseViewModel
    {
        private int tabSelectedIndex;
        private UcRiskTemplateFutureVM ucRiskTemplateFutureVM;
        private UcRiskTemplateOptionVM ucRiskTemplateOptionVM;
        private UcRiskTemplateStockVM ucRiskTemplateStockVM;
        private UcRiskTemplateProductVM ucRiskTemplateProductVM;
        public UcRiskTemplateVM()
        {
            // The four page properties stay null until this task assigns them, and each assignment
            // raises a change notification so bindings pick it up.
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    this.UcRiskTemplateStockVM = new UcRiskTemplateStockVM();
                    this.UcRiskTemplateOptionVM = new UcRiskTemplateOptionVM();
                    this.UcRiskTemplateFutureVM = new UcRiskTemplateFutureVM();
                    this.UcRiskTemplateProductVM = new UcRiskTemplateProductVM();
                }
                catch (System.Exception e)
                {
                    // An exception in one constructor skips the remaining ones, which then stay
                    // null; the error is only logged.
                    AppLog.ShellLogger.Error(e);
                }
            });
        }

        public UcRiskTemplateProductVM UcRiskTemplateProductVM { get => ucRiskTemplateProductVM; set => Set(() => UcRiskTemplateProductVM, ref ucRiskTemplateProductVM, value); }
        public int TabSelectedIndex { get => tabSelectedIndex; set => Set(() => TabSelectedIndex, ref tabSelectedIndex, value); }

        public UcRiskTemplateFutureVM UcRiskTemplateFutureVM { get => ucRiskTemplateFutureVM; set => Set(() => UcRiskTemplateFutureVM, ref ucRiskTemplateFutureVM, value); }

        public UcRiskTemplateOptionVM UcRiskTemplateOptionVM { get => ucRiskTemplateOptionVM; set => Set(() => UcRiskTemplateOptionVM, ref ucRiskTemplateOptionVM, value); }

        public UcRiskTemplateStockVM UcRiskTemplateStockVM { get => ucRiskTemplateStockVM; set => Set(() => UcRiskTemplateStockVM, ref ucRiskTemplateStockVM, value); }
    }
}
