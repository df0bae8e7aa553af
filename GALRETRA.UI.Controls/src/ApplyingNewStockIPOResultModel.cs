/*
 * Wraps one IPO application result for display, keeping the raw result and computing display
 * values from it on every read. Each status enum becomes fixed text, with "-" for any value not
 * listed. The destination field is converted to a market, and together with the symbol it is used
 * to look up the IPO security. The clear day is parsed from its yyyyMMdd-style value into a
 * DateTime.
 */
using System;
using System.Text;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api.impl;
using GALRETRA.UI.Framework.DataStructs;

namespace GALRETRA.UI.Controls
{
    public class ApplyingNewStockIPOResultModel
    {
        public ApplyingNewStockIPOResultModel(ApplyingNewStockIPOResult applyingNewStock)
        {
            ApplyingNewStockIPOResult = applyingNewStock;
        }

        public ApplyingNewStockIPOResult ApplyingNewStockIPOResult
        {
            get;set;
        }

        public string IpoReportFlag
        {
            get
            {
                // Reported and NotReported each map to their own label; any other value shows "-".
                switch (ApplyingNewStockIPOResult.IpoReportFlag)
                {
                    case IPOReportStatus.Reported:
                        return "已申报";
                    case IPOReportStatus.NotReported:
                        return "未申报";
                    default:
                        return "-";
                }
            }
        }

        public IPOSecurity IPOSecurity
        {
            get
            {
                // Looked up through DataCoach on each read; nothing is cached here.
                return Framework.DataCoach.Instance.GetIPOSecurity(ApplyingNewStockIPOResult.Symbol, ApplyingNewStockIPOResult.Destintion);
            }
        }

        public string IpoStatus
        {
            get
            {
                // CashShort, CashOk and Unprocessed each have their own label; any other status
                // shows "-".
                switch (ApplyingNewStockIPOResult.IpoStatus)
                {
                    case IPOStatus.CashShort:
                        return "认购资金不足额";
                    case IPOStatus.CashOk:
                        return "认购资金足额";
                    case IPOStatus.Unprocessed:
                        return "未处理状态";
                    default:
                        return "-";
                }
            }
        }

        public com.galretra.api.TRXMarket Market
        {
            get
            {
                return Utils.Convert(ApplyingNewStockIPOResult.Destintion);
            }
        }

        public DateTime ClearDay
        {
            get
            {
                return Utils.ToDateTimeFromYYYYMMdd(ApplyingNewStockIPOResult.ClearDay);
            }
        }
    }
}
