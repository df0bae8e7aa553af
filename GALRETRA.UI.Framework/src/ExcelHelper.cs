/*
 * Moves trading data between WPF grids, entity lists, embedded Excel templates and user files,
 * using ClosedXML for workbooks and Newtonsoft.Json for values that have no direct cell form.
 * Exports ask for a path with a SaveFileDialog, skip the path if FileIsUsed finds it locked, build
 * rows and write every value through SetCellValue inside LoadingView, then toast. Imports read the
 * first sheet from row 2 until a key column is empty, pad symbols with zeros, look instruments up
 * and check price types against PriceTypeVerifyMap. ImportScanOrder collects failing rows through
 * GetErrorRow, and ExportErrorScanOrders writes them back out. ColumnMapping decides which values
 * are written and parsed directly and which pass through JSON.
 */
using Chloe.Annotations;
using ClosedXML.Excel;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.Models;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using com.galretra.api;
using com.galretra.api.impl;

namespace GALRETRA.UI.Framework
{
    /// <summary>
    /// 导入导出Execl文件
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>
        /// 文件默认扩展名
        /// </summary>
        private const string DEFAULTEXT = "*.xlsx";
        /// <summary>
        /// 文件过滤
        /// </summary>
        private const string FILTER = "Microsoft Excel 文件|*.xlsx|Excel 模板|*.xltx|Excel 启用宏的模板|*.xltm";

        /// <summary>
        /// 和EXECL转换对应的列
        /// </summary>
        private static readonly List<Type> ColumnMapping;

        /// <summary>
        /// 市场和报价方式对应关系
        /// </summary>
        private static readonly Dictionary<TRXMarket, HashSet<PriceType>> PriceTypeVerifyMap;

        /// <summary>
        /// Runs once before any member is used and fills the two read-only lookups that every
        /// export and import method shares. Nothing modifies them afterwards.
        /// </summary>
        static ExcelHelper()
        {
            #region 构造函数

            // Types whose values ClosedXML can take as they are. Exports write a value of these
            // types straight into the cell and serialize any other value to JSON. ImportData
            // parses these types with their Parse method, or copies a string as it is, and
            // deserializes any other type from JSON. Enums are not listed, so only the grid
            // exports, which also test IsEnum, write them unconverted.
            ColumnMapping = new List<Type>
            {
                typeof(bool), typeof(bool?),
                typeof(sbyte), typeof(sbyte?), typeof(byte), typeof(byte?),
                typeof(short), typeof(short?), typeof(ushort), typeof(ushort?),
                typeof(int), typeof(int?), typeof(uint), typeof(uint?),
                typeof(long), typeof(long?), typeof(ulong), typeof(ulong?),
                typeof(float), typeof(float?), typeof(double), typeof(double?),
                typeof(decimal), typeof(decimal?), typeof(char), typeof(char?),
                typeof(DateTime), typeof(DateTime?), typeof(string),
                typeof(TimeSpan), typeof(TimeSpan?)
            };

            // Pairs each PriceType value with its PriceTypeLimitAttribute. The attribute's Types
            // list names the markets in which that price type is allowed.
            var priceTypes = LinqExtend.Enums<PriceType>(null).Select(i => new { Type = i, Limits = i.GetAttribute<PriceTypeLimitAttribute>() }).ToList();
            // Inverts the pairs into market → allowed price types. Every TRXMarket value that
            // Enums yields becomes a key, so the indexer lookups in ImportBasket and
            // ImportScanOrder find a set for any parsed market. A market that no attribute lists
            // gets an empty set, and every price type is rejected for it.
            PriceTypeVerifyMap = LinqExtend.Enums<TRXMarket>(null).ToDictionary(i => i, i => new HashSet<PriceType>(priceTypes.Where(j => j.Limits.Types.Contains(i)).Select(j => j.Type)));

            #endregion
        }

        /// <summary>
        /// 导出篮子为EXECL文件
        /// </summary>
        /// <param name="basketLegs"></param>
        /// <param name="name"></param>
        public static void ExportBasket(this IEnumerable<BasketLegTemplate> basketLegs, string name)
        {
            // OverwritePrompt makes the dialog ask before replacing a file. FileName only
            // pre-fills the name box, and the chosen path is read back from sfd.FileName.
            SaveFileDialog sfd = new()
            {
                DefaultExt = DEFAULTEXT,
                AddExtension = true,
                Filter = FILTER,
                OverwritePrompt = true,
                CheckPathExists = true,
                FileName = name,
            };

            // ShowDialog returns a nullable bool, so a cancel (false) and a dialog closed without
            // a result (null) both end the export here.
            if (sfd.ShowDialog() != true)
                return;

            Stream sheetStream = null;

            try
            {
                // The template ships inside this assembly. The resource name must match the
                // embedded file's namespace path exactly, or GetManifestResourceStream returns
                // null.
                var assembly = Assembly.GetAssembly(typeof(ExcelHelper));
                sheetStream = assembly.GetManifestResourceStream($"GALRETRA.UI.Framework.Resources.篮子模板.xlsx");
                // The whole workbook build runs in the delegate passed to LoadingView. The try
                // block around this call guards the resource lookup and whatever the call itself
                // throws.
                LoadingView.Show((Action<string> changeTitle) =>
                {
                    using var excel = new XLWorkbook(sheetStream);
                    var sheet = excel.Worksheets.FirstOrDefault();
                    // Row 1 holds the template's headers, so legs start at row 2. The row counter
                    // advances even when the sheet is missing, and each leg keeps its own row.
                    var row = 2;
                    foreach (var basketleg in basketLegs)
                    {
                        if(sheet != null)
                        {                            
                            // The leading apostrophe makes Excel store the symbol as text, so
                            // codes with leading zeros survive. ImportBasket strips the apostrophe
                            // again when it reads column 1.
                            sheet.Cell(row, 1).Value = "'" + basketleg.Symbol;
                            // Enum columns are written as their description text. This is the text
                            // that ImportBasket maps back with DescriptionToEnum, so the two
                            // methods must use the same descriptions.
                            sheet.Cell(row, 2).Value = basketleg.MarketType.GetDescription();
                            sheet.Cell(row, 3).Value = basketleg.TRXSide.GetDescription();
                            sheet.Cell(row, 4).Value = basketleg.Quantity;
                            // Weight is a fraction in memory and a percentage in the file. For
                            // example, 0.25 is written as 25, and ImportBasket divides by 100 when
                            // it reads it back.
                            sheet.Cell(row, 5).Value = basketleg.Weight * 100;
                            sheet.Cell(row, 6).Value = basketleg.PriceType.GetDescription();
                            sheet.Cell(row, 7).Value = basketleg.Price;
                            sheet.Cell(row, 8).Value = basketleg.PositionType.GetDescription();
                            // Sets the font on each written row, so rows with data match the
                            // template's styling whatever the template itself uses.
                            sheet.Row(row).Style.Font.FontName = "微软雅黑";
                            sheet.Row(row).Style.Font.SetFontFamilyNumbering(XLFontFamilyNumberingValues.Modern);
                        }
                        row++;
                    }
                    // Saves to the user's chosen path rather than over the embedded template. The
                    // using declaration disposes the workbook when the delegate ends.
                    excel.SaveAs(sfd.FileName);
                    Toast.Show($"导出[{name}]成功");
                }, $"导出[{sfd.SafeFileName}]", null, timeout: 5000);
            }
            catch (Exception ex)
            {
                // Any exception caught here is reported as a toast with its message, and the
                // method returns normally.
                Toast.Show($"导出失败:[{ex.Message}]");
            }
        }

