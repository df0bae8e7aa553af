/*
 * Opens a modal editor for a product and, if the user confirms, sends the product to the server.
 * Show builds the window, which binds a WinAddCsrProductVM built from the product and the window
 * itself. Depending on the editor type, it then adds the product or uploads the change while a
 * loading view is shown.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinAddCsrProduct.xaml 的交互逻辑
    /// </summary>
    public partial class WinAddCsrProduct : WindowBase
    {
        readonly WinAddCsrProductVM vm;
        public WinAddCsrProduct(CsrProduct csrProduct, EditorType editorType)
        {
            InitializeComponent();
            vm = new WinAddCsrProductVM(csrProduct, this);
            DataContext = vm;
            Title = $"{editorType.GetDescription()}产品";
        }

        public static void Show(CsrProduct csrProduct, EditorType editorType)
        {
            WinAddCsrProduct win = new WinAddCsrProduct(csrProduct, editorType);
            win.ShowDialog();
            // Data is sent only when the dialog returned true. A false or null result skips both
            // server calls.
            if (win.DialogResult == true)
            {
                // Editor types other than Add and Modify send nothing.
                switch (editorType)
                {
                    case EditorType.Add:
                        HttpChannel.AddCsrProduct(csrProduct);
                        break;
                    case EditorType.Modify:
                        LoadingView.Show(title => HttpChannel.UploadCsrProduct(csrProduct), "正在修改", nameof(WinAddCsrProduct), 1, 5000);
                        break;
                }
            }
        }
    }
}
