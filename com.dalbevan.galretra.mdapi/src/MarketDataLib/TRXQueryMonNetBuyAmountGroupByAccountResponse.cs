/*
 * Wraps net-buy-amount query messages in plain classes. The response constructor copies the
 * account list and turns each protobuf net-buy entry into a TRXMonNetBuyAmountGroupByAccount,
 * stamping the response's SystemType on every item. All response properties except SystemType are
 * get-only, so those values are fixed once constructed.
 */
using System.Collections.Generic;
using System.Linq;
using com.cytatix.jalratra.common.netcomm.proto;

namespace MarketDataLib
{
    public class TRXMonNetBuyAmountGroupByAccount
    {
        /// <summary>
        /// Leaves every property at its default, such as 0 for amounts, for callers that fill the
        /// properties themselves.
        /// </summary>
        public TRXMonNetBuyAmountGroupByAccount()
        {
        }

        /// <summary>
        /// Copies the four amounts but not SystemType, so the caller must set it, as the response
        /// constructor does.
        /// </summary>
        public TRXMonNetBuyAmountGroupByAccount(MonNetBuyAmountGroupByAccount monNetBuyAmountGroupByAccount)
        {
            Account = monNetBuyAmountGroupByAccount.Account;
            BuyAmount = monNetBuyAmountGroupByAccount.BuyAmount;
            SellAmount = monNetBuyAmountGroupByAccount.SellAmount;
            NetBuyAmount = monNetBuyAmountGroupByAccount.NetBuyAmount;
        }

        public int Account { get; set; }

        public double BuyAmount { get; set; }

        public double NetBuyAmount { get; set; }

        public double SellAmount { get; set; }

        public SystemType SystemType { get; set; }
    }

    public class TRXQueryMonNetBuyAmountGroupByAccountRequest
    {
        public List<int> Accounts { get; set; }

        public long RequestId { get; set; }

        public SystemType SystemType { get; set; }
    }

    public class TRXQueryMonNetBuyAmountGroupByAccountResponse
    {
        /// <summary>
        /// Get-only means the reference cannot change, but the list's contents can still be
        /// modified.
        /// </summary>
        public List<int> Accounts { get; }

        public bool IsSuccess { get; }

        public List<TRXMonNetBuyAmountGroupByAccount> NetBuyAmount { get; }

        public long RequestId { get; }

        public SystemType SystemType { get; set; }

        public string Text { get; }

        public TRXQueryMonNetBuyAmountGroupByAccountResponse(QueryMonNetBuyAmountGroupByAccountResponse response)
        {
            RequestId = response.RequestId;
            Accounts = response.Account.ToList();
            IsSuccess = response.IsSuccess;
            Text = response.Text;
            SystemType = response.SystemType;
            // The object initializer runs after the copying constructor, so SystemType is assigned
            // last.
            NetBuyAmount = response.NetBuyAmount
                .Select(
                    i =>
                    new TRXMonNetBuyAmountGroupByAccount(i) {SystemType = response.SystemType})
                .ToList();
        }
    }
}