        /// <summary>
        /// 导出表格集合到EXECL文件
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="name"></param>
        public static void ExportData(this DataGrid dataGrid, string name, IEnumerable datas = null)
        {
            // Checks the grid's displayed Items, not the optional datas argument, so an empty grid
            // stops the export even when datas has rows.
            if (dataGrid == null || dataGrid.Items.IsEmpty())
            {
                Toast.Show("[导出的数据]不能为空");
                return;
            }

            // Exports only columns whose value can be found through a binding: bound columns use
            // Binding, and template columns need a ClipboardContentBinding. Checkbox columns are
            // left out. Each column keeps its header for the title row and its binding for reading
            // item values.
            var columns = dataGrid.Columns.Where(i => !(i is DataGridColumnCheckBox) && (i is DataGridBoundColumn || (i is DataGridTemplateColumn && i.ClipboardContentBinding != null))).Select(i => new { Header = i.Header, Binding = (Binding)(i is DataGridBoundColumn ? (i as DataGridBoundColumn).Binding : i.ClipboardContentBinding) }).ToList();
            if (columns.IsEmpty() && dataGrid.Items.Count == 0) return;

            var sfd = new SaveFileDialog
            {
                DefaultExt = DEFAULTEXT,
                AddExtension = true,
                Filter = FILTER,
                OverwritePrompt = true,
                CheckPathExists = true,
                FileName = name,
            };
            // Rows come from the caller's datas when it yields anything and fall back to the
            // grid's ItemsSource otherwise. Either way the whole list is taken now, before the
            // dialog opens.
            var _datas = datas.ToList();
            if (_datas.IsEmpty())
            {
                _datas = dataGrid.ItemsSource.ToList();
            }
            // The user can cancel here, before any work is done.
            if (sfd.ShowDialog() != true) return;
            // Stops without a message if another process holds the chosen file open, because
            // SaveAs could not overwrite it.
            if (FileIsUsed(sfd.FileName)) return;
            string filePath = sfd.FileName;

            // The title shown while loading uses the full chosen path. The success toast uses the
            // name the caller passed in.
            LoadingView.Show((Action<string> changeTitle) =>
            {
                List<IEnumerable<object>> rows = new();

                // The first row is the headers, in the same column order as the values below.
                rows.Add(columns.Select(i => i.Header).ToList());
                // For each item, the binding path is split on '.' and walked by GetObj, so a path
                // "Order.Price" reads Price from the item's Order. Null becomes an empty cell. A
                // mapped type or an enum is kept as its value, and any other object becomes JSON
                // text. The test uses the runtime type of the value, not the declared type.
                rows.AddRange(_datas.Select(item => columns.Select(i => { var v = item.GetObj(i.Binding.Path.Path.Split('.').ToList(), i.Binding); if (v == null) return string.Empty; if (ColumnMapping.Contains(v.GetType()) || v.GetType().IsEnum) return v; return JsonConvert.SerializeObject(v); })).Select(columnItems => columnItems.ToList()).ToList());

                // XLEventTracking.Disabled turns off ClosedXML's change events, which this build
                // never listens to.
                using var excel = new XLWorkbook(XLEventTracking.Disabled);
                excel.Style.Font.FontName = "Microsoft YaHei";
                excel.Style.Font.FontSize = 11;
                // The workbook starts empty, so the single sheet is created here.
                var sheet = excel.Worksheets.Add("Sheet1");
                var i = 1;
                foreach (var row in rows)
                {
                    var j = 1;
                    foreach (var column in row)
                    {
                        // Cells are filled row by row with 1-based indexes. SetCellValue keeps
                        // numeric strings such as long codes from turning into numbers.
                        SetCellValue(sheet.Cell(i, j), column);
                        j++;
                    }
                    i++;
                }
                // Widths are fitted only over as many columns as the header row has, which is also
                // the width of every data row.
                sheet.Columns(1, rows.FirstOrDefault()?.Count() ?? 0).AdjustToContents();
                excel.SaveAs(filePath);
                Toast.Show($"导出[{name}]成功");
            }, $"导出[{filePath}]", null, timeout: 5000);
        }

        /// <summary>
        /// 后台线程执行 导出表格集合到EXECL文件
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="filePath"></param>
        public static void ExportDataBackGroup(this DataGrid dataGrid, string filePath)
        {
            // Writes the grid to a path the caller gives, with no dialog, loading view or toast.
            // The column filter and row building match ExportData.
            var columns = dataGrid.Columns.Where(i => !(i is DataGridColumnCheckBox) && (i is DataGridBoundColumn || (i is DataGridTemplateColumn && i.ClipboardContentBinding != null))).Select(i => new { Header = i.Header, Binding = (Binding)(i is DataGridBoundColumn ? (i as DataGridBoundColumn).Binding : i.ClipboardContentBinding) }).ToList();
            var _datas = new List<object>() ;
            if (_datas.IsEmpty())
            {
                // Rows here always come from the grid's ItemsSource.
                _datas = dataGrid.ItemsSource.ToList();
            }
            // A null path or a locked file ends the method without writing anything.
            if(filePath == null || FileIsUsed(filePath)) return;
            List<IEnumerable<object>> rows = new();

            rows.Add(columns.Select(i => i.Header).ToList());
            rows.AddRange(_datas.Select(item => columns.Select(i => { var v = item.GetObj(i.Binding.Path.Path.Split('.').ToList(), i.Binding); if (v == null) return string.Empty; if (ColumnMapping.Contains(v.GetType()) || v.GetType().IsEnum) return v; return JsonConvert.SerializeObject(v); })).Select(columnItems => columnItems.ToList()).ToList());

            using var excel = new XLWorkbook(XLEventTracking.Disabled);
            excel.Style.Font.FontName = "Microsoft YaHei";
            excel.Style.Font.FontSize = 11;
            var sheet = excel.Worksheets.Add("Sheet1");
            var i = 1;
            foreach (var row in rows)
            {
                var j = 1;
                foreach (var column in row)
                {
                    SetCellValue(sheet.Cell(i, j), column);
                    j++;
                }
                i++;
            }
            sheet.Columns(1, rows.FirstOrDefault()?.Count() ?? 0).AdjustToContents();
            // Saves synchronously on the calling thread. Exceptions from ClosedXML go to the
            // caller, because this method has no try block.
            excel.SaveAs(filePath);
        }

