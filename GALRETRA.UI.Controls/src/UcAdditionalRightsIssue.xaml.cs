/*
 * Hosts a user control whose data context is a fresh UcAdditionalRightsIssueViewModel, created
 * once per control instance.
 */
using GALRETRA.UI.CSS;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public partial class UcAdditionalRightsIssue : UserControl

    {
        public UcAdditionalRightsIssue()
        {
            this.InitializeComponent();
            this.DataContext = new UcAdditionalRightsIssueViewModel();
        }
    }
}
