/*
 * Lists covered securities for option accounts. Query clears the list and asks the server to
 * force-refresh covered stocks for each option-type product account, returning early when there
 * are none. IsNewItem accepts every item, so rows are never merged and a repeated item adds
 * another row until the next Clear. OnRefresh instead clears the list and sends a single query
 * with 0 on a thread-pool task.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    ///【备兑】备兑证券列表ViewModel
    /// </summary>
    public class CoveredSecuritiesViewModel : QueryOptionTradeBase<OptionCoveredSecurities>
    {
        #region Filed
        private readonly ConcurrentDictionary<string, OptionCoveredSecurities> dist = new ConcurrentDictionary<string, OptionCoveredSecurities>();
        #endregion

        #region 备兑证券列表 绑定字段
        public CoveredSecuritiesViewModel()
        {
        }
        #endregion //备兑证券列表

        #region Override

        protected override void Clear()
        {
            base.Clear();
        }

        protected override bool IsNewItem(OptionCoveredSecurities item)
        {
            // No key check is made, so duplicate items stay as separate rows.
            return true;
        }

        protected override void Query()
        {
            Clear();

            var productList = TradeProxy.Instance.GetProductList(x => x.AccountType == AccountType.Option);
            if (productList.IsEmpty()) return;

            foreach (var item in productList)
            {
                HttpChannel.SendForceRefreshRequest(TRXForceRefreshQueryType.ForceRefreshOptionCoverStocks, item.Account.AccountID);
            }
        }

        #endregion

        #region Command处理

        void OnRefresh(object o)
        {
            Clear();
            // The request runs on a thread-pool task, so the caller returns before the request is
            // sent.
            Task.Run(() =>
                {
                    HttpChannel.QueryOptionCoveredSecuritiesRequest(0);
                });
        }
        #endregion Command
    }
}