        /// <summary>
        /// 快速导出实体集合EXECL文件
        /// </summary>
        /// <param name="items"></param>
        /// <param name="name"></param>
        public static void ExportData(this IEnumerable items, string name)
        {
            // Takes a copy of the items once, so the sequence is enumerated only one time. An
            // empty sequence returns before any dialog appears.
            var datas = (items as object[] ?? items.Cast<object>().ToArray()).ToList();
            if (datas.IsEmpty()) return;

            // Columns are taken from the first item's type, and every later item is read through
            // that type's properties.
            var type = datas[0].GetType();

            var sfd = new SaveFileDialog
            {
                DefaultExt = DEFAULTEXT,
                AddExtension = true,
                Filter = FILTER,
                OverwritePrompt = true,
                CheckPathExists = true,
                FileName = name,
            };

            // Cancelling the dialog or picking a locked file ends the export without a message.
            if (sfd.ShowDialog() != true || FileIsUsed(sfd.FileName)) return;

            // Public properties marked NotMapped are not exported, and ImportData applies the same
            // filter, so the two methods agree on column order.
            var properties = type.GetProperties().Where(i => Attribute.GetCustomAttribute(i, typeof(NotMappedAttribute)) == null).ToArray();

            // The header is the property's Description attribute when it has one, otherwise the
            // property name. Position in this list matches position in properties.
            var columns = properties.Select(i =>
            {
                string header = i.Name;
                var descriptionAttribute = Attribute.GetCustomAttribute(i, typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (descriptionAttribute != null)
                {
                    header = descriptionAttribute.Description;
                }
                return header;
            }).ToList();

            LoadingView.Show((Action<string> changeTitle) =>
            {
                using var excel = new XLWorkbook(XLEventTracking.Disabled);
                excel.Style.Font.FontName = "Microsoft YaHei";
                excel.Style.Font.FontSize = 11;
                var sheet = excel.Worksheets.Add("Sheet1");
                // Writes the header row in row 1. The column index is found by searching the
                // header list for the text.
                foreach (var re in columns)
                {
                    SetCellValue(sheet.Cell(1, columns.IndexOf(re) + 1), re);
                }
                // i counts data rows from 0, so item n goes to sheet row 2 + n. count starts at 2
                // and is replaced with the real column count once the first item is written.
                var i = 0;
                int count = 2;                
                foreach (var item in datas)
                {
                    // Unlike the grid exports, this one decides by the declared PropertyType. An
                    // enum or any other type outside ColumnMapping is written as JSON text, and a
                    // null value becomes an empty cell.
                    var row = properties.Select(i => 
                    { 
                        var v = i.FastGetValue(item); 
                        if (v == null) 
                            return string.Empty; 
                        if (!ColumnMapping.Contains(i.PropertyType)) 
                            return JsonConvert.SerializeObject(v); 
                        return v; 
                    }).ToList();
                    for (var k = 0; k < row.Count; k++)
                    {
                        // Columns are 1-based, so the property at index k goes to column k + 1.
                        SetCellValue(sheet.Cell(2 + i, k + 1), row[k]);
                    }
                    count = row.Count();
                    i++;
                }
                // Fits every exported column width to its content before saving.
                sheet.Columns(1, count).AdjustToContents();
                excel.SaveAs(sfd.FileName);
                Toast.Show($"导出[{name}]成功");
            }, $"导出[{sfd.SafeFileName}]", null, timeout: 5000);
        }

        /// <summary>
        /// 导出错误的订单文件单
        /// </summary>
        /// <param name="source"></param>
        /// <param name="errorOrders"></param>
        /// <param name="path"></param>
        public static void ExportErrorScanOrders(this object source, List<List<object>> errorOrders, string path)
        {
            // The null check throws inside the try, so a null source also ends as a toast rather
            // than as an exception for the caller.
            try
            {
                if (source == null) throw new ArgumentNullException(nameof(source));

                // Removes an old file at the path first, so the CSV and workbook writes below
                // always start from nothing.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                var assembly = Assembly.GetAssembly(typeof(ExcelHelper));
                // The error file is built from the embedded template for imported order files, so
                // its header row matches the layout ImportScanOrder reads.
                using var excel = new XLWorkbook(assembly.GetManifestResourceStream("GALRETRA.UI.Framework.Resources.文件单模板.xlsx"));
                var sheet = excel.Worksheets.FirstOrDefault();
                // The output format follows the path's extension: ".csv" is written as text, and
                // any other extension is saved as a workbook.
                if(path.EndsWith(".csv"))
                {
                    if(sheet != null)
                    {
                        // Takes the template's first 16 header cells and puts them at the front of
                        // errorOrders. This changes the caller's list, so it gains a header row.
                        var headerRow = sheet.Row(1).Cells().Take(16).Select(i => i.Value).ToList();
                        errorOrders.Insert(0, headerRow.ToList());
                    }
                    // Joins fields with commas and lines with "\n". The GB2312 encoding is the
                    // same one ImportScanOrder uses to read CSV, so an error file can be imported
                    // again.
                    string csvText = string.Join("\n", errorOrders.Select(i => string.Join(",", i)).ToArray());
                    File.WriteAllText(path, csvText, Encoding.GetEncoding("GB2312"));
                }
                else
                {
                    // Workbook rows start at 2 below the template's headers, and each error row
                    // goes on its own sheet row.
                    int i = 2;
                    foreach (var errorOrder in errorOrders)
                    {
                        if(sheet != null)
                        {
                            // Writes up to 17 cells: 16 order fields plus the error reason that
                            // GetErrorRow appends. A shorter row leaves the remaining template
                            // cells as they are.
                            for (int j = 0; j < 17; j++)
                            {
                                if (j < errorOrder.Count())
                                    sheet.Cell(i, j + 1).Value = errorOrder[j];
                            }

                            sheet.Row(i).Style.Font.FontName = "微软雅黑";
                            sheet.Row(i).Style.Font.SetFontFamilyNumbering(XLFontFamilyNumberingValues.Modern);
                        }
                        i++;
                    }
                    // On the workbook path the template is saved to the target path. The embedded
                    // resource itself is not changed.
                    excel.SaveAs(path);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the file delete, the template load or the write all end here as
                // a toast.
                Toast.Show($"导出失败:[{ex.Message}]");
            }
        }

        /// <summary>
        /// 导出部分表格集合到EXECL文件
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="name"></param>
        /// <param name="outputColumns"></param>
        public static void ExportPartialData(this DataGrid dataGrid, string name, List<string> outputColumns, IEnumerable datas = null)
        {
            // As in ExportData, the check is on the grid's displayed items.
            if (dataGrid == null || dataGrid.Items.IsEmpty())
            {
                Toast.Show("[导出的数据]不能为空");
                return;
            }

            // Keeps only columns whose Header equals one of outputColumns. This compares the
            // header object with each string using Equals, so only plain string headers can match.
            // Checkbox columns are not filtered out here; they are exported when their header is
            // listed and they are bound columns.
            var columns = dataGrid.Columns.Where(i => (i is DataGridBoundColumn || (i is DataGridTemplateColumn && i.ClipboardContentBinding != null)) && outputColumns.Contains<object>(i.Header)).Select(i => new { Header = i.Header, Binding = (Binding)(i is DataGridBoundColumn ? (i as DataGridBoundColumn).Binding : i.ClipboardContentBinding) }).ToList();
            if (columns.IsEmpty() && dataGrid.Items.Count == 0) return;

            var sfd = new SaveFileDialog
            {
                DefaultExt = DEFAULTEXT,
                AddExtension = true,
                Filter = FILTER,
                OverwritePrompt = true,
                CheckPathExists = true,
                FileName = name,
            };

            // As in ExportData, datas is used when it yields rows and ItemsSource otherwise.
            var _datas = datas.ToList();
            if (_datas.IsEmpty())
            {
                _datas = dataGrid.ItemsSource.ToList();
            }

            // Cancelling the dialog or choosing a locked file ends the export silently.
            if (sfd.ShowDialog() != true || FileIsUsed(sfd.FileName)) return;

            LoadingView.Show((Action<string> changeTitle) =>
            {                
                List<IEnumerable<object>> rows = new();

                rows.Add(columns.Select(i => i.Header).ToList());
                // Values are converted as in ExportData: null becomes an empty cell, mapped types
                // and enums stay as values, and anything else becomes JSON.
                rows.AddRange(_datas.Select(item => columns.Select(i => { var v = item.GetObj(i.Binding.Path.Path.Split('.').ToList(), i.Binding); if (v == null) return string.Empty; if (ColumnMapping.Contains(v.GetType()) || v.GetType().IsEnum) return v; return JsonConvert.SerializeObject(v); })).Select(columnItems => columnItems.ToList()).ToList());

                using var excel = new XLWorkbook(XLEventTracking.Disabled);
                excel.Style.Font.FontName = "Microsoft YaHei";
                excel.Style.Font.FontSize = 11;
                var sheet = excel.Worksheets.Add("Sheet1");
                var i = 1;
                foreach (var row in rows)
                {
                    var j = 1;
                    foreach (var column in row)
                    {
                        SetCellValue(sheet.Cell(i, j), column);
                        j++;
                    }
                    i++;
                }
                sheet.Columns(1, rows.FirstOrDefault()?.Count() ?? 0).AdjustToContents();
                excel.SaveAs(sfd.FileName);
                Toast.Show($"导出[{name}]成功");
            }, $"导出[{sfd.SafeFileName}]", null, timeout: 5000);
        }

        /// <summary>
        /// 导出下单模板
        /// </summary>
        public static void ExportTemplate(ExportDataType type)
        {
            // The suggested file name and the embedded resource name both come from the enum
            // value's description text, so each ExportDataType needs a matching embedded template.
            var sfd = new SaveFileDialog
            {
                DefaultExt = DEFAULTEXT,
                AddExtension = true,
                Filter = FILTER,
                OverwritePrompt = true,
                CheckPathExists = true,
                FileName = type.GetDescription() + ".xlsx"
            };

            if (sfd.ShowDialog() != true) return;

            try
            {
                var assembly = Assembly.GetAssembly(typeof(ExcelHelper));
                // Looks up the resource named after the description. A description with no
                // matching resource gives null.
                var insideStream = assembly.GetManifestResourceStream($"GALRETRA.UI.Framework.Resources.{type.GetDescription()}.xlsx");
                // A missing template ends the method with no file and no message.
                if (insideStream == null) return;
                var buffer = new byte[insideStream.Length];
                insideStream.Read(buffer, 0, buffer.Length);
                insideStream.Seek(0, SeekOrigin.Begin);
                // FileMode.Create replaces an existing file. The bytes are copied unchanged, so
                // the saved file is the template exactly as embedded.
                var fs = new FileStream(sfd.FileName, FileMode.Create);
                var writer = new BinaryWriter(fs);
                writer.Write(buffer);
                writer.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                Toast.Show($"导出失败:[{ex.Message}]");
            }
        }

        /// <summary>
        /// 导入EXECL文件篮子模板
        /// </summary>
        public static Tuple<string, IEnumerable<BasketLegTemplate>> ImportBasket(this object source, string path, Func<string, EX_Stock> getStock)
        {
            // This throws before the try, so a null source reaches the caller as an exception and
            // is not reported as a toast.
            if (source == null) throw new ArgumentNullException(nameof(source));

            var results = new List<BasketLegTemplate>();

            try
            {
                // FileShare.ReadWrite lets the file be read while Excel or another program still
                // has it open.
                using var excel = new XLWorkbook(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), XLEventTracking.Enabled);
                var sheet = excel.Worksheets.FirstOrDefault();
                var row = 2;
                // Reads data rows from row 2 and stops at the first row whose symbol cell is
                // empty. Any rows after a blank one are ignored.
                while (sheet != null && !sheet.Cell(row, 1).IsEmpty())
                {
                    // Removes the apostrophe that ExportBasket puts in front of symbols to keep
                    // them as text.
                    var symbol = sheet.Cell(row, 1).Value.ToString().Replace("'", "");
                    // A market text that DescriptionToEnum cannot map gives null, and ?? 0 turns
                    // it into the enum's zero value.
                    var market = sheet.Cell(row, 2).Value.ToString().DescriptionToEnum<TRXMarket>() ?? 0;
                    // An empty symbol or an unknown market rejects the whole file. The method
                    // returns null and none of the earlier rows are kept.
                    if (symbol.IsEmpty())
                    {
                        Toast.Show($"导入失败:第[{row}]行[代码为空]");
                        return null;
                    }
                    if (market == TRXMarket.Unknown_Destination)
                    {
                        Toast.Show($"导入失败:第[{row}]行[市场错误]");
                        return null;
                    }
                    // Left-pads the part before any dot with zeros: to 5 digits when the market's
                    // enum name contains "HK", otherwise to 6. For example, "700.HK" in an HK
                    // market becomes "00700.HK", and "1" in another market becomes "000001".
                    while (symbol.Split('.')[0].Length < (market.ToString().Contains("HK") ? 5 : 6))
                    {
                        symbol = symbol.Insert(0, "0");
                    }
                    // Drops any suffix after padding, so "00700.HK" becomes "00700". The lookup
                    // key below adds the suffix back from the market.
                    if (symbol.Contains('.'))
                    {
                        symbol = symbol.Split('.')[0];
                    }
                    var side = sheet.Cell(row, 3).Value.ToString().DescriptionToEnum<TRXSide>() ?? 0;
                    // The quantity text is converted with ToInt64. A sell-type quantity may still
                    // be rounded down to whole lots below.
                    var quantity = sheet.Cell(row, 4).Value.ToString().ToInt64();
                    // The instrument is found through the caller's getStock with a key of the form
                    // symbol.marketName. A null result is allowed: the leg keeps Stock null and
                    // skips lot rounding.
                    var stock = getStock.Invoke($"{symbol}.{market.GetMarketName()}");
                    if (stock != null)
                    {
                        // Only SELL, StockRepay and ShortSell are rounded; buy-type quantities are
                        // kept as read.
                        switch (side)
                        {
                            case TRXSide.SELL:
                            case TRXSide.StockRepay:
                            case TRXSide.ShortSell:
                                {
                                    // Rounds down to whole lots through integer division. With a
                                    // lot size of 100, 1250 becomes 1200 and 99 becomes 0. A
                                    // missing rule or a lot size of 0 leaves the quantity
                                    // unchanged.
                                    int? lotSize = DataCoach.Instance.GetTradingRule(stock.TradingRuleCode)?.LotSize;
                                    var lotSizeI = lotSize == null ? 0 : (int)lotSize;
                                    quantity = lotSizeI == 0 ? quantity : (quantity / lotSizeI) * lotSizeI;
                                }
                                break;
                        }
                    }
                    // A positive price in column 7 forces LIMIT whatever column 6 says. Without a
                    // positive price, column 6's description is parsed and may be null.
                    var priceType = sheet.Cell(row, 7).Value.ToString().ToDouble() > 0 ? PriceType.LIMIT : sheet.Cell(row, 6).Value.ToString().DescriptionToEnum<PriceType>();
                    // A null price type is tested as default(PriceType). A price type not allowed
                    // for the row's market rejects the whole file.
                    if (!PriceTypeVerifyMap[market].Contains(priceType ?? default))
                    {
                        Toast.Show($"导入失败:第[{row}]行,代码{symbol}[报价方式错误]");
                        return null;
                    }

                    // IsLock is true exactly when a positive price was given. TRXInstructionPrice
                    // is a limit instruction for LIMIT and a market instruction for every other
                    // price type. Weight is turned from a percentage back into a fraction.
                    var item = new BasketLegTemplate(true)
                    {
                        BasketTemplateType = BasketTemplateType.Weight,
                        Symbol = symbol,
                        MarketType = market,
                        Stock = stock,
                        TRXSide = side,
                        Quantity = quantity,
                        Weight = sheet.Cell(row, 5).Value.ToString().ToDouble() / 100,
                        IsLock = sheet.Cell(row, 7).Value.ToString().ToDouble() > 0,
                        PriceType = priceType,
                        Price = sheet.Cell(row, 7).Value.ToString().ToDouble(),
                        PositionType = sheet.Cell(row, 8).Value.ToString().DescriptionToEnum<TRXCreditPositionType>() ?? 0,
                        TRXInstructionPrice = priceType == PriceType.LIMIT ? TRXInstructionPriceType.InstructionLimitPrice : TRXInstructionPriceType.InstructionMarketPrice,
                    };

                    // Moves to the next sheet row only after a leg is built; every rejection has
                    // already returned.
                    row++;

                    results.Add(item);
                }
            }
            catch (Exception ex)
            {
                // After an exception the legs read before it are kept, and the weight check and
                // name handling below still run on them.
                Toast.Show($"导入失败:[{ex.Message}]");
            }

            // Rounding to 5 decimals absorbs float error. For example, three legs of 33.3333% add
            // up to 0.999999 and pass, while a total of 1.00001 is rejected with a null result.
            if (Math.Round(results.Sum(i => i.Weight), 5) > 1)
            {
                Toast.Show($"总权重大于100%");
                return null;
            }

            // The basket name is the file name cut at its first dot, so "basket.v2.xlsx" gives
            // "basket".
            var name = new FileInfo(path).Name;
            var n = name.IndexOf('.');
            if (n >= 0)
            {
                name = name.Remove(n);
            }

            // The user is asked about a fix only if some HK stock's status does not match its
            // market: a stock held only by the Shanghai connect belongs on SH_HK, one held only by
            // the Shenzhen connect on SZ_HK.
            if (results.Any(i => i.Stock != null && i.Stock.Exchange == Exchange.HK && ((i.Stock.HkStockStatus == HKStockStatus.SH && i.MarketType != TRXMarket.SH_HK) || (i.Stock.HkStockStatus == HKStockStatus.SZ && i.MarketType != TRXMarket.SZ_HK))) && MessageBoxEx.Show("篮子模板中存在[港股市场]不匹配问题,是否自动修复[港股市场]?", button: MessageBoxButton.YesNo, icon: MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                // Once the user agrees, IsImport is cleared on every leg, and only legs whose
                // stock status points to the other connect market have MarketType changed.
                foreach (var result in results)
                {
                    result.IsImport = false;
                    if (result.Stock?.HkStockStatus == HKStockStatus.SH && result.MarketType != TRXMarket.SH_HK)
                    {
                        result.MarketType = TRXMarket.SH_HK;
                    }
                    else if (result.Stock?.HkStockStatus == HKStockStatus.SZ && result.MarketType != TRXMarket.SZ_HK)
                    {
                        result.MarketType = TRXMarket.SZ_HK;
                    }
                }
            }

            // The caller gets the name together with all legs, including legs whose stock lookup
            // returned null.
            return new Tuple<string, IEnumerable<BasketLegTemplate>>(name, results);
        }

        /// <summary>
        /// 导入EXECL文件
        /// </summary>
        public static IEnumerable<T> ImportData<T>(this object source) where T : new()
        {
            // Reads the workbook's first sheet into T. Row 1 is a header and is skipped, and
            // columns are matched to T's mapped properties by position.
            if (source == null) throw new ArgumentNullException(nameof(source));

            // Results build up in a list and are returned whole. A cancelled dialog returns null,
            // not an empty list.
            var results = new List<T>();
            var ofd = new OpenFileDialog
            {
                DefaultExt = DEFAULTEXT,
                AddExtension = true,
                Filter = FILTER,
                CheckPathExists = true,
            };

            if (ofd.ShowDialog() != true) return null;

            // Opening the workbook by file name can throw, for example when the file is locked,
            // and nothing in this method catches it.
            using var excel = new XLWorkbook(ofd.FileName);
            var sheet = excel.Worksheet(1);
            // The width of every row read is the sheet's last used column. An empty sheet gives 0.
            var lastColumn = sheet.LastColumnUsed()?.ColumnNumber() ?? 0;

            var type = typeof(T);

            int rowIndex = 0;

            // RowsUsed skips blank rows, so rowIndex counts only used rows. The first used row is
            // taken as the header even if it is not sheet row 1.
            foreach (var sheetRow in sheet.RowsUsed())
            {
                if (rowIndex > 0)
                {
                    // A sheet with fewer columns than properties throws at the index.
                    var values = Enumerable.Range(1, lastColumn).Select(c => sheetRow.Cell(c).GetString()).ToArray();
                    // The property list and its order match ExportData for entity lists, so a file
                    // exported from there can be read back into the same type.
                    var properties = type.GetProperties().Where(i => Attribute.GetCustomAttribute(i, typeof(NotMappedAttribute)) == null).ToList();

                    T item = new();

                    foreach (var property in properties)
                    {
                        // The value at a property's position in the list is the cell in that
                        // column.
                        var value = values[properties.IndexOf(property)];
                        // Mapped types are parsed from text. Every other type is read as JSON,
                        // which is the form the exports write for those values.
                        if (ColumnMapping.Contains(property.PropertyType))
                        {
                            // Strings are stored as read, including an empty string for an empty
                            // cell.
                            if (property.PropertyType == typeof(string))
                            {
                                property.FastSetValue(item, value);
                            }
                            else
                            {
                                MethodInfo mi = null;
                                // A non-nullable type uses its own Parse method. A nullable type
                                // uses the Parse of its inner type, but only when the cell is not
                                // empty; an empty cell leaves the property null.
                                if (!property.PropertyType.Name.Contains("Nullable"))
                                {
                                    mi = property.PropertyType.GetMethods().FirstOrDefault(j => j.Name == "Parse");
                                }
                                else if (value != string.Empty)
                                {
                                    mi = property.PropertyType.GenericTypeArguments.FirstOrDefault()?.GetMethods().FirstOrDefault(j => j.Name == "Parse");
                                }
                                // A type with no Parse method, such as string?, leaves the
                                // property at its default value.
                                if (mi != null)
                                {
                                    // Invoke passes the cell text as the single argument. Any
                                    // exception, for example from text that does not parse, is
                                    // swallowed, and the property keeps the value new() gave it.
                                    try
                                    {
                                        var v = mi.Invoke(null, new object[] { value });
                                        property.FastSetValue(item, v);
                                    }
                                    catch { }
                                }
                            }
                        }
                        else
                        {
                            // An empty cell here gives DeserializeObject an empty string. The
                            // result, or the exception this may throw, goes straight to the
                            // property or the caller.
                            var v = JsonConvert.DeserializeObject(value, property.PropertyType);
                            property.FastSetValue(item, v);
                        }
                    }

                    results.Add(item);
                }

                rowIndex++;
            }

            return results;
        }

        /// <summary>
        /// 导入EXECL文件
        /// </summary>
        public static List<EX_FutureCommon> ImportFuture(this object source, string path)
        {
            // A null source gives an empty list. Rejections return null, so callers must handle
            // both.
            if (source == null) return new List<EX_FutureCommon>();

            var results = new List<EX_FutureCommon>();

            try
            {
                using var excel = new XLWorkbook(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), XLEventTracking.Enabled);
                var sheet = excel.Worksheets.FirstOrDefault();
                var row = 2;
                // Reads rows from row 2 until the symbol column is empty.
                while (sheet != null && !sheet.Cell(row, 1).IsEmpty())
                {
                    var symbol = sheet.Cell(row, 1).Value.ToString().Replace("'", "");
                    var exchange = sheet.Cell(row, 2).Value.ToString().DescriptionToEnum<Exchange>() ?? 0;
                    // Future symbols must come without a suffix, because the lookup key below adds
                    // the exchange itself.
                    if (symbol.Contains("."))
                    {
                        Toast.Show($"导入失败:请不要为[{symbol}]的[代码]列加后缀");
                        return null;
                    }
                    // The key uses the Exchange enum's name, not a market name, and the symbol is
                    // not padded. An unknown future rejects the whole file.
                    var future = DataCoach.Instance.GetFutureCommon($"{symbol}.{exchange}");
                    if (future == null)
                    {
                        Toast.Show($"模板导入失败,发现异常记录 代码:[{symbol}] 市场:[{exchange.GetDescription()}]");
                        return null;
                    }

                    row++;
                    results.Add(future);
                }
            }
            catch (Exception ex)
            {
                Toast.Show($"导入失败:[{ex.Message}]");
            }

            // After an exception, the futures read before it are returned.
            return results;
        }

        /// <summary>
        /// 导入EXECL文件
        /// </summary>
        public static List<EX_Option> ImportOption(this object source, string path)
        {
            // A null source gives an empty list. Rejections return null.
            if (source == null) return new List<EX_Option>();

            var results = new List<EX_Option>();

            try
            {
                using var excel = new XLWorkbook(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), XLEventTracking.Enabled);
                var sheet = excel.Worksheets.FirstOrDefault();
                var row = 2;
                while (sheet != null && !sheet.Cell(row, 1).IsEmpty())
                {
                    var symbol = sheet.Cell(row, 1).Value.ToString().Replace("'", "");
                    var market = sheet.Cell(row, 2).Value.ToString().DescriptionToEnum<TRXMarket>() ?? 0;
                    if (symbol.Contains("."))
                    {
                        Toast.Show($"导入失败:请不要为[{symbol}]的[代码]列加后缀");
                        return null;
                    }
                    if (market == TRXMarket.Unknown_Destination)
                    {
                        Toast.Show($"导入失败:[{symbol}][市场]列为空");
                        return null;
                    }
                    // Pads with zeros as ImportBasket does: to 5 digits for markets whose enum
                    // name contains "HK", otherwise to 6. For example, "5" becomes "000005".
                    while (symbol.Length < (market.ToString().Contains("HK") ? 5 : 6))
                    {
                        symbol = symbol.Insert(0, "0");
                    }
                    // The lookup uses the padded symbol and the market name. One unknown option
                    // rejects the whole file.
                    var stock = DataCoach.Instance.GetOption($"{symbol}.{market.GetMarketName()}");
                    if (stock == null)
                    {
                        Toast.Show($"模板导入失败,发现异常记录 代码:[{symbol}] 市场:[{market.GetDescription()}]");
                        return null;
                    }

                    row++;
                    results.Add(stock);
                }
            }
            catch (Exception ex)
            {
                Toast.Show($"导入失败:[{ex.Message}]");
            }

            // After an exception the options read so far are returned, as in ImportFuture.
            return results;
        }

