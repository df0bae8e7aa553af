/*
 * Opens a modal dialog for adding or editing an ETF security entry. Show builds the window, blocks
 * in ShowDialog and returns DialogResult. The title combines the editor type's description with
 * the list label, and the passed EX_ETFSecurity goes to UcETFSecurityEditorVM.
 */
using Prism.Mvvm;
using System.Windows;
using System.Collections.Generic;
using com.galretra.api;
using GALRETRA.UI.Utility;
using System.Linq;
using GALRETRA.UI.Framework;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    public partial class UcETFSecurityEditor : GALRETRA.UI.CSS.WindowBase
    {
        public UcETFSecurityEditor(EX_ETFSecurity exETFSecurity, EditorType editorType)
        {
            InitializeComponent();
            Title = editorType.GetDescription() + "ETF清单";
            DataContext = new UcETFSecurityEditorVM(exETFSecurity, editorType);
        }
        public static bool? Show(EX_ETFSecurity exETFSecurity, EditorType editorType)
        {
            UcETFSecurityEditor window = new UcETFSecurityEditor(exETFSecurity, editorType);
            window.ShowDialog();
            return window.DialogResult;
        }
    }
}
