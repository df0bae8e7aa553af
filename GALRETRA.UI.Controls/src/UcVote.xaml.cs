/*
 * Vote panel control that sets a new UcVoteVM as its own DataContext.
 */
using System.Windows.Controls;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcVote.xaml 的交互逻辑
    /// </summary>
    public partial class UcVote : UserControl
    {
        public UcVote()
        {
            InitializeComponent();
            this.DataContext = new UcVoteVM();
        }
    }
}
