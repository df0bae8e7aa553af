/*
 * Builds the XAML-defined balance view and binds it to a UcHistoryBalanceVM that is handed the
 * history_balance grid.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System.Windows.Controls;
using GALRETRA.UI.Utility;
using Microsoft.Win32;
using System.Windows;
using Microsoft.Win32.SafeHandles;
using System.Windows.Markup;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCHistoryBalance.xaml 的交互逻辑
    /// </summary>
    public partial class UcHistoryBalance : UserControl
    {

        public UcHistoryBalance()
        {
            InitializeComponent();
             // The grid must exist before it is passed on, so InitializeComponent runs first.
             DataContext = new UcHistoryBalanceVM(history_balance);
        }
    }
}
