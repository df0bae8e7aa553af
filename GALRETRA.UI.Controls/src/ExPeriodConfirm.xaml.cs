/*
 * Code-behind for the ExPeriodConfirmView window. It loads the markup and gives a new view model
 * this window so its commands can close it.
 */
using GALRETRA.APPOINT.Proto;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// ExPeriodConfirmView.xaml 的交互逻辑
    /// </summary>
    public partial class ExPeriodConfirmView : WindowBase
    {
        public ExPeriodConfirmView()
        {
            InitializeComponent();
            this.DataContext = new ExPeriodConfirmViewModel(this);
        }
    }
}
