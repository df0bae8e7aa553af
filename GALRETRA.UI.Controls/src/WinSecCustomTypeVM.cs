/*
 * View model behind the custom-type dialog. It keeps the type being edited, derives IsAdd and the
 * title from the editor mode, and exposes OK and Cancel commands that receive the window as their
 * parameter. OK sets DialogResult to true only when the name is non-empty. Otherwise it shows the
 * error in a toast and keeps the dialog open, while Cancel sets DialogResult to false.
 */
using GALRETRA.UI.Structs;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class WinSecCustomTypeVM : BaseViewModel
    {
        public WinSecCustomTypeVM(EX_SecurityCustomType exSecCustType, EditorType editorType)
        {
            ExSecCustType = exSecCustType;
            EditorType = editorType;
            IsAdd = editorType == EditorType.Add;
            // The mode's description is put in front of the fixed caption.
            Title = $"{editorType.GetDescription()}证券自定义分类";

            OkCommand = new RelayCommand<Window>(DoOK);
            CancelCommand = new RelayCommand<Window>(DoCancel);
        }

        private bool isAdd;
        public bool IsAdd
        {
            get { return isAdd; }
            set { Set(() => IsAdd, ref isAdd, value); }
        }

        public EditorType EditorType { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }
        public EX_SecurityCustomType ExSecCustType { get; set; }
        public RelayCommand<Window> OkCommand { get; set; }

        private string title;
        public string Title
        {
            get { return title; }
            set { Set(() => Title, ref title, value); }
        }

        /// <summary>
        /// Returns an error message, or null when the item is valid.
        /// </summary>
        private string CheckData(EX_SecurityCustomType item)
        {
            if (string.IsNullOrEmpty(item.CustomTypeName))
            {
                return "名称不能为空";
            }
            return null;
        }

        private void DoCancel(Window obj)
        {
            obj.DialogResult = false;
        }

        private void DoOK(Window obj)
        {
            string error = CheckData(ExSecCustType);

            if (!string.IsNullOrEmpty(error))
            {
                Toast.Show(error);
                return;
            }

            obj.DialogResult = true;
        }
    }
}
