/*
 * Calendar row for one exchange and date, with flags for trading days and period ends; only
 * Exchange is marked as the primary key.
 */
using System;
using Chloe.Annotations;

namespace GALRETRA.UI.Structs
{
    [Table]
    public class EX_TradingDay
    {
        [Column(IsPrimaryKey = true)]
        public Exchange Exchange { get; set; }
        public bool IfMonthEnd { get; set; }
        public bool IfQuarterEnd { get; set; }
        public bool IfTradingDay { get; set; }
        public bool IfWeekEnd { get; set; }
        public bool IfYearEnd { get; set; }
        public DateTime TradingDate { get; set; } = DateTime.Now;
    }
}
