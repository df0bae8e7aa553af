/*
 * Modal editor for one RskType, used in the same way as the template editor. Its view model edits
 * the passed object in place. OK validates code, name and a non-empty Scope before closing with
 * true. Cancel closes with false, and Show returns the window's DialogResult to the caller.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinAddRskType.xaml 的交互逻辑
    /// </summary>
    public partial class WinAddRskType : GALRETRA.UI.CSS.WindowBase
    {
        public WinAddRskType(RskType rskType, EditorType editorType)
        {
            InitializeComponent();
            this.DataContext = new WinAddRskTypeVM(rskType, editorType);
        }

        /// <summary>
        /// Blocks until the dialog closes and returns its DialogResult; the caller persists only on
        /// true.
        /// </summary>
        public static bool? Show(RskType item, EditorType editorType)
        {
            WinAddRskType win = new WinAddRskType(item, editorType);
            win.ShowDialog();
            return win.DialogResult;
        }
    }
    public class WinAddRskTypeVM : CSS.BaseViewModel
    {
        private bool isAdd;
        private string title;
        public WinAddRskTypeVM(RskType rskType, EditorType editorType)
        {
            RskType = rskType;
            EditorType = editorType;
            IsAdd = editorType == EditorType.Add;
            // The title is the editor type's description followed by a fixed suffix.
            Title = editorType.GetDescription() + "风控类别";
            this.OkCommand = new RelayCommand<Window>(DoOK);
            this.CancelCommand = new RelayCommand<Window>(DoCancel);
        }

        public RelayCommand<Window> CancelCommand { get; set; }

        public EditorType EditorType { get; set; }

        public bool IsAdd { get => isAdd; set => Set(() => IsAdd, ref isAdd, value); }

        public RelayCommand<Window> OkCommand { get; set; }

        public RskType RskType { get; set; }

        public string Title { get => title; set => Set(() => Title, ref title, value); }

        /// <summary>
        /// Checks the code, then the name, then the scope, and returns the first error message
        /// found, or null when all pass.
        /// </summary>
        private string CheckData(RskType item)
        {
            if (LinqExtend.IsEmpty(item.TypeCode))
            {
                return "代码不能为空";
            }
            if (LinqExtend.IsEmpty(item.TypeName))
            {
                return "名称不能为空";
            }
            // The add path starts Scope with one entry, so this fails only when the dialog leaves
            // it empty.
            if (item.Scope.Count == 0)
            {
                return "适用范围不能为空";
            }
            return null;
        }

        private void DoCancel(Window obj)
        {
            obj.DialogResult = false;
        }

        private void DoOK(Window obj)
        {
            var error = CheckData(RskType);
            // When validation fails, a toast shows the error and the dialog stays open.
            if (!error.IsEmpty())
            {
                Toast.Show(error);
                return;
            }
            obj.DialogResult = true;
        }
    }
}
