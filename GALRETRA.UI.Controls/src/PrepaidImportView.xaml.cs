/*
 * Code-behind for a dialog window that binds to a PrepaidImportViewModel. Callers pass in the
 * items and the account through SetDataSource, show the window, and then read the outcome through
 * GetResult. Both calls forward to the view model that the constructor set up.
 */
using GALRETRA.UI.CSS;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;


namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// PrepaidImportView.xaml 的交互逻辑
	/// </summary>
	public partial class PrepaidImportView : WindowBase
    {
        public PrepaidImportView()
        {
            InitializeComponent();
            this.DataContext = new PrepaidImportViewModel(this);
            // The window is built before this line, so the dpr picker exists here. Its shown range
            // is tomorrow through 20 days ahead, counted from the clock when the window is built.
            dpr.DisplayDateStart = DateTime.Now.AddDays(1);
            dpr.DisplayDateEnd = DateTime.Now.AddDays(20);
            
        }


        public void SetDataSource(List<PrepaidImportItem> basketLegTemplates,int accountId)
        {
            ((PrepaidImportViewModel)DataContext).SetDataSource(basketLegTemplates, accountId);
        }

        public bool GetResult()
        {
            return ((PrepaidImportViewModel)DataContext).Result;
        }
    }
}
