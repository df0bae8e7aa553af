/*
 * Edits a rule threshold in a modal dialog. The view model is built from the threshold and editor
 * type, and its ShowNetAsset visibility comes from the caller. The edited threshold is returned
 * only when the dialog's result is true, and null otherwise.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinEditorThreshold.xaml 的交互逻辑
    /// </summary>
    public partial class WinEditorThreshold : WindowBase
    {
        private readonly WinEditorThresholdVM vm;

        public WinEditorThreshold(RuleThreshold item, EditorType editorType,Visibility visibility)
        {
            InitializeComponent();

            vm = new WinEditorThresholdVM(item, editorType);
            // Set before the view model becomes the DataContext.
            vm.ShowNetAsset = visibility;
            DataContext = vm;
        }
        public static RuleThreshold Show(RuleThreshold item, EditorType editorType, Visibility visibility)
        {
            WinEditorThreshold win = new WinEditorThreshold(item, editorType, visibility);
            win.ShowDialog();
            if (win.DialogResult.GetValueOrDefault())
            {
                return win.vm.RuleThreshold;
            }
            return null;
        }
        /// <summary>
        /// Behaves like the three-argument overload with Visibility.Visible passed for the
        /// net-asset part.
        /// </summary>
        public static RuleThreshold Show(RuleThreshold item, EditorType editorType)
        {
            WinEditorThreshold win = new WinEditorThreshold(item, editorType,Visibility.Visible);
            win.ShowDialog();
            if (win.DialogResult.GetValueOrDefault())
            {
                return win.vm.RuleThreshold;
            }
            return null;
        }
    }
}
