/*
 * Modal dialog for adding or editing a security custom type. Show builds the window with a
 * WinSecCustomTypeVM over the given item and blocks until it closes. It returns DialogResult: true
 * after a valid OK and false on cancel.
 */
using GALRETRA.UI.Structs;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinSecCustomType.xaml 的交互逻辑
    /// </summary>
    public partial class WinSecCustomType : WindowBase
    {
        public WinSecCustomType(EX_SecurityCustomType item, EditorType editorType)
        {
            InitializeComponent();
            DataContext = new WinSecCustomTypeVM(item, editorType);
        }

        public static bool? Show(EX_SecurityCustomType item, EditorType editorType)
        {
            var view = new WinSecCustomType(item, editorType);
            view.ShowDialog();
            return view.DialogResult;
        }
    }
}
