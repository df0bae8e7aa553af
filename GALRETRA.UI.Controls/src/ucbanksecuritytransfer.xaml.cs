/*
 * Code-behind for the bank-to-securities transfer control: once the XAML is loaded, each instance
 * gets its own new UcBankSecurityTransferVM as DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.CSS;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api.impl;
using GALRETRA.UI.Net;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public partial class UcBankSecurityTransfer : UserControl
    {
        public UcBankSecurityTransfer()
        {
            InitializeComponent();
            DataContext = new UcBankSecurityTransferVM();
        }
    }
}
