/*
 * Keeps the list of option combination positions across all option accounts. Query and OnRefresh
 * both clear the cache and send one position query per option-type product account. For each
 * arriving position, IsNewItem decides whether it becomes a row, keyed by CombStrategyId in dicts,
 * and merges repeats into the stored item. Double-clicking a row hands SelectedItem to
 * OnDoubleClick.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Input;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    /// 【备兑】备兑持仓viewModel
    /// </summary>
    public class CombinedOptionPositionViewModel : QueryOptionTradeBase<OptionCombinationPositionEx>
    {
        #region Filed

        /// <summary>
        /// The first item seen for a combination id is stored here, and later items with that id
        /// are merged into it via Set.
        /// </summary>
        private readonly ConcurrentDictionary<string, OptionCombinationPositionEx> dicts = new ConcurrentDictionary<string, OptionCombinationPositionEx>();

        #endregion

        #region 备兑持仓 绑定字段

        Func<OptionCombinationPositionEx, bool> filter;
        OptionCombinationPositionEx selectedItem;

        public CombinedOptionPositionViewModel()
        {
            MouseDoubleClickCommand = new DelegateCommand<object>(OnMouseDoubleClick);
        }

        public Func<OptionCombinationPositionEx, bool> Filter
        {
            get
            {
                // Defaults lazily to accepting every position, so the getter never returns null.
                if (filter == null)
                {
                    filter = x => true;
                }
                return filter;
            }

            set { Set(() => Filter, ref filter, value); }
        }

        /// <summary>
        /// 表格双击命令
        /// </summary>
        public ICommand MouseDoubleClickCommand { get; private set; }

        /// <summary>
        /// 选中的Item
        /// </summary>
        public OptionCombinationPositionEx SelectedItem
        {
            get { return selectedItem; }
            set { Set(() => SelectedItem, ref selectedItem, value); }
        }

        #endregion

        #region Protected

        protected override void Clear()
        {
            // The dictionary is cleared with the base list, so a fresh query re-adds every
            // position instead of merging into discarded entries.
            dicts.Clear();
            base.Clear();
        }

        protected override bool IsNewItem(OptionCombinationPositionEx item)
        {
            // Items without content are rejected, since the key comes from Content.CombStrategyId.
            if (item == null || item.Content == null)
            {
                return false;
            }

            var key = item.Content.CombStrategyId;
            OptionCombinationPositionEx curItem;
            dicts.TryGetValue(key, out curItem);
            // First sighting of an id stores the item and returns true; a repeat copies the new
            // content into the stored item and returns false.
            if (curItem == null)
            {
                dicts.TryAdd(key, item);
                return true;
            }
            else
            {
                curItem.Set(item.Content);
                return false;
            }
        }

        protected override void OnRefresh()
        {
            Clear();
            // Only products whose account type is Option are queried, one request per account; the
            // requests are only sent here, and nothing is awaited.
            var productList = TradeProxy.Instance.GetProductList(x => x.AccountType == AccountType.Option);
            foreach (var item in productList)
            {
                HttpChannel.QueryOptionCombinationPositionRequest(item.Account.AccountID);
            }
        }

        protected override void Query()
        {
            Clear();
            var productList = TradeProxy.Instance.GetProductList(x => x.AccountType == AccountType.Option);
            foreach (var item in productList)
            {
                HttpChannel.QueryOptionCombinationPositionRequest(item.Account.AccountID);
            }
        }

        void OnMouseDoubleClick(object o)
        {
            // SelectedItem is null until a row is selected, and handlers receive it as is.
            OnDoubleClick?.Invoke(SelectedItem);
        }

        #endregion

        #region 组合期权平仓


        public Action<OptionCombinationPositionEx> OnDoubleClick;  //双击了表格

        #endregion //组合期权平仓
    }
}
