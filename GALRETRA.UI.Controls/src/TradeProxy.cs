using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 交易数据代理：从DataCoach取账户、产品、资金和持仓
    /// </summary>
    public class TradeProxy
    {
        private readonly ConcurrentDictionary<string, TRXPositionExt> positions = new ConcurrentDictionary<string, TRXPositionExt>();

        private readonly ConcurrentDictionary<long, ProductListItem> productListItems = new ConcurrentDictionary<long, ProductListItem>();

        private TradeProxy()
        {
        }

        public static TradeProxy Instance { get; } = new TradeProxy();

        public CsrAccount GetCsrAccount(int accountID)
        {
            return DataCoach.Instance.GetAccount(accountID);
        }

        public CsrProduct GetCsrProductByAccountId(int accountID)
        {
            return DataCoach.Instance.GetProductByTradeUnit(accountID);
        }

        /// <summary>
        /// The account with its product, one item per account, created on first use and updated
        /// on each later call; null when the account is not loaded.
        /// </summary>
        public ProductListItem GetProductListItemByAccountID(long accountID)
        {
            var account = GetCsrAccount((int)accountID);
            if (account == null)
            {
                return null;
            }
            var result = productListItems.GetOrAdd(accountID, key => new ProductListItem(DataCoach.Instance.GetProduct(account.ProductID), account));
            result.Set(DataCoach.Instance.GetProduct(account.ProductID), account);
            return result;
        }

        /// <summary>
        /// The product's account of the given type; null when the product has none.
        /// </summary>
        public ProductListItem GetProduct(int productID, GALRETRA.UI.Structs.AccountType accountType)
        {
            var account = DataCoach.Instance.GetDataList<CsrAccount>().FirstOrDefault(i => i.ProductID == productID && i.AccountType == accountType);
            return account == null ? null : new ProductListItem(DataCoach.Instance.GetProduct(productID), account);
        }

        /// <summary>
        /// One item per loaded account that passes the filter, in account order.
        /// </summary>
        public List<ProductListItem> GetProductList(Func<CsrAccount, bool> predicate)
        {
            return DataCoach.Instance.GetDataList<CsrAccount>()
                .Where(predicate)
                .OrderBy(i => i.AccountID)
                .Select(i => new ProductListItem(DataCoach.Instance.GetProduct(i.ProductID), i))
                .ToList();
        }

        public TraSecFund GetTraSecFundByAccountID(int accountID)
        {
            return GetTraSecFunds(i => i.AccountID == accountID).FirstOrDefault();
        }

        /// <summary>
        /// The funds of the accounts that pass the filter, or of every account without one.
        /// </summary>
        public List<TraSecFund> GetTraSecFunds(Func<CsrAccount, bool> predicate = null)
        {
            var statuss = DataCoach.Instance.GetDataList<TRXTradeUnitConnStatusNotice>();
            return DataCoach.Instance.GetDataList<CsrAccount>()
                .Where(i => predicate == null || predicate(i))
                .OrderBy(i => i.AccountID)
                .Select(i =>
                {
                    var status = statuss?.FirstOrDefault(j => j.TradeUnit == i.AccountID);
                    return new TraSecFund
                    {
                        ConnectStatus = status?.ConnStatus ?? TRXTradeUnitConnectStatus.Unknown,
                        Status = status?.Status ?? TRXTradeUnitStatus.Unknown,
                        TRXBalance = DataCoach.Instance.GetBalacne(i.AccountID) ?? new TRXBalanceEx { TradeUnit = i.AccountID }
                    };
                })
                .ToList();
        }

        public string GetPositionKey(TRXPosition position)
        {
            return TRXPositionExt.GetTRXPositionKey(position);
        }

        /// <summary>
        /// The row of the position, created on first use and updated from each later push; null
        /// for a position without the extended fields.
        /// </summary>
        public TRXPositionExt SetPositionExt(TRXPosition position)
        {
            if (!(position is TRXPositionEx))
            {
                return null;
            }
            var result = positions.GetOrAdd(GetPositionKey(position), key => new TRXPositionExt());
            result.Set(position);
            return result;
        }
    }
}