        /// <summary>
        /// 导入轧差下单EXCEL文件
        /// </summary>
        public static bool ImportScanOrder(this object source, string path, Func<int, CsrAccount> getAccount, ref ImportScanOrder importScanOrder)
        {
            // A null source throws to the caller. All other failures are caught below and reported
            // through importScanOrder and the return value.
            if (source == null) throw new ArgumentNullException(nameof(source));

            try
            {
                using Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                // A ".csv" extension selects the text parser. Any other extension is read as a
                // workbook from the stream opened above.
                if (path.EndsWith(".csv"))
                {
                    FileInfo fileInfo = new FileInfo(path);
                    // row counts CSV data lines from 1 and always equals the index of the current
                    // line in rows. GetErrorRow needs this, because it uses row as that index.
                    int row = 1;
                    // Every line is split on commas without quote handling. Reading as GB2312
                    // matches the encoding ExportErrorScanOrders writes.
                    List<List<string>> rows = File.ReadLines(path, Encoding.GetEncoding("GB2312")).Select(i => i.Split(',').ToList()).ToList();
                    // Skips index 0, the header line. IndexOf finds the line list itself, because
                    // each line is its own List instance.
                    foreach (var rowItem in rows.Where(row => rows.IndexOf(row) > 0))
                    {
                        // Pads short lines to 9 fields so the required columns 0–8 can be indexed.
                        // The padding is added to the list stored in rows, so error rows copy it
                        // as well.
                        if (rowItem.Count < 9)
                        {
                            rowItem.AddRange(Enumerable.Repeat(string.Empty, 9 - rowItem.Count));
                        }
                        var tag = rowItem[0];
                        // The trade unit is parsed with a default of 0. An unknown unit makes
                        // getAccount return null and the line is reported as an error.
                        var appSubID = rowItem[1].ToInt32(0);
                        // Each failing check below shows a toast, stores the line with its reason
                        // in ErrorOrders, advances row and moves on. One bad line does not stop
                        // the import.
                        var account = getAccount.Invoke(appSubID);
                        if (account == null)
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[交易单元]错误";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(rows, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        // Removes apostrophes so a symbol saved as text with a leading quote reads
                        // the same as a plain one.
                        var symbol = rowItem[2].Replace("'", "");
                        var market = rowItem[3].DescriptionToEnum<TRXMarket>() ?? 0;
                        if (symbol.IsEmpty())
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[代码]为空";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(rows, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        if (market == TRXMarket.Unknown_Destination)
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[市场]错误";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(rows, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        // Pads short symbols with zeros: to 5 digits for markets whose enum name
                        // contains "HK", otherwise to 6.
                        while (symbol.Length < (market.ToString().Contains("HK") ? 5 : 6))
                        {
                            symbol = symbol.Insert(0, "0");
                        }
                        var side = rowItem[4].DescriptionToEnum<TRXSide>() ?? 0;
                        // A direction that DescriptionToEnum cannot map becomes 0 and is compared
                        // with UNKNOWN.
                        if (side == TRXSide.UNKNOWN)
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[方向]错误";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(rows, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        // Accounts of type Future cannot place the four credit sides ShortSell,
                        // BuyRepay, StockRepay and SellRepay.
                        if (account.AccountType == AccountType.Future)
                        {
                            if (side == TRXSide.ShortSell || side == TRXSide.BuyRepay || side == TRXSide.StockRepay || side == TRXSide.SellRepay)
                            {
                                var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[{appSubID}]为[{account.AccountType.GetDescription()}]不支持[{side.GetDescription()}]";
                                Toast.Show(errorMessage);
                                var errorRow = GetErrorRow(rows, row, errorMessage);
                                importScanOrder.ErrorOrders.Add(errorRow);
                                row++;
                                continue;
                            }
                        }
                        // Quantity parses with a default of 0, so both an empty field and a text
                        // that is not a number fail the zero check.
                        var quantity = rowItem[5].ToInt64(0);
                        if (quantity == 0)
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[委托数量]为0";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(rows, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        // A price type that cannot be parsed is rejected before the market check,
                        // which needs a non-null value to cast.
                        var priceType = rowItem[6].DescriptionToEnum<PriceType>();
                        if (priceType == null)
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[报价方式]错误";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(rows, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        // The price type must be one PriceTypeVerifyMap allows for this market.
                        if (!PriceTypeVerifyMap[market].Contains((PriceType)priceType))
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[报价方式]错误";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(rows, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        // A zero price, whether the field is empty or not a number, is rejected
                        // only for LIMIT. Other price types accept 0.
                        var price = rowItem[7].ToDouble(0);
                        if (price == 0)
                        {
                            if (priceType == PriceType.LIMIT)
                            {
                                var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[{priceType.GetDescription()}]下[价格]为0";
                                Toast.Show(errorMessage);
                                var errorRow = GetErrorRow(rows, row, errorMessage);
                                importScanOrder.ErrorOrders.Add(errorRow);
                                row++;
                                continue;
                            }
                        }
                        // An unparsed position type becomes Unknown, which is rejected only for
                        // the four credit sides. Other sides accept it.
                        var positionType = rowItem[8].DescriptionToEnum<TRXCreditPositionType>() ?? TRXCreditPositionType.Unknown;
                        if (positionType == TRXCreditPositionType.Unknown)
                        {
                            if (side == TRXSide.ShortSell || side == TRXSide.BuyRepay || side == TRXSide.StockRepay || side == TRXSide.SellRepay)
                            {
                                var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[头寸类型]错误";
                                Toast.Show(errorMessage);
                                var errorRow = GetErrorRow(rows, row, errorMessage);
                                importScanOrder.ErrorOrders.Add(errorRow);
                                row++;
                                continue;
                            }
                        }
                        // The stock account is optional field 15 (the 16th); a shorter line gives
                        // an empty string.
                        var stockAccount = rowItem.Count > 15 ? rowItem[15] : "";
                        TRXAlgoParameters algoParameters = null;
                        // Algorithm settings are optional fields 9–14 and are used only when an
                        // algorithm name is present.
                        if (rowItem.Count > 9)
                        {
                            string algoName = rowItem[9];
                            if (!algoName.IsEmpty())
                            {
                                // A missing time field gives default(DateTime), which is midnight.
                                // Only the time of day is kept, and the date becomes today, so
                                // "09:30:00" means 09:30 on the day of the import.
                                var startTime = rowItem.Count < 11 ? default : rowItem[10].ToDateTime();
                                startTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, startTime.Hour, startTime.Minute, startTime.Second);
                                var endTime = rowItem.Count < 12 ? default : rowItem[11].ToDateTime();
                                endTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, endTime.Hour, endTime.Minute, endTime.Second);
                                // Start after end is rejected. With both times missing they are
                                // both midnight today and pass this check.
                                if (startTime > endTime)
                                {
                                    var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[开始时间]>[结束时间]错误";
                                    Toast.Show(errorMessage);
                                    var errorRow = GetErrorRow(rows, row, errorMessage);
                                    importScanOrder.ErrorOrders.Add(errorRow);
                                    row++;
                                    continue;
                                }
                                // An end time already past is rejected, so algorithm orders can
                                // only be imported before their window closes.
                                if (endTime < DateTime.Now)
                                {
                                    var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[结束时间]<[当前时间]错误";
                                    Toast.Show(errorMessage);
                                    var errorRow = GetErrorRow(rows, row, errorMessage);
                                    importScanOrder.ErrorOrders.Add(errorRow);
                                    row++;
                                    continue;
                                }
                                // Rate, style and the auction flag default to 0, 0 and false when
                                // their fields are missing or cannot be parsed.
                                var rate = rowItem.Count > 12 ? rowItem[12].ToDouble(0) : 0;
                                var style = rowItem.Count > 13 ? rowItem[13].ToInt32(0) : 0;
                                var am = rowItem.Count > 14 && rowItem[14].ToBoolean(false);
                                algoParameters = new TRXAlgoParameters()
                                {
                                    AlgoName = algoName,
                                    AmAuctionFlag = am,
                                    EndTime = endTime,
                                    ParticipationRate = rate,
                                    StartTime = startTime,
                                    Style = style
                                };
                            }
                        }
                        // The price type is converted by enum name from PriceType to TRXPriceType,
                        // and a name with no match gives TRXPriceType's default. StrategyID
                        // carries the line's tag after "ScanOrder:".
                        var order = new TRXSingleOrderEx
                        {
                            Symbol = symbol,
                            Market = market,
                            Side = side,
                            Quantity = quantity,
                            PriceType = priceType.ToString().ToEnum<TRXPriceType>().GetValueOrDefault(),
                            Price = price,
                            CreditPositionType = positionType,
                            TradeUnit = appSubID,
                            StrategyID = "ScanOrder:" + tag,
                            AlgoParameters = algoParameters,
                            StockAccount = stockAccount
                        };
                        // A valid order is stored with its 16 raw fields and no reason, so a
                        // caller can write it out later in the same layout.
                        var orderInfo = GetErrorRow(rows, row, null);
                        row++;
                        importScanOrder.Orders.Add(order, orderInfo);
                    }
                }
                else
                {
                    // The workbook is built from the stream opened at the start. That stream's
                    // FileShare.Read blocks writers while the file is being read.
                    using var excel = new XLWorkbook(stream, XLEventTracking.Enabled);
                    var sheet = excel.Worksheets.FirstOrDefault();
                    var row = 2;
                    FileInfo fileInfo = new FileInfo(path);
                    // The loop runs until column 2, the trade unit, is empty, not column 1. Each
                    // data row starts at sheet row 2 and matches the CSV fields shifted by one
                    // column.
                    while (!sheet.Cell(row, 2).IsEmpty())
                    {
                        // The tag in column 1 may be empty, in which case StrategyID is
                        // "ScanOrder:" followed by an empty string.
                        var tag = sheet.Cell(row, 1).Value?.ToString();
                        var appSubID = sheet.Cell(row, 2).Value.ToString().ToInt32(0);
                        var account = getAccount.Invoke(appSubID);
                        if (account == null)
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[交易单元]错误";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(sheet, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        var symbol = sheet.Cell(row, 3).Value.ToString().Replace("'", "");
                        var market = sheet.Cell(row, 4).Value.ToString().DescriptionToEnum<TRXMarket>() ?? 0;
                        if (symbol.IsEmpty())
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[代码]为空";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(sheet, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        if (market == TRXMarket.Unknown_Destination)
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[市场]错误";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(sheet, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        while (symbol.Length < (market.ToString().Contains("HK") ? 5 : 6))
                        {
                            symbol = symbol.Insert(0, "0");
                        }
                        var side = sheet.Cell(row, 5).Value.ToString().DescriptionToEnum<TRXSide>() ?? 0;
                        if (side == TRXSide.UNKNOWN)
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[方向]错误";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(sheet, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        if (account.AccountType == AccountType.Future)
                        {
                            if (side == TRXSide.ShortSell || side == TRXSide.BuyRepay || side == TRXSide.StockRepay || side == TRXSide.SellRepay)
                            {
                                var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[{appSubID}]为[{account.AccountType.GetDescription()}]不支持[{side.GetDescription()}]";
                                Toast.Show(errorMessage);
                                var errorRow = GetErrorRow(sheet, row, errorMessage);
                                importScanOrder.ErrorOrders.Add(errorRow);
                                row++;
                                continue;
                            }
                        }
                        var quantity = sheet.Cell(row, 6).Value.ToString().ToInt64(0);
                        if (quantity == 0)
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[委托数量]为0";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(sheet, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        var priceType = sheet.Cell(row, 7).Value.ToString().DescriptionToEnum<PriceType>();
                        if (priceType == null)
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[报价方式]错误";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(sheet, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        if (!PriceTypeVerifyMap[market].Contains((PriceType)priceType))
                        {
                            var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[报价方式]错误";
                            Toast.Show(errorMessage);
                            var errorRow = GetErrorRow(sheet, row, errorMessage);
                            importScanOrder.ErrorOrders.Add(errorRow);
                            row++;
                            continue;
                        }
                        var price = sheet.Cell(row, 8).Value.ToString().ToDouble(0);
                        if (price == 0)
                        {
                            if (priceType == PriceType.LIMIT)
                            {
                                var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[{priceType.GetDescription()}]下[价格]为0";
                                Toast.Show(errorMessage);
                                var errorRow = GetErrorRow(sheet, row, errorMessage);
                                importScanOrder.ErrorOrders.Add(errorRow);
                                row++;
                                continue;
                            }
                        }
                        var positionType = sheet.Cell(row, 9).Value.ToString().DescriptionToEnum<TRXCreditPositionType>() ?? TRXCreditPositionType.Unknown;
                        if (positionType == TRXCreditPositionType.Unknown)
                        {
                            if (side == TRXSide.ShortSell || side == TRXSide.BuyRepay || side == TRXSide.StockRepay || side == TRXSide.SellRepay)
                            {
                                var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[头寸类型]错误";
                                Toast.Show(errorMessage);
                                var errorRow = GetErrorRow(sheet, row, errorMessage);
                                importScanOrder.ErrorOrders.Add(errorRow);
                                row++;
                                continue;
                            }
                        }
                        // Column 16 holds the stock account, and an empty cell gives an empty
                        // string.
                        string stockAccount = sheet.Cell(row, 16).Value.ToString();
                        TRXAlgoParameters algoParameters = null;
                        string algoName = sheet.Cell(row, 10).Value.ToString();
                        if (!algoName.IsEmpty())
                        {
                            // As in the CSV branch, only the time of day is kept from the cell,
                            // and the date becomes today.
                            var startTime = sheet.Cell(row, 11).Value.ToString().ToDateTime();
                            startTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, startTime.Hour, startTime.Minute, startTime.Second);
                            var endTime = sheet.Cell(row, 12).Value.ToString().ToDateTime();
                            endTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, endTime.Hour, endTime.Minute, endTime.Second);
                            if (startTime > endTime)
                            {
                                var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[开始时间]>[结束时间]错误";
                                Toast.Show(errorMessage);
                                var errorRow = GetErrorRow(sheet, row, errorMessage);
                                importScanOrder.ErrorOrders.Add(errorRow);
                                row++;
                                continue;
                            }
                            if (endTime < DateTime.Now)
                            {
                                var errorMessage = $"文件单:文件《[{fileInfo.Name}]》第[{row}]行[结束时间]<[当前时间]错误";
                                Toast.Show(errorMessage);
                                var errorRow = GetErrorRow(sheet, row, errorMessage);
                                importScanOrder.ErrorOrders.Add(errorRow);
                                row++;
                                continue;
                            }
                            var rate = sheet.Cell(row, 13).Value.ToString().ToDouble(0);
                            var style = sheet.Cell(row, 14).Value.ToString().ToInt32(0);
                            var am = sheet.Cell(row, 15).Value.ToString().ToBoolean(false);
                            algoParameters = new TRXAlgoParameters()
                            {
                                AlgoName = algoName,
                                AmAuctionFlag = am,
                                EndTime = endTime,
                                ParticipationRate = rate,
                                StartTime = startTime,
                                Style = style
                            };
                        }
                        // The order is built exactly as in the CSV branch, including the price
                        // type conversion by name.
                        var order = new TRXSingleOrderEx
                        {
                            Symbol = symbol,
                            Market = market,
                            Side = side,
                            Quantity = quantity,
                            PriceType = priceType.ToString().ToEnum<TRXPriceType>().GetValueOrDefault(),
                            Price = price,
                            CreditPositionType = positionType,
                            TradeUnit = appSubID,
                            StrategyID = "ScanOrder:" + tag,
                            AlgoParameters = algoParameters,
                            StockAccount = stockAccount
                        };
                        // Copies sheet columns 1–16 of a valid row, with no reason added.
                        var orderInfo = GetErrorRow(sheet, row, null);
                        row++;
                        importScanOrder.Orders.Add(order, orderInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the import. Orders and error rows stored before it stay in
                // importScanOrder, and the message is also kept there for the caller.
                importScanOrder.ErrorMessage = ex.Message;
                Toast.Show($"导入失败:[{ex.Message}]");
                return false;
            }

