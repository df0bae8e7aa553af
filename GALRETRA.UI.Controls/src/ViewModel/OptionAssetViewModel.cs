/*
 * Keeps one asset row per account. IsNewItem keys rows by Content.Account: an account already seen
 * has its stored entry updated in place, and only the first item for an account is inserted.
 * Refresh and Query both defer to the base class and then send an option asset query.
 */
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    /// 金额信息
    /// </summary>
    public class OptionAssetViewModel : QueryOptionTradeBase<OptionAssetEx>
    {
        /// <summary>
        /// Field initializers run before the base constructor, so the map already exists when the
        /// base constructor calls the Query override.
        /// </summary>
        private readonly ConcurrentDictionary<long, OptionAssetEx> dicts = new ConcurrentDictionary<long, OptionAssetEx>();

        public OptionAssetViewModel()
        {
            Refresh();
        }

        protected override void Clear()
        {
            // Clearing the map together with the rows means the next item for each account counts
            // as new again.
            dicts.Clear();

            base.Clear();
        }

        protected override bool IsNewItem(OptionAssetEx item)
        {
            if (item == null || item.Content == null) return false;

            var id = item.Content.Account;

            if (dicts.ContainsKey(id))
            {
                // Hands the new content to the existing entry's Set, so the row already in
                // DataSource is reused rather than duplicated.
                dicts[id].Set(item.Content);
                return false;
            }

            dicts.TryAdd(id, item);

            return true;
        }

        protected override void OnRefresh()
        {
            base.OnRefresh();

            HttpChannel.QueryOptionAssetRequest();
        }



        protected override void Query()
        {
            base.Query();
            
            HttpChannel.QueryOptionAssetRequest();
        }
    }
}
