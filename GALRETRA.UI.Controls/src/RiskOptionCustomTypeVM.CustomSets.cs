/*
 * Keeps an options custom set list in step with the server and lets the user add, delete and
 * search its entries. OnExSecurityCustomSets replaces AllExSecurityCustomSets with the server's
 * list and rebuilds the shown ExSecCustomSetsCollection, while OnSingleExSecurityCustomSets
 * applies one add, edit or delete. Every entry is linked to an EX_Option through ExOption by
 * MdSymbol in ExTargetList, so the option list must be loaded first. Add and delete confirm with
 * the user and call HttpChannel without changing the local lists.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{

    //期权自选股池
    public partial class RiskOptionCustomTypeVM : BaseRiskCustomType<EX_Option>
    {
        public RiskOptionCustomTypeVM()
        {
        }
        public override RiskScope RiskScope => RiskScope.COMMON_STOCK;
        /// <summary>
        /// Symbol is the contract ID, while every lookup and duplicate check in this class goes by
        /// MdSymbol.
        /// </summary>
        public override string Symbol => Target?.ContractID;

        /// <summary>
        /// Duplicates are checked only by MdSymbol among the entries shown for the selected type.
        /// The passed object takes its customer and type code from SelectedExSecCustomType, which
        /// therefore must not be null when the user confirms.
        /// </summary>
        public override void DoAddCustomSets(EX_SecurityCustomSets ex_SecurityCustomSets)
        {
            if (Target == null)
            {
                Toast.Show("未选中证券");
                return;
            }
            else
            {
                if (ExSecCustomSetsCollection.Any(i => i.MdSymbol == Target.MdSymbol))
                {
                    Toast.Show("已经添加相同[期权标的],添加失败!");
                    return;
                }
                if (MessageBoxEx.Show($"是否添加期权 [{Target.ContractID}] [{Target.ContractSymbol}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    ex_SecurityCustomSets.CustomerID = SelectedExSecCustomType.CustomerID;
                    ex_SecurityCustomSets.MdSymbol = Target.MdSymbol;
                    ex_SecurityCustomSets.CustomTypeCode = SelectedExSecCustomType.CustomTypeCode;
                    ex_SecurityCustomSets.ExOption = Target;
                    HttpChannel.AddExSecurityCustomSets(ex_SecurityCustomSets);
                }
            }
        }

        public override void DoDelCustomSets(EX_SecurityCustomSets ex_SecurityCustomSets)
        {
            // ExOption may be missing for entries whose symbol is not in the option list; the
            // MdSymbol is shown then.
            if (MessageBoxEx.Show($"是否删除[{ex_SecurityCustomSets.ExOption?.ContractSymbol ?? ex_SecurityCustomSets.MdSymbol}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteExSecurityCustomSets(ex_SecurityCustomSets);
            }
        }

        public override IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            // MdSymbol is matched ignoring case, and PinYin is matched as typed. IndexOf in the
            // ordering is case-sensitive and returns -1 for a symbol that matched only by PinYin
            // or only when case is ignored, and -1 sorts ahead of 0. Pages are zero-based: pageNum
            // 1 with pageSize 50 skips 50 and returns items 51 to 100.
            return ExTargetList.Where(i => Utility.LinqExtend.IsEmpty(filter) || i.MdSymbol.ToLower().Contains( filter.ToLower()) || i.PinYin.Contains(filter)).OrderBy(i => i.MdSymbol.IndexOf(filter)).ThenBy(i => i.PinYin.IndexOf(filter)).ThenBy(i=>i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }

        public override void InitSubMsg()
        {
            base.InitSubMsg();
            // Re-links entries already held by the base class, so a symbol not found in
            // ExTargetList ends with ExOption null.
            AllExSecurityCustomSets.ForEach(i => i.ExOption = ExTargetList.FirstOrDefault(j => j.MdSymbol == i.MdSymbol));
        }

        public override void OnSingleExSecurityCustomSets(EX_SecurityCustomSets arg1, DataOp? arg2)
        {
            // A null operation is read as DataOp's zero value.
            switch (arg2.GetValueOrDefault())
            {
                case DataOp.UPDF:
                    // Edit replaces the earlier entry for the same key.
                    AllExSecurityCustomSets.Remove(AllExSecurityCustomSets.Find(i => i.CustomTypeCode == arg1.CustomTypeCode && i.MdSymbol == arg1.MdSymbol));
                    goto case DataOp.ADD;
                case DataOp.ADD:
                    // The entry is kept even when no option matches, unlike the bulk load, which
                    // drops such entries.
                    arg1.ExOption = ExTargetList.FirstOrDefault(i => i.MdSymbol == arg1.MdSymbol);
                    AllExSecurityCustomSets.Add(arg1);
                    break;

                case DataOp.DEL:
                    AllExSecurityCustomSets.Remove(AllExSecurityCustomSets.Find(i => i.CustomTypeCode == arg1.CustomTypeCode && i.MdSymbol == arg1.MdSymbol));
                    break;

                default:
                    break;
            }
            // Self-assignment makes the property setter run again; the list shown for the selected
            // type is not rebuilt here.
            SelectedExSecCustomType = SelectedExSecCustomType;
        }

        internal override void OnExSecurityCustomSets(List<EX_SecurityCustomSets> obj)
        {
            AllExSecurityCustomSets.Clear();
            var types = DataCoach.Instance.GetDataList<EX_SecurityCustomType>();
            foreach (var item in obj)
            {
                var type = types.FirstOrDefault(i => i.CustomTypeCode == item.CustomTypeCode);
                // Only entries whose type exists and has this view's scope are kept, and of those,
                // only ones whose option resolves.
                if (type?.Scope == RiskScope)
                {
                    item.ExOption = ExTargetList.FirstOrDefault(i => i.MdSymbol == item.MdSymbol);
                    if (item.ExOption != null)
                        AllExSecurityCustomSets.Add(item);
                }
            }
            // With no type selected, the shown collection keeps its previous contents.
            if (SelectedExSecCustomType != null)
            {
                ExSecCustomSetsCollection = AllExSecurityCustomSets.Where(i => i.CustomTypeCode == SelectedExSecCustomType.CustomTypeCode).OrderBy(i => i.MdSymbol).ToDispatcherObservableCollection();
            }
        }
    }
}
