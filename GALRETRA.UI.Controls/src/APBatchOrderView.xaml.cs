/*
 * Code-behind for a WindowBase window. It passes the window itself into its view model and binds
 * that view model as the data context.
 */
namespace GALRETRA.UI.Controls;

using DotNetty.ProCli;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
/// <summary>
/// APBatchOrderView.xaml 的交互逻辑
/// 约券字段详细描述
/// </summary>
public partial class APBatchOrderView : WindowBase
{
    public APBatchOrderView()
    {
        InitializeComponent();

        DataContext = new APBatchOrderViewModel(this);
    }
}
