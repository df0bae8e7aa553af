/*
 * Code-behind for a window that creates its own FutureMoveEditViewModel, passing itself in, and
 * disposes that view model when the window closes.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    using CSS;
    using GALRETRA.UI.Controls.ViewModel;
    using GALRETRA.UI.Structs;
    using System;

    public partial class FutureMoveEditView : WindowBase
    {
        public FutureMoveEditView()
        {
            InitializeComponent();
            DataContext = new FutureMoveEditViewModel(this);
        }

        protected override void OnClosed(EventArgs e)
        {
            (DataContext as FutureMoveEditViewModel).Dispose();
            base.OnClosed(e);
        }
    }
}
