/*
 * Hosts the execute-instruction panel, giving it a UcExecuteInstructVM built with a reference back
 * to this control.
 */
using GALRETRA.UI.Controls.Models;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// ExecuteInstruct.xaml 的交互逻辑
    /// </summary>
    public partial class UcExecuteInstruct : MessageMenuUserControl
    {
        public UcExecuteInstruct()
        {
            InitializeComponent();
            this.DataContext = new UcExecuteInstructVM(this);
        }
    }
}
