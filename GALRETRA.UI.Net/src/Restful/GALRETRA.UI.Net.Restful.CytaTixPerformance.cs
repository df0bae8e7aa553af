/*
 * Plain data row read from the performance query's JSON; RestfulHelper orders the rows by
 * TradingDay, then by EnvName descending.
 */
namespace GALRETRA.UI.Net.Restful
{
    using System;

    public class CytaTixPerformance
    {
        public string FundId { get; set; }

        public string EnvName { get; set; }

        public int AccountId { get; set; }

        public string AccountName { get; set; }

        public double VwapSum { get; set; }

        public double TwapSum { get; set; }

        public string OrderAlgoType { get; set; }

        public double OrderRate { get; set; }

        public double Turnover { get; set; }

        public double BuyTurnover { get; set; }

        public double SellTurnover { get; set; }

        /// <summary>
        /// Used as the first sort key for the query results.
        /// </summary>
        public DateTime TradingDay { get; set; }
    }
}
