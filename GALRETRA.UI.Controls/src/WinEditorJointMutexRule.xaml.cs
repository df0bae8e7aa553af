/*
 * Shows a modal dialog whose view model is built from the current rule, another rule and a joint
 * mutex type, and returns the rule that view model has selected when the dialog closes with a true
 * result.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinEditorJointMutexRule.xaml 的交互逻辑
    /// </summary>
    public partial class WinEditorJointMutexRule : WindowBase
    {
        /// <summary>
        /// Kept in a field so the static Show can read the selection after ShowDialog returns.
        /// </summary>
        private readonly WinEditorJointMutexRuleVM vm;

        public WinEditorJointMutexRule(RskRule currentRule,RskRule item, JointMutexType type)
        {
            InitializeComponent();

            vm = new WinEditorJointMutexRuleVM(currentRule,item, type);
            DataContext = vm;
        }
        public static RskRule Show(RskRule currentRule,RskRule item, JointMutexType type)
        {
            WinEditorJointMutexRule win = new WinEditorJointMutexRule(currentRule,item, type);
            win.ShowDialog();
            if (win.DialogResult.GetValueOrDefault())
            {
                return win.vm.SelectedRskRule;
            }
            // A cancelled dialog, or one closed without a result, gives null, so callers must
            // check for it.
            return null;
        }
    }
}
