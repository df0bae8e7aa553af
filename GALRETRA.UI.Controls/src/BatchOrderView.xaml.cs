/*
 * Dialog for batch orders of one extra trading type. On load it asks for an Excel file, parses it
 * into basket legs behind a loading view and binds them as the view model. Confirming checks every
 * leg and, if all pass, sends each leg as its own order, then closes the dialog.
 */
namespace GALRETRA.UI.Controls {
    using CSS;
    using Framework;
    using Microsoft.Win32;
    using Net;
    using Structs;
    using System.Linq;
    using System.Windows;
    using Utility;

    public partial class BatchOrderView : WindowBase {
        private readonly com.galretra.api.impl.TRXExtraTradingRequestType extraTrading;

        public BatchOrderView(com.galretra.api.impl.TRXExtraTradingRequestType extraTrading) {
            this.InitializeComponent();
            // The title combines the batch prefix with the trading type's description.
            this.Title = "批量" + extraTrading.GetDescription();
            this.extraTrading = extraTrading;
            this.Loaded += this.BatchOrderView_Loaded;
        }

        public BatchOrderViewModel VM { get; private set; }

        public static void Show(com.galretra.api.impl.TRXExtraTradingRequestType extraTrading) {
            var win = new BatchOrderView(extraTrading);
            win.ShowDialog();
        }

        private void BatchOrderView_Loaded(object sender, RoutedEventArgs e) {
            string path = null;
            if (path == null) {
                var openDlg = new OpenFileDialog {
                    DefaultExt = "*.xlsx",
                    AddExtension = true,
                    Filter = "Microsoft Excel 文件|*.xlsx|Excel 模板|*.xltx|Excel 启用宏的模板|*.xltm",
                    CheckPathExists = true,
                };
                if (openDlg.ShowDialog() == true) {
                    path = openDlg.FileName;
                }
            }

            if (path != null) {
                // Parsing runs inside the loading view; stock symbols in the sheet are resolved
                // through DataCoach.GetStock.
                LoadingView.Show(changTitle => {
                    var res = ExcelHelper.ImportBasket(this, path, ms => {
                        return DataCoach.Instance.GetStock(ms);
                    });
                    // The view model is created and bound through the UI dispatcher helper. If the
                    // file dialog is cancelled, VM stays null and confirming only shows a toast.
                    DispatcherHelper.CheckBeginInvokeOnUI(() => { this.DataContext = this.VM = new BatchOrderViewModel(res.Item2); });
                }, "解析模板");
            }
        }

        /// <summary>
        /// Checks run in order: no view model, no legs, a missing trade unit, a zero price, then a
        /// quantity of zero or less. The first failure shows a toast and sends nothing.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e) {
            if (this.VM == null) {
                Toast.Show("未导入可用批量单");
                return;
            }

            if (this.VM.Legs.IsEmpty()) {
                Toast.Show("批量订单不能为空");
                return;
            }

            if (this.VM.Legs.Any(i => i.AccountID == 0)) {
                Toast.Show("[交易单元]不能为空");
                return;
            }

            if (this.VM.Legs.Any(i => i.Price == 0)) {
                Toast.Show("[委托金额]不能为0");
                return;
            }

            if (this.VM.Legs.Any(i => i.Quantity <= 0)) {
                Toast.Show("[委托数量]不能为0");
                return;
            }

            // One normal order per leg, each carrying the dialog's extra trading type. Results of
            // the send calls are not checked here.
            foreach (var leg in this.VM.Legs) {
                HttpChannel.NormalOrders(new com.galretra.api.TRXSingleOrderEx {
                    CreditPositionType = leg.PositionType,
                    ExtraTradingType = this.extraTrading,
                    Market = leg.MarketType,
                    Price = leg.Price,
                    PriceType = leg.GetPriceType(),
                    Quantity = leg.Quantity,
                    Side = leg.TRXSide,
                    Symbol = leg.Symbol,
                    TradeUnit = leg.AccountID,
                });
            }

            // Setting DialogResult closes the modal dialog opened by Show.
            this.DialogResult = true;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e) {
            this.DialogResult = false;
        }
    }
}
