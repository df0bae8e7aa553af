/*
 * Lists option exercise gap reports for every option account, keeping one row per account, symbol,
 * destination and gap type. Query clears the rows and asks the server to force-refresh the gap
 * data of each option account; the reports then arrive through the base class, which calls
 * IsNewItem to decide whether to add a row. IsNewItem attaches stock data and, when the key is
 * already present, copies the new content onto the existing row instead.
 */
using System;
using System.Collections.Concurrent;

using com.galretra.api;
using com.galretra.api.impl;

using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    /// 期权行权前头寸ViewModel
    /// </summary>
    public class ArrearsViewModel : QueryOptionTradeBase<OptionExerciseGapReportEx>
    {
        /// <summary>
        /// Maps the concatenated report key to the row object shown in the list, so updates can be
        /// applied in place.
        /// </summary>
        readonly ConcurrentDictionary<string, OptionExerciseGapReportEx> dicts = new ConcurrentDictionary<string, OptionExerciseGapReportEx>();
        protected override void Clear()
        {
            // The key map is emptied together with the base list so no stale row is updated after
            // a new query.
            dicts.Clear();
            base.Clear();
        }
        /// <summary>
        /// 重写设置添加对象条件
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        protected override bool IsNewItem(OptionExerciseGapReportEx item)
        {
            try
            {
                if (item == null || item.Content == null)
                    return false;
                TRXMarket market = TRXMarket.SZ_A;
                // Symbols starting with 5 or 6 are looked up in the SH_A market; every other
                // symbol uses SZ_A.
                if (item.Content.Symbol.StartsWith("5") || item.Content.Symbol.StartsWith("6"))
                {
                    market = TRXMarket.SH_A;
                }

                // Stock data is attached before the duplicate check, so even an item that ends up
                // discarded carries it.
                item.Stock = DataCoach.Instance.GetStock(item.Content.Symbol, market);
                // 已存在，则更新
                string item_Key = item.Content.Account + item.Content.Symbol + item.Content.Destination + item.Content.GapType;
                if (dicts.ContainsKey(item_Key))
                {
                    // The existing row receives the new content and false stops the base class
                    // from adding a second row.
                    dicts[item_Key].Set(item.Content);
                    return false;
                }
                else
                {
                    dicts.TryAdd(item_Key, item);
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
                // Any failure while inspecting the item drops it rather than adding it.
                return false;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        protected override void Query()
        {
            try
            {
                Clear();
                var productListItems = TradeProxy.Instance.GetProductList(x => x.AccountType == AccountType.Option);
                if (productListItems.IsEmpty())
                    return;

                foreach (var item in productListItems)
                {
                    // One refresh request per option account; the results come back asynchronously
                    // and pass through IsNewItem.
                    HttpChannel.SendForceRefreshRequest(TRXForceRefreshQueryType.ForceRefreshOptionExerciseGap, item.Account.AccountID);
                }
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
        }
    }

}
