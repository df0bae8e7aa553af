/*
 * Holds the result of a ratio query as one settable record per symbol, plus the request id,
 * success flag and text.
 */
using System.Collections.Generic;

using com.cytatix.jalratra.common.netcomm.proto;

namespace MarketDataLib
{
    public class QueryMonLimitOrderQtyRatioResponseModel
    {
        public List<int> Accounts { get; set; }

        public bool IsSuccess { get; set; }

        /// <summary>
        /// Not initialized here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<MonRunningLimitOrderQtyRatioModel> Ratios { get; set; }

        public long RequestId { get; set; }

        public SystemType SystemType { get; set; }

        public string Text { get; set; }
    }
}
