/*
 * Lists option exercise assignment reports, with one row per account, position type, symbol and
 * destination. Construction runs RefreshCommand at once. Query clears the list and sends a
 * force-refresh request to each option-type product account. IsNewItem resolves each report's
 * option contract from DataCoach, then either stores the report as a new row or copies its content
 * into the row with the same key.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using AccountType = GALRETRA.UI.Structs.AccountType;
using OptionPositionType = com.cytatix.jalratra.common.netcomm.proto.OptionPositionType;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    ///【备兑】期权行权指派报告ViewModel
    /// </summary>
    public class ExerciseAssignmentViewModel : QueryOptionTradeBase<OptionExerciseAssignReportEx>
    {
        #region Filed

        private readonly ConcurrentDictionary<string, OptionExerciseAssignReportEx> dicts = new ConcurrentDictionary<string, OptionExerciseAssignReportEx>();

        #endregion Filed

        #region 行权指派 绑定字段
        public ExerciseAssignmentViewModel()
        {
            // RefreshCommand is inherited and is executed with null as soon as the view model is
            // built.
            RefreshCommand.Execute(null);
        }

        #endregion //行权指派

        #region Override

        protected override void Clear()
        {
            dicts.Clear();
            base.Clear();
        }

        protected override bool IsNewItem(OptionExerciseAssignReportEx item)
        {
            if (item == null || item.Content == null)
            {
                return false;
            }
            // The contract lookup runs before the key check, so it happens for repeats too; only a
            // new item keeps the result, because a repeat passes just its Content to the stored
            // row.
            item.Option = DataCoach.Instance.GetOption(item.Content.Symbol, com.galretra.api.impl.Utils.Convert(item.Content.Destination));
            // The key is the account followed by the position type cast to OptionPositionType,
            // then symbol and destination. A later report with the same key replaces the
            // row's content.
            var key = item.Content.Account + ((OptionPositionType)(int)item.Content.PositionType).ToString() +
                      item.Content.Symbol + item.Content.Destination;
            // The four parts are joined with no separator, so the key is the plain concatenation
            // of the four strings.
            if (dicts.ContainsKey(key))
            {
                dicts[key].Set(item.Content);
                return false;
            }
            else
            {
                dicts.TryAdd(key, item);
                return true;
            }
        }

        protected override void OnRefresh()
        {
            Clear();
            // Clears the list, then sends one request with 0 rather than per-account force
            // refreshes.
            HttpChannel.QueryOptionExerciseDebtRequest(0);            
        }

        protected override void Query()
        {
            Clear();
            var productList = TradeProxy.Instance.GetProductList(x => x.AccountType == AccountType.Option);
            if (productList.IsEmpty()) return;

            foreach (var item in productList)
            {
                HttpChannel.SendForceRefreshRequest(TRXForceRefreshQueryType.ForceRefreshOptionExerciseAssigns, item.Account.AccountID);
            }
        }

        #endregion Override
    }
}
