/*
 * Imports options into the selected custom type from an Excel file. The path comes from the caller
 * or a file dialog, and ExcelHelper parses the file while a loading view is shown. The rows are
 * then deduplicated, filtered against the shown entries and sent to the server.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public partial class RiskOptionCustomTypeVM : BaseRiskCustomType<EX_Option>
    {
        public override void DoImportStocks(string path = "")
        {
            // An empty path opens the dialog, and cancelling it leaves the path empty so no import
            // happens.
            if (path == "")
            {
                var openFileDialog = new OpenFileDialog
                {
                    DefaultExt = "*.xlsx",
                    AddExtension = true,
                    Filter = "Microsoft Excel 文件|*.xlsx|Excel 模板|*.xltx|Excel 启用宏的模板|*.xltm",
                    CheckPathExists = true
                };
                if (openFileDialog.ShowDialog() == true) 
                    path = openFileDialog.FileName;
            }
            if (path != "")
            {
                {
                    // The first delegate sets the loading title and returns the parsed options;
                    // the second gets that result.
                    LoadingView.Show(changTitle =>
                    {
                        changTitle("模板解析");

                        return ExcelHelper.ImportOption(this, path);
                    },
                     (import) =>
                    {
                        if (import != null && import.Count > 0)
                        {
                            var sets = new List<EX_SecurityCustomSets>();
                            // Keeps the first row for each MdSymbol: for rows [X, Y, X], FindIndex
                            // gives 0 for the third row, not its index 2, so that row is dropped.
                            foreach (var option in import.Where((x, i) => import.FindIndex(z => z.MdSymbol == x.MdSymbol) == i))
                            {
                                if (option != null && !ExSecCustomSetsCollection.Any(i =>
                                    i.MdSymbol == option.MdSymbol))
                                {
                                    var set = new EX_SecurityCustomSets
                                    {
                                        CustomerID = SelectedExSecCustomType.CustomerID,
                                        MdSymbol = option.MdSymbol,
                                        CustomTypeCode = SelectedExSecCustomType.CustomTypeCode,
                                        ExOption = option
                                    };
                                    sets.Add(set);
                                }
                            }

                            // Reports how many new entries remain after both filters, which can be
                            // zero.
                            Toast.Show(
                                $@"导入成功:[{sets.Count()}]条记录");
                            // Several entries go in one batch call, a single entry goes through
                            // the single-add call, and none sends nothing.
                            if (sets.Count > 1)
                                HttpChannel.AddExSecurityCustomSetsList(sets);
                            else if (sets.Count == 1)
                                HttpChannel.AddExSecurityCustomSets(sets[0]);
                        }
                    }, "正在导入");
                }
            }
        }
    }
}
