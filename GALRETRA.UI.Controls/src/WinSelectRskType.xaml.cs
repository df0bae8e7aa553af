/*
 * Modal picker for a risk type, filtered by a rule type and exposed through the static Show
 * method.
 */
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Structs;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinSelectRskType.xaml 的交互逻辑
    /// </summary>
    public partial class WinSelectRskType : WindowBase
    {
        private readonly WinSelectRskTypeVM vm;
        public WinSelectRskType(RuleType ruleType)
        {
            InitializeComponent();
            vm = new WinSelectRskTypeVM(ruleType);
            this.DataContext = vm;
        }

        /// <summary>
        /// 静态显示框，返回选中的风控类型
        /// </summary>
        /// <param name="ruleType"></param>
        /// <returns></returns>
        public static RskType Show(RuleType ruleType)
        {
            WinSelectRskType win = new WinSelectRskType(ruleType);
            // ShowDialog blocks until the window closes.
            win.ShowDialog();
            // A null or false DialogResult (for example, the window was closed without confirming)
            // gives null, and only true returns the view model's chosen type.
            if (win.DialogResult ?? false)
                return win.vm.RskType;
            return null;
        }


    }
}
