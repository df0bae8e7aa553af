using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.HotKey;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// ucmargintrade.xaml 的交互逻辑
    /// </summary>
    public partial class UcMarginTrade : UserControl
    {
        public UcMarginTrade()
        {
            DataContext = new UcMarginTradeVM();
            InitializeComponent();
            Focus();

            // The handler is attached only while the control is loaded, so the manager does not
            // keep the control alive after it leaves the visual tree.
            Loaded += (s, e) =>
            {
                HotKeyManager.Instance.KeyDownEvent -= Instance_KeyDownEvent;
                HotKeyManager.Instance.KeyDownEvent += Instance_KeyDownEvent;
            };
            Unloaded += (s, e) => HotKeyManager.Instance.KeyDownEvent -= Instance_KeyDownEvent;
        }

        /// <summary>
        /// Every hotkey from the shared manager lands here; only CreditTradeRepayCash belongs to
        /// this panel, and the others are left to the views that handle them.
        /// </summary>
        private void Instance_KeyDownEvent(object sender, HotKeySetting hotKeySetting)
        {
            if (hotKeySetting == HotKeySetting.CreditTradeRepayCash)
            {
                (DataContext as UcMarginTradeVM).SelectedMarginTradeType = Side.BUY;
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }
    }
}
