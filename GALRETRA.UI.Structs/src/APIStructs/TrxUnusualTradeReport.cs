/*
 * Copies a per-account unusual-trade report from the wire into a flat row, with separate SH and SZ
 * order and cancel counts and rates, plus overall totals. Two sums are added and TradingDay is
 * turned from text into a DateTime; the rest is copied as is.
 */
using System;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api.impl;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class TrxUnusualTradeReport
    {
        /// <summary>
        /// report must not be null; every field is read from it without a check.
        /// </summary>
        public TrxUnusualTradeReport(UnusualTradeReport report)
        {
            Account = report.Account;
            SHCancelNum = report.ShCancelNum;
            SHCancelRate = report.ShCancelRate;
            SHOneSecondCancelNum = report.ShOneSecondCancelNum;
            // The combined count is cancels plus orders, e.g. 5 cancels and 20 orders give 25;
            // SZOrderCancelNum below is built the same way.
            SHOrderCancelNum = report.ShCancelNum + report.ShOrderNum;
            SHOrderNum = report.ShOrderNum;
            SHOrderNumPerSecond = report.ShOrderNumPerSecond;
            SZCancelNum = report.SzCancelNum;
            SZCancelRate = report.SzCancelRate;
            SZOneSecondCancelNum = report.SzOneSecondCancelNum;
            SZOrderCancelNum = report.SzCancelNum + report.SzOrderNum;
            SZOrderNum = report.SzOrderNum;
            SZOrderNumPerSecond = report.SzOrderNumPerSecond;
            TotalCancelNum = report.TotalCancelNum;
            TotalOrderNum = report.TotalOrderNum;
            TradingDay = Utils.ToDateTimeFromYYYYMMdd(report.TradingDay);
            Remark = report.Remark;
        }
        /// <summary>
        /// Looked up again on each read from the current Account and not stored, so changing
        /// Account changes the result.
        /// </summary>
        public CsrAccount CsrAccount => DataCoachGet.GetAccount(Account);
        public long SHCancelNum { get; set; }
        public long SHOrderCancelNum { get; set; }
        public long SZOrderCancelNum { get; set; }
        public double SHCancelRate { get; set; }
        public int Account { get; set; }
        public long SHOneSecondCancelNum { get; set; }
        public long SHOrderNum { get; set; }
        public long SHOrderNumPerSecond { get; set; }
        public long SZCancelNum { get; set; }
        public double SZCancelRate { get; set; }
        public long SZOneSecondCancelNum { get; set; }
        public long SZOrderNum { get; set; }
        public long SZOrderNumPerSecond { get; set; }
        public long TotalCancelNum { get; set; }
        public long TotalOrderNum { get; set; }
        public DateTime TradingDay { get; set; }
        public string Remark { get; set; }
    }
}
