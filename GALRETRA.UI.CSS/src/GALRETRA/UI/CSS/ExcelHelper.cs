/*
 * Writes rows to an .xlsx workbook and reads one back into typed objects, asking the user for the
 * file through a save or open dialog. One export takes a DataGrid's visible bound columns in
 * display order and reads each cell through the column's binding path. The other takes any object
 * sequence and uses the first item's properties, headed by their Description text. Both exports
 * stop if FileIsUsed reports the file locked, build the sheet inside LoadingView.Show and write
 * through SetCellValue. Import maps columns to properties by position, reversing the
 * property-based export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ClosedXML.Excel;
using Microsoft.Win32;
using Newtonsoft.Json;
using GALRETRA.UI.Utility;
using ComponentModel = System.ComponentModel;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// Excel导出、导入
    /// </summary>
    internal static class ExcelHelper
    {
        #region Fileds

        private const string DEFAULTEXT = "*.xlsx";
        private const string FILTER = "Microsoft Excel 文件|*.xlsx|Excel 模板|*.xltx|Excel 启用宏的模板|*.xltm";

        /// <summary>
        /// Values of these types are written to a cell as they are, and any other value as its JSON
        /// text. On import, string is assigned directly and every other listed type goes through
        /// the first public method named Parse (the wrapped type's for a nullable), so a type added
        /// here without a usable Parse stays at its default.
        /// </summary>
        private static readonly List<Type> ColumnMapping = new List<Type>
        {
            typeof(bool),
            typeof(bool?),
            typeof(sbyte),
            typeof(sbyte?),
            typeof(byte),
            typeof(byte?),
            typeof(short),
            typeof(short?),
            typeof(ushort),
            typeof(ushort?),
            typeof(int),
            typeof(int?),
            typeof(uint),
            typeof(uint?),
            typeof(long),
            typeof(long?),
            typeof(ulong),
            typeof(ulong?),
            typeof(float),
            typeof(float?),
            typeof(double),
            typeof(double?),
            typeof(decimal),
            typeof(decimal?),
            typeof(char),
            typeof(char?),
            typeof(DateTime),
            typeof(DateTime?),
            typeof(string),
            typeof(TimeSpan),
            typeof(TimeSpan?),
        };

        #endregion

        #region Methods

        /// <summary>
        /// 导出数据列表
        /// </summary>
        public static void ExportData(this DataGrid dataGrid, string name, IEnumerable datas = null)
        {
            // With no grid or no items, a toast is shown and no dialog opens.
            if (dataGrid == null || dataGrid.Items.IsEmpty)
            {
                Toast.Show("[导出的数据]不能为空");

                return;
            }

            // Keeps visible, non-check-box columns that are either bound columns or template
            // columns with a ClipboardContentBinding, and sorts them by DisplayIndex so the sheet
            // follows the on-screen order.
            var columns = dataGrid.Columns
                .Where(i => i.Visibility == Visibility.Visible && !(i is DataGridColumnCheckBox)
                            && (i is DataGridBoundColumn
                                || i is DataGridTemplateColumn && i.ClipboardContentBinding != null))
                .OrderBy(i => i.DisplayIndex)
                .Select(i =>
                {
                    var header = i.Header;
                    // A bound column whose Binding is not a plain Binding gets null here. Both the
                    // header row and the data rows filter on binding != null, so such columns drop
                    // out of both and stay aligned.
                    var binding = i is DataGridBoundColumn
                        ? (i as DataGridBoundColumn).Binding as Binding
                        : (Binding)i.ClipboardContentBinding;
                    var multiBinding = (i as DataGridBoundColumn)?.Binding as MultiBinding;

                    return new { header, binding, multiBinding };
                }).ToList();

            if (columns.IsEmpty() && dataGrid.Items.Count == 0)
            {
                return;
            }

            var saveFileDialog = new SaveFileDialog
            {
                DefaultExt = DEFAULTEXT,
                AddExtension = true,
                Filter = FILTER,
                OverwritePrompt = true,
                CheckPathExists = true,
                FileName = name
            };
            // A non-empty datas list is exported instead of the grid's ItemsSource.
            var lstDatas = datas.ToList();
            if (lstDatas.IsEmpty())
            {
                lstDatas = dataGrid.ItemsSource.ToList();
            }

            if (!saveFileDialog.ShowDialog().GetValueOrDefault())
            {
                return;
            }

            if (FileIsUsed(saveFileDialog.FileName))
            {
                return;
            }

            // The workbook is built and saved inside the callback given to LoadingView.Show,
            // titled with the chosen file name without its folder.
            LoadingView.Show(changeTitle =>
            {
                var lstRows = new List<IEnumerable<object>>
                {
                    columns.Where(i => i.binding != null)
                        .Select(i => i.header)
                        .ToList()
                };
                lstRows.AddRange(lstDatas
                    .Select(item => columns
                        .Where(i => i.binding != null)
                        .Select(i =>
                        {
                            try
                            {
                                // A path such as Order.Price is split into [Order, Price] and
                                // passed with the binding to GetObj to read the nested value from
                                // the row item.
                                var value = item.GetObj(i.binding.Path.Path.Split('.').ToList(), i.binding);
                                if (value == null)
                                {
                                    return string.Empty;
                                }

                                // The choice uses the value's runtime type. Listed types and any
                                // enum are written as the value itself, while anything else, such
                                // as a nested object, becomes JSON.
                                return ColumnMapping.Contains(value.GetType()) || value.GetType().IsEnum
                                    ? value
                                    : JsonConvert.SerializeObject(value);
                            }
                            catch (Exception)
                            {
                                // A failure reading one cell leaves that cell empty instead of
                                // stopping the export.
                                return string.Empty;
                            }
                        })).Select(columnItems => columnItems.ToList()));
                using (var wb = new XLWorkbook(XLEventTracking.Disabled))
                {
                    var style = wb.Style;
                    style.Font.FontName = "Microsoft YaHei";
                    style.Font.FontSize = 11;

                    var ws = wb.Worksheets.Add("Sheet1");
                    var rowIndex = 1;
                    foreach (var lstCol in lstRows)
                    {
                        var colIndex = 1;
                        foreach (var item in lstCol)
                        {
                            ws.Cell(rowIndex, colIndex).SetCellValue(item);
                            colIndex++;
                        }

                        rowIndex++;
                    }

                    var colCount = lstRows.FirstOrDefault()?.Count();
                    ws.Columns(1, colCount ?? 0).AdjustToContents();
                    wb.SaveAs(saveFileDialog.FileName);

                    Toast.Show($"导出[{name}]成功");
                }
            }, $"导出[{saveFileDialog.SafeFileName}]");
        }

        /// <summary>
        /// 导出数据集合
        /// </summary>
        /// <param name="items">导出数据集合</param>
        /// <param name="name">文件名称</param>
        public static void ExportData(this IEnumerable items, string name)
        {
            // An object array is reused and any other sequence is enumerated once into one. An
            // empty sequence returns before any dialog opens.
            var enumerable = items as object[] ?? items.Cast<object>().ToArray();
            if (enumerable.IsEmpty())
            {
                return;
            }

            var itemType = enumerable.ToList()[0].GetType();
            var saveFileDialog = new SaveFileDialog
            {
                DefaultExt = DEFAULTEXT,
                AddExtension = true,
                Filter = FILTER,
                OverwritePrompt = true,
                CheckPathExists = true,
                FileName = name
            };
            if (!saveFileDialog.ShowDialog().GetValueOrDefault())
            {
                return;
            }

            if (FileIsUsed(saveFileDialog.FileName))
            {
                return;
            }

            // Drops properties marked NotMapped, the same filter ImportData uses, so a file
            // written here reads back column by column.
            var properties = itemType.GetProperties().Where(
                    i =>
                        i.GetCustomAttribute(typeof(Chloe.Annotations.NotMappedAttribute)) == null)
                .ToArray();
            // The header is the property's Description attribute when present, e.g. a Price
            // property described as "Unit price" gets that text, otherwise the property name.
            var columns = properties.Select(i =>
            {
                var header = i.Name;
                var nameTarget = i.GetCustomAttribute(typeof(ComponentModel.DescriptionAttribute))
                                 as ComponentModel.DescriptionAttribute;
                if (nameTarget != null)
                {
                    header = nameTarget.Description;
                }

                return header;
            }).ToList();

            LoadingView.Show(changeTitle =>
            {
                using (var wb = new XLWorkbook(XLEventTracking.Disabled))
                {
                    var style = wb.Style;
                    style.Font.FontName = "Microsoft YaHei";
                    style.Font.FontSize = 11;

                    var ws = wb.Worksheets.Add("Sheet1");

                    foreach (var column in columns)
                    {
                        ws.Cell(1, columns.IndexOf(column) + 1).SetCellValue(column);
                    }

                    var j = 0;
                    // Starts at 2 but is overwritten with the property count by every item, and
                    // the early return on an empty sequence guarantees at least one item.
                    var colCount = 2;
                    foreach (var item in enumerable)
                    {
                        var itemValues = properties.Select(i =>
                        {
                            var value = i.FastGetValue(item);
                            if (value == null)
                            {
                                return string.Empty;
                            }

                            // Unlike the grid export, this uses the declared property type and
                            // does not exempt enums, so enum or object-typed properties go through
                            // JSON. A null becomes an empty cell.
                            return ColumnMapping.Contains(i.PropertyType) ? value : JsonConvert.SerializeObject(value);
                        }).ToList();
                        for (var k = 0; k < itemValues.Count; k++)
                        {
                            ws.Cell(2 + j, k + 1).SetCellValue(itemValues[k]);
                        }
                        colCount = itemValues.Count;
                        j++;
                    }

                    ws.Columns(1, colCount).AdjustToContents();
                    wb.SaveAs(saveFileDialog.FileName);

                    Toast.Show($"导出[{name}]成功");
                }
            }, $"导出[{saveFileDialog.SafeFileName}]");
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        public static IEnumerable<T> ImportData<T>(this object source) where T : new()
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            var result = new List<T>();
            var openFileDialog = new OpenFileDialog
            {
                DefaultExt = DEFAULTEXT,
                AddExtension = true,
                Filter = FILTER,
                CheckPathExists = true
            };
            if (!openFileDialog.ShowDialog().GetValueOrDefault())
            {
                // Cancelling returns null, while a file with only a header row returns an empty
                // list.
                return null;
            }

            // The workbook's first sheet is read, one record per row; the first row is the header
            // and is skipped.
            using (var wb = new XLWorkbook(openFileDialog.FileName))
            {
                var t = typeof(T);
                var index = 0;
                var ws = wb.Worksheet(1);
                // Each row is read up to the sheet's last used column, so blank trailing cells
                // still give empty strings. RowsUsed skips blank rows, so they produce no object,
                // and index 0 is the header row.
                var lastColumn = ws.LastColumnUsed()?.ColumnNumber() ?? 0;
                foreach (var sheetRow in ws.RowsUsed())
                {
                    if (index > 0)
                    {
                        // A sheet with fewer columns than properties throws when indexed.
                        var rows = Enumerable.Range(1, lastColumn).Select(c => sheetRow.Cell(c).GetString()).ToArray();
                        var properties = t.GetProperties().Where(
                                ij =>
                                    ij.GetCustomAttribute(typeof(Chloe.Annotations.NotMappedAttribute)) == null)
                            .ToList();
                        var item = new T();
                        foreach (var p in properties)
                        {
                            // The property's position in the filtered list picks the column, e.g.
                            // the third property reads the third cell.
                            var value = rows[properties.IndexOf(p)];
                            if (ColumnMapping.Contains(p.PropertyType))
                            {
                                if (p.PropertyType == typeof(string))
                                {
                                    p.FastSetValue(item, value);
                                    continue;
                                }

                                MethodInfo method =null;
                                // Nullable wrappers are detected by type name; for example,
                                // typeof(int?).Name is "Nullable`1".
                                if (!p.PropertyType.Name.Contains("Nullable"))
                                {
                                    method = p.PropertyType.GetMethods().FirstOrDefault(j => j.Name == "Parse");
                                }
                                else if(value != string.Empty){
                                    // For a nullable property only a non-empty cell is parsed,
                                    // with the wrapped type's Parse. An empty cell leaves method
                                    // null, so the property stays null.
                                    var typeTarget = p.PropertyType.GenericTypeArguments.FirstOrDefault();
                                    var methodTarget = typeTarget?.GetMethods();
                                    if (methodTarget == null)
                                        throw new InvalidOperationException();
                                    method = methodTarget.FirstOrDefault(j => j.Name == "Parse");
                                }

                                if (method != null)
                                {
                                    try
                                    {
                                        // Parse is invoked statically with the cell text, e.g.
                                        // "12" into an int gives 12. A failure, such as an empty
                                        // cell for a plain int, is swallowed and leaves the
                                        // default.
                                        var parseValue = method.Invoke(null, new object[] { value });
                                        p.FastSetValue(item, parseValue);
                                    }
                                    catch
                                    {
                                        // ignored
                                    }
                                }
                            }
                            else
                            {
                                // Reads back the JSON text written for non-listed types. Unlike
                                // Parse failures, a JSON error here is not caught and ends the
                                // import.
                                var parseValue = JsonConvert.DeserializeObject(value, p.PropertyType);
                                p.FastSetValue(item, parseValue);
                            }
                        }

                        result.Add(item);
                    }

                    index++;
                }
            }

            return result;
        }

        /// <summary>
        /// 获取文件是否已经被使用
        /// </summary>
        private static bool FileIsUsed(string fileFullName)
        {
            // A file that does not exist yet cannot be locked, so saving to a new name goes ahead.
            if (!File.Exists(fileFullName))
            {
                return false;
            }

            FileStream fs = null;
            try
            {
                // An exclusive open fails while another process holds the file, as when the
                // workbook is still open in Excel.
                fs = File.Open(fileFullName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);

                return false;
            }
            catch (IOException)
            {
                return true;
            }
            catch (Exception)
            {
                // Any other failure, such as denied access, is also treated as in use, and the
                // probe stream is closed either way.
                return true;
            }
            finally
            {
                fs?.Close();
            }
        }

        private static void SetCellValue(this IXLCell cell, object value)
        {
            if (value is string str && str.IsNumberic())
            {
                // Long digit strings (over 10 characters) and ones with a leading zero that are
                // not decimals are stored as text. "0012" and "12345678901" stay as typed, while
                // "0.75" and "123" fall through to a plain assignment.
                if (str.Length > 10 || str.Length > 1 && str.StartsWith("0") && !str.StartsWith("0."))
                {
                    cell.Value = string.Format("'{0}", value);
                    cell.DataType = XLDataType.Text;
                    return;
                }
            }
            cell.Value = value;
        }
        #endregion
    }
}
