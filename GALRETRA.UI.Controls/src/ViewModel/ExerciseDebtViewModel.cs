/*
 * Lists option exercise obligations for option accounts, with one row per account, destination and
 * symbol. Query clears the list and the key cache, then sends a force-refresh request for exercise
 * debts to each option-type product account. For each report, IsNewItem decides whether it becomes
 * a new row or updates the row already stored under its key. Errors in Query and IsNewItem are
 * logged rather than thrown.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections.Concurrent;
using com.galretra.api.impl;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    ///【备兑】待行权期权ViewModel
    /// </summary>
    public class ExerciseDebtViewModel : QueryOptionTradeBase<OptionExerciseDebtReportEx>
    {
        #region Filed

        /// <summary>
        /// Keyed as account_destination_symbol and cleared together with the base list in Clear.
        /// </summary>
        private readonly ConcurrentDictionary<string, OptionExerciseDebtReportEx> dicts = new ConcurrentDictionary<string, OptionExerciseDebtReportEx>();
        #endregion

        #region 待行权期权 绑定字段
        public ExerciseDebtViewModel()
        {
        }
        #endregion //待行权期权

        #region Override

        protected override void Clear()
        {
            dicts.Clear();
            base.Clear();
        }

        protected override bool IsNewItem(OptionExerciseDebtReportEx item)
        {
            try
            {
                if (item == null || item.Content == null)
                {
                    return false;
                }
                // Account, destination and symbol are joined into one key. A repeat key updates the
                // existing row.
                var key = $"{item.Content.Account}_{(int)item.Content.Destination}_{item.Content.Symbol}";
                // For account A1, destination value 2 and symbol X, the key is A1_2_X. Underscores
                // keep the parts apart, and the destination is written as its number, not its
                // name.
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
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
                // A failed item is logged and treated as not new, so it adds no row.
                return false;
            }
        }

        protected override void Query()
        {
            try
            {
                Clear();
                var productList = TradeProxy.Instance.GetProductList(x => x.AccountType == AccountType.Option);
                // With no option products nothing is sent, although Clear has already emptied the
                // list.
                if (productList.IsEmpty()) return;

                foreach (var item in productList)
                {
                    HttpChannel.SendForceRefreshRequest(TRXForceRefreshQueryType.ForceRefreshOptionExerciseDebts, item.Account.AccountID);
                }
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
        }
        #endregion Override

        #region Command处理

        void OnRefresh(object o)
        {
            Clear();
            // Clears the list, then sends a single request with 0 instead of per-account force
            // refreshes.
            HttpChannel.QueryOptionExerciseDebtRequest(0);
        }
        #endregion Command
    }
}
