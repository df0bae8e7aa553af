/*
 * Modal dialog for adding or modifying an EX_Stock in a securities list. The constructor titles
 * the window from the editor type's description and binds a UCStockListEditorVM built on the same
 * item. The static Show opens the window modally and returns its DialogResult.
 */
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.galretra.api;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCStockListEditor.xaml 的交互逻辑
    /// </summary>
    public partial class UCStockListEditor : WindowBase
    {
        /// <summary>
        /// Backing field of Item1. It is set once in the constructor and read back through the
        /// property.
        /// </summary>
        private EX_Stock Item;

        public UCStockListEditor(EX_Stock item,EditorType editorType)
        {
            InitializeComponent();
            this.Item1 = item;
            this.Title = editorType.GetDescription() + "证券列表";
            this.DataContext = new UCStockListEditorVM(item,editorType);
        }


        public EX_Stock Item1
        {
            get { return Item; }
            set { Item = value; }
        }
         
        /// <summary>
        /// ShowDialog blocks until the window closes. The caller gets whatever DialogResult the
        /// window holds at that point.
        /// </summary>
        public static bool? Show(EX_Stock item, EditorType editorType)
        {
            UCStockListEditor wd = new UCStockListEditor(item,editorType);
            wd.ShowDialog();
            return wd.DialogResult;
        }
    }
}
