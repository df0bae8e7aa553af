/*
 * Modal editor for a single product data record, edited in place on the object passed to Show. The
 * view model validates when the user saves and closes the window through DialogResult. When the
 * result is true, Show either adds the record, filling in its customer from the product, or
 * uploads it behind a loading overlay. The overlay is closed by UcCsrProductDataVM once the
 * refreshed data arrives.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinCsrProductDataEditor.xaml 的交互逻辑
    /// </summary>
    public partial class WinCsrProductDataEditor : WindowBase
    {
        public WinCsrProductDataEditor(CsrProductData item, EditorType editorType)
        {
            InitializeComponent();
            this.DataContext = new WinCsrProductDataEditorVM(item, editorType);
        }
        public static void Show(CsrProductData item, EditorType editorType)
        {
            WinCsrProductDataEditor win = new WinCsrProductDataEditor(item, editorType);
            win.ShowDialog();
            if (win.DialogResult == true)
            {
                switch (editorType)
                {
                    case EditorType.Add:
                        // Customer comes from the chosen product's CustomerID, falling back to 0
                        // when no product object is attached.
                        item.CsrCustomer = DataCoach.Instance.GetCustomer(item.CsrProduct?.CustomerID ?? 0);
                        Net.HttpChannel.AddCsrProductData(item);
                        break;
                    case EditorType.Modify:
                        // The key "WinCsrProductDataEditor" has to match the one that
                        // UcCsrProductDataVM releases when product data is pushed.
                        LoadingView.Show(title =>
                        {
                            GALRETRA.UI.Net.HttpChannel.UploadCsrProductData(item);
                        }, "正在修改", "WinCsrProductDataEditor", 1, 5000);
                        break;
                }
            }
        }
    }
    public class WinCsrProductDataEditorVM : BaseViewModel
    {
        public WinCsrProductDataEditorVM(CsrProductData item, EditorType editorType)
        {
            this.CsrProductData = item;
            IsAdd = editorType == EditorType.Add;
            this.CsrProductList = DataCoach.Instance.GetDataList<CsrProduct>();
            SaveCommand = new RelayCommand<Window>(win =>
            {
                // SyncTime is stamped before validation, so it changes even when the save is
                // rejected.
                CsrProductData.SyncTime = DateTime.Now;
                var info = CheckData(CsrProductData);
                if (!info.IsEmpty())
                {
                    Toast.Show(info);
                    return;
                }
                // Setting DialogResult closes the dialog and lets the static Show carry on.
                win.DialogResult = true;
            });
            CancelCommand = new RelayCommand<Window>(win =>
            {
                win.DialogResult = false;
            });
        }
        public List<CsrProduct> CsrProductList { get; set; } = new List<CsrProduct>();
        /// <summary>
        /// Returns an error message, or null when valid. ProductID 0 means no product was chosen.
        /// The duplicate check runs only when adding: adding ProductID 7 while a cached record
        /// already has 7 fails.
        /// </summary>
        private string CheckData(CsrProductData item)
        {
            if (item.ProductID == 0)
            {
                return "请选择[所属产品]";
            }
            else if (DataCoach.Instance.GetDataList<CsrProductData>().Any(i => i.ProductID == item.ProductID) && IsAdd)
            {
                return "[所属产品]相同，添加失败";
            }
            return null;
        }
        #region Prop


        private CsrProductData csrProductData;

        public CsrProductData CsrProductData
        {
            get { return csrProductData; }
            set { Set(() => CsrProductData, ref csrProductData, value); }
        }

        private bool isAdd;

        public bool IsAdd
        {
            get { return isAdd; }
            set { Set(() => IsAdd, ref isAdd, value); }
        }
        public RelayCommand<Window> SaveCommand { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }
        #endregion
    }
}
