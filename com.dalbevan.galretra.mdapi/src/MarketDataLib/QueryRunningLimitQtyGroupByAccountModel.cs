/*
 * Turns a protobuf group-by-account response into a plain model, mapping each data entry into a
 * RunningLimitQtyGroupByAccountModel. The constructor is the only place that fills these values;
 * afterwards every property is settable.
 */
using System.Collections.Generic;
using System.Linq;
using com.cytatix.jalratra.common.netcomm.proto;

namespace MarketDataLib
{
    public class QueryRunningLimitQtyGroupByAccountModel
    {
        /// <summary>
        /// A null response throws a NullReferenceException at the first member access.
        /// </summary>
        public QueryRunningLimitQtyGroupByAccountModel(QueryRunningLimitQtyGroupByAccountResponse response)
        {
            RequestId = response.RequestId;
            MdSymbol = response.MdSymbol;
            IsSuccess = response.IsSuccess;
            Text = response.Text;
            SystemType = response.SystemType;
            // ToList materializes a new list, so later changes to response.Data do not show up in
            // Datas. Each item gets the response-level SystemType rather than one of its own, and
            // both of its internal setters are reachable because this code is in the same
            // assembly.
            Datas = response.Data.Select(i => new RunningLimitQtyGroupByAccountModel
                {
                    Account = i.Account,
                    SumRunningLimitUnfilledQty = i.SumRunningLimitUnfilledQty,
                    LimitType = i.LimitType,
                    SystemType = response.SystemType
                }).ToList();
        }

        public List<RunningLimitQtyGroupByAccountModel> Datas { get; set; }

        public bool IsSuccess { get; set; }

        public string MdSymbol { get; set; }

        public long RequestId { get; set; }

        public SystemType SystemType { get; set; }

        public string Text { get; set; }
    }
}
