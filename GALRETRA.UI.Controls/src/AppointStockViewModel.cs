/*
 * Backs one appointment stock list, filtered by the AppointStockType given at construction:
 * single, scatter, or the client's self-selected stocks. The list is rebuilt from AppointCenter's
 * current cache on the UI dispatcher, and each rebuild replaces ItemsSource with a new filtered
 * collection. Appointment pushes, the end of synchronisation and Get (when the cache is not null)
 * start a rebuild; self-stock pushes do so only for the Self list. Commands send queries and
 * self-stock add or delete requests through AppointCenter, open modal order and batch-order
 * windows, and export the shown rows to an xlsx sheet with drop-down validation.
 */
using DotNetty.ProCli;
using GALRETRA.APPOINT.Proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using GALRETRA.Plugin.Appoint;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using MessageBox = System.Windows.MessageBox;
namespace GALRETRA.UI.Controls
{
    public class AppointStockViewModel : BaseViewModel
    {
        private ObservableCollection<AppointStockEx> itemsSource;
        private AppointStockEx selectedItem;
        /// <summary>
        /// Decides which filter each rebuild applies; Subscribe reads the field directly, the other
        /// methods read the property.
        /// </summary>
        private AppointStockType appointStockType;

        public AppointStockViewModel(AppointStockType appointStockType)
        {
            // Set before the subscriptions and the call to Get below, so the first rebuild already
            // uses the right filter.
            this.AppointStockType = appointStockType;

            this.QueryCommand = new DelegateCommand<object>(OnQuery);
            this.OrderCommand = new DelegateCommand<object>(OnOrder);
            this.SelfCommand = new DelegateCommand<object>(OnSelf);
            this.ExportCommand = new DelegateCommand<object>(OnExport);
            this.BatchOrderCommand = new DelegateCommand<object>(OnBatchOrder);
            // AppointCenter calls these handlers with the pushed items, and the handlers treat
            // each call as a signal to rebuild from the cache.
            AppointCenter.Instance.Subscribe<AppointStockEx>(Subscribe);
            AppointCenter.Instance.Subscribe<SelfStockEx>(SubscribeSelf);
            AppointCenter.Instance.OnSynchronizeDataEnd += Instance_OnSynchronizeDataEnd;
            AppointCenter.Instance.OnClear += Instance_OnClear;

            // Shows data cached before this model existed without waiting for the next push.
            Get();
        }

        public ICommand BatchOrderCommand { get; private set; }

        public ICommand ExportCommand { get; private set; }

        public AppointStockType AppointStockType
        {
            get
            {
                return appointStockType;
            }
            set
            {
                Set(() => AppointStockType, ref appointStockType, value);
            }
        }

        public ICommand SelfCommand { get; private set; }

        public ICommand QueryCommand { get; private set; }
        public ICommand OrderCommand { get; private set; }

        public ObservableCollection<AppointStockEx> ItemsSource
        {
            get
            {
                // Created on first read, so the Clear calls in Subscribe, Instance_OnClear and
                // GetSelf always have a collection to act on; the setter swaps in a whole new
                // collection through Set.
                if (itemsSource == null)
                    itemsSource = new ObservableCollection<AppointStockEx>();
                return itemsSource;
            }
            set
            {
                Set(() => ItemsSource, ref itemsSource, value);
            }
        }

