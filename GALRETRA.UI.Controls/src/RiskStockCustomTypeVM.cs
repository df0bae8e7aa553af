/*
 * Stock view model for security custom classifications. It lets the user attach stocks from
 * ExTargetList to the selected custom type, either one at a time or in bulk from an Excel file,
 * and sends adds and deletes through HttpChannel. AllExSecurityCustomSets is rebuilt from a full
 * list in OnExSecurityCustomSets and patched by single pushes in OnSingleExSecurityCustomSets. In
 * both paths each set's ExStock is found by matching MdSymbol against ExTargetList.
 * ExSecCustomSetsCollection holds the subset for the selected type, and DoStockCallBack pages
 * filtered results for the search box.
 */
using GALRETRA.UI.Structs;
using GALRETRA.UI.Framework;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Utility;
using System;
using System.Linq;
using System.Windows;
using System.Collections;
using Newtonsoft.Json;
using static GALRETRA.UI.Utility.AppLog;
using System.Collections.Generic;
using Microsoft.Win32;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// Ties the shared custom-type logic to EX_Stock and the COMMON_STOCK scope.
    /// </summary>
    public class RiskStockCustomTypeVM : BaseRiskCustomType<EX_Stock>
    {
        public RiskStockCustomTypeVM()
            : base()
        {
        }

        public override RiskScope RiskScope => RiskScope.COMMON_STOCK;

        public override string Symbol => Target?.Symbol;

        public override void DoAddCustomSets(EX_SecurityCustomSets ex_SecurityCustomSets)
        {
            // The search text must equal an existing Symbol exactly, while the duplicate check
            // below compares MdSymbol.
            if (!ExTargetList.Any(i => i.Symbol == SearchBoxText))
            {
                Toast.Show($"输入的证券代码[{SearchBoxText}]不存在");
                return;
            }

            if (Target == null)
            {
                Toast.Show("未选中证券");
                return;
            }

            // A stock can appear only once in the type being shown, compared by MdSymbol.
            if (ExSecCustomSetsCollection.Any(i => i.MdSymbol == Target.MdSymbol))
            {
                Toast.Show("已经添加相同[证券标的],添加失败!");
                return;
            }

            if (MessageBoxEx.Show(
                $"是否添加证券 [{Target.Symbol}] [{Target.ShortName}]?",
                  MessageBoxButton.YesNo,
                  MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                // The passed object is filled in place with the selected type's customer and type
                // code; the local collections are not changed here.
                ex_SecurityCustomSets.CustomerID = SelectedExSecCustomType.CustomerID;
                ex_SecurityCustomSets.MdSymbol = Target.MdSymbol;
                ex_SecurityCustomSets.CustomTypeCode = SelectedExSecCustomType.CustomTypeCode;

                ex_SecurityCustomSets.ExStock = Target;
                HttpChannel.AddExSecurityCustomSets(ex_SecurityCustomSets);
            }
        }

        public override void DoDelCustomSets(EX_SecurityCustomSets ex_SecurityCustomSets)
        {
            if (MessageBoxEx.Show($"是否删除[{ex_SecurityCustomSets.ExStock?.ShortName}]?",
                   MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteExSecurityCustomSets(ex_SecurityCustomSets);
            }
        }

        public override void DoImportStocks(string path = "")
        {
            // An empty path means the user picks an Excel file; if the dialog is cancelled, path
            // stays empty and nothing is imported.
            if (path == "")
            {
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Filter = "Microsoft Excel 文件|*.xlsx|Excel 模板|*.xltx|Excel 启用宏的模板|*.xltm",
                    AddExtension = true,
                    DefaultExt = "*.xlsx",
                    CheckPathExists = true,
                };

                bool? isShow = openFileDialog.ShowDialog();

                if (isShow == true)
                {
                    path = openFileDialog.FileName;
                }
            }

            if (path != "")
            {
                // The first delegate parses the file and receives a callback that changes the
                // loading title; its returned list is handed to the second delegate.
                LoadingView.Show(changTitle =>
                {
                    changTitle.Invoke("模板解析");

                    return ExcelHelper.ImportStock(this, path);
                },
                  import =>
                  {
                      if (import != null && import.Count > 0)
                      {
                          List<EX_SecurityCustomSets> ex_SecurityCustomSetsesList = new List<EX_SecurityCustomSets>();

                          // Keeps only the first occurrence of each MdSymbol: an item passes when
                          // FindIndex for its symbol equals its own index. With symbols A, B, A at
                          // indexes 0, 1, 2, the second A finds index 0 and is dropped.
                          foreach (EX_Stock stock in import.Where((x, i) => import.FindIndex(z => z.MdSymbol == x.MdSymbol) == i))
                          {
                              // Stocks already in the selected type are skipped, so the toast
                              // counts only new records.
                              if (stock != null && !ExSecCustomSetsCollection.Any(i => i.MdSymbol == stock.MdSymbol))
                              {
                                  var ex_SecurityCustomSets = new EX_SecurityCustomSets
                                  {
                                      CustomerID = SelectedExSecCustomType.CustomerID,
                                      MdSymbol = stock.MdSymbol,
                                      CustomTypeCode = SelectedExSecCustomType.CustomTypeCode,
                                      ExStock = stock
                                  };
                                  ex_SecurityCustomSetsesList.Add(ex_SecurityCustomSets);
                              }
                          }

                          Toast.Show($"导入成功:[{ex_SecurityCustomSetsesList.Count()}]条记录");

                          // Several records go in one list call and a single record goes through
                          // the single-add call; an empty list sends nothing.
                          if (ex_SecurityCustomSetsesList.Count() > 1)
                          {
                              HttpChannel.AddExSecurityCustomSetsList(ex_SecurityCustomSetsesList);
                          }
                          else if (ex_SecurityCustomSetsesList.Count() == 1)
                          {
                              HttpChannel.AddExSecurityCustomSets(ex_SecurityCustomSetsesList[0]);
                          }
                      }
                  }, "正在导入");
            }
        }

        /// <summary>
        /// Matches on a substring of MdSymbol or PinYin, and an empty filter keeps every stock;
        /// with an empty filter every IndexOf is 0, so the order falls back to MdSymbol. pageNum is
        /// zero-based: page 2 with size 20 skips 40 items.
        /// </summary>
        public override IList DoStockCallBack(string filter, int pageNum, int pageSize) => ExTargetList
            .Where(i => filter.IsEmpty() || i.MdSymbol.Contains(filter) || i.PinYin.Contains(filter))
            .OrderBy(i => i.MdSymbol.IndexOf(filter))
            .ThenBy(i => i.PinYin.IndexOf(filter))
            .ThenBy(i => i.MdSymbol)
            .Skip(pageNum * pageSize).Take(pageSize).ToList();

        public override void InitSubMsg()
        {
            base.InitSubMsg();

            // After the base setup, every loaded set is linked to its stock; a set whose MdSymbol
            // is not in ExTargetList gets a null ExStock.
            AllExSecurityCustomSets.ForEach(i =>
            {
                i.ExStock = ExTargetList.FirstOrDefault(j => j.MdSymbol == i.MdSymbol);
            });
        }

        public override void OnSingleExSecurityCustomSets(EX_SecurityCustomSets arg1, DataOp? arg2)
        {
            // Operations other than ADD, ADDALL and DEL leave the list unchanged.
            switch (arg2.GetValueOrDefault())
            {
                case DataOp.ADD:
                case DataOp.ADDALL:
                    arg1.ExStock = ExTargetList.FirstOrDefault(i => i.MdSymbol == arg1.MdSymbol);
                    AllExSecurityCustomSets.Add(arg1);
                    break;
                case DataOp.DEL:
                    // The set to remove is matched by type code and MdSymbol, not by reference.
                    AllExSecurityCustomSets.Remove(
                        AllExSecurityCustomSets.Find(i => i.CustomTypeCode == arg1.CustomTypeCode && i.MdSymbol == arg1.MdSymbol));
                    break;
            }

            /*刷新UI*/
            SelectedExSecCustomType = SelectedExSecCustomType;
        }

        internal override void OnExSecurityCustomSets(List<EX_SecurityCustomSets> obj)
        {
            // Locks on the instance so two full rebuilds cannot interleave.
            lock (this)
            {
                AllExSecurityCustomSets.Clear();

                var securityCustomTypes = DataCoach.Instance.GetDataList<EX_SecurityCustomType>();

                foreach (var item in obj)
                {
                    // Keeps only sets whose custom type has this view model's scope; a type code
                    // with no matching custom type falls back to the scope enum's default value.
                    if ((securityCustomTypes.FirstOrDefault(i => i.CustomTypeCode == item.CustomTypeCode)?.Scope).GetValueOrDefault() == RiskScope)
                    {
                        item.ExStock = ExTargetList.FirstOrDefault(i => i.MdSymbol == item.MdSymbol);
                        // Sets whose stock is not in ExTargetList are dropped here, whereas the
                        // single-push path adds them with a null ExStock.
                        if (item.ExStock != null)
                        {
                            AllExSecurityCustomSets.Add(item);
                        }
                    }
                }

                // With no selected type, the displayed collection is left unchanged.
                if (SelectedExSecCustomType != null)
                {
                    ExSecCustomSetsCollection = AllExSecurityCustomSets
                        .Where(i => i.CustomTypeCode == SelectedExSecCustomType.CustomTypeCode)
                        .OrderBy(i => i.MdSymbol).ToDispatcherObservableCollection();
                }
            }
        }
    }
}
