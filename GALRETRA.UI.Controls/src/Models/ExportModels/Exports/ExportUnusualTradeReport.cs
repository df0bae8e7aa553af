/*
 * Fetches today's high-frequency trading reports through HTTP queries whose replies arrive
 * asynchronously as ClientUnusualTradeReportList events. The parameterless constructor subscribes
 * to those events. Export clears earlier state and sends one query per trade unit or per account,
 * remembering each returned request id. It then blocks until the handler has seen the last page
 * for every id, or until five seconds pass. The handler adds the reports from successful pages and
 * releases the semaphore once no ids remain outstanding. The collected reports are then turned
 * into rows, keyed by account or all under key 0.
 */
using GALRETRA.UI.Controls.Models.ExportModels.Converters;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using com.cytatix.jalratra.common.netcomm.proto;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{
    [Export("高频交易")]
    class ExportUnusualTradeReport : BaseExport<ExportUnusualTradeReport>
    {
        /// <summary>
        /// Starts with no permits and allows at most one, so WaitOne in Export blocks until the
        /// event handler releases it.
        /// </summary>
        Semaphore _semaphore = new Semaphore(0, 1);
        /// <summary>
        /// Raw reports gathered from every reply page of the current export, accessed under a lock
        /// on this list.
        /// </summary>
        List<TrxUnusualTradeReport> _reports = new List<TrxUnusualTradeReport>();
        /// <summary>
        /// Request ids still awaiting their final page; the handler removes each one when IsLast
        /// arrives.
        /// </summary>
        HashSet<long> requestIds = new HashSet<long>();
        public ExportUnusualTradeReport()
        {
            // Only instances built with this constructor subscribe; rows built from a report do
            // not.
            DataCoach.Instance.SubSingleEvent<ClientUnusualTradeReportList>((list, opp) =>
            {
                OnClientUnusualTradeReportList(list);
            }, true);
        }

        /// <summary>
        /// Builds one export row from one report; used only by GroupData.
        /// </summary>
        public ExportUnusualTradeReport(TrxUnusualTradeReport report)
        {
            this.Account = report.Account;
            this.SHCancelNum = report.SHCancelNum;
            this.SHCancelRate = report.SHCancelRate;
            this.SHOneSecondCancelNum = report.SHOneSecondCancelNum;
            this.SHOrderCancelNum = report.SHOrderCancelNum;
            this.SHOrderNum = report.SHOrderNum;
            this.SHOrderNumPerSecond = report.SHOrderNumPerSecond;
            this.SZCancelNum = report.SZCancelNum;
            this.SZCancelRate = report.SZCancelRate;
            this.SZOneSecondCancelNum = report.SZOneSecondCancelNum;
            this.SZOrderCancelNum = report.SZOrderCancelNum;
            this.SZOrderNum = report.SZOrderNum;
            this.SZOrderNumPerSecond = report.SZOrderNumPerSecond;
            this.TotalCancelNum = report.TotalCancelNum;
            this.TotalOrderNum = report.TotalOrderNum;
            this.TradingDay = report.TradingDay;
            this.Remark = report.Remark;
        }



        [Export("交易单元")]
        public int Account { get; }

        [Export("上海单日撤单笔数")]
        public long SHCancelNum { get; }

        [Export("上海撤单比率")]
        public double SHCancelRate { get; }

        [Export("上海1秒报撤单次数")]
        public long SHOneSecondCancelNum { get; }

        [Export("上海单日申报笔数(含撤单)")]
        public long SHOrderCancelNum { get; }

        [Export("上海单日委托笔数")]
        public long SHOrderNum { get; }

        [Export("上海最高申报速率(含撤单)(笔/秒)")]
        public long SHOrderNumPerSecond { get; }

        [Export("深圳单日撤单笔数")]
        public long SZCancelNum { get; }

        [Export("深圳撤单比率")]
        public double SZCancelRate { get; }

        [Export("深圳1秒报撤单次数")]
        public long SZOneSecondCancelNum { get; }

        [Export("深圳单日申报笔数(含撤单)")]
        public long SZOrderCancelNum { get; }

        [Export("深圳单日委托笔数")]
        public long SZOrderNum { get; }

        [Export("深圳最高申报速率(含撤单)(笔/秒)")]
        public long SZOrderNumPerSecond { get; }

        [Export("总撤单笔数")]
        public long TotalCancelNum { get; }

        [Export("总委托笔数")]
        public long TotalOrderNum { get; }

        [Export("交易日")]
        public DateTime TradingDay { get; }

        [Export("备注")]
        public string Remark { get; }

        public override Dictionary<int, List<ExportUnusualTradeReport>> Export(bool isGroupbyUnit)
        {
            // Drops reports and ids from any previous export so they do not mix with this one.
            ClearData();
            try
            {
                QueryData(isGroupbyUnit);
                // Returns empty when no query was sent (no units or accounts) or when the final
                // reply does not arrive within five seconds; any reports collected so far are then
                // discarded.
                if (requestIds.IsEmpty() || !_semaphore.WaitOne(TimeSpan.FromSeconds(5)))
                {
                    return new Dictionary<int, List<ExportUnusualTradeReport>>();
                }
            }
            catch
            {
                // Any exception while querying or waiting also yields an empty result.
                return new Dictionary<int, List<ExportUnusualTradeReport>>();
            }
            return GroupData(isGroupbyUnit);
        }

        private void ClearData()
        {
            lock (_reports)
            {
                _reports.Clear();
                requestIds.Clear();
            }
        }

        void QueryData(bool isGroupbyUnit)
        {
            lock (requestIds)
            {
                if (isGroupbyUnit)
                {
                    // One query per entry of TradeUnits, each returning the request id that
                    // replies will carry.
                    foreach (var unit in TradeUnits)
                    {
                        // The range runs from midnight today to one second before the next
                        // midnight, e.g. 00:00:00 to 23:59:59 of the same date.
                        requestIds.Add(HttpChannel.QueryUnusualTrade(unit, 0, DateTime.Now.Date, DateTime.Now.Date.AddDays(1).AddSeconds(-1)));
                    }
                }
                else
                {
                    // Ungrouped export queries every CsrAccount by its AccountID instead of using
                    // TradeUnits.
                    foreach (var account in DataCoach.Instance.GetDataList<CsrAccount>())
                    {
                        requestIds.Add(HttpChannel.QueryUnusualTrade(account.AccountID, 0, DateTime.Now.Date, DateTime.Now.Date.AddDays(1).AddSeconds(-1)));
                    }
                }
            }
        }

        Dictionary<int, List<ExportUnusualTradeReport>> GroupData(bool isGroupbyUnit)
        {
            if (isGroupbyUnit)
            {
                // Keys are report accounts, so a unit that returned no reports has no entry.
                return _reports.GroupBy(i => i.Account).ToDictionary(i => i.Key, i => i.Select(j => new ExportUnusualTradeReport(j)).ToList());
            }
            else
            {
                // Unlike grouping, key 0 is always present, holding an empty list when nothing was
                // reported.
                return new Dictionary<int, List<ExportUnusualTradeReport>>
                {
                    [0] = _reports.Select(i => new ExportUnusualTradeReport(i)).ToList()
                };
            }
        }

        private void OnClientUnusualTradeReportList(ClientUnusualTradeReportList list)
        {
            // A null list or a failed reply contributes no reports.
            if (list != null && list.IsSuccess)
            {
                lock (_reports)
                    _reports.AddRange(list.Reports.Select(i => new TrxUnusualTradeReport(i)));
            }
            // IsLast marks the final page for a request id; the id is settled even when that page
            // reported failure.
            if (list.IsLast)
            {
                lock (requestIds)
                {
                    // The semaphore is released only when the final outstanding request id is
                    // removed. Ids that were never issued are removed as no-ops and do not
                    // trigger the release.
                    if (requestIds.Remove(list.RequestId) && requestIds.Count == 0)
                    {
                        // Wakes the thread blocked in Export's WaitOne.
                        _semaphore.Release();
                    }
                }
            }
        }

        
    }
}