            // True only says that no exception occurred; rows rejected by the checks are listed in
            // ErrorOrders.
            return true;
        }

        /// <summary>
        /// 导入EXECL文件
        /// </summary>
        public static List<EX_Stock> ImportStock(this object source, string path)
        {
            // A null source gives an empty list. Rejections return null.
            if (source == null) return new List<EX_Stock>();

            var results = new List<EX_Stock>();

            try
            {
                using var excel = new XLWorkbook(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), XLEventTracking.Enabled);
                var sheet = excel.Worksheets.FirstOrDefault();
                var row = 2;
                // Reads rows from row 2 until the symbol column is empty.
                while (sheet != null && !sheet.Cell(row, 1).IsEmpty())
                {
                    var symbol = sheet.Cell(row, 1).Value.ToString().Replace("'", "");
                    var market = sheet.Cell(row, 2).Value.ToString().DescriptionToEnum<TRXMarket>() ?? 0;
                    if (symbol.Contains("."))
                    {
                        Toast.Show($"导入失败:请不要为[{symbol}]的[代码]列加后缀");
                        return null;
                    }
                    if (market == TRXMarket.Unknown_Destination)
                    {
                        Toast.Show($"导入失败:[{symbol}][市场]列为空");
                        return null;
                    }
                    // Pads to 5 digits for markets whose enum name contains "HK", otherwise to 6;
                    // for example, "600" becomes "000600".
                    while (symbol.Length < (market.ToString().Contains("HK") ? 5 : 6))
                    {
                        symbol = symbol.Insert(0, "0");
                    }
                    // The lookup key is the padded symbol plus the market name. A symbol that is
                    // not found rejects the whole file.
                    var stock = DataCoach.Instance.GetStock($"{symbol}.{market.GetMarketName()}");
                    if (stock == null)
                    {
                        Toast.Show($"模板导入失败,发现异常记录 代码:[{symbol}] 市场:[{market.GetDescription()}]");
                        return null;
                    }

                    row++;
                    results.Add(stock);
                }
            }
            catch (Exception ex)
            {
                Toast.Show($"导入失败:[{ex.Message}]");
            }

            return results;
        }

        /// <summary>
        /// 设置EXECL单元格的值
        /// </summary>
        public static void SetCellValue(this IXLCell cell, object value)
        {
            /// Execl对应单元格属性如果是只有数字就无法识别成字符串类型,所以改用字符串对应的方法
            /// 比如股票代码是纯数字的就会先认为是数字类型,改用以下方法就会按字符串类型处理
            /// EXECL导出很大数字会转化成科学计数,长度大于10的纯字符串数值加单引号,或者导出后单元格格式设为文本
            if (value is string str)
            {
                // Only numeric strings are treated specially; strings with other characters are
                // stored as they are through the assignment at the end.
                if (str.IsNumberic())
                {
                    // Forces text for strings longer than 10 characters, and for strings with a
                    // leading zero that are not decimals. For example, "000001" and "12345678901"
                    // become text, while "0", "0.5" and "12345" stay numbers.
                    if (str.Length > 10 || (str.Length > 1 && str.StartsWith("0") && !str.StartsWith("0.")))
                    {
                        // The leading apostrophe and the Text data type together keep Excel from
                        // converting the value.
                        cell.Value = $"'{value}";
                        cell.DataType = XLDataType.Text;
                        return;
                    }
                }
            }
            // Values that are not strings go in as they are, so numbers, dates and booleans keep
            // their cell types.
            cell.Value = value;
        }


        /// <summary>
        /// 判断文件是否被占用
        /// </summary>
        /// <param name="fileFullName">文件路径</param>
        /// <returns></returns>
        private static bool FileIsUsed(string fileFullName)
        {
            //先确认文件是否存在
            if (!File.Exists(fileFullName))
            {
                // A path that does not exist yet counts as free, so a new file can be saved there.
                return false;
            }

            FileStream stream = null;
            try
            {
                // Asks for read/write access with no sharing, which fails while any other handle
                // is open on the file.
                stream = File.Open(fileFullName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                return false;
            }
            catch (IOException)
            {
                // Any IOException, typically a sharing violation, counts as in use.
                return true;
            }
            catch (Exception)
            {
                // Every other failure, such as denied access, also counts as in use, so the export
                // is skipped.
                return true;
            }
            finally
            {
                // Closes the test handle so the check itself does not keep the file locked.
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// 获得导入时错误订单的那一行
        /// </summary>
        /// <param name="ws"></param>
        /// <param name="row"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private static List<object> GetErrorRow(IXLWorksheet ws, int row, string errorMessage)
        {
            // Reads cells one by one from the sheet row, so empty cells are still added and every
            // row has 16 fields.
            var result = new List<object>();
            // Returns 16 cells from the sheet row plus an optional reason. ExportErrorScanOrders
            // writes up to 17 columns.
            for(int i = 0; i < 16; i++)
            {
                result.Add(ws.Cell(row, i + 1).Value);
            }
            if(errorMessage != null)
            {
                // The reason is the message text after its first '行' and before any second one. A
                // message with no '行' is stored whole.
                result.Add(errorMessage.Contains("行") ? errorMessage.Split('行')[1] : errorMessage);
            }
            return result;
        }

        /// <summary>
        /// 获得导入时错误订单的那一行
        /// </summary>
        /// <param name="ws"></param>
        /// <param name="row"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private static List<object> GetErrorRow(IReadOnlyList<List<string>> ws, int row, string errorMessage)
        {
            // ws is the full list of CSV lines, including the header at index 0, so row must be
            // the line's index in that list.
            var result = new List<object>();
            // Copies the first 16 fields of the CSV line at index row, plus an optional reason.
            // Fields missing from a shorter line are left empty.
            for (int i = 0; i < 16; i++)
            {
                result.Add(i < ws[row].Count ? ws[row][i] : string.Empty);
            }
            if (errorMessage != null)
            {
                // Cuts the reason the same way as the worksheet overload, so CSV and workbook
                // error rows match.
                result.Add(errorMessage.Contains("行") ? errorMessage.Split('行')[1] : errorMessage);
            }
            return result;
        }
    }
}
