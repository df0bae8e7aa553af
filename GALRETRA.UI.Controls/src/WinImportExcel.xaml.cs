/*
 * Import dialog that lets the user pick a product and an Excel file. Show then reads one value
 * from the file's first sheet into the future asset fields of the record it was given.
 * WinImportExcelVM holds the chosen path and product, and its OK and Cancel commands set
 * DialogResult. Show returns the filled record, or null on cancel or on any exception. Exceptions
 * are logged.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinImportExcel.xaml 的交互逻辑
    /// </summary>
    public partial class WinImportExcel : WindowBase
    {
        /// <summary>
        /// Public so that Show can read the chosen product after the dialog closes.
        /// </summary>
        public WinImportExcelVM VM = new WinImportExcelVM();
        public WinImportExcel()
        {
            InitializeComponent();
            this.DataContext = VM;
        }
        public static CsrProductData Show(CsrProductData csrProductData)
        {
            double futureNetAsset = 0;
            double futureTotalAsset = 0;
            try
            {
                WinImportExcel win = new WinImportExcel();
                win.ShowDialog();
                if (win.DialogResult == true)
                {
                    var filePath = (win.DataContext as WinImportExcelVM).FilePath;

                    // If no file was picked, FilePath is null and this call throws; the catch
                    // below turns that into a null result.
                    using (FileStream file = File.OpenRead(filePath))
                    {
                        IWorkbook workbook = null;//新建IWorkbook对象
                        // The .xls extension uses the older binary reader; every other extension,
                        // including the .xltx and .xltm templates from the filter, uses the
                        // XML-based reader.
                        if (filePath.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                        {
                            workbook = new HSSFWorkbook(file);//2003版本的excel
                        }
                        else
                        {
                            workbook = new XSSFWorkbook(file);//2007版本的excel
                        }
                        var sheet = workbook.GetSheetAt(0);//获取第一个sheet
                        if (sheet != null)
                        {
                            int rowIndex = 0;
                            // Scans rows 1 to 99 for the label in the second column (index 1); the
                            // first match wins.
                            for (int i = 1; i < 100; i++)
                            {
                                var index = sheet.GetRow(i)?.GetCell(1);
                                if (index?.StringCellValue == "存出保证金")
                                {
                                    rowIndex = i;
                                    break;
                                }
                            }
                            // If no label row is found, rowIndex stays 0 and the header row is
                            // read. The eighth column (index 7) feeds both fields, e.g. 1200 in
                            // that cell sets both net and total to 1200.
                            futureNetAsset = futureTotalAsset = sheet.GetRow(rowIndex).GetCell(7).NumericCellValue;
                        }
                    }
                    // The product chosen in the dialog overrides the record's product. If none was
                    // chosen, reading CustomerID throws and Show returns null.
                    csrProductData.CsrProduct = win.VM.CsrProduct;
                    csrProductData.FutureNetAsset = futureNetAsset;
                    csrProductData.FutureTotalAsset = futureTotalAsset;
                    csrProductData.CsrCustomer = DataCoach.Instance.GetCustomer(csrProductData.CsrProduct.CustomerID);
                    csrProductData.SyncTime = DateTime.Now;
                    return csrProductData;
                }
                return null;
            }
            catch (Exception e)
            {
                // Only the exception message is logged, not the stack trace.
                AppLog.ManageLogger.Error("[CsrProductData Show]:[" + e.Message + "]");
                return null;
            }
        }
    }
    public class WinImportExcelVM : BaseViewModel
    {
        public WinImportExcelVM()
        {
            CsrProductList = DataCoach.Instance.GetDataList<CsrProduct>();
            #region 打开文件命令

            OpenFileCommand = new RelayCommand(() =>
            {
                // The filter has no .xls entry, so such files can be picked only through "all
                // files".
                OpenFileDialog ofd = new OpenFileDialog
                {
                    DefaultExt = "*.xlsx",
                    AddExtension = true,
                    Filter = "Microsoft Excel 文件|*.xlsx|Excel 模板|*.xltx|Excel 启用宏的模板|*.xltm|所有文件|*.*",
                    CheckPathExists = true

                };
                if (ofd.ShowDialog() == true)
                {
                    FilePath = ofd.FileName;
                }
            });

            #endregion
            #region OK

            // OK does no validation; a missing file or product only shows up later in Show.
            OKCommand = new RelayCommand<Window>(win =>
            {
                win.DialogResult = true;
            });

            #endregion
            #region Cancel

            CancelCommand = new RelayCommand<Window>(win =>
            {
                win.DialogResult = false;
            });
            #endregion
        }
        public List<CsrProduct> CsrProductList { get; set; } = new List<CsrProduct>();
        private CsrProduct csrProduct;

        public CsrProduct CsrProduct
        {
            get { return csrProduct; }
            set { Set(() => CsrProduct, ref csrProduct, value); }
        }

        private string filePath;

        public string FilePath
        {
            get { return filePath; }
            set { Set(() => FilePath, ref filePath, value); }
        }


        public RelayCommand<Window> OKCommand { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }
        #region 打开文件命令

        public RelayCommand OpenFileCommand { get; set; }

        #endregion


    }
}
