/*
 * Code-behind for a margin-account prepaid order view. It binds a PrepaidViewModel for the Margin
 * account type and limits the date picker's displayed range to tomorrow through twenty days ahead.
 */
using GALRETRA.UI.Utility;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 预埋单
    /// </summary>
    public partial class PrepaidMarginView : UserControl
    {
        public PrepaidMarginView()
        {
            InitializeComponent();
            this.DataContext = new PrepaidViewModel(GALRETRA.UI.Structs.AccountType.Margin);
            this.dpr.DisplayDateStart = DateTime.Now.AddDays(1);
            this.dpr.DisplayDateEnd = DateTime.Now.AddDays(20);
            
        }

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
