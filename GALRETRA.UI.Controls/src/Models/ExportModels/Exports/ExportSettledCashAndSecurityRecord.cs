/*
 * Fetches one trading day's settled cash and security flow records from the server and turns them
 * into flat export rows. Export subscribes to paged SettledCashAndSecurityRecordReportList replies
 * and sends the query over HttpChannel. It then blocks for up to five seconds on a named
 * semaphore, which the reply handler releases once the last page or a failure arrives. The
 * collected pages become rows grouped by account, or all under key 0; a timeout yields an empty
 * dictionary.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Currency = com.cytatix.jalratra.common.netcomm.proto.Currency;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{
    /// <summary>
    /// 资金股份流水报表
    /// </summary>
    [Export("资金股份流水")]
    class ExportSettledCashAndSecurityRecord : BaseExport<ExportSettledCashAndSecurityRecord>
    {
        /// <summary>
        /// Leaves every property at its default; Export fetches its own data and ignores the
        /// instance's values.
        /// </summary>
        public ExportSettledCashAndSecurityRecord()
        {

        }
        /// <summary>
        /// Side and Destination go through Utils.Convert into the enum types these properties
        /// declare, and the order and trade timestamps and the in-day and trading-day values go
        /// through the Utils date parsers; the remaining fields are copied unchanged.
        /// </summary>
        public ExportSettledCashAndSecurityRecord(SettledCashAndSecurityRecord record)
        {
            RecordId = record.RecordId;
            TradeId = record.TradeId;
            Account = record.Account;
            BusinessName = record.BusinessName;
            StockAccount = record.StockAccount;
            Symbol = record.Symbol;
            SymbolName = record.SymbolName;
            Side = Utils.Convert(record.Side);
            TradePrice = record.TradePrice;
            TradeQty = record.TradeQty;
            Turnover = record.Turnover;
            TradeAmount = record.TradeAmount;
            Fare = record.Fare;
            StampTax = record.StampTax;
            TranferFees = record.TranferFees;
            PostAmount = record.PostAmount;
            OrderTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(record.OrderTime);
            TradeTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(record.TradeTime);
            Destination = Utils.Convert(record.Destination);
            Currency = record.Currency;
            ExchangeOrderId = record.ExchangeOrderId;
            InDay = Utils.ToDateTimeFromYYYYMMdd(record.InDay);
            TradingDay = Utils.ToDateTimeFromYYYYMMdd(record.TradingDay);
            BankNo = record.BankNo;
            Comment = record.Comment;
        }
        /// <summary>
        /// 序号
        /// </summary>
        [Export("序号")]
        public string RecordId
        {
            get;
        }

        /// <summary>
        /// 成交编号
        /// </summary>
        [Export("成交编号")]
        public string TradeId
        {
            get;
        }

        /// <summary>
        /// 交易单元
        /// </summary>
        [Export("交易单元")]
        public int Account
        {
            // Serves as the grouping key when Export splits by trading unit.
            get;
        }

        /// <summary>
        /// 业务名称
        /// </summary>
        [Export("业务名称")]
        public string BusinessName
        {
            get;
        }

        /// <summary>
        /// 证券账户
        /// </summary>
        [Export("证券账号")]
        public string StockAccount
        {
            get;
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        [Export("证券代码")]
        public string Symbol
        {
            get;
        }
        /// <summary>
        /// 证券名称
        /// </summary>
        [Export("证券名称")]
        public string SymbolName
        {
            get;
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [Export("委托方向", typeof(Converters.Enum2Description))]
        public TRXSide Side
        {
            get;
        }

        /// <summary>
        /// 成交价格
        /// </summary>
        [Export("成交价格")]
        public double TradePrice
        {
            get;
        }

        /// <summary>
        /// 成交量
        /// </summary>
        [Export("成交量")]
        public long TradeQty
        {
            get;
        }

        /// <summary>
        /// 本次成交额
        /// </summary>
        [Export("本次成交额")]
        public double Turnover
        {
            get;
        }

        /// <summary>
        /// 发生金额
        /// </summary>
        [Export("发生金额")]
        public double TradeAmount
        {
            get;
        }

        /// <summary>
        /// 佣金
        /// </summary>
        [Export("佣金")]
        public double Fare
        {
            get;
        }

        /// <summary>
        /// 印花税
        /// </summary>
        [Export("印花税")]
        public double StampTax
        {
            get;
        }

        /// <summary>
        /// 过户费
        /// </summary>
        [Export("过户费")]
        public double TranferFees
        {
            get;
        }

        /// <summary>
        /// 后资金额
        /// </summary>
        [Export("后资金额")]
        public double PostAmount
        {
            get;
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        [Export("委托时间", typeof(Converters.DateTimeToTime))]
        public DateTime OrderTime
        {
            // Time columns carry the DateTimeToTime converter and day columns the DateTimeToDate
            // converter in their attributes.
            get;
        }

        /// <summary>
        /// 成交时间
        /// </summary>
        [Export("成交时间", typeof(Converters.DateTimeToTime))]
        public DateTime TradeTime
        {
            get;
        }

        /// <summary>
        /// 交易市场
        /// </summary>
        [Export("交易市场", typeof(Converters.Enum2Description))]
        public TRXMarket Destination
        {
            get;
        }

        /// <summary>
        /// 币种
        /// </summary>
        [Export("币种", typeof(Converters.Enum2Description))]
        public Currency Currency
        {
            get;
        }

        /// <summary>
        /// 柜台委托单号
        /// </summary>
        [Export("柜台委托单号")]
        public string ExchangeOrderId
        {
            get;
        }

        /// <summary>
        /// 转入日期
        /// </summary>
        [Export("转入日期", typeof(Converters.DateTimeToDate))]
        public DateTime InDay
        {
            get;
        }

        /// <summary>
        /// 交易日
        /// </summary>
        [Export("交易日", typeof(Converters.DateTimeToDate))]
        public DateTime TradingDay
        {
            get;
        }

        /// <summary>
        /// 银行代码
        /// </summary>
        [Export("银行代码")]
        public string BankNo
        {
            get;
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Export("备注")]
        public string Comment
        {
            get;
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="isGroupbyUnit">是否按交易单元分开</param>
        /// <returns></returns>
        public override Dictionary<int, List<ExportSettledCashAndSecurityRecord>> Export(bool isGroupbyUnit)
        {
            // Filled by the reply handler below and read only after the wait; it holds the records
            // of every successful page in arrival order.
            List<SettledCashAndSecurityRecord> result = new List<SettledCashAndSecurityRecord>();
            // The handler is registered before the request is sent so that a page arriving quickly
            // is not missed.
            DataCoach.Instance.SubSingleEvent<SettledCashAndSecurityRecordReportList>((reportList, op) =>
            {
                // A failed page shows its text as a toast and adds no records.
                if (!reportList.IsSuccess)
                {
                    Toast.Show(reportList.Text);
                }
                else
                {
                    result.AddRange(reportList.Messages);
                }

                // Releasing on failure as well as on the last page lets the wait end at once
                // instead of running out the timeout; records from pages received before a failure
                // are still exported.
                if (reportList.IsLast || !reportList.IsSuccess)
                {
                    // This name must match the one passed to Wait below, or the wait only ends by
                    // timeout.
                    SemaphoreHelper.Release("ExportSettledCashAndSecurityRecord");
                }
            }, true);
            //可能接近凌晨开始时只能导出前一天的数据 周一为周五的数据
            var lastDate = DateTime.Now.Date.AddDays(-1);
            if (DateTime.Now.DayOfWeek == DayOfWeek.Monday)
            {
                lastDate = DateTime.Now.Date.AddDays(-3);
            }
            // The same date is passed as start and end, so exactly one day is requested.
            HttpChannel.QuerySettledCashAndSecurityRecordRequest(0, lastDate, lastDate);
            
            // Waits at most 5000 ms; if neither a last page nor a failure arrives in time, the
            // method falls through to the empty dictionary.
            if (SemaphoreHelper.Wait("ExportSettledCashAndSecurityRecord", 5000))
            {
                if (isGroupbyUnit)
                {
                    // Example: records for accounts 1001, 1002 and 1001 give {1001: two rows,
                    // 1002: one row}.
                    return result
                        .Select(i => new ExportSettledCashAndSecurityRecord(i))
                        .GroupBy(i => i.Account)
                        .ToDictionary(i => i.Key, i => i.ToList());
                }
                else
                {
                    // Every row goes under key 0; an empty result list gives an empty dictionary,
                    // not an empty list under 0.
                    return result.Select(i => new ExportSettledCashAndSecurityRecord(i))
                        .GroupBy(i => 0)
                        .ToDictionary(i => i.Key, i => i.ToList());
                }
            }

            return new Dictionary<int, List<ExportSettledCashAndSecurityRecord>>();
        }
    }
}