        public AppointStockEx SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                Set(() => SelectedItem, ref selectedItem, value);
            }
        }

        /// <summary>
        /// Returns early only when AppointCenter has no appointment list at all; an empty list
        /// still goes on to Subscribe, which clears the view.
        /// </summary>
        public void Get()
        {
            var locals = AppointCenter.Instance.Get<AppointStockEx>();
            if (locals == null)
                return;

            Subscribe(locals.ToArray());
        }

        private void Instance_OnClear()
        {
            // Queued on the UI dispatcher because the collection is bound to the view and must be
            // changed on its thread.
            DispatcherHelper.UIDispatcher.BeginInvoke((Action)(() =>
            {
                ItemsSource.Clear();
            }));
        }

        /// <summary>
        /// ShowDialog opens the batch order window modally over the main window and blocks here
        /// until it closes.
        /// </summary>
        void OnBatchOrder(object o)
        {
            var view = new APBatchOrderView();
            view.Owner = System.Windows.Application.Current.MainWindow;
            view.ShowDialog();
        }

        /// <summary>
        /// Writes the rows now in ItemsSource to a new xlsx workbook at the path picked in a save
        /// dialog, then opens the file with its associated application. Only columns 0 to 6 and
        /// column 10 get values; columns 7, 8, 9 and 11 stay empty under their headers. If
        /// building, writing or opening throws, the message is shown, and the workbook is closed
        /// either way; cancelling the dialog does nothing.
        /// </summary>
        void OnExport(object o)
        {
            SaveFileDialog df = new SaveFileDialog();
            df.DefaultExt = "*.xlsx";
            df.AddExtension = true;
            df.Filter = "Microsoft Excel 文件|*.xlsx|Excel|";
            df.OverwritePrompt = true;
            df.CheckPathExists = true;
            // The default name is the prefix plus the current date as yyyyMMdd and .xlsx.
            df.FileName = $"券单{DateTime.Now.ToString("yyyyMMdd")}.xlsx";
            if (df.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                IWorkbook workBook = new XSSFWorkbook();
                ISheet sheet = workBook.CreateSheet();

                try
                {
                    IRow header = sheet.CreateRow(0);
                    header.CreateCell(0).SetCellValue("证券代码");
                    header.CreateCell(1).SetCellValue("证券名称");
                    header.CreateCell(2).SetCellValue("证券市场");
                    header.CreateCell(3).SetCellValue("约定模式");
                    header.CreateCell(4).SetCellValue("可约总量");
                    header.CreateCell(5).SetCellValue("合约期限");
                    header.CreateCell(6).SetCellValue("参考融券费率");
                    header.CreateCell(7).SetCellValue("预约数量(股)");
                    header.CreateCell(8).SetCellValue("预约期限(天)");
                    header.CreateCell(9).SetCellValue("预约利率(%)");
                    header.CreateCell(10).SetCellValue("约定日期类型");
                    header.CreateCell(11).SetCellValue("备注");

                    // Row 0 holds the headers, so data starts at row 1; with three items, rows 1
                    // to 3 are written and count ends at 4.
                    int count = 1;
                    foreach (AppointStockEx appoint in ItemsSource)
                    {
                        IRow next = sheet.CreateRow(count++);

                        next.CreateCell(0).SetCellValue(appoint.Item.Symbol);
                        next.CreateCell(1).SetCellValue(appoint.Item.SymbolName);
                        // The market column holds the converter's text, not the raw Exchange
                        // value.
                        next.CreateCell(2).SetCellValue(AppointConverter.FromExchange(appoint.Item.Exchange));
                        next.CreateCell(3).SetCellValue(appoint.Item.AppointType);
                        next.CreateCell(4).SetCellValue(appoint.Item.Quantity);
                        next.CreateCell(5).SetCellValue(appoint.Item.Expire);
                        next.CreateCell(6).SetCellValue(appoint.Item.Rate);

                        // Every row starts with the first date-type option; the drop-down added
                        // below lets it be changed.
                        next.CreateCell(10).SetCellValue("仅该日有效");
                    }

                    // The arguments are first row, last row, first column, last column: rows 1 to
                    // 65535 of column 10, so rows below the exported data also get the two-choice
                    // list.
                    CellRangeAddressList regions = new CellRangeAddressList(1, 65535, 10, 10);
                    XSSFDataValidationConstraint constraint = new XSSFDataValidationConstraint(new string[] { "仅该日有效", "该日(含)前有效" });
                    GetXSSFDataValidation(sheet, regions, constraint);

                    // The same kind of list for column 2, the market column, limited to two market
                    // names.
                    regions = new CellRangeAddressList(1, 65535, 2, 2);
                    constraint = new XSSFDataValidationConstraint(new string[] { "上海", "深圳" });
                    GetXSSFDataValidation(sheet, regions, constraint);

                    // File.Create replaces an existing file; the dialog's OverwritePrompt has
                    // already asked the user about that.
                    using (FileStream stream = File.Create(df.FileName))
                    {
                        workBook.Write(stream);
                    }
                    Process.Start(df.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导出失败:[" + ex.Message + "]");
                }
                // Runs both after success and after a caught exception.
                workBook?.Close();
            }
        }

        /// <summary>
        /// Builds a validation for the given cells from the constraint. It adds an error box titled
        /// "invalid input" that asks for a value from the drop-down list, registers the validation
        /// on the sheet and returns it.
        /// </summary>
        private XSSFDataValidation GetXSSFDataValidation(ISheet sheet, CellRangeAddressList cellRegions, XSSFDataValidationConstraint constraint)
        {
            XSSFDataValidation validation = (XSSFDataValidation)sheet.GetDataValidationHelper().CreateValidation(constraint, cellRegions);

            validation.CreateErrorBox("输入不合法", "请输入或选择下拉列表中的值。");
            validation.ShowPromptBox = true;

            validation.SuppressDropDownArrow = true;
            validation.ShowErrorBox = true;
            validation.ShowPromptBox = true;
            sheet.AddValidationData(validation);

            return validation;
        }

        /// <summary>
        /// Re-reads the whole cache through Get, so the list reflects everything that arrived
        /// during synchronisation.
        /// </summary>
        private void Instance_OnSynchronizeDataEnd()
        {
            Get();
        }

        private void SubscribeSelf(SelfStockEx[] stocks)
        {
            // Only the Self list reacts to self-stock pushes; the Single and Scatter lists ignore
            // them.
            if (AppointStockType == AppointStockType.Self)
            {
                DispatcherHelper.UIDispatcher.BeginInvoke((Action)(() =>
                {
                    GetSelf();
                }));
            }
        }

        /// <summary>
        /// Toggles an item's self-stock membership on the server: when IsSelf is true it sends a
        /// delete request, otherwise an add request, each carrying the client ID and the item's
        /// exchange and symbol. Nothing changes locally here; the Self list changes only when it is
        /// rebuilt through SubscribeSelf or Subscribe.
        /// </summary>
        private void OnSelf(object o)
        {
            // The direct cast throws for an argument of another type; a null argument passes the
            // cast and returns below.
            var appoint = (AppointStockEx)o;
            if (appoint == null)
                return;


            if (appoint.IsSelf)
            {
                DelSelfStockRequest delRequest = new DelSelfStockRequest();
                delRequest.ClientID = AppointCenter.Instance.ClientID;
                delRequest.Details.Add(new SelfStock() { ClientID = AppointCenter.Instance.ClientID, Exchange = appoint.Item.Exchange, Symbol = appoint.Item.Symbol });
                AppointCenter.Instance.Request(delRequest);
            }
            else
            {
                AddSelfStockRequest addRequest = new AddSelfStockRequest();
                addRequest.ClientID = AppointCenter.Instance.ClientID;
                addRequest.Details.Add(new SelfStock() { ClientID = AppointCenter.Instance.ClientID, Exchange = appoint.Item.Exchange, Symbol = appoint.Item.Symbol });
                AppointCenter.Instance.Request(addRequest);
            }
        }

        /// <summary>
        /// Clears the list and refills it from AppointCenter's cache according to the model's type,
        /// all in one queued UI call. When the cache is null or empty, the Single and Scatter
        /// branches return early and the list stays empty.
        /// </summary>
        private void Subscribe(AppointStockEx[] appoints)
        {

            DispatcherHelper.UIDispatcher.BeginInvoke((Action)(() =>
            {
                ItemsSource.Clear();
                if (appointStockType == AppointStockType.Single)
                {
                    GetSingle();
                }
                else if (appointStockType == AppointStockType.Scatter)
                {
                    GetScatter();
                }
                else if (appointStockType == AppointStockType.Self)
                {
                    GetSelf();
                }
            }));
        }


        /// <summary>
        /// Starts four queries through AppointCenter; the list itself changes only through the
        /// subscribed handlers.
        /// </summary>
        private void OnQuery(object o)
        {
            AppointCenter.Instance.AsynQuerySelf();
            AppointCenter.Instance.AsynQueryAppoint();
            AppointCenter.Instance.AsynQueryOrder();
            AppointCenter.Instance.AsynQueryBasketOrder();
       }

        /// <summary>
        /// Keeps the cached appointments whose APType is Single and assigns them as a new
        /// collection through the ItemsSource setter.
        /// </summary>
        void GetSingle()
        {
            List<AppointStockEx> appointments = AppointCenter.Instance.Get<AppointStockEx>();
            if (appointments.IsNullOrEmpty())
                return;

            ItemsSource = new ObservableCollection<AppointStockEx>(appointments.Where(x =>  x.Item.APType == APType.Single));
        }

        /// <summary>
        /// Works like GetSingle but keeps APType.Scatter.
        /// </summary>
        void GetScatter()
        {
            List<AppointStockEx> appointments = AppointCenter.Instance.Get<AppointStockEx>();
            if (appointments.IsNullOrEmpty())
                return;

            ItemsSource = new ObservableCollection<AppointStockEx>(appointments.Where(x => x.Item.APType == APType.Scatter));
        }

        /// <summary>
        /// Matches self stocks to appointments by Symbol only, taking the first appointment with
        /// that symbol and dropping self stocks with no match; the order follows the self list.
        /// Example: self stocks A and B with appointments B and C give [B]. If either list is null
        /// or empty, the current collection is cleared and kept.
        /// </summary>
        void GetSelf()
        {
            if (AppointStockType == AppointStockType.Self)
            {
                List<SelfStockEx> selfes = AppointCenter.Instance.Get<SelfStockEx>();
                List<AppointStockEx> appointments = AppointCenter.Instance.Get<AppointStockEx>();

                if (selfes.IsNullOrEmpty() || appointments.IsNullOrEmpty())
                {
                    ItemsSource.Clear();
                    return;
                }

                List<AppointStockEx> selfList = new List<AppointStockEx>();
                foreach (var self in selfes)
                {
                    var appoint = appointments.FirstOrDefault(x => x.Item.Symbol == self.Item.Symbol);
                    if (appoint != null)
                        selfList.Add(appoint);
                }

                ItemsSource = new ObservableCollection<AppointStockEx>(selfList);
            }
        }

        /// <summary>
        /// Uses SelectedItem, not the command parameter, and does nothing without a selection. The
        /// view's DataContext must already be an AppointOrderViewModel after construction, or the
        /// cast throws.
        /// </summary>
        void OnOrder(object o)
        {
            if (SelectedItem == null)
                return;

            var view = new AppointOrderView();
            ((AppointOrderViewModel)view.DataContext).Content = SelectedItem;

            view.Owner = System.Windows.Application.Current.MainWindow;
            view.ShowDialog();
        }


    }
}
