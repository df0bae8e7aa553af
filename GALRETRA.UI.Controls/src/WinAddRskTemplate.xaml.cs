/*
 * Modal editor for one RskTemplate. Its view model holds the same object the caller passed in, so
 * the dialog edits that object in place. OK checks that code and name are filled and closes the
 * dialog with a true result. Cancel closes it with false, and Show hands the window's DialogResult
 * back so the caller persists only on true.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinAddRskTemplate.xaml 的交互逻辑
    /// </summary>
    public partial class WinAddRskTemplate : GALRETRA.UI.CSS.WindowBase
    {
        public WinAddRskTemplate(RskTemplate item, EditorType editorType)
        {
            InitializeComponent();
            this.DataContext = new WinAddRskTemplateVM(item, editorType);
        }

        /// <summary>
        /// Blocks until the dialog closes, then returns whatever DialogResult the window ended
        /// with.
        /// </summary>
        public static bool? Show(RskTemplate item, EditorType editor)
        {
            var win = new WinAddRskTemplate(item, editor);
            win.ShowDialog();
            return win.DialogResult;
        }
    }
    public class WinAddRskTemplateVM : CSS.BaseViewModel
    {
        private bool isAdd;
        private string title;
        public List<RuleCalType> CalTypeList { get; set; } = new List<RuleCalType>();
        public WinAddRskTemplateVM(RskTemplate rskTemplate, EditorType editorType)
        {
            RskTemplate = rskTemplate;
            EditorType = editorType;
            IsAdd = editorType == EditorType.Add;
            // The title is the editor type's description followed by a fixed suffix, so add and
            // modify dialogs differ only in that prefix.
            Title = editorType.GetDescription() + "风控模板";
            // Provides the RuleCalType choices for the view, taken from LinqExtend.Enums.
            CalTypeList = LinqExtend.Enums<RuleCalType>(this).ToList();

            this.OkCommand = new RelayCommand<Window>(DoOK);
            this.CancelCommand = new RelayCommand<Window>(DoCancel);
        }

        public RelayCommand<Window> CancelCommand { get; set; }

        public EditorType EditorType { get; set; }

        public bool IsAdd { get => isAdd; set => Set(() => IsAdd, ref isAdd, value); }

        public RelayCommand<Window> OkCommand { get; set; }

        public RskTemplate RskTemplate { get; set; }

        public string Title { get => title; set => Set(() => Title, ref title, value); }

        /// <summary>
        /// Returns the first failing rule's message, with the code checked before the name, or null
        /// when both are filled.
        /// </summary>
        private string CheckData(RskTemplate item)
        {
            if (LinqExtend.IsEmpty(item.TemplateCode))
            {
                return "代码不能为空";
            }
            if (LinqExtend.IsEmpty(item.TemplateName))
            {
                return "名称不能为空";
            }
            return null;
        }

        private void DoCancel(Window obj)
        {
            // In WPF, setting DialogResult on a modal window closes it.
            obj.DialogResult = false;
        }

        private void DoOK(Window obj)
        {
            var error = CheckData(RskTemplate);
            // When validation fails, the dialog stays open so the user can correct the input.
            if (!error.IsEmpty())
            {
                Toast.Show(error);
                return;
            }
            obj.DialogResult = true;
        }
    }
}
