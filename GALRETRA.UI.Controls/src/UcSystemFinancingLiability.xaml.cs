/*
 * Builds the control's XAML-defined components and then sets a new UcSystemFinancingLiabilityVM as
 * its data context, so the view's bindings resolve against that view model.
 */
using com.galretra.api.impl;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Utility;
using NPOI.XSSF.UserModel;
using Prism.Commands;
using Prism.Mvvm;
using System.Windows;
using System.Windows.Controls;
using static GALRETRA.UI.CSS.LoadingView;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcSystemFinancingLiability.xaml 的交互逻辑
    /// </summary>
    public partial class UcSystemFinancingLiability : UserControl
    {
        public UcSystemFinancingLiability()
        {
            InitializeComponent();
            this.DataContext = new UcSystemFinancingLiabilityVM();
        }

    }
}
